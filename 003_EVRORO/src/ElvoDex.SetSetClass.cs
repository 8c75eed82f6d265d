/*
 * Declares a COM-imported class and a companion enumeration. The class's methods have no managed
 * bodies, so the runtime forwards each call to the underlying COM object. Rows are read in blocks
 * into parallel arrays, one array per column, and a separate current-row position can be read or
 * moved.
 */
namespace EVRORO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creating this class activates the COM class registered under this Guid.
    /// ClassInterfaceType.None means callers reach it only through the two listed interfaces.
    /// </summary>
    [ComImport, Guid("88E4B99A-8BEB-4EEF-99E4-4F7825F7182D"), TypeLibType((short)0x10), ClassInterface(ClassInterfaceType.None)]
    public class SetSet_1_2Class : ISetSet_1_2, SetSet_1_2
    {
        /// <summary>
        /// Late-bound callers dispatch by these DispId numbers, so they must not change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(0x60030004)]
        public virtual extern void Close();
        /// <summary>
        /// The later variants take the same StartRow and NumToRead. Each adds one more output
        /// array: ReadRows_2 adds Expression, and ReadRows_3 adds Dimensions after it.
        /// </summary>
        [DispId(0x60030005), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array SetName, out Array Scope, out Array Description);
        [TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern int GetCurrentRow();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(0x60030007)]
        public virtual extern void SetCurrentRow([In] int RowNum);
        [TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        public virtual extern void GetInclusionMask(out Array Mask);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009), TypeLibFunc((short)0x40)]
        public virtual extern int ReadRows_2([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array SetName, out Array Scope, out Array Description, out Array Expression);
        [DispId(0x6003000a), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ReadRows_3([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array SetName, out Array Scope, out Array Description, out Array Expression, out Array Dimensions);
    }

    /// <summary>
    /// The members have no explicit values, so they number from zero: StructTypeUnspecified is 0
    /// and StructTypeNetwork is 4. Reordering them changes every value.
    /// </summary>
    [Guid("C1848EC4-1DE7-444F-AC78-6492668989F4"), TypeLibType((short)0x10)]
    public enum StructType
    {
        StructTypeUnspecified,
        StructTypeFullybalanced,
        StructTypeRaggedbalanced,
        StructTypeUnbalanced,
        StructTypeNetwork
    }
}
