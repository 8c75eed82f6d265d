/*
 * Declares a managed wrapper for the COM class with the Guid below, holding property set rows. It
 * has no body of its own: every member is extern and marked InternalCall, so the runtime forwards
 * each call through COM interop to the COM object. Callers read rows in blocks with ReadRows, move
 * between rows with GetCurrentRow and SetCurrentRow, and call Close when done.
 */
namespace EVRORO
{
    using System;  // Array object
    using System.Runtime.CompilerServices;  // Method implementation flags
    using System.Runtime.InteropServices;  // Extended types

    // ClsID PropSetClass, not for direct use
    [
    ComImport,
    Guid("F3F464B6-1E31-11D5-87C2-00C04F38F9F6"),
    TypeLibType(TypeLibTypeFlags.FHidden),
    ClassInterface(ClassInterfaceType.None)
    ]
    public class PropSetClass : IPropSet, PropSet
    {
        /// <summary>
        /// Close has DispId 1610743812 here, but in SchemaSetClass that DispId belongs to ReadRows,
        /// so late-bound callers must look up DispIds for each class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Close();

        /// <summary>
        /// Takes StartRow and NumToRead as inputs, returns an int and fills sixteen out arrays, one
        /// for each named parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int ReadRows(
            [In] int StartRow,
            [In] int NumToRead,
            out Array CatalogName,
            out Array SchemaName,
            out Array CubeName,
            out Array DimUniqueName,
            out Array HierUniqueName,
            out Array LvlUniqueName,
            out Array MemUniqueName,
            out Array PropType,
            out Array UniqueName,
            out Array Caption,
            out Array PropDataType,
            out Array CharMaxLen,
            out Array OctetMaxLen,
            out Array Precision,
            out Array Scale,
            out Array Desc);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetCurrentRow();

        /// <summary>
        /// RowNum is marked In only, so nothing is copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SetCurrentRow([In] int RowNum);

        /// <summary>
        /// Mask is an out parameter, so any array the caller already held in that variable is
        /// replaced by the one returned from the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetInclusionMask(out Array Mask);
    }
}
