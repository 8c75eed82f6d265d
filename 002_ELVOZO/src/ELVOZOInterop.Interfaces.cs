// The type library's copies of IMemSet, IMDDataset, IMDDataset_1_1 and IMeasureSet, which SolleDor.cs also
// declares (IMDDataset_1_1 there extends IMDDataset). Left out of the build (ELVOZO.csproj): SolleDor.cs's copies build.
namespace ELVOZO
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Declares the COM interface by its Guid, so that casting a runtime-callable wrapper to it
  /// queries the object for that interface. With no InterfaceType attribute the interface is dual,
  /// so its vtable slots follow IDispatch's in the order the members are declared here, and moving
  /// or removing a member shifts every later slot.
  /// </summary>
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("429CFDB7-6829-11D2-B94F-00C04F81993C")]
  public interface IMemSet
  {
    /// <summary>
    /// The out arrays are filled by the callee and come back as System.Array, and their order must
    /// match the type library's, because COM binds arguments by position. The DispId matters only
    /// to late-bound calls through IDispatch; early-bound calls go by vtable slot.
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
    /// Sets the row position that GetCurrentRow reports; both act on state kept by the COM object,
    /// since an interface holds none.
    /// </summary>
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
  /// <summary>
  /// IMDDataset_1_1 below has its own Guid and does not derive from this interface, so an object
  /// can answer a cast to one of them and not the other.
  /// </summary>
  [ComImport()]
  [Guid("997BECCC-1293-11D2-9F7E-00A024BB830C")]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface IMDDataset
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

    /// <summary>
    /// With only [In] on these ref parameters, the marshaler passes the arrays in only: changes the
    /// callee makes to them are not copied back.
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
    /// Positions one axis at a time; GetCurrentTuple reads back the coordinate of the axis it is
    /// given.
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
  /// Repeats IMDDataset's six members with the same DispIds and in the same order before
  /// ReadCells_2, because a ComImport interface's vtable is laid out from its own declarations
  /// only. Deriving from IMDDataset would not reserve those slots.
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
    /// Takes ReadCells' arguments plus a Missing out array placed between Value and FormattedValue;
    /// that position matters because arguments are bound by order.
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
  /// <summary>
  /// Has the same row-position members as IMemSet (current row, inclusion mask, Close) but a
  /// different set of out arrays in ReadRows. DispIds are scoped to their interface, so reusing
  /// IMemSet's numbers does not collide.
  /// </summary>
  [ComImport()]
  [Guid("429CFDC0-6829-11D2-B94F-00C04F81993C")]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface IMeasureSet
  {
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
    /// <summary>
    /// The mask comes back through an out array that the callee allocates.
    /// </summary>
    [DispId(1610743814)]
    void GetInclusionMask(
        [Out]
        out System.Array Mask);
    [DispId(1610743815)]
    void Close();
  }
}
