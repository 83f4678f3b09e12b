using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Parts_From_Excel__ML057_;
using Xunit;
using static Harness;

/// <summary>
/// One test a job, run on the window as the program opens it.
/// </summary>
public class JobTests
{
    private static readonly string[] H = Constants.HeaderTexts;

    // A beam with two points and a plate by its three points on the second sheet; the first sheet
    // holds a row that must not be read
    private static string PartsWorkbook()
    {
        string[] header = { H[15], H[16], H[17], H[20], H[21], H[22], H[20], H[21], H[22], H[20], H[21], H[22] };
        return WriteWorkbook(
            ("first", new[] { header, new[] { "BEAM", "", "", "0", "0", "0", "5", "0", "0" } }),
            ("second", new[]
            {
                header,
                new[] { "BEAM", "IPE200", "", "0", "0", "0", "1000", "0", "0" },
                new[] { "", "", "C30/37", "0", "0", "0", "1000", "0", "0", "0", "1000", "0" },
            }));
    }

    [Fact]
    public void J1_StartOpensTheWindowOnTheOpenModel()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Assert.Equal(3, Get<TabControl>(form, "tabControl1").TabPages.Count);
            Assert.Equal(Constants.ListBoxItems, Get<ListBox>(form, "lBAttributes").Items.Cast<string>());
            Assert.Equal(Constants.StaticListBoxItems, Get<ListBox>(form, "lLBArrangedAttributes").Items.Cast<string>());
            Assert.Equal(typeof(frmMain).Assembly.GetName().Version.ToString(), Get<Label>(form, "label5").Text);
            form.Close();
        });
    }

    [Fact]
    public void J2_PathBoxListsTheSheetsOfAWorkbookWithAMarker()
    {
        string path = PartsWorkbook();
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            ComboBox sheets = Get<ComboBox>(form, "iSheet");
            Get<TextBox>(form, "textBox1").Text = path;
            Assert.Equal(new[] { "first", "second" }, sheets.Items.Cast<string>());
            Assert.True(sheets.Enabled && Get<TextBox>(form, "iStartRow").Enabled && Get<TextBox>(form, "iEndRow").Enabled);

            Get<TextBox>(form, "textBox1").Text = Path.ChangeExtension(Path.GetTempFileName(), ".xlsx");
            Assert.Empty(sheets.Items);
            Assert.False(sheets.Enabled);

            Func<int> answered = Answer(DialogResult.OK);
            Get<TextBox>(form, "textBox1").Text = Path.Combine(Path.GetDirectoryName(path), "missing" + StringResources.GetString(29842) + ".xlsx");
            Assert.Equal(1, answered());
            form.Close();
        });
    }

    [Fact]
    public void J5_CreateImportsTheChosenSheetAndCommits()
    {
        string path = PartsWorkbook();
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Get<TextBox>(form, "textBox1").Text = path;
            Get<ComboBox>(form, "iSheet").SelectedIndex = 1;
            string output = Output(() =>
            {
                Get<Button>(form, "bCreate").PerformClick();
                PumpUntil(() => !form.Processing);
            });
            string[] parts = output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, parts.Length);
            Assert.StartsWith("Beam ", parts[0]);
            Assert.Contains("profile=IPE200 material=S235JR class=10 ", parts[0]);
            Assert.Contains("points=(0,0,0) (1000,0,0) ", parts[0]);
            Assert.StartsWith("ContourPlate ", parts[1]);
            Assert.Contains("profile=PL10 material=C30/37 ", parts[1]);
            Assert.Contains("points=(0,0,0) (1000,0,0) (0,1000,0) ", parts[1]);
            Assert.Equal(StringResources.GetString(28290), Get<Label>(form, "iProgLabel").Text);
            form.Close();
        });
    }
}
