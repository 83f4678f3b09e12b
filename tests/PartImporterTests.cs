/*
 * Runs PartImporter.ModifyParts against the open model through a real main form and commits the
 * result. It reads each committed part from the output captured during the commit. It also reads
 * the count of failed rows from the form's errorList. The tests check which parts the host
 * accepts, when cast unit numbering applies and how user property values are typed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CS_Parts_From_Excel__ML057_;
using CSLocalization = cs_net_lib.CSLocalization;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Xunit;
using static Harness;

/// <summary>
/// How the rows' parts are created in the open model.
/// </summary>
public class PartImporterTests
{
    // Creates the parts as Create does after an import, then commits; gives the committed lines
    // and the count of failed rows
    private static (string[] Lines, int Errors) Create(params PartData[] parts)
    {
        (string[], int) result = default;
        // Opening and closing the form has to happen on the UI thread.
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Set(form, "processing", true);
            typeof(frmMain).GetProperty("DialogData").SetValue(form, new clsDialogData());
            form.SetProgressBar(2);
            // This first commit clears any pending changes, so the second capture holds only the
            // parts made here.
            Output(() => new Model().CommitChanges());
            new PartImporter(parts.ToList(), form, new CSLocalization("")).ModifyParts();
            string output = Output(() => new Model().CommitChanges());
            // Each non-empty output line stands for one committed part.
            result = (output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), Get<List<string>>(form, "errorList").Count);
            Set(form, "processing", false);
            form.Close();
        });
        return result;
    }

    private static PartData Part(clsEnums.EPartType type, int points, string material = "S235JR")
    {
        PartData part = new PartData { PartType = type, Material = material };
        // Y alternates 0, 1000, 0, so three points are not on one line and can outline a plate.
        for (int i = 0; i < points; i++) part.Points.Add(new Point(i * 1000, i % 2 * 1000, 0));
        return part;
    }

    [Fact]
    public void APartTheHostRefuses_GoesToTheErrorList_AndTheOthersAreCreated()
    {
        // The one-point beam, the one-point polybeam and the two-point plate are refused, making 3
        // errors. The two-point beam and the three-point plate are committed, in that order.
        var result = Create(Part(clsEnums.EPartType.Beam, 2), Part(clsEnums.EPartType.Beam, 1), Part(clsEnums.EPartType.PolyBeam, 1),
            Part(clsEnums.EPartType.ContourPlate, 2), Part(clsEnums.EPartType.ContourPlate, 3));

        Assert.Equal(new[] { "Beam", "ContourPlate" }, result.Lines.Select(line => line.Split(' ')[0]));
        Assert.Equal(3, result.Errors);
    }

    [Fact]
    public void CastUnitSettings_ApplyToAConcretePartOnly()
    {
        PartData concrete = Part(clsEnums.EPartType.Beam, 2, "C30/37");
        PartData steel = Part(clsEnums.EPartType.Beam, 2, "S355");
        foreach (PartData part in new[] { concrete, steel })
        {
            (part.PartNumberPrefix, part.CastUnitPrefix, part.CastUnitStartNumber, part.CastUnitType) = ("P", "CU", 7, 1);
        }

        var result = Create(concrete, steel);

        // The concrete part takes its position from the cast unit prefix and number as CU/7, and
        // CastUnitType 1 gives CAST_IN_PLACE.
        Assert.Contains("part=CU/7 ", result.Lines[0]);
        Assert.Contains("castunit=CAST_IN_PLACE ", result.Lines[0]);
        // The steel part ignores the cast unit settings. It is numbered P/1 and stays PRECAST.
        Assert.Contains("part=P/1 ", result.Lines[1]);
        Assert.Contains("castunit=PRECAST ", result.Lines[1]);
    }

    [Fact]
    public void UserProperties_AreSetAsIntDoubleOrString_AndEmptyOnesAreLeftOut()
    {
        PartData part = Part(clsEnums.EPartType.Beam, 2);
        part.UserPropertyNames.AddRange(new[] { "COUNT", "WEIGHT", "NOTE", "EMPTY" });
        part.UserPropertyValues.AddRange(new[] { "3", "2,5", "abc", "" });

        // "3" becomes Int32, "2,5" becomes the Double 2.5 and "abc" stays a String. The empty
        // value is left out, and the order of names is kept.
        Assert.EndsWith("udas=COUNT=3:Int32;WEIGHT=2.5:Double;NOTE=abc:String", Create(part).Lines.Single());
    }
}
