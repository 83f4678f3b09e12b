// Stand-in for Excel, which can't run here and has no COM: Open reads the whole workbook file with
// ExcelDataReader and gives its sheets and cell texts through the program's interop interfaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }

        public string Version
        {
            get { return "ExcelDataReader stand-in"; }
        }

        public Workbooks Workbooks { get; } = new WorkbookReader();
    }

    public class WorkbookReader : Workbooks
    {
        /// <summary>
        /// Reads .xlsx and .xls files, and .csv files as one sheet named after the file. The other
        /// arguments change nothing for a read-only look at the file.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            bool isCsv = Path.GetExtension(Filename).Equals(".csv", StringComparison.OrdinalIgnoreCase);
            using (FileStream stream = File.OpenRead(Filename))
            using (IExcelDataReader reader = isCsv ? ExcelReaderFactory.CreateCsvReader(stream) : ExcelReaderFactory.CreateReader(stream))
            {
                List<Worksheet> sheets = new List<Worksheet>();
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int column = 0; column < row.Length; column++) row[column] = reader.GetValue(column);
                        rows.Add(row);
                    }
                    sheets.Add(new Worksheet(isCsv ? Path.GetFileNameWithoutExtension(Filename) : reader.Name, rows));
                } while (reader.NextResult());
                return new Workbook(sheets);
            }
        }

        public IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }
    }
}
