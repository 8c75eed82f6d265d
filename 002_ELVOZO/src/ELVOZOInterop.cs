/*
 * Declares managed bindings for a set of COM components, so .NET code can create them and call
 * them through the runtime's COM interop layer instead of through managed method bodies. Each
 * public interface is tied by CoClass to a ComImport class, so writing new on the interface
 * constructs that class, and the runtime uses the class Guid to activate the COM object. Calls on
 * the extern InternalCall methods are forwarded to that object. The dataset classes read axis
 * information, tuples and cells, while the two set classes read rows and get or set a current row.
 * Three enums supply member type codes and named error values.
 */
namespace ELVOZO
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public enum MDDatasetINTERNAL_ERRORS
  {
    /// <summary>
    /// The values rise by one from -2147192832 to -2147192826. The OLAPAdmin enum below reuses
    /// exactly the same seven numbers, so -2147192830 reads as MDDatasetInvalidPropertyMask here
    /// but as OLAPAdminInvalidPerSvrNoLdCb there, and the enum to cast a raw int to must be chosen
    /// from context.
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
  /// FHidden only hides the type from type library browsers and does not change how its values
  /// behave in managed code.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [Guid("534C6631-518B-11D2-B93B-00C04F81B63A")]
  public enum MemType
  {
    /// <summary>
    /// Members are numbered 0 to 5 with no gaps, and MemTypeUnspecified is 0, which is the value of
    /// a MemType that was never assigned.
    /// </summary>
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
    OLAPAdminInvalidPerSvrWrkspc = -2147192832,
    OLAPAdminInvalidPerSvrLdCbRun = -2147192831,
    OLAPAdminInvalidPerSvrNoLdCb = -2147192830,
    OLAPAdminNotInPerSrvMode = -2147192829,
    OLAPAdminLoadCubesIsBusy = -2147192828,
    OLAPAdminServerInUse = -2147192827,
    OLAPAdminNoMemForOutParm = -2147192826,
  }

  /// <summary>
  /// Because of CoClass, new MeasureSet() compiles to construction of MeasureSetClass, typed as
  /// this interface, which adds no members of its own beyond what it inherits from IMeasureSet.
  /// </summary>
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

  [CoClass(typeof(MDDatasetClass))]
  [Guid("997BECCC-1293-11D2-9F7E-00A024BB830C")]
  [ComImport()]
  public interface MDDataset : IMDDataset
  {
  }

  /// <summary>
  /// MDDataset_1_1 pairs with MDDataset_1_1Class the same way, but its Guid differs from
  /// MDDataset's, so the two are activated as separate COM classes.
  /// </summary>
  [CoClass(typeof(MDDataset_1_1Class))]
  [Guid("06C191AE-62FB-11D4-87B8-00C04F422C57")]
  [ComImport()]
  public interface MDDataset_1_1 : IMDDataset_1_1
  {
  }

  /// <summary>
  /// ClassInterfaceType.None means no class interface is generated, so these members are reached
  /// through the implemented interfaces; this Guid matches the MDDataset interface Guid above and
  /// is the one used to create the object.
  /// </summary>
  [ComImport()]
  [Guid("997BECCC-1293-11D2-9F7E-00A024BB830C")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public class MDDatasetClass : IMDDataset, MDDataset
  {
    /// <summary>
    /// Every method here is extern with InternalCall and has no managed body, so the runtime
    /// dispatches the call to the COM object, and the int result and the six out arrays are filled
    /// from that object's results.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743820)]
    public virtual extern int GetAxisInfo(out System.Array AxisNumDims, out System.Array AxisDimNames, out System.Array AxisNumTuples, out System.Array AxisDimNumProps, out System.Array AxisDimPropNames, out System.Array AxisDimPropTypes);

    /// <summary>
    /// FirstTuple, MaxTuples and TuplePropInclusionMask are passed by reference but marked In, so
    /// they carry input to the call, while the results come back only through AxisTupleProperties
    /// and AxisNumRead.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743821)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void ReadTuples([In] ref System.Array FirstTuple, [In] ref System.Array MaxTuples, [In] ref System.Array TuplePropInclusionMask, out System.Array AxisTupleProperties, out System.Array AxisNumRead);

    /// <summary>
    /// Cells are selected by a StartingOrdinal and EndingOrdinal pair plus a
    /// MDDatasetCellValueFormat, and the ordinals, raw values and formatted values come back as
    /// three separate out arrays.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743822)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] MDDatasetCellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Value, out System.Array FormattedValue);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743823)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int GetCurrentTuple([In] int Axis);

    /// <summary>
    /// GetCurrentTuple and SetCurrentTuple are keyed by the same Axis argument; the setter also
    /// takes a Coordinate, and the getter returns an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743824)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void SetCurrentTuple([In] int Axis, [In] int Coordinate);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743825)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void Close();
  }

  /// <summary>
  /// Repeats MDDatasetClass's six methods with the same DispIds, 1610743820 to 1610743825, so code
  /// using those members works alike on either class, and ReadCells_2 is the only addition.
  /// </summary>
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
    /// Takes the same inputs as ReadCells but returns a fourth out array, Missing, placed between
    /// Value and FormattedValue, so positional calls must allow for the extra argument; its DispId
    /// 1610743826 follows on from Close.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743826)]
    public virtual extern int ReadCells_2([In] int StartingOrdinal, [In] int EndingOrdinal, [In] MDDatasetCellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Value, out System.Array Missing, out System.Array FormattedValue);
  }

  /// <summary>
  /// MeasureSetClass and MemSetClass give ReadRows, GetCurrentRow, SetCurrentRow, GetInclusionMask
  /// and Close the same DispIds, 1610743811 to 1610743815, in that order.
  /// </summary>
  [ComImport()]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("429CFDC0-6829-11D2-B94F-00C04F81993C")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public class MeasureSetClass : IMeasureSet, MeasureSet
  {
    /// <summary>
    /// Takes a StartRow and a NumToRead count and returns an int together with thirteen out arrays,
    /// one for each named field from CatalogName through Desc.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743811)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array Name, out System.Array UniqueName, out System.Array Caption, out System.Array GUID, out System.Array Aggregator, out System.Array DataType, out System.Array Precision, out System.Array Scale, out System.Array Units, out System.Array Desc);

    /// <summary>
    /// GetCurrentRow and SetCurrentRow exchange the row number as a plain int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743812)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern int GetCurrentRow();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(1610743813)]
    public virtual extern void SetCurrentRow([In] int RowNum);

    /// <summary>
    /// The mask comes back only through the out Mask array, and the method itself returns nothing.
    /// </summary>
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
    /// <summary>
    /// This ReadRows returns twenty out arrays, one per named field; the one named MemType is typed
    /// System.Array, not the MemType enum, and inside this signature the name refers to the
    /// parameter.
    /// </summary>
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

    /// <summary>
    /// Same signature and DispId as MeasureSetClass.GetInclusionMask, delivering its result through
    /// the out Mask array alone.
    /// </summary>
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
