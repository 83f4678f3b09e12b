namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// This class represents a stub only for Sheets class. Usable objects are obtained from
    /// MyWorkbook.Worksheets[x], where x varies from 1 to the quantity of sheets in a workbook
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Count includes every sheet, so the highest valid index is Count, since Excel counts
        /// sheets from 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(118)]
        int Count
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(118)]
            get;
        }

        /// <summary>
        /// The indexer accepts either a 1-based number or a sheet name and returns an IDispatch
        /// that the caller must cast to a worksheet.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("_Default")]
        [global::System.Runtime.InteropServices.DispId(0)]
        object this[[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(0)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
    }
}
