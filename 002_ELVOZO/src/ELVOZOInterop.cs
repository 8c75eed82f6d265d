namespace ELVOZO
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Codes are negative because they are failure HRESULTs with the high bit set; interop surfaces
  /// them as COMException.HResult, not as this enum type.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public enum MDDatasetINTERNAL_ERRORS
  {
    /// <summary>
    /// The two internal-error enums reuse the same numeric range, so a raw HRESULT cannot be mapped
    /// back to a name without knowing which component raised it; MDDatasetInvalidCoordinate and
    /// OLAPAdminInvalidPerSvrWrkspc share one value.
    /// </summary>
    MDDatasetInvalidCoordinate = -2147192832,
    MDDatasetInvalidCellOrdinal = -2147192831,
    MDDatasetInvalidPropertyMask = -2147192830,
    MDDatasetInvalidFirstTupleBnd = -2147192829,
    MDDatasetInvalidMaxTupleBound = -2147192828,
    MDDatasetInvalidAxisNumber = -2147192827,
    MDDatasetInvalidCellRange = -2147192826,
  }
  /// <summary>
  /// Values are stored as ints in the MemType array returned by IMemSet.ReadRows and must match the
  /// server's numbering.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [Guid("534C6631-518B-11D2-B93B-00C04F81B63A")]
  public enum MemType
  {
    MemTypeUnspecified = 0,
    MemTypeRegular = 1,
    MemTypeAll = 2,
    MemTypeMeasure = 3,
    MemTypeFormula = 4,
    MemTypeUnknown = 5,
  }
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public enum OLAPAdminINTERNAL_ERRORS
  {
    /// <summary>
    /// Values mirror the server's type library and are compared against HRESULTs returned through
    /// COM; they must not be renumbered, and a new code has to take the next free value after the
    /// last one.
    /// </summary>
    OLAPAdminInvalidPerSvrWrkspc = -2147192832,
    OLAPAdminInvalidPerSvrLdCbRun = -2147192831,
    OLAPAdminInvalidPerSvrNoLdCb = -2147192830,
    OLAPAdminNotInPerSrvMode = -2147192829,
    OLAPAdminLoadCubesIsBusy = -2147192828,
    OLAPAdminServerInUse = -2147192827,
    OLAPAdminNoMemForOutParm = -2147192826,
  }
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("429CFDB7-6829-11D2-B94F-00C04F81993C")]
  public interface IMemSet
  {
    /// <summary>
    /// Every out array is filled in parallel, with one element per row read, so index i across all
    /// arrays describes the same member; the returned int is the row count.
    /// </summary>
    [DispId(1610743811)]
    int ReadRows(
        [In]
        int StartRow,
        [In]
        int NumToRead,
        [Out]
        out System.Array CatalogName,
        [Out]
        out System.Array SchemaName,
        [Out]
        out System.Array CubeName,
        [Out]
        out System.Array DimUniqueName,
        [Out]
        out System.Array HierUniqueName,
        [Out]
        out System.Array LvlUniqueName,
        [Out]
        out System.Array LvlDepth,
        [Out]
        out System.Array Ordinal,
        [Out]
        out System.Array Name,
        [Out]
        out System.Array UniqueName,
        [Out]
        out System.Array MemType,
        [Out]
        out System.Array GUID,
        [Out]
        out System.Array Caption,
        [Out]
        out System.Array NChildren,
        [Out]
        out System.Array ParentDepth,
        [Out]
        out System.Array ParentUniqueName,
        [Out]
        out System.Array NParents,
        [Out]
        out System.Array Desc,
        [Out]
        out System.Array PropDataType,
        [Out]
        out System.Array Prop);
    [DispId(1610743812)]
    int GetCurrentRow();

    /// <summary>
    /// Positions the row cursor that GetCurrentRow reports; row paging uses StartRow in ReadRows,
    /// so the two are independent ways to move through the set.
    /// </summary>
    [DispId(1610743813)]
    void SetCurrentRow(
        [In]
        int RowNum);
    /// <summary>
    /// Mask reports which of the ReadRows columns are populated; columns left out of the mask are
    /// still returned as arrays.
    /// </summary>
    [DispId(1610743814)]
    void GetInclusionMask(
        [Out]
        out System.Array Mask);
    /// <summary>
    /// Releases server-side resources for the set; calling other members afterwards is not
    /// supported by this contract.
    /// </summary>
    [DispId(1610743815)]
    void Close();
  }
  [ComImport()]
  [Guid("997BECCC-1293-11D2-9F7E-00A024BB830C")]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface IMDDataset
  {
    /// <summary>
    /// Each out array is indexed by axis, so all six come back with the same length, one entry per
    /// axis in the result set.
    /// </summary>
    [DispId(1610743820)]
    int GetAxisInfo(
        [Out]
        out System.Array AxisNumDims,
        [Out]
        out System.Array AxisDimNames,
        [Out]
        out System.Array AxisNumTuples,
        [Out]
        out System.Array AxisDimNumProps,
        [Out]
        out System.Array AxisDimPropNames,
        [Out]
        out System.Array AxisDimPropTypes);

    /// <summary>
    /// Arguments are SAFEARRAYs passed by reference; FirstTuple and MaxTuples hold one entry per
    /// axis, and the counts actually read come back per axis in AxisNumRead.
    /// </summary>
    [DispId(1610743821)]
    void ReadTuples(
        [In]
        ref System.Array FirstTuple,
        [In]
        ref System.Array MaxTuples,
        [In]
        ref System.Array TuplePropInclusionMask,
        [Out]
        out System.Array AxisTupleProperties,
        [Out]
        out System.Array AxisNumRead);

    /// <summary>
    /// Cells are addressed by a linear ordinal range from StartingOrdinal to EndingOrdinal; the
    /// server reports a bad range as MDDatasetInvalidCellRange and a bad ordinal as
    /// MDDatasetInvalidCellOrdinal.
    /// </summary>
    [DispId(1610743822)]
    int ReadCells(
        [In]
        int StartingOrdinal,
        [In]
        int EndingOrdinal,
        [In]
        MDDatasetCellValueFormat ReturnFormat,
        [Out]
        out System.Array Ordinal,
        [Out]
        out System.Array Value,
        [Out]
        out System.Array FormattedValue);

    [DispId(1610743823)]
    int GetCurrentTuple(
        [In]
        int Axis);

    /// <summary>
    /// Moves the cursor of one axis; an out-of-range axis or coordinate fails with
    /// MDDatasetInvalidAxisNumber or MDDatasetInvalidCoordinate.
    /// </summary>
    [DispId(1610743824)]
    void SetCurrentTuple(
        [In]
        int Axis,
        [In]
        int Coordinate);
    [DispId(1610743825)]
    void Close();
  }

  /// <summary>
  /// Same GUID family as IMDDataset but a separate interface: the first six DispIds match
  /// IMDDataset exactly, so members shared with it must keep those ids and this order for the
  /// vtable of the dual interface to line up.
  /// </summary>
  [ComImport()]
  [Guid("06C191AE-62FB-11D4-87B8-00C04F422C57")]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface IMDDataset_1_1
  {
    [DispId(1610743820)]
    int GetAxisInfo(
        [Out]
        out System.Array AxisNumDims,
        [Out]
        out System.Array AxisDimNames,
        [Out]
        out System.Array AxisNumTuples,
        [Out]
        out System.Array AxisDimNumProps,
        [Out]
        out System.Array AxisDimPropNames,
        [Out]
        out System.Array AxisDimPropTypes);

    [DispId(1610743821)]
    void ReadTuples(
        [In]
        ref System.Array FirstTuple,
        [In]
        ref System.Array MaxTuples,
        [In]
        ref System.Array TuplePropInclusionMask,
        [Out]
        out System.Array AxisTupleProperties,
        [Out]
        out System.Array AxisNumRead);

    [DispId(1610743822)]
    int ReadCells(
        [In]
        int StartingOrdinal,
        [In]
        int EndingOrdinal,
        [In]
        MDDatasetCellValueFormat ReturnFormat,
        [Out]
        out System.Array Ordinal,
        [Out]
        out System.Array Value,
        [Out]
        out System.Array FormattedValue);

    [DispId(1610743823)]
    int GetCurrentTuple(
        [In]
        int Axis);

    [DispId(1610743824)]
    void SetCurrentTuple(
        [In]
        int Axis,
        [In]
        int Coordinate);
    [DispId(1610743825)]
    void Close();

    /// <summary>
    /// Added after Close in the vtable, so it must stay last; it differs from ReadCells only by the
    /// extra Missing array, returned between Value and FormattedValue.
    /// </summary>
    [DispId(1610743826)]
    int ReadCells_2(
        [In]
        int StartingOrdinal,
        [In]
        int EndingOrdinal,
        [In]
        MDDatasetCellValueFormat ReturnFormat,
        [Out]
        out System.Array Ordinal,
        [Out]
        out System.Array Value,
        [Out]
        out System.Array Missing,
        [Out]
        out System.Array FormattedValue);
  }
  [ComImport()]
  [Guid("429CFDC0-6829-11D2-B94F-00C04F81993C")]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface IMeasureSet
  {
    /// <summary>
    /// Same paging contract as IMemSet.ReadRows, with a shorter column list; DispIds match IMemSet
    /// but the two interfaces are not interchangeable.
    /// </summary>
    [DispId(1610743811)]
    int ReadRows(
        [In]
        int StartRow,
        [In]
        int NumToRead,
        [Out]
        out System.Array CatalogName,
        [Out]
        out System.Array SchemaName,
        [Out]
        out System.Array CubeName,
        [Out]
        out System.Array Name,
        [Out]
        out System.Array UniqueName,
        [Out]
        out System.Array Caption,
        [Out]
        out System.Array GUID,
        [Out]
        out System.Array Aggregator,
        [Out]
        out System.Array DataType,
        [Out]
        out System.Array Precision,
        [Out]
        out System.Array Scale,
        [Out]
        out System.Array Units,
        [Out]
        out System.Array Desc);
    [DispId(1610743812)]
    int GetCurrentRow();

    [DispId(1610743813)]
    void SetCurrentRow(
        [In]
        int RowNum);
    [DispId(1610743814)]
    void GetInclusionMask(
        [Out]
        out System.Array Mask);
    [DispId(1610743815)]
    void Close();
  }

  [CoClass(typeof(MeasureSetClass))]
  [Guid("429CFDC0-6829-11D2-B94F-00C04F81993C")]
  [ComImport()]
  public interface MeasureSet : IMeasureSet
  {
  }

  [CoClass(typeof(MemSetClass))]
  [Guid("429CFDB7-6829-11D2-B94F-00C04F81993C")]
  [ComImport()]
  public interface MemSet : IMemSet
  {
  }

  /// <summary>
  /// Coclass wrapper interfaces carry the same GUID as the interface they extend, which lets "new
  /// MDDataset()" compile and create an MDDatasetClass instance through COM activation.
  /// </summary>
  [CoClass(typeof(MDDatasetClass))]
  [Guid("997BECCC-1293-11D2-9F7E-00A024BB830C")]
  [ComImport()]
  public interface MDDataset : IMDDataset
  {
  }

  [CoClass(typeof(MDDataset_1_1Class))]
  [Guid("06C191AE-62FB-11D4-87B8-00C04F422C57")]
  [ComImport()]
  public interface MDDataset_1_1 : IMDDataset_1_1
  {
  }

  /// <summary>
  /// Methods are extern InternalCall stubs; the runtime routes every call to the COM object, so
  /// bodies cannot be added here and signatures must match the interface exactly.
  /// </summary>
  [ComImport()]
  [Guid("997BECCC-1293-11D2-9F7E-00A024BB830C")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public class MDDatasetClass : IMDDataset, MDDataset
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743820)]
    public virtual extern int GetAxisInfo(out System.Array AxisNumDims, out System.Array AxisDimNames, out System.Array AxisNumTuples, out System.Array AxisDimNumProps, out System.Array AxisDimPropNames, out System.Array AxisDimPropTypes);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743821)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void ReadTuples([In] ref System.Array FirstTuple, [In] ref System.Array MaxTuples, [In] ref System.Array TuplePropInclusionMask, out System.Array AxisTupleProperties, out System.Array AxisNumRead);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743822)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] MDDatasetCellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Value, out System.Array FormattedValue);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743823)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int GetCurrentTuple([In] int Axis);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743824)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void SetCurrentTuple([In] int Axis, [In] int Coordinate);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743825)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void Close();
  }

  [ComImport()]
  [Guid("06C191AE-62FB-11D4-87B8-00C04F422C57")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public class MDDataset_1_1Class : IMDDataset_1_1, MDDataset_1_1
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743820)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int GetAxisInfo(out System.Array AxisNumDims, out System.Array AxisDimNames, out System.Array AxisNumTuples, out System.Array AxisDimNumProps, out System.Array AxisDimPropNames, out System.Array AxisDimPropTypes);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743821)]
    public virtual extern void ReadTuples([In] ref System.Array FirstTuple, [In] ref System.Array MaxTuples, [In] ref System.Array TuplePropInclusionMask, out System.Array AxisTupleProperties, out System.Array AxisNumRead);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743822)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] MDDatasetCellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Value, out System.Array FormattedValue);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743823)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int GetCurrentTuple([In] int Axis);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743824)]
    public virtual extern void SetCurrentTuple([In] int Axis, [In] int Coordinate);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743825)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void Close();

    /// <summary>
    /// DispId 1610743826 continues the sequence of IMDDataset_1_1 and must stay in step with that
    /// interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743826)]
    public virtual extern int ReadCells_2([In] int StartingOrdinal, [In] int EndingOrdinal, [In] MDDatasetCellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Value, out System.Array Missing, out System.Array FormattedValue);
  }

  [ComImport()]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("429CFDC0-6829-11D2-B94F-00C04F81993C")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public class MeasureSetClass : IMeasureSet, MeasureSet
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743811)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array Name, out System.Array UniqueName, out System.Array Caption, out System.Array GUID, out System.Array Aggregator, out System.Array DataType, out System.Array Precision, out System.Array Scale, out System.Array Units, out System.Array Desc);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743812)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int GetCurrentRow();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743813)]
    public virtual extern void SetCurrentRow([In] int RowNum);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743814)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void GetInclusionMask(out System.Array Mask);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743815)]
    public virtual extern void Close();
  }

  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("429CFDB7-6829-11D2-B94F-00C04F81993C")]
  public class MemSetClass : IMemSet, MemSet
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743811)]
    public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array DimUniqueName, out System.Array HierUniqueName, out System.Array LvlUniqueName, out System.Array LvlDepth, out System.Array Ordinal, out System.Array Name, out System.Array UniqueName, out System.Array MemType, out System.Array GUID, out System.Array Caption, out System.Array NChildren, out System.Array ParentDepth, out System.Array ParentUniqueName, out System.Array NParents, out System.Array Desc, out System.Array PropDataType, out System.Array Prop);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743812)]
    public virtual extern int GetCurrentRow();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743813)]
    public virtual extern void SetCurrentRow([In] int RowNum);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743814)]
    public virtual extern void GetInclusionMask(out System.Array Mask);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743815)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void Close();
  }
}
