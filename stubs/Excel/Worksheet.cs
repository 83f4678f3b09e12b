// Stand-in for Excel, which can't run here: a sheet's name and its cells, as read from the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal Worksheet(string name, List<object[]> rows)
        {
            Name = name;
            Cells = new CellRange(rows, 0, 0);
        }

        public string Name { get; }

        public Range Cells { get; }
    }

    /// <summary>
    /// The cells from a top-left cell on; [row, column] counts from 1 at that cell.
    /// </summary>
    public class CellRange : Range
    {
        private readonly List<object[]> rows;
        private readonly int row;
        private readonly int column;

        internal CellRange(List<object[]> rows, int row, int column)
        {
            this.rows = rows;
            this.row = row;
            this.column = column;
        }

        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return new CellRange(rows, row + Convert.ToInt32(RowIndex, CultureInfo.InvariantCulture) - 1, column + Convert.ToInt32(ColumnIndex, CultureInfo.InvariantCulture) - 1); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The top-left cell as shown: a number in the current culture, "" for an empty cell or
        /// one outside the sheet's data.
        /// </summary>
        public object Text
        {
            get { return Convert.ToString(row < rows.Count && column < rows[row].Length ? rows[row][column] : null, CultureInfo.CurrentCulture); }
        }

        public IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }
    }
}
