/*
 * Extends IMDDataSet with richer axis information and cell reads, plus lookups that find a tuple
 * or a cell from a set of members. The six inherited members are repeated first, in the base order
 * and with the base DispIds, because the runtime builds a ComImport interface's vtable only from
 * that interface's own declarations. New members must stay after the repeated ones, or every later
 * slot would point at the wrong server method.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("C28B88B8-9847-419E-A211-9DB61596828C")]
    [ComImport]
    public interface IMDDataSet_1_1 : IMDDataSet
    {
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743812)]
        new void Close();

        [DispId(1610743822)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int GetAxisInfo([Out] out Array AxisNumDims, [Out] out Array AxisDimNames, [Out] out Array AxisNumHiers, [Out] out Array AxisHierNames, [Out] out Array AxisNumTuples, [Out] out Array AxisDimNumProps, [Out] out Array AxisDimPropNames, [Out] out Array AxisDimPropTypes, [Out] out Array AxisMaxDimPropSize);

        [DispId(1610743823)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void ReadTuples([In] ref Array FirstTuple, [In] ref Array MaxTuples, [In] ref Array TuplePropInclusionMask, [Out] out Array AxisTupleProperties, [Out] out Array AxisNumRead);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743824)]
        new int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, [Out] out Array Ordinal, [Out] out Array Type, [Out] out Array Stringval, [Out] out Array Intval, [Out] out Array value, [Out] out Array Missing, [Out] out Array FormattedValue);

        [DispId(1610743825)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new int GetCurrentTuple([In] int Axis);

        [DispId(1610743826)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void SetCurrentTuple([In] int Axis, [In] int Coordinate);

        /// <summary>
        /// Works like GetAxisInfo with two more trailing arrays, AxisNumLevels and AxisLevelNames.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743827)]
        int GetAxisInfo_2([Out] out Array AxisNumDims, [Out] out Array AxisDimNames, [Out] out Array AxisNumHiers, [Out] out Array AxisHierNames, [Out] out Array AxisNumTuples, [Out] out Array AxisDimNumProps, [Out] out Array AxisDimPropNames, [Out] out Array AxisDimPropTypes, [Out] out Array AxisMaxDimPropSize, [Out] out Array AxisNumLevels, [Out] out Array AxisLevelNames);

        /// <summary>
        /// Works like ReadCells with an extra FormatString array at the end.
        /// </summary>
        [DispId(1610743828)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int ReadCells_2([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, [Out] out Array Ordinal, [Out] out Array Type, [Out] out Array Stringval, [Out] out Array Intval, [Out] out Array value, [Out] out Array Missing, [Out] out Array FormattedValue, [Out] out Array FormatString);

        /// <summary>
        /// Takes an axis, a StartingOrdinal and a Members array passed by reference, and returns an
        /// int. FindCell has the same shape without the axis argument.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743829)]
        int FindTuple([In] int AxisNum, [In] int StartingOrdinal, [In] ref Array Members);

        /// <summary>
        /// Members is marked In, so changes the server makes to it are not marshaled back into the
        /// caller's array.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743830)]
        int FindCell([In] int StartingOrdinal, [In] ref Array Members);
    }
}
