/*
 * Declares a COM-imported dual interface for reading hierarchy rows, each tagged with catalog,
 * schema, cube and dimension names, through a current-row cursor.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("F3F464A4-1E31-11D5-87C2-00C04F38F9F6")]
    [ComImport]
    public interface IHierSet
    {
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743812)]
        void Close();

        /// <summary>
        /// Fourteen out arrays follow StartRow and NumToRead. COM binds them by position, so their
        /// order must stay as the server defines it even where another order would read more
        /// naturally.
        /// </summary>
        [DispId(1610743813)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int ReadRows([In] int StartRow, [In] int NumToRead, [Out] out Array CatalogName, [Out] out Array SchemaName, [Out] out Array CubeName, [Out] out Array DimUniqueName, [Out] out Array Name, [Out] out Array UniqueName, [Out] out Array GUID, [Out] out Array Caption, [Out] out Array DimType, [Out] out Array NMems, [Out] out Array DefaultMem, [Out] out Array AllMem, [Out] out Array Desc, [Out] out Array Structure);

        [DispId(1610743814)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int GetCurrentRow();

        [DispId(1610743815)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetCurrentRow([In] int RowNum);

        /// <summary>
        /// Its DispId must keep matching the server's type library, because late-bound callers
        /// dispatch by that number.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743816)]
        void GetInclusionMask([Out] out Array Mask);
    }
}
