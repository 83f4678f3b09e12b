/*
 * Drives a dialog that imports part data from a spreadsheet into a connected Tekla Structures
 * model. The user picks a workbook, which fills the sheet list, sets an optional row range and
 * builds an ordered list of attribute columns; the encoded form of that list is split across seven
 * hidden text boxes so the SaveLoad control can save and reload it. The create button validates
 * the inputs and runs an ExcelImporter on a worker thread. When the import ends, the form's Invoke
 * brings ThreadEnd onto the UI thread, where a PartImporter modifies the parts, collected errors
 * are shown and the model is committed only on a Yes answer. The processing flag is shared by the
 * UI and the worker and doubles as the stop signal. The progress methods marshal themselves onto
 * the UI thread, so they can be called from the worker thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System;

using cs_net_lib;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;

namespace CS_Parts_From_Excel__ML057_
{
  public partial class frmMain : ApplicationFormBase
  {
    #region static

    private static frmMain mainForm;

    #endregion
    #region variables

    /// <summary>
    /// Shared between the UI thread and the worker: set when a run starts, and cleared by stop,
    /// cancel, closing and the end of ThreadEnd. A worker thread should read it through Processing.
    /// </summary>
    private bool processing;
    /// <summary>
    /// Logical progress position in units of PROGRESS_CONST, advanced by MakeStep and reset by
    /// ClearProgressbar. It is kept apart from the bar's value, which MakeSubStep also moves.
    /// </summary>
    private int progressPosition;
    private int progressMaximum;
    /// <summary>
    /// One-element array holding the token separator used to join and split listBoxItems; it is
    /// static and set again in each constructor.
    /// </summary>
    public static string[] separator;
    /// <summary>
    /// Encoded user-chosen columns: tokens joined by separator[0], each either a ListBoxItems index
    /// or, for a user-defined attribute, udaIndex, a separator text and the attribute name.
    /// CollectTextBoxes mirrors its text into the hidden attribute boxes.
    /// </summary>
    public string listBoxItems = "";
    /// <summary>
    /// Header texts kept parallel to the arranged list box, static entries included, so an index in
    /// lLBArrangedAttributes is also an index here; GetAllUIData copies it as the import's header
    /// list.
    /// </summary>
    public List<string> listBoxStrings = new List<string>();

    /// <summary>
    /// Importer of the current run, replaced on each start; Start compares its own importer against
    /// this to tell whether its run is still the current one.
    /// </summary>
    private ExcelImporter excelImporter;
    private Thread workerThread;
    /// <summary>
    /// Collects messages from SaveToErrorList during a run; it is cleared at each create click and
    /// shown by DisplayErrors.
    /// </summary>
    private List<string> errorList;
    private CSLocalization localization;
    private Model model;
    private Model TSModel
    {
      get { return model; }
      set { model = value; }
    }

    // Events
    private Events tsEvents;
    public Events TSEvents
    {
      get { return tsEvents; }
      protected set { tsEvents = value; }
    }

    // Data
    private clsDialogData dialogData;
    public clsDialogData DialogData
    {
      get { return dialogData; }
      protected set { dialogData = value; }
    }

    // Events delegate
    public delegate void CloseDialog();
    /// <summary>
    /// Points at CloseMyDialog; the Tekla Structures exit handler calls it.
    /// </summary>
    public CloseDialog closeDialogDelegate;
    #endregion

    #region property

    /// <summary>
    /// On a worker thread it is true only for the current run's worker, so a stopped run's worker
    /// ends even after a new run has started.
    /// </summary>
    public bool Processing
    {
      // On the UI thread InvokeRequired is false, so the raw flag is returned; on any other thread
      // the flag counts only when that thread is the latest workerThread.
      get { return processing && (Thread.CurrentThread == workerThread || !InvokeRequired); }
    }

    #endregion

    #region constructor

    /// <summary>
    /// Builds the controls and checks the model connection, then sets up help, the disabled start
    /// state, the separator, localization and the list of available attributes.
    /// </summary>
    public frmMain()
    {
      InitializeComponent();
      InitializeForm();
      UIPosition helper = new UIPosition(this, true);

      // Events
      closeDialogDelegate = new CloseDialog(CloseMyDialog);

      TSModel = new Model();
      // Without a model connection the process exits with code -1 after the error message, so the
      // rest of the constructor runs only when connected.
      if (!TSModel.GetConnectionStatus())
      {
        MessageBox.Show( StringResources.GetString(28436), 
                        StringResources.GetString(28497),
                        MessageBoxButtons.OK, MessageBoxIcon.Error );

        Environment.Exit(-1);
      }
      else
      {
        TSEvents = new Events();
        // The exit event closes this dialog through closeDialogDelegate, whose target marshals the
        // close onto the UI thread.
        TSEvents.TeklaStructuresExit += TSEvents_TeklaStructuresExit;
        TSEvents.Register();
      }

      errorList = new List<string>();
      cs_net_lib.Constants.GetTSVersion();
      UIHelp uIHelp = new UIHelp(this, this.helpProvider, this.saveLoad1, 
                                  StringResources.GetString(28576) 
                                  );

      // Initial state
      this.iSheet.Enabled = false;
      // Sheet and row inputs stay disabled until ChangeDataSource finds at least one sheet.
      this.iStartRow.Enabled = false;
      this.iEndRow.Enabled = false;
      separator = new string[1];
      separator[0] = StringResources.GetString(28602);

      // Localization
      mainForm = this;
      localization = new CSLocalization( StringResources.GetString(28606) );
      localization.Localize(this);

      // Version & protection status
      this.label5.Text = cs_net_lib.Constants.GetProtectedVersion();

      // Fills the left list with every available attribute; the arranged list is filled later from
      // saved values in timer1_Tick.
      SetListBox(this.lBAttributes);
    }
    #endregion
    #region Members

    /// <summary>
    /// Takes a snapshot of the inputs for one run. The path becomes the resolved full name when
    /// GetFile finds the file; otherwise the raw text is kept for DataValidation to judge. No sheet
    /// selection becomes sheet 0. Example: start '5' and end 'abc' give StartRow 5 and EndRow 0.
    /// </summary>
    private clsDialogData GetAllUIData()
    {
      clsDialogData result = new clsDialogData();

      System.IO.FileInfo file = GetFile(this.iAddData.Text);
      string path = this.iAddData.Text;
      if (file != null && file.Exists) path = file.FullName;

      result.Path = path;
      result.Sheet = this.iSheet.SelectedIndex == -1 ? 0 : this.iSheet.SelectedIndex;
      // Text that is no whole number counts as an empty row box, 0.
      result.StartRow = int.TryParse(this.iStartRow.Text, out int startRow) ? startRow : 0;
      result.EndRow = int.TryParse(this.iEndRow.Text, out int endRow) ? endRow : 0;

      // HeadAttr is a copy of listBoxStrings, so the trailing header is not added to the live list.
      result.HeadAttr = new List<string>(listBoxStrings);
      // The part type header comes last, after the user's columns.
      result.HeadAttr.Add(Constants.HeaderTexts[clsConstants.PART_TYPE]);
      return result;
    }

    /// <summary>
    /// Reloads the sheet list for a new path. An empty path leaves the list untouched. A path that
    /// does not resolve leaves the list cleared but keeps the inputs' enabled state as it was.
    /// GetFile cannot return null here, because the empty case has already returned.
    /// </summary>
    private void ChangeDataSource(string path)
    {
      if (string.IsNullOrEmpty(path))
        return;

      this.iSheet.Items.Clear();
      FileInfo file = GetFile(path);
      if (!file.Exists)
        return;

      foreach (string sheet in ExcelImporter.GetSheetNames(file.FullName, this, localization))
      {
        this.iSheet.Items.Add(sheet);
      }

      if (this.iSheet.Items.Count > 0)
      {
        // The first sheet is selected by default; timer1_Tick may later replace it with the saved
        // sheet index.
        this.iSheet.SelectedIndex = 0;
        this.iSheet.Enabled = true;
        this.iStartRow.Enabled = true;
        this.iEndRow.Enabled = true;
      }
      else
      {
        this.iSheet.SelectedIndex = -1;
        this.iSheet.Enabled = false;
        this.iStartRow.Enabled = false;
        this.iEndRow.Enabled = false;
      }
    }

    /// <summary>
    /// Resolves a name first as given, then relative to the application's startup folder joined
    /// with a resource text. If neither exists, an error box is shown and the last, non-existing
    /// FileInfo is still returned, so callers must check Exists. Only an empty name returns null.
    /// </summary>
    private FileInfo GetFile(string fileName)
    {
      FileInfo fileInfo = null;
      if (fileName != "")
      {
        fileInfo = new FileInfo(fileName);
        if (!fileInfo.Exists)
        {
          fileInfo = new FileInfo(Application.StartupPath + StringResources.GetString(29247) + fileName);
          if (!fileInfo.Exists)
          {
            string message = localization.GetText(StringResources.GetString(28574)) + fileName + StringResources.GetString(29636) + localization.GetText(StringResources.GetString(28651));
            ShowMessageBox(message, clsEnums.EMessageCaption.Error, System.Windows.Forms.MessageBoxButtons.OK);
          }
        }
      }
      return fileInfo;
    }

    /// <summary>
    /// Rejects an empty path and a reversed row range. A row value of 0 means unset, so the order
    /// is checked only when both are set: start 10 with end 5 fails, while start 10 with end 0
    /// passes.
    /// </summary>
    private bool DataValidation(clsDialogData inputData)
    {
      if (string.IsNullOrEmpty(inputData.Path))
      {
        string message = localization.GetText(StringResources.GetString(28668));
        ShowMessageBox( message,
                        clsEnums.EMessageCaption.Error,
                        MessageBoxButtons.OK);
        return false;
      }

      if (inputData.StartRow != 0 && inputData.EndRow != 0 && inputData.StartRow > inputData.EndRow)
      {
        ShowMessageBox(localization.GetText(StringResources.GetString(28609)), clsEnums.EMessageCaption.Error, System.Windows.Forms.MessageBoxButtons.OK);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Close runs through Invoke, so this works when called off the UI thread.
    /// </summary>
    public void CloseMyDialog()
    {
      this.Invoke( new MethodInvoker(this.Close) );
    }

    /// <summary>
    /// Shows the box through Invoke, so worker-thread callers block until the user answers and get
    /// the chosen button back in res. Each caption maps to its own icon and a localized title; any
    /// other caption keeps the information icon and an empty title.
    /// </summary>
    public DialogResult ShowMessageBox(string message, clsEnums.EMessageCaption caption, MessageBoxButtons messBoxButtons)
    {
      DialogResult res = DialogResult.OK;

      this.Invoke(new MethodInvoker(() =>
      {
        string title = string.Empty;
        MessageBoxIcon icon = MessageBoxIcon.Information;

        switch (caption)
        { 
          case clsEnums.EMessageCaption.Info:
            icon = MessageBoxIcon.Asterisk;
            title = localization.GetText(StringResources.GetString(25204));
            break;

          case clsEnums.EMessageCaption.Warning:
            icon = MessageBoxIcon.Exclamation;
            title = localization.GetText(StringResources.GetString(25154));
            break;

          case clsEnums.EMessageCaption.Error:
            icon = MessageBoxIcon.Hand;
            title = localization.GetText(StringResources.GetString(25181));
            break;
        }

        res = MessageBox.Show(this, message, title, messBoxButtons, icon);
      }));

      return res;
    }

    /// <summary>
    /// Appends one message, built from a resource format with the message and a line break, to
    /// errorList.
    /// </summary>
    public void SaveToErrorList(string errorMessage)
    {
      string message = string.Format(StringResources.GetString(28210), errorMessage, Environment.NewLine);
      errorList.Add(message);
    }

    /// <summary>
    /// Returns Yes without showing anything when errorList is empty, and ThreadEnd takes that as
    /// consent to commit. Otherwise it builds one message and asks with Yes and No buttons.
    /// </summary>
    public DialogResult DisplayErrors()
    {
      DialogResult result = DialogResult.Yes;

      StringBuilder str = new StringBuilder();
      str.Clear();
      if (errorList.Count > 0)
      {
        // Long lists are cut: with limit L = SHOWERRORS_CONST and N > L errors, entries 0 to L-1
        // are listed and the summary format receives 1, L and N.
        if (errorList.Count > clsConstants.SHOWERRORS_CONST)
        {
          str.AppendFormat(StringResources.GetString(28171), localization.GetText(StringResources.GetString(28166)), StringResources.GetString(28267), Environment.NewLine, Environment.NewLine);
          for (int j = 0; j < clsConstants.SHOWERRORS_CONST; j++)
          {
            str.Append(errorList[j]);
          }
          str.AppendFormat(StringResources.GetString(28254),
                          Environment.NewLine, 
                          localization.GetText(StringResources.GetString(28347)), 
                          1, 
                          clsConstants.SHOWERRORS_CONST, 
                          errorList.Count, 
                          localization.GetText(StringResources.GetString(28342)) );
        }
        else
        {
          str.AppendFormat(StringResources.GetString(28171), localization.GetText(StringResources.GetString(28166)), StringResources.GetString(28267), Environment.NewLine, Environment.NewLine);
          foreach (var item in errorList)
          {
            str.Append(item);
          }
        }
        // A closing prompt line is added in both cases before the question is asked.
        str.AppendFormat(StringResources.GetString(28210), Environment.NewLine, localization.GetText(StringResources.GetString(28265)));
        result = ShowMessageBox(str.ToString(), clsEnums.EMessageCaption.Warning, MessageBoxButtons.YesNo);
      }

      return result;
    }

    /// <summary>
    /// Worker-thread entry; obj is the tuple built in bCreate_Click, holding the importer, the end
    /// callback and the form.
    /// </summary>
    public void Start(object obj)
    {
      var t = obj as Tuple<ExcelImporter, frmMain.ThreadEndCallback, frmMain>;
      var importer = t.Item1;

      if (importer != null)
      {
        importer.StartImport();
      }

      // A cancel during the import, or a newer run, clears Processing for this worker, and then the
      // completion step is skipped.
      if (!Processing)
        return;

      ThreadEndCallback onThreadEndDelegate = t.Item2;
      if (onThreadEndDelegate != null)
      {
        // ThreadEnd touches controls and shows dialogs, so it has to run on the UI thread through
        // the form's Invoke. A run started before it gets there has its own importer, and then
        // this run's ThreadEnd is skipped.
        t.Item3.Invoke(new MethodInvoker(() => { if (importer == excelImporter) onThreadEndDelegate(); }));
      }
    }

    /// <summary>
    /// Runs on the UI thread through Start's Invoke. Parts are created and modified only after a
    /// successful import, and model changes are committed only when DisplayErrors returns Yes.
    /// Otherwise the button text goes back to its start label and processing is cleared. The
    /// exceptions are the early returns taken when the run was stopped, where only the bar is
    /// reset.
    /// </summary>
    public void ThreadEnd()
    {
      if (processing)
      {
        bool committed;
        if (excelImporter.ImportSucceeded)
        {
          PartImporter partImporter = new PartImporter(excelImporter.ImportedRecords, this, localization);
          partImporter.ModifyParts();

          // If processing was cleared while ModifyParts ran, nothing is committed and only the bar
          // is reset.
          if (!processing)
          {
            SetProgress(0);
            return;
          }

          if (DisplayErrors() == DialogResult.Yes)
          {
            TSModel.CommitChanges();
            committed = true;
          }
          else
          {
            committed = false;
          }
        }
        else
        {
          committed = false;
        }

        // A committed run leaves the bar as it is and gets its own label. Otherwise the bar is
        // reset and the label returns to the text it has in the designer.
        if (committed)
        {
          this.iProgLabel.Text = localization.GetText(StringResources.GetString(28290));
        }
        else
        {
          if (processing)
          {
            SetProgress(0);
          }
          this.iProgLabel.Text = localization.GetText(StringResources.GetString(28307));
        }
      }
      else
      {
        SetProgress(0);
        return;
      }

      // The same resource text as the button's designer label, so the button reads as it did
      // before the run.
      this.bCreate.Text = localization.GetText(StringResources.GetString(28392));

      processing = false;
    }

    /// <summary>
    /// Each setter and getter here checks InvokeRequired. Off the UI thread it re-runs its work
    /// through Invoke with a matching private delegate, so the bar is touched only on the UI
    /// thread.
    /// </summary>
    public void SetProgressMax(int value)
    {
      if (this.iProg.InvokeRequired)
      {
        this.iProg.Invoke(new SetMaxCallback(this.Progress_Maximum), new object[] { value });
        return;
      }
      this.iProg.Maximum = value;
    }

    private void Progress_Maximum(int value)
    {
      this.iProg.Maximum = value;
    }

    public void SetProgressMin(int value)
    {
      if (this.iProg.InvokeRequired)
      {
        this.iProg.Invoke(new SetMinCallback(this.Progress_Minimum), new object[] { value });
        return;
      }
      this.iProg.Minimum = value;
    }

    private void Progress_Minimum(int value)
    {
      this.iProg.Minimum = value;
    }

    public void SetProgress(int value)
    {
      if (this.iProg.InvokeRequired)
      {
        this.iProg.Invoke(new SetProgressCallback(this.Progress_Value), new object[] { value });
        return;
      }
      this.iProg.Value = value;
    }

    private void Progress_Value(int value)
    {
      this.iProg.Value = value;
    }

    /// <summary>
    /// Invoke returns the delegate's result as an object, so it is cast back to int.
    /// </summary>
    public int GetProgressValue()
    {
      if (this.iProg.InvokeRequired)
      {
        return (int)this.iProg.Invoke(new GetProgressValueCallback(this.GetProgress_Value));
      }
      return this.iProg.Value;
    }

    private int GetProgress_Value()
    {
      return this.iProg.Value;
    }

    public int GetProgressMax()
    {
      if (this.iProg.InvokeRequired)
      {
        return (int)this.iProg.Invoke(new GetProgressMaxCallback(this.GetProgress_Maximum));
      }
      return this.iProg.Maximum;
    }

    private int GetProgress_Maximum()
    {
      return this.iProg.Maximum;
    }

    public void SetProgressStep(int value)
    {
      if (this.iProg.InvokeRequired)
      {
        this.iProg.Invoke(new SetStepCallback(this.Progress_Step), new object[] { value });
        return;
      }
      this.iProg.Step = value;
    }

    private void Progress_Step(int value)
    {
      this.iProg.Step = value;
    }

    /// <summary>
    /// Sizes the bar for count main steps of PROGRESS_CONST each, plus 200 spare units: with count
    /// 4 the maximum is 4 × PROGRESS_CONST + 200. The position and minimum are reset first, and
    /// Step is set to 1.
    /// </summary>
    public void SetProgressBar(int count)
    {
      ClearProgressbar();
      this.progressMaximum = (count * clsConstants.PROGRESS_CONST) + 200;
      SetProgressMin(0);
      SetProgressMax(this.progressMaximum);

      SetProgressStep(1);
    }

    /// <summary>
    /// Moves the bar to the next multiple of PROGRESS_CONST, whatever substeps added, and records
    /// that position; after three calls from a cleared bar it stands at 3 × PROGRESS_CONST.
    /// </summary>
    public void MakeStep()
    {
      SetProgress(this.progressPosition + clsConstants.PROGRESS_CONST);
      this.progressPosition += clsConstants.PROGRESS_CONST;
    }

    /// <summary>
    /// Adds PROGRESS_CONST / count to the current value with integer division, so each call covers
    /// one of count parts of a main step. Remainders are dropped, and the next MakeStep overrides
    /// the value with the recorded position. A count of 0 throws DivideByZeroException.
    /// </summary>
    public void MakeSubStep(int count)
    {
      SetProgress(this.GetProgressValue() + (clsConstants.PROGRESS_CONST / count));
    }

    /// <summary>
    /// Resets only the recorded position and the minimum; the bar's current value is left to
    /// SetProgress.
    /// </summary>
    public void ClearProgressbar()
    {
      this.progressPosition = 0;
      SetProgressMin(0);
    }

    /// <summary>
    /// Fills the bar to whatever maximum it currently has.
    /// </summary>
    public void SetComplete()
    {
      SetProgress(GetProgressMax());
    }

    #endregion


    #region Events

    /// <summary>
    /// Selects the second page and then the first, so the second page has been selected once before
    /// the dialog opens on the first.
    /// </summary>
    void frmMain_Load(object sender, EventArgs e)
    {
      //Set initial tab page
      this.tabControl1.SelectedIndex = 1;
      this.tabControl1.SelectedIndex = 0;
    }

    /// <summary>
    /// Clearing processing makes Processing false for a running worker, so it skips ThreadEnd.
    /// Marking the worker as background lets the process end without waiting for it.
    /// </summary>
    void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.processing = false;
      if (workerThread != null)
      {
        if (workerThread.IsAlive)
        {
          workerThread.IsBackground = true;
        }
      }
    }

    /// <summary>
    /// Clears processing before closing, so a running worker's result is discarded.
    /// </summary>
    void btCancel_Click(object sender, EventArgs e)
    {
      this.processing = false;
      this.Close();
    }

    /// <summary>
    /// The create button doubles as a stop button. Inputs are validated and errors cleared first.
    /// If a run is active, the click only clears processing and resets the bar and texts; the
    /// worker finishes its import and then skips ThreadEnd. Otherwise a new importer and worker
    /// thread are made, and the importer also goes into the tuple so Start can later compare it
    /// with excelImporter.
    /// </summary>
    private void bCreate_Click(object sender, EventArgs e)
    {
      DialogData = GetAllUIData();
      if (!DataValidation(DialogData))
        return;

      errorList.Clear();

      if (processing)
      {
        processing = false;
        this.iProg.Value = 0;

        this.iProgLabel.Text = localization.GetText(StringResources.GetString(28353));
        this.bCreate.Text = localization.GetText(StringResources.GetString(28392));
        return;
      }

      this.iProgLabel.Text = localization.GetText(StringResources.GetString(28388));
      this.bCreate.Text = localization.GetText(StringResources.GetString(28404));
            
      // Set before the thread starts, so the worker's Processing check sees the new run.
      processing = true;
      this.iProg.Value = 0;

      excelImporter = new ExcelImporter(DialogData, this, localization);
      workerThread = new Thread(new ParameterizedThreadStart(Start));

      ThreadEndCallback onThreadEndDelegate = new ThreadEndCallback(ThreadEnd);
      Tuple<ExcelImporter, frmMain.ThreadEndCallback, frmMain> t = new Tuple<ExcelImporter, frmMain.ThreadEndCallback, frmMain>(excelImporter, onThreadEndDelegate, this);
      workerThread.Start(t);
    }

    /// <summary>
    /// Setting the text fires iAddData_TextChanged, which loads the sheets.
    /// </summary>
    private void btAddData_Click(object sender, EventArgs e)
    {
      DialogResult dr = this.openFileDialog1.ShowDialog();
      if (dr == DialogResult.OK)
      {
        this.iAddData.Text = this.openFileDialog1.FileName;
        this.iAddData.Select();
      }
    }

    /// <summary>
    /// Sheets are loaded only when the text contains one of two resource texts. Any other text
    /// empties and disables the sheet list, while the row boxes keep their state.
    /// </summary>
    private void iAddData_TextChanged(object sender, EventArgs e)
    {
      if (this.iAddData.Text.Contains(StringResources.GetString(29842)) || this.iAddData.Text.Contains(StringResources.GetString(28372)))
      {
        ChangeDataSource(this.iAddData.Text);
      }
      else
      {
        this.iSheet.Items.Clear();
        this.iSheet.Enabled = false;
      }
    }

    /// <summary>
    /// Fills the available-attributes list from Constants.ListBoxItems in order, so its selected
    /// index is also an index into ListBoxItems and HeaderTexts.
    /// </summary>
    void SetListBox(ListBox list)
    {
      list.Items.Clear();
      for (int i = 0; i < Constants.ListBoxItems.Length; ++i)
      {
        list.Items.Add(Constants.ListBoxItems[i]);
      }
    }

    /// <summary>
    /// Rebuilds the arranged list and listBoxStrings from an encoded string. The static items come
    /// first, with header texts taken from staticItemStartIndex onward. A numeric token adds
    /// ListBoxItems[index] and HeaderTexts[index]. Any other token is split at the first character
    /// of a resource text. When its first part is a number, it adds the prefixed name for a
    /// user-defined attribute, or else the token without its first two characters. Tokens whose
    /// first part is not a number are skipped.
    /// </summary>
    void SetListBoxItems(ListBox list, string toLoad)
    {
      String itemToAdd = "";

      list.Items.Clear();

      listBoxStrings = new List<string>();

      for (int i = 0; i < Constants.StaticListBoxItems.Length; ++i)
      {
        list.Items.Add(Constants.StaticListBoxItems[i]);
        listBoxStrings.Add(Constants.HeaderTexts[Constants.staticItemStartIndex + i]);
      }

      if (toLoad != null && toLoad != "")
      {
        // Empty tokens, such as those from doubled separators, are dropped.
        string[] split = toLoad.Split(separator, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < split.Length; ++i)
        {
          int index = 0;
          if (int.TryParse(split[i], out index))
          {
            list.Items.Add(Constants.ListBoxItems[index]);
            listBoxStrings.Add(Constants.HeaderTexts[index]);
          }
          else
          {
            string[] split_sub = split[i].Split(new char[] { StringResources.GetString(31155)[0] });
            if (split[i].Length > 2)
            {
              itemToAdd = split[i].Substring(2);
            }

            if (int.TryParse(split_sub[0], out index))
            {
              if (index == Constants.udaIndex && split_sub.Length > 1)
              {
                itemToAdd = StringResources.GetString(27623) + split_sub[1];
              }

              list.Items.Add(itemToAdd);
              listBoxStrings.Add(itemToAdd);
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds the selected available attribute to the end of the arranged list; nothing happens when
    /// nothing is selected.
    /// </summary>
    private void btAdd_Click(object sender, EventArgs e)
    {
      int count = lBAttributes.Items.Count;
      if (count > 0)
      {
        if (lBAttributes.SelectedItems.Count > 0)
        {
          AddItem(this.lLBArrangedAttributes, this.attrTextBox1, lBAttributes.SelectedIndex);
        }
      }
    }

    /// <summary>
    /// The encoded string and header list are updated before the list item is removed, because
    /// RemoveAttribute needs the selected index, and RemoveAt changes it.
    /// </summary>
    private void btRemove_Click(object sender, EventArgs e)
    {
      int count = this.lLBArrangedAttributes.Items.Count;
      if (count != 0)
      {
        if (this.lLBArrangedAttributes.SelectedItems.Count > 0)
        {
          RemoveAttribute(this.attrTextBox1, this.lLBArrangedAttributes.SelectedIndex);

          this.lLBArrangedAttributes.Items.RemoveAt(this.lLBArrangedAttributes.SelectedIndex);
        }
      }
    }

    /// <summary>
    /// Appends one token, adding the separator only when the string already has content, then
    /// spreads the result over the hidden boxes. Example: listBoxItems '3' and value '5' give '3',
    /// the separator, then '5'.
    /// </summary>
    private void SaveListBoxItems(string value)
    {
      if (listBoxItems != "")
      {
        listBoxItems = listBoxItems + separator[0] + value;
      }
      else
      {
        listBoxItems = value;
      }

      CollectTextBoxes();
    }

    /// <summary>
    /// index is a position in the arranged list. Subtracting the S static items gives the token
    /// position, so list index S+2 removes token 2. listBoxStrings is indexed by list position
    /// directly.
    /// </summary>
    void RemoveAttribute(TextBox tBox, int index)
    {
      if (listBoxItems != "")
      {
        string[] tmp = listBoxItems.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        string li = "";
        for (int i = 0; i < tmp.Length; ++i)
        {
          if ( i != index - Constants.StaticListBoxItems.Length )
          {
            if (li != "")
            {
              li = li + separator[0] + tmp[i];
            }
            else
            {
              li = tmp[i];
            }
          }
        }
        listBoxItems = li;

        listBoxStrings.RemoveAt(index);
        CollectTextBoxes();
      }
    }

    void FillTextBox(TextBox tBox)
    {
      tBox.Text = listBoxItems;
    }

    /// <summary>
    /// An attribute that is not user-defined adds its display text, its index as the token and its
    /// header text, in step. The user-defined entry asks for a name instead. A cancelled dialog or
    /// an empty name adds nothing; otherwise the list shows the prefixed name, and the token stores
    /// the index, a separator text and the bare name.
    /// </summary>
    void AddItem(ListBox list, TextBox tBox, int index)
    {
      if (index != Constants.udaIndex)
      {
        list.Items.Add(Constants.ListBoxItems[index]);
        string toFile = index.ToString();
        SaveListBoxItems(toFile);
        listBoxStrings.Add(Constants.HeaderTexts[index]);
      }
      else
      {
        UserDefinedDialog dialog = new UserDefinedDialog(this, localization);
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
          if (dialog.GetText() == "") return;
          list.Items.Add(StringResources.GetString(27623) + dialog.GetText());
          SaveListBoxItems(index.ToString() + StringResources.GetString(27942) + dialog.GetText());
          listBoxStrings.Add(StringResources.GetString(27623) + dialog.GetText());
        }
      }
    }

    /// <summary>
    /// Converts the clicked list position to a token position by subtracting the static item count.
    /// A static entry or no selection gives a negative position that matches no token, so nothing
    /// happens.
    /// </summary>
    private void lLBArrangedAttributes_DoubleClick(object sender, EventArgs e)
    {
      if (listBoxItems != null && listBoxItems.Length > 0)
      {
        AlterUsrDefAttr(this.lLBArrangedAttributes, this.attrTextBox1, this.lLBArrangedAttributes.SelectedIndex - Constants.StaticListBoxItems.Length);
      }
    }

    /// <summary>
    /// Edits the name of a user-defined token in place. Only a token whose number is udaIndex opens
    /// the dialog; any other token ends the search unchanged. On OK with a non-empty name, the list
    /// item, the token, listBoxItems, the matching listBoxStrings entry and the hidden boxes are
    /// all updated, which keeps them in step.
    /// </summary>
    void AlterUsrDefAttr(ListBox list, TextBox tBox, int index)
    {
      string[] split = listBoxItems.Split(separator, StringSplitOptions.RemoveEmptyEntries);
      for (int i = 0; i < split.Length; ++i)
      {
        if (i == index)
        {
          string[] split2 = split[i].Split(new char[] { StringResources.GetString(31155)[0] });
          int attrIndex = 0;
          string itemToSwap = "";
          if (split[i].Length > 2)
          {
            itemToSwap = split[i].Substring(2);
          }
          bool res = int.TryParse(split2[0], out attrIndex);
          if (res && attrIndex == Constants.udaIndex)
          {
            UserDefinedDialog dialog = new UserDefinedDialog(this, localization);
            // The stored token holds the name without the display prefix.
            dialog.SetText(itemToSwap);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
              if (dialog.GetText() != "")
              {
                list.Items[i + Constants.StaticListBoxItems.Length] = StringResources.GetString(27623) + dialog.GetText();
                split[i] = attrIndex.ToString() + StringResources.GetString(27942) + dialog.GetText();

                listBoxItems = string.Join(separator[0], split);
                listBoxStrings[index + Constants.StaticListBoxItems.Length] = StringResources.GetString(27623) + dialog.GetText();
                CollectTextBoxes();
              }
            }
          }
          break;
        }
      }
    }

    /// <summary>
    /// Wired to Click in the designer. Static entries come first and cannot be removed.
    /// SelectedIndex -1, with nothing selected, is also below the static count, so Remove is
    /// disabled then as well.
    /// </summary>
    private void lLBArrangedAttributes_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.lLBArrangedAttributes.SelectedIndex < Constants.StaticListBoxItems.Length)
      {
        this.btRemove.Enabled = false;
        return;
      }
      this.btRemove.Enabled = true;
    }

    /// <summary>
    /// Spreads listBoxItems over the seven hidden attribute boxes in chunks of 80 characters,
    /// writes each chunk as that box's attribute value, and clears the boxes after the last chunk.
    /// Example: 170 characters put 0–79 in box 1, 80–159 in box 2 and the last 10 in box 3, and
    /// boxes 4 to 7 are emptied. At most 7 × 80 = 560 characters are stored; an empty string leaves
    /// box 1 empty and clears the rest.
    /// </summary>
    void CollectTextBoxes()
    {
      int index = 0;
      TextBox editBox = this.attrTextBox1;
      for (int i = 1; i < 8; ++i)
      {
        switch (i)
        {
          case 1 :
            editBox = this.attrTextBox1;
            break;
          case 2:
            editBox = this.attrTextBox2;
            break;
          case 3:
            editBox = this.attrTextBox3;
            break;
          case 4:
            editBox = this.attrTextBox4;
            break;
          case 5:
            editBox = this.attrTextBox5;
            break;
          case 6:
            editBox = this.attrTextBox6;
            break;
          case 7:
            editBox = this.attrTextBox7;
            break;
        }

        // The test is strictly less-than, so a remainder of exactly 80 characters takes the else
        // branch; it is written as the last chunk and the following boxes are cleared.
        if (index + 80 < listBoxItems.Length)
        {
          string temp = listBoxItems.Substring(index, 80);
          editBox.Text = temp;
          SetAttributeValue(editBox, temp);
          index += 80;
        }
        else
        {
          string temp = listBoxItems.Substring(index, listBoxItems.Length - index);
          editBox.Text = temp;
          SetAttributeValue(editBox, temp);

          for (int k = i + 1; k < 8; ++k)
          {
            switch (k)
            {
              case 2:
                editBox = this.attrTextBox2;
                break;
              case 3:
                editBox = this.attrTextBox3;
                break;
              case 4:
                editBox = this.attrTextBox4;
                break;
              case 5:
                editBox = this.attrTextBox5;
                break;
              case 6:
                editBox = this.attrTextBox6;
                break;
              case 7:
                editBox = this.attrTextBox7;
                break;
            }
            editBox.Text = "";
            SetAttributeValue(editBox, "");
          }
          return;
        }
      }
    }

    /// <summary>
    /// On a save click or save-as, the hidden boxes are refreshed from listBoxItems.
    /// </summary>
    private void AttributeFileSaveOrLoad(Object sender, EventArgs e)
    {
      CollectTextBoxes();
    }

    private void AttributeFileSavedAs(Object sender, EventArgs e)
    {
      CollectTextBoxes();
    }

    /// <summary>
    /// After a load, the timer defers rebuilding the list from the loaded values to timer1_Tick.
    /// </summary>
    private void OnAttributesLoaded(object sender, EventArgs e)
    {
      this.timer1.Start();
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      // The same deferred rebuild runs when the form is first shown.
      this.timer1.Start();
    }

    /// <summary>
    /// Stops the timer at once, so it acts once per start. The saved sheet index is applied only
    /// when it lies within the current sheet list. listBoxItems is then rebuilt by joining
    /// attrTextBox1 with the values of further boxes, named from a resource format and indexes 2 to
    /// 8, stopping at the first empty one. The arranged list is rebuilt from the result.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      this.timer1.Stop();

      int sheetIndex = GetAttributeValue<int>( this.iSheet );
      int count = this.iSheet.Items.Count;
      for (int i = 0; i < count; ++i)
      {
        if (i == sheetIndex)
        {
          if (i >= 0)
            this.iSheet.SelectedIndex = i;
        }
      }

      listBoxItems = GetAttributeValue<string>(this.attrTextBox1);
      for (int i = 2; i < 9; ++i)
      {
        string textBoxName = string.Format(StringResources.GetString(27951), i);
        string attribute = GetAttributeValue<string>(textBoxName);
        if (attribute != string.Empty)
        {
          listBoxItems = listBoxItems + attribute;
        }
        else
        {
          break;
        }
      }
      SetListBoxItems(this.lLBArrangedAttributes, listBoxItems);
    }
    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }
    #endregion

    #region Delegates

    /// <summary>
    /// Typed delegates for Control.Invoke, one for each progress accessor; ThreadEndCallback is the
    /// type of the end callback passed to the worker.
    /// </summary>
    private delegate void SetProgressCallback(int p0);

    private delegate int GetProgressValueCallback();

    private delegate int GetProgressMaxCallback();

    private delegate void SetMaxCallback(int p0);

    private delegate void SetMinCallback(int p0);

    private delegate void SetStepCallback(int p0);

    private delegate void ThreadEndCallback();

    #endregion


    #region Events
    /// <summary>
    /// Closes the dialog when Tekla Structures exits, through the delegate whose target invokes
    /// Close on the UI thread.
    /// </summary>
    void TSEvents_TeklaStructuresExit()
    {
      this.closeDialogDelegate();
    }
    #endregion
  }
}
