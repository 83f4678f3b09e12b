using System.Collections.Generic;

namespace CS_Parts_From_Excel__ML057_
{
    #region Class: clsDialogData

    /// <summary>
    /// Represents the input taken from the dialog for one import
    /// </summary>
    public class clsDialogData
    {
        #region Properties

        /// <summary>
        /// Full path of the spreadsheet file
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 0-based index of the chosen sheet
        /// </summary>
        public int Sheet { get; set; }

        /// <summary>
        /// First and last spreadsheet rows to read; 0 when not given
        /// </summary>
        public int StartRow { get; set; }

        public int EndRow { get; set; }

        /// <summary>
        /// Header texts of the columns that are imported
        /// </summary>
        public List<string> HeadAttr { get; set; }
        #endregion
    }
    #endregion
}
