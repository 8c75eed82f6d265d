/*
 * Declares a managed wrapper for the COM class with the Guid below, holding provider type rows;
 * its members are extern and marked InternalCall, so the runtime forwards every call to the COM
 * object and no managed code runs. It has the same Close, ReadRows, GetCurrentRow, SetCurrentRow
 * and GetInclusionMask members as PropSetClass, with the same DispIds. Only the columns that
 * ReadRows returns differ.
 */
namespace EVRORO
{
    using System;  // Array object
    using System.Runtime.CompilerServices;  // Method implementation flags
    using System.Runtime.InteropServices;  // Extended types

    // ClsID ProviderTypeSetClass, not for direct use
    [
        ComImport,
        Guid("F3F464C0-1E31-11D5-87C2-00C04F38F9F6"),
        TypeLibType(TypeLibTypeFlags.FHidden),
        ClassInterface(ClassInterfaceType.None)
    ]
    public class ProviderTypeSetClass : IProviderTypeSet, ProviderTypeSet
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Close();

        /// <summary>
        /// Returns an int and fills twenty-one out arrays, one for each named parameter. The
        /// parameters must stay in this order, because interop matches them to the COM method by
        /// position, not by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int ReadRows(
            [In] int StartRow,
            [In] int NumToRead,
            out Array Name,
            out Array DataType,
            out Array ColumnSize,
            out Array LiteralPrefix,
            out Array LiteralSuffix,
            out Array CreateParams,
            out Array IsNullable,
            out Array CaseSensitive,
            out Array Searchable,
            out Array IsUnsigned,
            out Array FixedPrecScale,
            out Array AutoUniqueValue,
            out Array LocalTypeName,
            out Array MinimumScale,
            out Array MaximumScale,
            out Array GUID,
            out Array Typelib,
            out Array DefinitionVersion,
            out Array IsLong,
            out Array BestMatch,
            out Array IsFixedLength);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetCurrentRow();

        /// <summary>
        /// RowNum is passed in only and nothing is returned, so a caller who needs to confirm the
        /// new position has to call GetCurrentRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SetCurrentRow([In] int RowNum);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetInclusionMask(out Array Mask);
    }
}
