/*
 * Declares a COM-imported dual interface for reading a flat row-and-column result. It offers a
 * current-row cursor, block reads of rows into parallel out arrays, column metadata calls and
 * Close. Every member is redeclared with new because the runtime builds a ComImport interface's
 * vtable only from that interface's own declarations, taken in order.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("3410E0B6-E900-4DDB-8054-A593352ACF9D")]
    [ComImport]
    public interface IFlatDataSet_1_1 : IFlatDataSet
    {
        [DispId(1610743813)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void Close();

        [DispId(1610743814)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int ReadRows([In] int StartRow, [In] int NumToRead, [In] CellValueFormat ReturnFormat, [Out] out Array value, [Out] out Array DataType, [Out] out Array Missing, [Out] out Array Doubleval, [Out] out Array Stringval, [Out] out Array Intval);

        [DispId(1610743815)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int GetCurrentRow();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743816)]
        new void SetCurrentRow([In] int RowNum);

        [DispId(1610743817)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void GetColumnInfo([Out] out Array Heading, [Out] out Array Shortheading, [Out] out Array DataType, [Out] out Array MaxSize);

        /// <summary>
        /// Unlike GetColumnInfo, this takes a starting column and a count, and it also returns a
        /// FormatString array after MaxSize.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743818)]
        new void GetColumnInfo_2([In] int StartColumn, [In] int NumToRead, [Out] out Array Heading, [Out] out Array Shortheading, [Out] out Array DataType, [Out] out Array MaxSize, [Out] out Array FormatString);
    }
}
