/*
 * Declares managed views of native COM interfaces for reading schema row sets, flat result sets
 * and multidimensional datasets, plus the constants and error codes that go with them. None of the
 * interfaces has a managed body: each is marked ComImport, so the runtime routes every call to a
 * native object and looks up that interface by its Guid. The row-set interfaces share one pattern.
 * ReadRows fills one out array per named field, GetCurrentRow and SetCurrentRow read and set a
 * current row, and Close is the last member. IMDDataset instead reads axis information, tuples and
 * cells, and IMDDataset_1_1 repeats it with one extra cell reader.
 */
namespace ELVOZO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Casting an object to IDimSet asks the native object for this Guid, and the cast throws
    /// InvalidCastException if the object does not support it. For a ComImport interface,
    /// declaration order fixes which native vtable slot each call uses, so reordering or inserting
    /// members would call the wrong native method.
    /// </summary>
    [ComImport, TypeLibType(4304), Guid("429CFD9C-6829-11D2-B94F-00C04F81993C")]
    public interface IDimSet
    {
        /// <summary>
        /// StartRow and NumToRead choose the block of rows to read. Each of the twelve out
        /// parameters receives its own array for the field it names, rather than one array of row
        /// records.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003), TypeLibFunc((short) 0x40)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array Name, out Array UniqueName, out Array GUID, out Array Caption, out Array Ordinal, out Array Type, out Array NMems, out Array DefaultHier, out Array Desc);
        /// <summary>
        /// GetCurrentRow and SetCurrentRow expose a position held by the native object. The same
        /// pair appears on every row-set interface in this namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004), TypeLibFunc((short) 0x40)]
        int GetCurrentRow();
        [TypeLibFunc((short) 0x40), DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCurrentRow([In] int RowNum);
        /// <summary>
        /// IFlatDataSet is the only row-set interface here that lacks this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x60020006)]
        void GetInclusionMask(out Array Mask);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void Close();
    }

    /// <summary>
    /// Has the same cursor shape as the schema row sets but only three field arrays and no
    /// inclusion mask, so its DispIds shift: Close is 0x60020006 here and 0x60020007 in the others.
    /// </summary>
    [ComImport, TypeLibType(4304), Guid("9ADF9820-69F4-11D2-B94F-00C04F81993C")]
    public interface IFlatDataSet
    {
        [DispId(0x60020003), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array Heading, out Array DataType, out Array Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004), TypeLibFunc((short) 0x40)]
        int GetCurrentRow();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005), TypeLibFunc((short) 0x40)]
        void SetCurrentRow([In] int RowNum);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void Close();
    }

    /// <summary>
    /// Hierarchy rows carry thirteen field arrays, adding DimUniqueName, DefaultMem and AllMem to a
    /// layout close to IDimSet's, with DimType in place of Type.
    /// </summary>
    [Guid("429CFDA5-6829-11D2-B94F-00C04F81993C"), TypeLibType(4304), ComImport]
    public interface IHierSet
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x60020003)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array DimUniqueName, out Array Name, out Array UniqueName, out Array GUID, out Array Caption, out Array DimType, out Array NMems, out Array DefaultMem, out Array AllMem, out Array Desc);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        int GetCurrentRow();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x60020005)]
        void SetCurrentRow([In] int RowNum);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void GetInclusionMask(out Array Mask);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x60020007)]
        void Close();
    }

    [TypeLibType(4304), Guid("429CFDAC-6829-11D2-B94F-00C04F81993C"), ComImport]
    public interface ILvlSet
    {
        /// <summary>
        /// Thirteen field arrays: DimUniqueName and HierUniqueName come before the level's own
        /// names, and Depth comes before NMems.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array DimUniqueName, out Array HierUniqueName, out Array Name, out Array UniqueName, out Array GUID, out Array Caption, out Array Depth, out Array NMems, out Array Type, out Array Desc);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        int GetCurrentRow();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x60020005)]
        void SetCurrentRow([In] int RowNum);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void GetInclusionMask(out Array Mask);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void Close();
    }

    /// <summary>
    /// Reads a multidimensional result in two parts: axis metadata and tuples through GetAxisInfo
    /// and ReadTuples, and cell values through ReadCells over an ordinal range. Its DispIds start
    /// at 0x6002000c, while the row sets start at 0x60020003.
    /// </summary>
    [ComImport, TypeLibType(4304), Guid("997BECBC-1293-11D2-9F7E-00A024BB830C")]
    public interface IMDDataset
    {
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int GetAxisInfo(out Array AxisNumDims, out Array AxisDimNames, out Array AxisNumTuples, out Array AxisDimNumProps, out Array AxisDimPropNames, out Array AxisDimPropTypes);
        /// <summary>
        /// The three inputs are ref but marked [In], so the marshaler copies them to native code
        /// and never copies changes back. Results come only through AxisTupleProperties and
        /// AxisNumRead.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall)]
        void ReadTuples([In] ref Array FirstTuple, [In] ref Array MaxTuples, [In] ref Array TuplePropInclusionMask, out Array AxisTupleProperties, out Array AxisNumRead);
        /// <summary>
        /// Cells are addressed by ordinal from StartingOrdinal to EndingOrdinal, and Ordinal, Value
        /// and FormattedValue come back as separate arrays.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] MDDatasetCellValueFormat ReturnFormat, out Array Ordinal, out Array Value, out Array FormattedValue);
        /// <summary>
        /// Tuple position is kept per axis: GetCurrentTuple takes an axis, and SetCurrentTuple
        /// takes an axis plus a coordinate.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentTuple([In] int Axis);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        void SetCurrentTuple([In] int Axis, [In] int Coordinate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011), TypeLibFunc((short) 0x40)]
        void Close();
    }

    /// <summary>
    /// Every IMDDataset member is redeclared with new, in the same order and with the same DispIds,
    /// before ReadCells_2 is added. Managed interface inheritance does not place base members in a
    /// ComImport interface's vtable, so without these redeclarations ReadCells_2 would take the
    /// first slot and call the wrong native method.
    /// </summary>
    [Guid("06C191AA-62FB-11D4-87B8-00C04F422C57"), TypeLibType(4304), ComImport]
    public interface IMDDataset_1_1 : ELVOZO.IMDDataset
    {
        [TypeLibFunc((short) 0x40), DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
        new int GetAxisInfo(out Array AxisNumDims, out Array AxisDimNames, out Array AxisNumTuples, out Array AxisDimNumProps, out Array AxisDimPropNames, out Array AxisDimPropTypes);
        [DispId(0x6002000d), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        new void ReadTuples([In] ref Array FirstTuple, [In] ref Array MaxTuples, [In] ref Array TuplePropInclusionMask, out Array AxisTupleProperties, out Array AxisNumRead);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x6002000e)]
        new int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] MDDatasetCellValueFormat ReturnFormat, out Array Ordinal, out Array Value, out Array FormattedValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f), TypeLibFunc((short) 0x40)]
        new int GetCurrentTuple([In] int Axis);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        new void SetCurrentTuple([In] int Axis, [In] int Coordinate);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011)]
        new void Close();
        /// <summary>
        /// Takes the same range and format inputs as ReadCells, with a Missing array inserted
        /// between Value and FormattedValue. Out arguments bind by position, so a caller switching
        /// from ReadCells must move its FormattedValue argument one place right.
        /// </summary>
        [DispId(0x60020012), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadCells_2([In] int StartingOrdinal, [In] int EndingOrdinal, [In] MDDatasetCellValueFormat ReturnFormat, out Array Ordinal, out Array Value, out Array Missing, out Array FormattedValue);
    }

    [TypeLibType(4304), ComImport, Guid("429CFDC2-6829-11D2-B94F-00C04F81993C")]
    public interface IMeasureSet
    {
        /// <summary>
        /// Caption comes before GUID here, the reverse of the other row sets, and the native
        /// signature depends on this declared order.
        /// </summary>
        [DispId(0x60020003), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array Name, out Array UniqueName, out Array Caption, out Array GUID, out Array Aggregator, out Array DataType, out Array Precision, out Array Scale, out Array Units, out Array Desc);
        [TypeLibFunc((short) 0x40), DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCurrentRow();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        void SetCurrentRow([In] int RowNum);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        void GetInclusionMask(out Array Mask);
        [TypeLibFunc((short) 0x40), DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
    }

    [ComImport, Guid("429CFDB9-6829-11D2-B94F-00C04F81993C"), TypeLibType(4304)]
    public interface IMemSet
    {
        /// <summary>
        /// The widest row set, with twenty field arrays. PropDataType and Prop come last, after
        /// Desc.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003), TypeLibFunc((short) 0x40)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array DimUniqueName, out Array HierUniqueName, out Array LvlUniqueName, out Array LvlDepth, out Array Ordinal, out Array Name, out Array UniqueName, out Array MemType, out Array GUID, out Array Caption, out Array NChildren, out Array ParentDepth, out Array ParentUniqueName, out Array NParents, out Array Desc, out Array PropDataType, out Array Prop);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x60020004)]
        int GetCurrentRow();
        [DispId(0x60020005), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCurrentRow([In] int RowNum);
        [TypeLibFunc((short) 0x40), DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void GetInclusionMask(out Array Mask);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        void Close();
    }

    /// <summary>
    /// Several unrelated groups, told apart by name prefix, share this one enum, and some values
    /// collide across groups. TreeOpAncestors, LvlTypeYears and NumericMissingDot are all 0x20, so
    /// Enum.GetName or ToString on 0x20 cannot tell which was meant.
    /// </summary>
    [TypeLibType((short) 0x10)]
    public enum INTERNAL_CONSTANTS
    {
        DataEnd = -2,
        /// <summary>
        /// Each LvlType value is a separate single bit: 1, 2 and 4, then 0x10 through 0x8000, with
        /// 8 unused. A level type can therefore be tested with a bitwise AND. The enum has no Flags
        /// attribute, so ToString prints a combined value as a number.
        /// </summary>
        LvlTypeAll = 2,
        LvlTypeCalculated = 4,
        LvlTypeDays = 0x400,
        LvlTypeHalfYear = 0x40,
        LvlTypeHours = 0x800,
        LvlTypeMinutes = 0x1000,
        LvlTypeMonths = 0x100,
        LvlTypeQuarters = 0x80,
        LvlTypeRegular = 1,
        LvlTypeSeconds = 0x2000,
        LvlTypeTime = 0x10,
        LvlTypeUndefined = 0x4000,
        LvlTypeUnknown = 0x8000,
        LvlTypeWeeks = 0x200,
        LvlTypeYears = 0x20,
        /// <summary>
        /// The NumericMissing values and NotMissing are not single bits; 0x21 shares bits with both
        /// 0x20 and 1. They are distinct only as whole values, so masking one against another gives
        /// misleading matches.
        /// </summary>
        NotMissing = 0x7f,
        NumericMissingA = 0x21,
        NumericMissingDot = 0x20,
        NumericMissingIgnore = 0,
        NumericMissingUnderscore = 0x10,
        NumericMissingZ = 0x3a,
        /// <summary>
        /// The TreeOp values use the six bits from 1 through 0x20. Children combined with Self
        /// gives 1 + 8 = 9, and any mix of them fits within 0x3f.
        /// </summary>
        TreeOpAncestors = 0x20,
        TreeOpChildren = 1,
        TreeOpDescendants = 0x10,
        TreeOpParent = 4,
        TreeOpSelf = 8,
        TreeOpSiblings = 2
    }

    /// <summary>
    /// The two codes are negative 32-bit values exactly one apart, with InvalidRow one below
    /// EndOfRowset.
    /// </summary>
    [TypeLibType((short) 0x10)]
    public enum INTERNAL_ERRORS
    {
        EndOfRowset = -2147213311,
        InvalidRow = -2147213312
    }
}
