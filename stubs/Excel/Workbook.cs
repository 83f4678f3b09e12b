// Stand-in for Excel, which can't run here: a workbook read whole from its file, and its sheets
// counted from 1.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook : _Workbook
    {
        private readonly SheetList sheets;

        internal Workbook(List<Worksheet> worksheets)
        {
            sheets = new SheetList(worksheets);
        }

        public Sheets Sheets
        {
            get { return sheets; }
        }

        public Sheets Worksheets
        {
            get { return sheets; }
        }

        // The file was read whole and shut by Open, so nothing is left open to close.
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class SheetList : Sheets
    {
        private readonly List<Worksheet> worksheets;

        internal SheetList(List<Worksheet> worksheets)
        {
            this.worksheets = worksheets;
        }

        public int Count
        {
            get { return worksheets.Count; }
        }

        public object this[object Index]
        {
            get { return worksheets[System.Convert.ToInt32(Index, CultureInfo.InvariantCulture) - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return worksheets.GetEnumerator();
        }
    }
}
