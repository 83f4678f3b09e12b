/*
 * Exercises frmMain's private rules by reflection on a newly opened window. The tests cover
 * checking the path and row range, reading the row boxes and stepping the progress bar. They also
 * cover asking about failed rows, and turning the arranged attribute list into saved text spread
 * over the hidden attrTextBox boxes and back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CS_Parts_From_Excel__ML057_;
using Tekla.Structures.Model;
using Xunit;
using static Harness;

/// <summary>
/// The window's rules for its input and for keeping the arranged attributes.
/// </summary>
public class FormRulesTests
{
    private static readonly string Separator = StringResources.GetString(28602);

    [Theory]
    [InlineData("", 0, 0, false)]
    [InlineData("parts.xlsx", 5, 3, false)]
    [InlineData("parts.xlsx", 3, 3, true)]
    [InlineData("parts.xlsx", 5, 0, true)]
    public void DataValidation_RefusesAnEmptyPathAndAStartRowAfterTheEndRow(string path, int startRow, int endRow, bool valid)
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Func<bool> asked = Answer(DialogResult.OK);
            bool result = (bool)Call(form, "DataValidation", new clsDialogData { Path = path, StartRow = startRow, EndRow = endRow });
            Assert.Equal((valid, !valid), (result, asked()));
            form.Close();
        });
    }

    [Fact]
    public void RowTextThatIsNoNumber_CountsAsAnEmptyRowBox()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            // "two" can't be parsed, so the start row reads as 0, the same as an empty box.
            Get<TextBox>(form, "iStartRow").Text = "two";
            Get<TextBox>(form, "iEndRow").Text = "3";
            clsDialogData data = (clsDialogData)Call(form, "GetAllUIData");
            Assert.Equal((0, 3), (data.StartRow, data.EndRow));
            form.Close();
        });
    }

    [Fact]
    public void MakeStep_CountsFromTheStartOfEachNewProgressBar()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            // With one step per bar, one step fills the bar to 10000. The second SetProgressBar
            // starts again from 0, so the value ends at 10000 and not 20000.
            form.SetProgressBar(1);
            form.MakeStep();
            form.SetProgressBar(1);
            form.MakeStep();
            Assert.Equal(10000, form.GetProgressValue());
            form.Close();
        });
    }

    [Theory]
    [InlineData(DialogResult.Yes, 1)]
    [InlineData(DialogResult.No, 0)]
    public void Create_AsksWhenRowsFailed_AndCommitsOnlyOnYes(DialogResult answer, int committed)
    {
        string[] h = Constants.HeaderTexts;
        // Row 1 gives a beam by two points; row 2 fills only the first point and fails, so the
        // window must ask before committing.
        string path = WriteWorkbook(("parts", new[]
        {
            new[] { h[20], h[21], h[22], h[20], h[21], h[22] },
            new[] { "0", "0", "0", "1000", "0", "0" },
            new[] { "0", "0", "0" },
        }));
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Get<TextBox>(form, "iAddData").Text = path;
            Func<bool> asked = Answer(answer);
            string output = Output(() =>
            {
                Get<Button>(form, "bCreate").PerformClick();
                // Creation runs on a worker thread, so messages are pumped until Processing
                // clears.
                PumpUntil(() => !form.Processing);
            });
            Assert.True(asked());
            // Yes commits the one good beam, which is one output line; No commits nothing.
            Assert.Equal(committed, output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.Equal(StringResources.GetString(committed == 1 ? 28290 : 28307), Get<Label>(form, "iProgLabel").Text);
            // Whatever is still uncommitted after No is committed here with its output dropped, so
            // it can't show up in a later capture.
            Output(() => new Model().CommitChanges());
            form.Close();
        });
    }

    [Fact]
    public void SetListBoxItems_PutsTheFixedItemsFirst_ThenTheSavedOnes()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            ListBox arranged = Get<ListBox>(form, "lLBArrangedAttributes");
            // The saved text "3", separator, "12" becomes ListBoxItems[3] and [12] after the fixed
            // items in the list. It also becomes HeaderTexts[3] and [12] in listBoxStrings, after
            // the fixed headers that start at staticItemStartIndex.
            Call(form, "SetListBoxItems", arranged, "3" + Separator + "12");

            Assert.Equal(Constants.StaticListBoxItems.Concat(new[] { Constants.ListBoxItems[3], Constants.ListBoxItems[12] }), arranged.Items.Cast<string>());
            Assert.Equal(Constants.HeaderTexts.Skip(Constants.staticItemStartIndex).Concat(new[] { Constants.HeaderTexts[3], Constants.HeaderTexts[12] }), form.listBoxStrings);
            form.Close();
        });
    }

    [Fact]
    public void CollectTextBoxes_SplitsTheArrangementInto80CharacterChunks_AndClearsTheRest()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            string[] boxes = Enumerable.Range(1, 7).Select(i => "attrTextBox" + i).ToArray();
            // 175 characters fill boxes 1 and 2 with 80 each and box 3 with 15. The 90 that follow
            // give 80 and 10, and box 3 must be emptied rather than keep its old 15.
            form.listBoxItems = new string('a', 175);
            Call(form, "CollectTextBoxes");
            form.listBoxItems = new string('b', 90);
            Call(form, "CollectTextBoxes");

            Assert.Equal(new[] { 80, 10, 0, 0, 0, 0, 0 }, boxes.Select(box => Get<TextBox>(form, box).Text.Length));
            Assert.Equal(new string('b', 10), form.GetAttributeValue<string>(Get<TextBox>(form, "attrTextBox2")));
            form.Close();
        });
    }

    [Fact]
    public void RemoveAttribute_ShiftsTheListIndexPastTheFixedItems()
    {
        OnUiThread(() =>
        {
            frmMain form = OpenMainForm();
            Call(form, "SetListBoxItems", Get<ListBox>(form, "lLBArrangedAttributes"), "1" + Separator + "2" + Separator + "4");
            form.listBoxItems = "1" + Separator + "2" + Separator + "4";
            // The arranged list holds 7 fixed items, so list index 8 is the second saved entry,
            // "2". Removing it leaves "1" and "4" in both the text and listBoxStrings.
            Call(form, "RemoveAttribute", Get<TextBox>(form, "attrTextBox1"), 8);

            Assert.Equal("1" + Separator + "4", Get<TextBox>(form, "attrTextBox1").Text);
            Assert.Equal(new[] { Constants.HeaderTexts[1], Constants.HeaderTexts[4] }, form.listBoxStrings.Skip(7));
            form.Close();
        });
    }
}
