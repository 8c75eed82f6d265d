/*
 * Extends IFlatDataSet_1_1 under a new interface GUID with one row read and one column-info call,
 * each of which returns an extra array. The six inherited members come first, in the same order
 * and with the same DispIds as in IFlatDataSet_1_1, so that vtable slots line up with the COM
 * server. The two new methods must stay after them, because moving any member shifts the slot of
 * every member that follows.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("6B3221D4-41BA-4B40-A947-4DC0CAE890E6")]
    [ComImport]
    public interface IFlatDataSet_1_2 : IFlatDataSet_1_1
    {
        [DispId(1610743813)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void Close();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743814)]
        new int ReadRows([In] int StartRow, [In] int NumToRead, [In] CellValueFormat ReturnFormat, [Out] out Array value, [Out] out Array DataType, [Out] out Array Missing, [Out] out Array Doubleval, [Out] out Array Stringval, [Out] out Array Intval);

        [DispId(1610743815)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int GetCurrentRow();

        [DispId(1610743816)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void SetCurrentRow([In] int RowNum);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743817)]
        new void GetColumnInfo([Out] out Array Heading, [Out] out Array Shortheading, [Out] out Array DataType, [Out] out Array MaxSize);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743818)]
        new void GetColumnInfo_2([In] int StartColumn, [In] int NumToRead, [Out] out Array Heading, [Out] out Array Shortheading, [Out] out Array DataType, [Out] out Array MaxSize, [Out] out Array FormatString);

        /// <summary>
        /// Takes the same inputs and outputs as ReadRows plus a trailing FormatString array, so
        /// callers that need format strings must use this call instead of the older ReadRows.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743820)]
        int ReadRows_2([In] int StartRow, [In] int NumToRead, [In] CellValueFormat ReturnFormat, [Out] out Array value, [Out] out Array DataType, [Out] out Array Missing, [Out] out Array Doubleval, [Out] out Array Stringval, [Out] out Array Intval, [Out] out Array FormatString);

        /// <summary>
        /// Has the same parameters as GetColumnInfo_2 except that the last array is Label rather
        /// than FormatString, so no single call returns both.
        /// </summary>
        [DispId(1610743821)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetColumnInfo_3([In] int StartColumn, [In] int NumToRead, [Out] out Array Heading, [Out] out Array Shortheading, [Out] out Array DataType, [Out] out Array MaxSize, [Out] out Array Label);
    }
}
