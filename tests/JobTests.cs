/*
 * Drives the main window as a user would, through its controls and through private members reached
 * by reflection, with every step on the UI thread. The tests cover the opening state, choosing a
 * workbook and sheet, and creating parts, which are read from the console output that Output
 * captures. They also cover arranging attributes, saving and loading settings, stopping and
 * restarting a creation run, help, and closing when the host exits. Creation runs on a worker
 * thread, so each test pumps messages until Processing clears before it checks anything.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CS_Parts_From_Excel__ML057_;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using Xunit;
using static Harness;

/// <summary>
/// What a user does with the window, run on it as the program opens it.
/// </summary>
public class JobTests
{
    private static readonly string[] H = Constants.HeaderTexts;

    // A beam with two points and a finish that isn't arranged, and a plate by its three points on
    // the second sheet; the first sheet holds a row that must not be read
    private static string PartsWorkbook()
    {
        // Profile is H[16] and material H[17], each H[20] to H[22] group gives one point, and H[6]
        // holds the finish. H[6] is the same index at which the catalogue lists the finish further
        // down.
        string[] header = { H[15], H[16], H[17], H[20], H[21], H[22], H[20], H[21], H[22], H[20], H[21], H[22], H[6] };
        return WriteWorkbook(
            ("first", new[] { header, new[] { "BEAM", "", "", "0", "0", "0", "5", "0", "0" } }),
            ("second", new[]
            {
                header,
                new[] { "BEAM", "IPE200", "", "0", "0", "0", "1000", "0", "0", "", "", "", "PAINT" },
                new[] { "", "", "C30/37", "0", "0", "0", "1000", "0", "0", "0", "1000", "0" },
            }));
    }

    [Fact]
    public void StartOpensTheWindowOnTheOpenModel()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            // The window opens with three tabs, the whole catalogue in lBAttributes and only the
            // fixed items in the arranged list.
            Assert.Equal(3, Get<TabControl>(form, "tabControl1").TabPages.Count);
            Assert.Equal(Constants.ListBoxItems, Get<ListBox>(form, "lBAttributes").Items.Cast<string>());
            Assert.Equal(Constants.StaticListBoxItems, Get<ListBox>(form, "lLBArrangedAttributes").Items.Cast<string>());
            // label5 shows the assembly version.
            Assert.Equal(typeof(frmMain).Assembly.GetName().Version.ToString(), Get<Label>(form, "label5").Text);
            form.Close();
        });
    }

    [Fact]
    public void PathBoxListsTheSheetsOfAWorkbookWithAMarker()
    {
        string path = PartsWorkbook();
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            ComboBox sheets = Get<ComboBox>(form, "iSheet");
            // A workbook path fills the sheet list in sheet order and enables the sheet and row
            // boxes.
            Get<TextBox>(form, "iAddData").Text = path;
            Assert.Equal(new[] { "first", "second" }, sheets.Items.Cast<string>());
            Assert.True(sheets.Enabled && Get<TextBox>(form, "iStartRow").Enabled && Get<TextBox>(form, "iEndRow").Enabled);

            // This names an .xlsx file that does not exist, so the sheet list is cleared and
            // disabled.
            Get<TextBox>(form, "iAddData").Text = Path.ChangeExtension(Path.GetTempFileName(), ".xlsx");
            Assert.Empty(sheets.Items);
            Assert.False(sheets.Enabled);

            Func<bool> answered = Answer(DialogResult.OK);
            // A name holding the text of resource 29842 must bring up a message, which is answered
            // with OK.
            Get<TextBox>(form, "iAddData").Text = Path.Combine(Path.GetDirectoryName(path), "missing" + StringResources.GetString(29842) + ".xlsx");
            Assert.True(answered());
            form.Close();
        });
    }

    [Fact]
    public void CreateImportsTheChosenSheetAndCommits()
    {
        string path = PartsWorkbook();
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Get<TextBox>(form, "iAddData").Text = path;
            // Index 1 is the sheet "second", so the row on the first sheet is never read.
            Get<ComboBox>(form, "iSheet").SelectedIndex = 1;
            string output = Output(() =>
            {
                Get<Button>(form, "bCreate").PerformClick();
                PumpUntil(() => !form.Processing);
            });
            string[] parts = output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, parts.Length);
            Assert.StartsWith("Beam ", parts[0]);
            // The beam's empty material cell and the plate's empty profile cell come out as S235JR
            // and PL10. Class 10 comes from no cell of the sheet.
            Assert.Contains("profile=IPE200 material=S235JR class=10 ", parts[0]);
            Assert.Contains("points=(0,0,0) (1000,0,0) ", parts[0]);
            Assert.StartsWith("ContourPlate ", parts[1]);
            Assert.Contains("profile=PL10 material=C30/37 ", parts[1]);
            Assert.Contains("points=(0,0,0) (1000,0,0) (0,1000,0) ", parts[1]);
            Assert.Equal(StringResources.GetString(28290), Get<Label>(form, "iProgLabel").Text);

            // Created again after the finish was arranged and taken out again, it is still left out
            Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            // Catalogue index 6 is the finish. Once added, it sits at arranged index 7, the first
            // after the fixed items, and is removed from there.
            Get<ListBox>(form, "lBAttributes").SelectedIndex = 6;
            Get<Button>(form, "btAdd").PerformClick();
            ListBox arranged = Get<ListBox>(form, "lLBArrangedAttributes");
            arranged.SelectedIndex = 7;
            // Calls the handler that sets whether btRemove is enabled, so the click below acts on
            // the selected item.
            Call(form, "lLBArrangedAttributes_SelectedIndexChanged", arranged, EventArgs.Empty);
            Get<Button>(form, "btRemove").PerformClick();
            output = Output(() =>
            {
                Get<Button>(form, "bCreate").PerformClick();
                PumpUntil(() => !form.Processing);
            });
            // With the finish no longer arranged, PAINT is left out again and the finish prints
            // empty.
            Assert.Contains("finish= ", output);
            Assert.DoesNotContain("PAINT", output);
            form.Close();
        });
    }

    [Fact]
    public void ArrangedAttributesAreAddedRemovedAndKeptInTheHiddenBoxes()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            ListBox catalogue = Get<ListBox>(form, "lBAttributes");
            ListBox arranged = Get<ListBox>(form, "lLBArrangedAttributes");
            Button add = Get<Button>(form, "btAdd");
            string prefix = StringResources.GetString(27623);

            // Index 3 adds its catalogue item at once. The entry at udaIndex opens
            // UserDefinedDialog, and only OK with a name adds "tag" under the prefix; Cancel, and
            // OK with an empty box, add nothing.
            catalogue.SelectedIndex = 3;
            add.PerformClick();
            catalogue.SelectedIndex = Constants.udaIndex;
            Answer(DialogResult.OK, dialog => ((UserDefinedDialog)dialog).SetText("tag"));
            add.PerformClick();
            Answer(DialogResult.Cancel, dialog => ((UserDefinedDialog)dialog).SetText("cancelled"));
            add.PerformClick();
            Answer(DialogResult.OK);
            add.PerformClick();
            Assert.Equal(new[] { Constants.ListBoxItems[3], prefix + "tag" }, arranged.Items.Cast<string>().Skip(7));
            Assert.Equal(prefix + "tag", form.listBoxStrings.Last());
            // The hidden box keeps each entry's code, joined by the first separator. The
            // user-defined entry also carries resource 27942's text and its name after its code.
            Assert.Equal("3" + frmMain.separator[0] + "7" + StringResources.GetString(27942) + "tag", Get<TextBox>(form, "attrTextBox1").Text);

            // A fixed item can't be removed, so selecting index 0 disables btRemove.
            arranged.SelectedIndex = 0;
            Call(form, "lLBArrangedAttributes_SelectedIndexChanged", arranged, EventArgs.Empty);
            Assert.False(Get<Button>(form, "btRemove").Enabled);
            arranged.SelectedIndex = 7;
            Call(form, "lLBArrangedAttributes_SelectedIndexChanged", arranged, EventArgs.Empty);
            // Removing index 7 drops catalogue item 3 from the list and its code from the saved
            // text, leaving only the user-defined entry.
            Get<Button>(form, "btRemove").PerformClick();
            Assert.Equal(new[] { prefix + "tag" }, arranged.Items.Cast<string>().Skip(7));
            Assert.Equal("7" + StringResources.GetString(27942) + "tag", Get<TextBox>(form, "attrTextBox1").Text);
            form.Close();
        });
    }

    [Fact]
    public void SettingsSavedUnderANameComeBackOnLoad()
    {
        string path = PartsWorkbook();
        // A unique name keeps runs apart. The stub saves it as a file of that name in the current
        // folder, which is deleted at the end.
        string name = "settings" + Guid.NewGuid().ToString("N");
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Get<TextBox>(form, "iAddData").Text = path;
            Get<ComboBox>(form, "iSheet").SelectedIndex = 1;
            Get<TextBox>(form, "iStartRow").Text = "2";
            Get<ListBox>(form, "lBAttributes").SelectedIndex = 3;
            Call(form, "btAdd_Click", null, EventArgs.Empty);
            SaveLoad saveLoad = Get<SaveLoad>(form, "saveLoad1");
            saveLoad.SaveAsText = name;
            // Save as writes the form's settings under the name; a second window then loads them
            // and must show the path, sheet, start row and arrangement again.
            saveLoad.Controls.OfType<Button>().Single(button => button.Text == "Save as").PerformClick();
            form.Close();

            form = OpenMainForm();
            saveLoad = Get<SaveLoad>(form, "saveLoad1");
            saveLoad.Controls.OfType<ComboBox>().Single().Text = name;
            saveLoad.Controls.OfType<Button>().Single(button => button.Text == "Load").PerformClick();
            // The arranged list is awaited by pumping messages rather than read at once; 8 items
            // means the 7 fixed ones plus catalogue item 3.
            PumpUntil(() => Get<ListBox>(form, "lLBArrangedAttributes").Items.Count == 8);
            Assert.Equal(Constants.ListBoxItems[3], Get<ListBox>(form, "lLBArrangedAttributes").Items[7]);
            Assert.Equal(path, Get<TextBox>(form, "iAddData").Text);
            Assert.Equal("2", Get<TextBox>(form, "iStartRow").Text);
            Assert.Equal(1, Get<ComboBox>(form, "iSheet").SelectedIndex);
            form.Close();
        });
        // The stub names the file after the form's type, so this is the file that Save as wrote.
        File.Delete(name + "." + nameof(frmMain));
    }

    [Fact]
    public void CreatePressedAgainStopsWithoutACommit()
    {
        string path = PartsWorkbook();
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Get<TextBox>(form, "iAddData").Text = path;
            string output = Output(() =>
            {
                Get<Button>(form, "bCreate").PerformClick();
                Get<Button>(form, "bCreate").PerformClick();
                // The second click stops the run before it commits. The test waits for the worker
                // thread itself to end, then expects no output, Processing cleared and the stopped
                // label.
                PumpUntil(() => !Get<Thread>(form, "workerThread").IsAlive);
            });
            Assert.Equal("", output);
            Assert.False(form.Processing);
            Assert.Equal(StringResources.GetString(28353), Get<Label>(form, "iProgLabel").Text);

            // Stopped and started again at once on a longer sheet: the stopped run ends without
            // touching the new one, which creates and commits its own rows
            string[] header = { H[20], H[21], H[22], H[20], H[21], H[22] };
            // Each of the 40 rows is a beam from (0,y,0) to (1000,y,0), for y from 1 to 40.
            string longer = WriteWorkbook(("beams", new[] { header }.Concat(Enumerable.Range(1, 40).Select(y => new[] { "0", y + "", "0", "1000", y + "", "0" })).ToArray()));
            output = Output(() =>
            {
                Get<Button>(form, "bCreate").PerformClick();
                Get<Button>(form, "bCreate").PerformClick();
                // The path changes only after the stop, so the third click creates from the longer
                // sheet while the stopped run ends. All 40 lines must come from the new run.
                Get<TextBox>(form, "iAddData").Text = longer;
                Get<Button>(form, "bCreate").PerformClick();
                PumpUntil(() => !form.Processing);
            });
            Assert.Equal(40, output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.Equal(StringResources.GetString(28290), Get<Label>(form, "iProgLabel").Text);

            // Stopped and started again after the old worker has read its rows and asked for its
            // end step, tried until that step has not run yet: it is skipped and the new run still
            // ends on its own
            do Output(() =>
            {
                // Each pass runs a creation and pumps until the import has read its rows. A run
                // that has already finished by then prints into a dropped capture, and the loop
                // ends once the import has succeeded while Processing is still set.
                Get<Button>(form, "bCreate").PerformClick();
                PumpUntil(() => Get<ExcelImporter>(form, "excelImporter").ImportSucceeded);
            });
            while (!form.Processing);
            output = Output(() =>
            {
                Get<Button>(form, "bCreate").PerformClick();
                // Stop, then start at once: the new run alone must print its 40 beams and end on
                // the same label as a full run.
                Get<Button>(form, "bCreate").PerformClick();
                PumpUntil(() => !form.Processing);
            });
            Assert.Equal(40, output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.Equal(StringResources.GetString(28290), Get<Label>(form, "iProgLabel").Text);

            Get<Button>(form, "btCancel").PerformClick();
            Assert.True(form.IsDisposed);
        });
    }

    [Fact]
    public void F1AndTheSettingsHelpOpenTheHelpAddress()
    {
        // Mono hands the address to the help viewer that MONO_HELP_VIEWER names: touch makes a file of it
        string address = StringResources.GetString(28576);
        Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "touch");
        // The file is cleared first, so only this test's help call can make it.
        File.Delete(address);
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            // OnKeyDown is called by reflection with F1, the way a key press reaches the form.
            Call(form, "OnKeyDown", new KeyEventArgs(Keys.F1));
            PumpUntil(() => File.Exists(address));
            // The file is deleted between the two calls, so the second wait shows that the Help
            // button made it again.
            File.Delete(address);
            Get<SaveLoad>(form, "saveLoad1").Controls.OfType<Button>().Single(button => button.Text == "Help").PerformClick();
            PumpUntil(() => File.Exists(address));
            form.Close();
        });
        File.Delete(address);
    }

    [Fact]
    public void TheHostsExitClosesTheWindow()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            // The host's exit handler is read from the private TeklaStructuresExit field of the
            // window's Events object and raised from another thread. The window therefore has to
            // close from across threads, and the UI thread is pumped until the window is disposed.
            Delegate exit = (Delegate)typeof(Events).GetField("TeklaStructuresExit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.TSEvents);
            new Thread(() => exit.DynamicInvoke()).Start();
            PumpUntil(() => form.IsDisposed);
        });
    }
}
