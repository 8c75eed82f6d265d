/*
 * Declares a managed wrapper for the COM class with the Guid below, holding schema rows, and
 * forwards each extern InternalCall member to it through COM interop. Its ReadRows fills six out
 * arrays. Its DispIds are ordered differently from the other set classes: ReadRows comes first and
 * Close last.
 */
using System;  // Array object
using System.Runtime.CompilerServices;  // Method implementation flags
using System.Runtime.InteropServices;  // Extended types

namespace EVRORO
{
    // ClsID SchemaSetClass, not for direct use
    [ComImport,
    Guid("F3F46498-1E31-11D5-87C2-00C04F38F9F6"),
    TypeLibType(TypeLibTypeFlags.FHidden),
    ClassInterface(ClassInterfaceType.None)]
    public class SchemaSetClass : ISchemaSet, SchemaSet
    {
        /// <summary>
        /// The six out arrays must keep this order to line up with the COM method's parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int ReadRows(
            [In] int StartRow,
            [In] int NumToRead,
            out Array CatalogName,
            out Array SchemaName,
            out Array Owner,
            out Array DefaultCharacterSetCatalog,
            out Array DefaultCharacterSetSchema,
            out Array DefaultCharacterSetName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetCurrentRow();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SetCurrentRow([In] int RowNum);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetInclusionMask(out Array Mask);

        /// <summary>
        /// Close carries DispId 1610743816, the value that GetInclusionMask has in PropSetClass and
        /// ProviderTypeSetClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Close();
    }
}
