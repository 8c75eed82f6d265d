/*
 * Adds one cell-read method to IMDDataSet_1_1 under a new interface GUID. Every IMDDataSet_1_1
 * member, including those it inherited, is redeclared ahead of the new method with the same
 * signature and DispId, because vtable slots come from this interface's own declaration order.
 * Dropping or moving any of them would route calls to the wrong server method. The DispIds shown
 * rise in declaration order, with ReadCells_3 the highest.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [Guid("49E52362-EF86-4462-9F5B-0C82E329259C")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMDDataSet_1_2 : IMDDataSet_1_1
    {
        /// <summary>
        /// Close keeps the slot and the DispId of the base Close, and both early-bound and
        /// late-bound callers rely on that.
        /// </summary>
        [DispId(1610743812)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void Close();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743822)]
        new int GetAxisInfo([Out] out Array AxisNumDims, [Out] out Array AxisDimNames, [Out] out Array AxisNumHiers, [Out] out Array AxisHierNames, [Out] out Array AxisNumTuples, [Out] out Array AxisDimNumProps, [Out] out Array AxisDimPropNames, [Out] out Array AxisDimPropTypes, [Out] out Array AxisMaxDimPropSize);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743823)]
        new void ReadTuples([In] ref Array FirstTuple, [In] ref Array MaxTuples, [In] ref Array TuplePropInclusionMask, [Out] out Array AxisTupleProperties, [Out] out Array AxisNumRead);

        /// <summary>
        /// ReadCells, ReadCells_2 and ReadCells_3 all remain callable through this interface. Which
        /// one runs depends on the member invoked, not on the arguments passed.
        /// </summary>
        [DispId(1610743824)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, [Out] out Array Ordinal, [Out] out Array Type, [Out] out Array Stringval, [Out] out Array Intval, [Out] out Array value, [Out] out Array Missing, [Out] out Array FormattedValue);

        [DispId(1610743825)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int GetCurrentTuple([In] int Axis);

        [DispId(1610743826)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void SetCurrentTuple([In] int Axis, [In] int Coordinate);

        /// <summary>
        /// The members from here through FindCell are the IMDDataSet_1_1 additions, repeated in the
        /// same order.
        /// </summary>
        [DispId(1610743827)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int GetAxisInfo_2([Out] out Array AxisNumDims, [Out] out Array AxisDimNames, [Out] out Array AxisNumHiers, [Out] out Array AxisHierNames, [Out] out Array AxisNumTuples, [Out] out Array AxisDimNumProps, [Out] out Array AxisDimPropNames, [Out] out Array AxisDimPropTypes, [Out] out Array AxisMaxDimPropSize, [Out] out Array AxisNumLevels, [Out] out Array AxisLevelNames);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743828)]
        new int ReadCells_2([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, [Out] out Array Ordinal, [Out] out Array Type, [Out] out Array Stringval, [Out] out Array Intval, [Out] out Array value, [Out] out Array Missing, [Out] out Array FormattedValue, [Out] out Array FormatString);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743829)]
        new int FindTuple([In] int AxisNum, [In] int StartingOrdinal, [In] ref Array Members);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743830)]
        new int FindCell([In] int StartingOrdinal, [In] ref Array Members);

        /// <summary>
        /// Its parameter list is identical to that of ReadCells_2, including FormatString. Only the
        /// DispId and the vtable slot differ, so the server tells the two calls apart by member
        /// rather than by signature.
        /// </summary>
        [DispId(1610743832)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int ReadCells_3([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, [Out] out Array Ordinal, [Out] out Array Type, [Out] out Array Stringval, [Out] out Array Intval, [Out] out Array value, [Out] out Array Missing, [Out] out Array FormattedValue, [Out] out Array FormatString);
    }
}
