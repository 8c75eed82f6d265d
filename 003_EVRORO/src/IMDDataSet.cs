/*
 * Declares a COM-imported dual interface over a multidimensional result. It provides axis
 * metadata, tuples read per axis, cells read by ordinal range, and a current-tuple cursor kept
 * separately for each axis.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [Guid("F3F46486-1E31-11D5-87C2-00C04F38F9F6")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMDDataSet
    {
        [DispId(1610743812)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Close();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743822)]
        int GetAxisInfo([Out] out Array AxisNumDims, [Out] out Array AxisDimNames, [Out] out Array AxisNumHiers, [Out] out Array AxisHierNames, [Out] out Array AxisNumTuples, [Out] out Array AxisDimNumProps, [Out] out Array AxisDimPropNames, [Out] out Array AxisDimPropTypes, [Out] out Array AxisMaxDimPropSize);

        /// <summary>
        /// FirstTuple, MaxTuples and TuplePropInclusionMask are passed by reference but marked In,
        /// so the marshaler copies them toward the server only. Results come back in
        /// AxisTupleProperties and AxisNumRead.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743823)]
        void ReadTuples([In] ref Array FirstTuple, [In] ref Array MaxTuples, [In] ref Array TuplePropInclusionMask, [Out] out Array AxisTupleProperties, [Out] out Array AxisNumRead);

        /// <summary>
        /// Cells are selected by an ordinal range, and each cell's content is split across parallel
        /// arrays such as Stringval, Intval and value.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743824)]
        int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, [Out] out Array Ordinal, [Out] out Array Type, [Out] out Array Stringval, [Out] out Array Intval, [Out] out Array value, [Out] out Array Missing, [Out] out Array FormattedValue);

        /// <summary>
        /// Cursor state is kept per axis, so both the getter and the setter take an axis number.
        /// </summary>
        [DispId(1610743825)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int GetCurrentTuple([In] int Axis);

        [DispId(1610743826)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetCurrentTuple([In] int Axis, [In] int Coordinate);
    }
}
