/*
 * Checks how ExcelImporter reads a worksheet. Each test writes rows to a workbook and runs one
 * import on the UI thread against a newly opened main window. It then reads back the imported
 * parts, the size of the window's error list, whether the import succeeded and whether a message
 * was answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CS_Parts_From_Excel__ML057_;
using CSLocalization = cs_net_lib.CSLocalization;
using Xunit;
using static Harness;

/// <summary>
/// How a sheet is read: its header row, the rows in range and the rows that fail.
/// </summary>
public class ExcelImporterTests
{
    private static readonly string[] H = Constants.HeaderTexts;

    /// <summary>
    /// The rows go to a one-sheet workbook named parts; a startRow and endRow of 0 leave the range
    /// open, as the row test shows.
    /// </summary>
    private static (List<PartData> Parts, int Errors, bool Succeeded, bool Asked) Import(string[][] rows, int startRow = 0, int endRow = 0)
    {
        string path = WriteWorkbook(("parts", rows));
        (List<PartData>, int, bool, bool) result = default;
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Set(form, "processing", true);
            ExcelImporter importer = new ExcelImporter(new clsDialogData { Path = path, StartRow = startRow, EndRow = endRow, HeadAttr = H.ToList() }, form, new CSLocalization(""));
            Func<bool> asked = Answer(DialogResult.OK);
            // The results are read straight after StartImport, so the import must finish inside
            // that call.
            importer.StartImport();
            result = (importer.ImportedRecords, Get<List<string>>(form, "errorList").Count, importer.ImportSucceeded, asked());
            Set(form, "processing", false);
            form.Close();
        });
        return result;
    }

    [Fact]
    public void HeaderRow_TakesCurrentAndOldNames_AndKeepsUnknownColumnsInPlace()
    {
        string[] old = Constants.OldHeaderTexts;
        // The old names for X, Y and Z are taken like the current ones. The unknown NOTES column
        // in front of the material column does not shift it: S355 still lands in Material.
        var result = Import(new[]
        {
            new[] { H[16], old[12], old[13], old[14], "NOTES", H[17] },
            new[] { "IPE200", "1", "2", "3", "note", "S355" },
        });

        PartData part = Assert.Single(result.Parts);
        Assert.Equal(("IPE200", "S355"), (part.Profile, part.Material));
        Assert.Equal((1.0, 2.0, 3.0), (part.Points[0].X, part.Points[0].Y, part.Points[0].Z));
    }

    [Theory]
    [InlineData(0, 0, "r2 r3 r4 r5 r6")]
    [InlineData(4, 0, "r4 r5 r6")]
    [InlineData(0, 3, "r2 r3")]
    [InlineData(3, 5, "r3 r4 r5")]
    public void Rows_AreReadFromStartRowToEndRow_UpToTheFirstEmptyRow(int startRow, int endRow, string read)
    {
        // Sheet row 1 is the header, rows 2 to 6 hold r2 to r6, then come an empty row 7 and r8,
        // which is never read. StartRow 4 gives r4 to r6 and EndRow 3 gives r2 and r3, so both
        // bounds count sheet rows and include their own row.
        string[][] rows = new[] { new[] { H[16] } }
            .Concat(Enumerable.Range(2, 5).Select(row => new[] { "r" + row }))
            .Concat(new[] { new string[0], new[] { "r8" } }).ToArray();

        Assert.Equal(read, string.Join(" ", Import(rows, startRow, endRow).Parts.Select(part => part.Profile)));
    }

    [Fact]
    public void ABadCell_DropsItsRowIntoTheErrorList_AndLaterRowsAreRead()
    {
        var result = Import(new[]
        {
            new[] { H[16], H[20], H[21], H[22] },
            new[] { "a", "0", "0", "0" },
            new[] { "b", "x", "0", "0" },
            new[] { "c", "1", "0", "0" },
        });

        Assert.Equal(new[] { "a", "c" }, result.Parts.Select(part => part.Profile));
        Assert.Equal(1, result.Errors);
    }

    [Fact]
    public void UnequalCountsOfXYAndZColumns_StopTheImportWithAMessage()
    {
        // Two X and Y columns but no Z column: the import fails with a message and yields no part.
        var result = Import(new[] { new[] { H[16], H[20], H[21] }, new[] { "a", "0", "0" } });

        Assert.Equal((false, true), (result.Succeeded, result.Asked));
        Assert.Empty(result.Parts);
    }
}
