/*
 * Imports part records from one worksheet of an Excel workbook through Office interop. StartImport
 * checks that the file exists and then calls GetBitsFromExcel. That method opens the workbook
 * read-only, reads row 1 as headers through gethead and validates them with checkExcelOK. It then
 * turns each row in the chosen range into a PartData through CreateBit. Reading stops at a blank
 * row, at the end row, or when the main form's Processing flag is cleared. loopColumns and
 * LoopRows size the read and the progress total, and results are exposed through ImportedRecords
 * and ImportSucceeded, while GetSheetNames is a separate static lookup of worksheet names.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using CS_Parts_From_Excel__ML057_;
using cs_net_lib;
using System.Windows.Forms;
using System.IO;
using System.Linq;

class ExcelImporter
{
    /// <summary>
    /// Looks up message texts by key for every message shown here, apart from raw exception text.
    /// </summary>
    private CSLocalization csLoc;
    /// <summary>
    /// Import settings: file path, zero-based sheet index, optional start and end rows (zero means
    /// not given) and HeadAttr, the header names whose columns are copied into each part.
    /// </summary>
    private clsDialogData fDialogData;

    /// <summary>
    /// Main form used for message boxes, the progress bar, the row error list and the Processing
    /// flag that is polled to stop reading.
    /// </summary>
    private frmMain fFrmMain;

    /// <summary>
    /// Normalized header names from row 1 in column order, so HeaderList[i] names the value at
    /// index i of every row's cell list.
    /// </summary>
    private List<string> HeaderList;
    /// <summary>
    /// Parts parsed so far; only rows that assigned every selected column without an exception are
    /// added.
    /// </summary>
    private List<PartData> lines;
    /// <summary>
    /// Backing field for ImportSucceeded; false until StartImport stores the result of
    /// GetBitsFromExcel.
    /// </summary>
    private bool mProceedWithAdding;

    

    /// <summary>
    /// default constructor
    /// </summary>
    public ExcelImporter(clsDialogData aDialogData, frmMain aFrmMain, CSLocalization aCsl)
    {
        fFrmMain = aFrmMain;
        fDialogData = aDialogData;
        csLoc = aCsl;
        ImportSucceeded = false;
        HeaderList = new List<string>();

        lines = new List<PartData>();
    }

    public bool ImportSucceeded
    {
        get { return mProceedWithAdding; }
        set { mProceedWithAdding = value; }
    }

    public List<PartData> ImportedRecords
    {
        get { return lines; }
    }

    /// <summary>
    /// Reads parts from excel and saves them into ImportedRecords list.
    /// </summary>
    private bool GetBitsFromExcel()
    {
        // Only a header failure, a failed column-count check or an exception caught by the two
        // outer handlers sets this to false; an exception while reading rows is shown but leaves
        // it true, and the parts already read are kept.
        bool llSucceeded = true;

        #region set start and end excelrow value
        int ilStartRow = clsConstants.FIRST_EXCEL_ROW_NO; //excel starts on row 1
        if (fDialogData.StartRow != 0)
            ilStartRow = fDialogData.StartRow;

        int ilEndRow = 0;
        //Excel last maxvalue is 1048576, but reading files over 64k rows take ages, so let's cut to 64k
        // Zero means no end row was given, so the range runs to the 64k cap.
        if (fDialogData.EndRow != 0)            
            ilEndRow = fDialogData.EndRow;            
        else
            ilEndRow = clsConstants.END_EXCEL_ROW_NO;
        #endregion

        try
        {
            Microsoft.Office.Interop.Excel.Application loExcel = new Microsoft.Office.Interop.Excel.Application();

            if (loExcel == null)
            {
                //ei voitu luoda exceliä

                string lcMsg = csLoc.GetText("iMsAccDbEngine_NotInstalled");
                fFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
            }
            else
            {
                loExcel.Visible = false;
                
                try
                {
                    // With Excel version 14.0, a path containing ".xls" is refused before anything
                    // is opened, and the import counts as failed.
                    if (loExcel.Version == "14.0" && fDialogData.Path.Contains(".xls"))
                    {
                        System.Windows.Forms.MessageBox.Show(csLoc.GetText("ms_Excel_Filetype"));
                        return false;
                    }

                    // The third argument opens the workbook read-only; the finally below closes it
                    // without saving.
                    Microsoft.Office.Interop.Excel.Workbook workbook = loExcel.Workbooks.Open(fDialogData.Path, 0, true, 5, "", "",
                        true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);

                    if (workbook != null)
                    {
                        // Sheet is zero-based in the dialog data while interop Worksheets is
                        // 1-based, hence the + 1.
                        Worksheet xlWorksheet = (Worksheet)workbook.Worksheets[fDialogData.Sheet + 1];
                        int ilColumns = loopColumns(xlWorksheet);
                        int ilRows = LoopRows(xlWorksheet);
                        // totalRows is the sub-step total for MakeSubStep and counts every row
                        // that triggers a sub-step, including the first row past the range, which
                        // still calls MakeSubStep before the loop stops; with StartRow 5 and
                        // EndRow 10 it is 10 - 5 + 1 + 1 = 7, rows 5 to 10 plus row 11.
                        int totalRows = 0;

                        if (fDialogData.StartRow == 0 && fDialogData.EndRow == 0)
                        {
                            totalRows = ilRows;
                        }
                        else if (fDialogData.StartRow == 0 && fDialogData.EndRow != 0)
                        {
                            totalRows = fDialogData.EndRow;
                        }
                        else if (fDialogData.StartRow != 0 && fDialogData.EndRow == 0)
                        {
                            totalRows = ilRows - fDialogData.StartRow + 1 + 1;                                                                
                        }
                        else if (fDialogData.StartRow != 0 && fDialogData.EndRow != 0)
                        {                                
                            totalRows = fDialogData.EndRow - fDialogData.StartRow + 1 + 1;                                
                        }

                        if (xlWorksheet != null)
                        {
                            // ilRowNo is the 1-based Excel row; row 1 is always read as the header
                            // row, whatever StartRow says.
                            int ilRowNo = 1;

                            bool stop = false;

                            try
                            {
                                while (!stop)
                                {
                                    if (!fFrmMain.Processing)
                                        break;

                                    Microsoft.Office.Interop.Excel.Range xlRange;
                                    bool ilStatus = true;

                                    List<string> ilInputData = new List<string>();
                                    

                                    int ilColumnIndex = 0;
                                    // Reads only the ilColumns header columns and takes each
                                    // cell's displayed Text, so values arrive formatted as the
                                    // sheet shows them.
                                    for (int loop = 1; loop <= ilColumns; loop++)
                                    {
                                        if (!fFrmMain.Processing)
                                            break;

                                        xlRange = (Microsoft.Office.Interop.Excel.Range)xlWorksheet.Cells[ilRowNo, loop];
                                        ilInputData.Add(xlRange.Text.ToString());
                                    }

                                    // CreateBit advances ilColumnIndex by ref across the row, so
                                    // it is reset to the first column before each row.
                                    ilColumnIndex = 0;

                                    // The header branch is tested first, so a StartRow of 1 still
                                    // reads row 1 as headers; rows after 1 and before ilStartRow
                                    // match neither branch and are skipped with ilStatus true.
                                    if (ilRowNo == 1)
                                    {
                                        ilStatus = gethead(ilInputData);

                                        //Header check error
                                        if (!ilStatus)
                                        {
                                            llSucceeded = false;
                                            break;
                                        }

                                        //Excel check
                                        if (!checkExcelOK())
                                        {
                                            llSucceeded = false;

                                            string lcMsg = csLoc.GetText("ms_ExcelOk");
                                            fFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
                                            break;
                                        }
                                    }
                                    else if (ilRowNo >= ilStartRow)
                                    {
                                        // A row past ilEndRow ends the loop through ilStatus
                                        // false; CreateBit also returns false on an all-empty row,
                                        // so reading ends at the first blank row.
                                        if (ilRowNo <= ilEndRow)
                                            ilStatus = CreateBit(ilInputData, ref ilRowNo, ref ilColumnIndex);
                                        else
                                            ilStatus = false;
                                        if (fFrmMain.Processing) fFrmMain.MakeSubStep(totalRows);
                                    }

                                    ilRowNo = ilRowNo + 1;
                                    if (!ilStatus) break;
                                }
                            }
                            catch (Exception e)
                            {
                                // The exception text is shown but llSucceeded is not changed, so
                                // rows parsed before the error stay in ImportedRecords and the
                                // import reports success.
                                System.Windows.Forms.MessageBox.Show(e.ToString());
                            }
                            finally
                            {
                                // Closes without saving whether the loop ended normally or by an
                                // exception.
                                workbook.Close(false, fDialogData.Path, null);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    string lcMsg = csLoc.GetText("ms_TableFormatError"); //Taulukon muotoilussa ongelmia.
                    fFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
                    llSucceeded = false;
                }
            }
        }
        catch (Exception)
        {
            string lcMsg = csLoc.GetText("ms_TableFormatError"); //Taulukon muotoilussa ongelmia.
            fFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
            llSucceeded = false;
        }
        return llSucceeded;
    }

    /// <summary>
    /// Maps each row-1 header, up to the first empty one, to a lowercase name in HeaderTexts: an
    /// exact lowercase match first, then a match with underscores turned into spaces, then a lookup
    /// in OldHeaderTexts translated through OldHeaderPosition. A header that matches nothing is
    /// kept unchanged, not lowercased, so its column is imported only if HeadAttr holds that exact
    /// text. Returns false when nothing was collected, as with an empty first header cell.
    /// </summary>
    private bool gethead(List<string> aRowData)
    {
        foreach (string lcHead in aRowData)
        {
            if (lcHead == "") break;

            try {
                if (CS_Parts_From_Excel__ML057_.Constants.HeaderTexts.Contains(lcHead.ToLower())) {
                    this.HeaderList.Add(lcHead.ToLower());
                } else {
                    // For example "Part_No" becomes "Part No" and is then compared as "part no".
                    string lcHeadWithUnderscore = lcHead.Replace('_', ' ');
                    if (CS_Parts_From_Excel__ML057_.Constants.HeaderTexts.Contains(lcHeadWithUnderscore.ToLower()))
                    {
                        this.HeaderList.Add(lcHeadWithUnderscore.ToLower());
                    }else {
                        int lcHeadIndex = CS_Parts_From_Excel__ML057_.Constants.OldHeaderTexts.ToList().IndexOf(lcHead.ToLower());
                        // IndexOf gives -1 for no match, which the lower bound rejects; an old
                        // header found at index 4 uses 4 % 3 = 1, so OldHeaderPosition[1] gives
                        // the HeaderTexts index to add.
                        if (lcHeadIndex >= 0 && lcHeadIndex < CS_Parts_From_Excel__ML057_.Constants.OldHeaderTexts.Length)
                        {
                            // Works thanks to residual value based on the constant array sizes
                            // -> Indexes point always at the column within own column "row"
                            this.HeaderList.Add(CS_Parts_From_Excel__ML057_.Constants.HeaderTexts[CS_Parts_From_Excel__ML057_.Constants.OldHeaderPosition[lcHeadIndex % 3]]);
                        } else
                        {
                            this.HeaderList.Add(lcHead);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Header errors are reported at row 1 and at the column being added, which is one
                // past the names collected so far.
                string lcMsg = csLoc.GetText("ms_TableFormatError") + "\r\n" + csLoc.GetText("ms_TableRow") + " = " + 1.ToString() + "\r\n" + csLoc.GetText("ms_TableColumn") + " = " + (this.HeaderList.Count + 1).ToString() + "\r\n"; //Taulukon muotoilussa ongelmia.
                fFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);

                return false;
            }
        }

        if(this.HeaderList.Count == 0) {

            return false;
        }

        return true;
    }

    /// <summary>
    /// Turns one data row into a PartData. It returns false, which stops the read loop, only for a
    /// row with no non-empty cell. A row whose field assignment throws is written to the main
    /// form's error list and left out, but still returns true, so reading continues.
    /// </summary>
    private bool CreateBit(List<string> aPointData, ref int aRowNo, ref int aColumnIndex)
    {
        #region check if line is empty

        bool llIsEmptyLine = true;
        foreach(string lcPoint in aPointData) {

            if (!string.IsNullOrEmpty(lcPoint)) {

                llIsEmptyLine = false;
                break;
            }
        }
        
        if(llIsEmptyLine) {

            return false;
        }

        #endregion


        #region process row headers

        PartData lnBit = new PartData();
        bool llIsParsed = true;
        
        foreach(string lcColumnValue in aPointData)
        {
            // Only columns whose header name is in HeadAttr are assigned; other columns are
            // stepped over but still advance aColumnIndex, keeping it aligned with HeaderList.
            if (fDialogData.HeadAttr.Contains(HeaderList[aColumnIndex]))
            {
                try
                {
                    if (aColumnIndex < this.HeaderList.Count)
                    {
                        // AssignField gets the normalized header name and the cell text; an
                        // exception from it marks the whole row as unparsed.
                        lnBit.AssignField(HeaderList[aColumnIndex], lcColumnValue);
                    }
                }
                catch (Exception)
                {
                    const string divider = " = ";
                    // Row and column are reported 1-based to match what the user sees in Excel.
                    // aColumnIndex is 0-based, hence the + 1.
                    string lcMsg = csLoc.GetText("ms_TableFormatError") + "\r\n" + csLoc.GetText("ms_TableRow") + divider + aRowNo.ToString() + "\r\n" + csLoc.GetText("ms_TableColumn") + divider + (aColumnIndex + 1).ToString() + "\r\n"; //Taulukon muotoilussa ongelmia.
                    fFrmMain.SaveToErrorList(lcMsg);
                    llIsParsed = false;
                    // Stops at the first failing column, so each bad row logs one error.
                    break;
                }
            }

            aColumnIndex = aColumnIndex + 1;
        }
        #endregion

        #region  add Line

        if (null != lnBit)
        {
            if (llIsParsed == true)
            {
                // Default typing is applied only to fully parsed rows, just before they are
                // stored.
                lnBit.ApplyDefaultType();
                lines.Add(lnBit);
            }
        }

        #endregion
        return true;
    }

    /// <summary>
    /// Counts the filled header columns in the first row, up to the first empty one.
    /// </summary>
    /// <param name="xlWorksheet"></param>
    /// <returns></returns>
    private int loopColumns(Microsoft.Office.Interop.Excel.Worksheet xlWorksheet)
    {
        // Counts header cells from column A until an empty one; headers in A to D with E empty
        // give 4. If reading a cell throws, the message is shown and the count reached so far is
        // returned.
        int ilColumns = 0;

        if (xlWorksheet != null)
        {
            try
            {
                while (((Microsoft.Office.Interop.Excel.Range)xlWorksheet.Cells[1, ilColumns + 1]).Text.ToString() != string.Empty)
                    ilColumns = ilColumns + 1;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }
        return ilColumns;
    }

    /// <summary>
    /// Counts the rows up to the first row that has no values in the header columns.
    /// </summary>
    /// <param name="xlWorksheet"></param>
    /// <returns></returns>
    private int LoopRows(Microsoft.Office.Interop.Excel.Worksheet xlWorksheet)
    {
        // rowCounter is the 1-based row under test, starting at the header row; only the header
        // columns are checked for values.
        int rowCounter = 1;

        int ilColumns = loopColumns(xlWorksheet);

        if (xlWorksheet != null)
        {
            try
            {
                // Row scanning is capped at the same limit as an empty end row.
                while (rowCounter < clsConstants.END_EXCEL_ROW_NO)
                {
                    bool rowHasValues = false;

                    for (int loop = 1; loop < ilColumns + 1; loop++)
                    {
                        if (xlWorksheet.Cells[rowCounter, loop].Text != string.Empty)
                        {
                            rowHasValues = true;
                            break;
                        }
                    }

                    if (!rowHasValues)
                        break;

                    rowCounter++;
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }

        // rowCounter stops on the first empty row, so the result counts filled rows including the
        // header: a header plus 3 data rows with row 5 empty gives 5 - 1 = 4. With no header
        // columns, row 1 counts as empty and 0 is returned; at the cap the result is
        // END_EXCEL_ROW_NO - 1.
        return (rowCounter - 1);
    }

    /// <summary>
    /// Checks that the header columns at positions 20, 21 and 22 of the header texts occur equally often.
    /// </summary>
    /// <returns></returns>
    private bool checkExcelOK()
    {
        // m, c1 and c2 count the headers whose HeaderTexts position equals POINT_X, POINT_Y and
        // POINT_Z; headers at any other position are ignored.
        int m = 0;
        int c1 = 0;
        int c2 = 0;

        foreach (string result in HeaderList)
        {
            int index = CS_Parts_From_Excel__ML057_.Constants.HeaderTexts.ToList().IndexOf(result.ToLower());

            switch (index)
            {
                case clsConstants.POINT_X:
                    m += 1; break;
                case clsConstants.POINT_Y:
                    c1 += 1; break;
                case clsConstants.POINT_Z:
                    c2 += 1; break;
            }
        }

        // Equal counts pass, including zero of all three; two X headers with two Y and one Z fail.
        if(m == c1 && m == c2) {

            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads excel file, and creates bits from lines read from excel file.
    /// </summary>
    public void StartImport()
    {            
        // If the file is missing, only a message is shown and ImportSucceeded keeps its previous
        // value, false for a new instance.
        if(System.IO.File.Exists(fDialogData.Path)) { //try to read file.

            //Set _mProgressBar values
            fFrmMain.SetProgressBar(2);

            ImportSucceeded = GetBitsFromExcel();                             
        }
        else
        {
            string lcMsg = csLoc.GetText("ms_FileNotFound");
            fFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Returns the sheet names of the given excel file.
    /// </summary>
    /// <param name="aFilePath"></param>
    /// <returns></returns>
    static public List<string> GetSheetNames(string aFilePath, frmMain aFrmMain, CSLocalization csLoc)
    {
        // Opens the workbook read-only and returns its worksheet names in sheet order. On an error
        // it shows a message and returns the names collected so far, which may be none.
        List<string> ilSheets = new List<string>();
        Microsoft.Office.Interop.Excel.Application loExcel = new Microsoft.Office.Interop.Excel.Application();

        ilSheets.Clear();
        if (loExcel == null)
        {
            //ei voitu luoda exceliä

            string lcMsg = csLoc.GetText("iMsAccDbEngine_NotInstalled");
            aFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
        }
        else
        {
            try
            {
                loExcel.Visible = false;
                Microsoft.Office.Interop.Excel.Workbook workbook = loExcel.Workbooks.Open(aFilePath, 0, true, 5, "", "",
                    true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, Type.Missing, Type.Missing);

                try
                {
                    // Here the version check comes after Open; the return inside the try still
                    // runs the finally, so the opened workbook is closed.
                    if (loExcel.Version == "14.0" && aFilePath.Contains(".xls"))
                    {
                        System.Windows.Forms.MessageBox.Show(csLoc.GetText("ms_Excel_Filetype"));
                        return ilSheets;
                    }


                    if (workbook != null)
                    {
                        int ilSheetsTot = workbook.Sheets.Count;
                        // Interop collections are 1-based, so x runs from 1 to Count inclusive,
                        // and a name's list index is its sheet number minus one; GetBitsFromExcel
                        // adds 1 to fDialogData.Sheet for the same reason.
                        for (int x = 1; x < (ilSheetsTot + 1); x++)
                        {
                            Microsoft.Office.Interop.Excel.Worksheet xlWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[x];
                            ilSheets.Add(xlWorksheet.Name);
                        }
                    }
                }
                catch
                {
                    string lcMsg = csLoc.GetText("ms_ExcelFrmColumn");
                    aFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
                }
                finally
                {
                    // Closes without saving, also after the early return above.
                    workbook.Close(false, aFilePath, null);
                }
            }
            catch
            {
                string lcMsg = csLoc.GetText("ms_ExcelFrmColumn");
                aFrmMain.ShowMessageBox(lcMsg, clsEnums.EMessageCaption.Error, MessageBoxButtons.OK);
            }
        }
        return ilSheets;
    }
}
