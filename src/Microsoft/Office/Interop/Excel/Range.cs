/*
 * Declares a local COM view of Excel's Range with only the default indexer and Text. ComImport,
 * Guid and TypeIdentifier let the runtime treat it as the same type as the full Range interface
 * with that GUID. InterfaceIsIDispatch makes every call go through IDispatch by the DispId on each
 * member, not by vtable order.
 */
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// This class represents a stub only for Range class. A usable object is obtained from Cells[RowNo, ColNo]. To get PartType Value from a cell type: (Excel.Range)MyExcelApp.Cells[RowNo, ColNo].Text
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// IndexerName gives the indexer the COM name _Default, and DispId 0 makes it the default
        /// member. Both indices are optional VARIANTs, so either may be left out, and the result
        /// comes back as dynamic, so members used on it are bound only at run time.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("_Default")]
        [global::System.Runtime.InteropServices.DispId(0)]
        dynamic this[[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RowIndex, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ColumnIndex]
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(0)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The setter takes the assigned value as a VARIANT, so any boxed value can be written
            // into the range.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(0)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.Optional]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Only a getter is declared, so Text is read-only through this interface, and its value
        /// arrives as an object that callers must convert themselves.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(138)]
        object Text
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(138)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
    }
}
