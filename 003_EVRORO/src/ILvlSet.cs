/*
 * Declares a COM-imported dual interface for reading level rows, each tied to a dimension and a
 * hierarchy by unique name, using a current-row cursor and block reads.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("F3F464A9-1E31-11D5-87C2-00C04F38F9F6")]
    [ComImport]
    public interface ILvlSet
    {
        [DispId(1610743812)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Close();

        /// <summary>
        /// Begins with the same catalog-to-dimension arrays as IHierSet.ReadRows, then adds
        /// HierUniqueName and level fields such as Depth, for thirteen out arrays in all, bound by
        /// position.
        /// </summary>
        [DispId(1610743813)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int ReadRows([In] int StartRow, [In] int NumToRead, [Out] out Array CatalogName, [Out] out Array SchemaName, [Out] out Array CubeName, [Out] out Array DimUniqueName, [Out] out Array HierUniqueName, [Out] out Array Name, [Out] out Array UniqueName, [Out] out Array GUID, [Out] out Array Caption, [Out] out Array Depth, [Out] out Array NMems, [Out] out Array Type, [Out] out Array Desc);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743814)]
        int GetCurrentRow();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743815)]
        void SetCurrentRow([In] int RowNum);

        [DispId(1610743816)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetInclusionMask([Out] out Array Mask);
    }
}
