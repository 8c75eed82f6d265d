/*
 * Declares managed COM interop classes, each with methods named for reading multidimensional
 * metadata or data, plus three enums of codes. Each class is marked ComImport and has a Guid, so
 * creating one with new asks COM to create the object with that class ID. Each extern method has
 * no managed body, and the runtime forwards every call to the COM object's implementation of the
 * matching interface method. The classes have no managed fields, so any state, such as the
 * position that GetCurrentRow and SetCurrentRow read and set, lives in the COM object. Versioned
 * classes repeat the earlier members with the same DispIds and add new ones.
 */
namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because ClassInterfaceType.None is set, no class interface is generated, and the class is
    /// reached through ILvlSet and LvlSet. Hidden type library flags here and on each method only
    /// change how tools list the type, not how calls run.
    /// </summary>
    [Guid("F3F464AC-1E31-11D5-87C2-00C04F38F9F6")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class LvlSetClass : ILvlSet, LvlSet
    {
        
        /// <summary>
        /// DispId is the number used when the method is called through IDispatch. The same number
        /// appears on Close in every class in this file, so late-bound callers can call Close the
        /// same way on any of them.
        /// </summary>
        [DispId(1610743812)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void Close();
        
        /// <summary>
        /// Marshaling matches parameters by position, so the order of these thirteen out arrays
        /// must stay as the COM signature declares it. MeasureSetClass.ReadRows has a similar list
        /// in a different order: Caption comes after GUID there and before it here. The meaning of
        /// the int result is set by the COM object.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743813)]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array DimUniqueName, out System.Array HierUniqueName, out System.Array Name, out System.Array UniqueName, out System.Array GUID, out System.Array Caption, out System.Array Depth, out System.Array NMems, out System.Array Type, out System.Array Desc);
        
        /// <summary>
        /// The COM object holds the position this returns, so it reflects any earlier SetCurrentRow
        /// call on the same object.
        /// </summary>
        [DispId(1610743814)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int GetCurrentRow();
        
        /// <summary>
        /// The new position is kept by the COM object, and any range check on RowNum happens there
        /// as well.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743815)]
        public virtual extern void SetCurrentRow([In] int RowNum);
        
        /// <summary>
        /// Mask is filled by the COM object, and the caller gets it back as an untyped
        /// System.Array.
        /// </summary>
        [DispId(1610743816)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void GetInclusionMask(out System.Array Mask);
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GetAxisInfo, ReadTuples, ReadCells, GetCurrentTuple and SetCurrentTuple methods declared
    /// here reappear with identical DispIds in the _1_1 and _1_2 classes. A caller that moves to a
    /// newer class therefore keeps its existing calls unchanged.
    /// </summary>
    [Guid("F3F46489-1E31-11D5-87C2-00C04F38F9F6")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MDDataSetClass : IMDDataSet, MDDataSet
    {
        
        /// <summary>
        /// Close uses the same DispId as the rowset classes' Close, and the same number appears in
        /// each class in this file.
        /// </summary>
        [DispId(1610743812)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void Close();
        
        /// <summary>
        /// There is a gap in DispIds between Close and this method. They must match the COM
        /// interface exactly, so keep them as declared and do not renumber.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743822)]
        public virtual extern int GetAxisInfo(out System.Array AxisNumDims, out System.Array AxisDimNames, out System.Array AxisNumHiers, out System.Array AxisHierNames, out System.Array AxisNumTuples, out System.Array AxisDimNumProps, out System.Array AxisDimPropNames, out System.Array AxisDimPropTypes, out System.Array AxisMaxDimPropSize);
        
        /// <summary>
        /// The three [In] ref arrays are marshaled only toward the COM object, so changes the
        /// callee makes to them are not copied back. The data it returns comes only through
        /// AxisTupleProperties and AxisNumRead.
        /// </summary>
        [DispId(1610743823)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void ReadTuples([In] ref System.Array FirstTuple, [In] ref System.Array MaxTuples, [In] ref System.Array TuplePropInclusionMask, out System.Array AxisTupleProperties, out System.Array AxisNumRead);
        
        /// <summary>
        /// StartingOrdinal and EndingOrdinal are passed as a pair. MDDataSetInvalidCellOrdinal and
        /// MDDataSetInvalidCellRange below are codes with matching names. Each out array is filled
        /// by the COM object, and the parameter named value is lowercase here but still marshals by
        /// position.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743824)]
        public virtual extern int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Type, out System.Array Stringval, out System.Array Intval, out System.Array value, out System.Array Missing, out System.Array FormattedValue);
        
        /// <summary>
        /// The current coordinate is kept per Axis inside the COM object. Reading it does not
        /// change it.
        /// </summary>
        [DispId(1610743825)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int GetCurrentTuple([In] int Axis);
        
        /// <summary>
        /// Both Axis and Coordinate are passed straight to the COM object, and it does any bounds
        /// checking. The enum below has codes named for an invalid axis number and an invalid
        /// coordinate.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743826)]
        public virtual extern void SetCurrentTuple([In] int Axis, [In] int Coordinate);
    }
    
    /// <summary>
    /// TypeLibType 16 is the hidden flag. The values are negative and run one apart, from
    /// MDDataSetInvalidCoordinate to MDDataSetInvalidCellRange, seven in all.
    /// </summary>
    [TypeLibType((short)16)]
    public enum MDDataSetINTERNAL_ERRORS
    {
        
        /// <summary>
        /// MDXAdminInvalidOptionName has this same number, so a raw code does not show by itself
        /// which enum it belongs to.
        /// </summary>
        MDDataSetInvalidCoordinate = -2147192832,
        
        MDDataSetInvalidCellOrdinal = -2147192831,
        
        MDDataSetInvalidPropertyMask = -2147192830,
        
        MDDataSetInvalidFirstTupleBnd = -2147192829,
        
        MDDataSetInvalidMaxTupleBound = -2147192828,
        
        MDDataSetInvalidAxisNumber = -2147192827,
        
        /// <summary>
        /// MDDataSetInvalidCellRange is the last value and is six above the first one.
        /// </summary>
        MDDataSetInvalidCellRange = -2147192826,
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class extends the MDDataSetClass member list and keeps its first six members and their
    /// DispIds unchanged. The new members take DispIds 1610743827 through 1610743830, one per
    /// method, in declaration order.
    /// </summary>
    [Guid("F0F5D475-32B2-41BB-ABA5-F4A18CD6317F")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MDDataSet_1_1Class : IMDDataSet_1_1, MDDataSet_1_1
    {
        
        [DispId(1610743812)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void Close();
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743822)]
        public virtual extern int GetAxisInfo(out System.Array AxisNumDims, out System.Array AxisDimNames, out System.Array AxisNumHiers, out System.Array AxisHierNames, out System.Array AxisNumTuples, out System.Array AxisDimNumProps, out System.Array AxisDimPropNames, out System.Array AxisDimPropTypes, out System.Array AxisMaxDimPropSize);
        
        [DispId(1610743823)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void ReadTuples([In] ref System.Array FirstTuple, [In] ref System.Array MaxTuples, [In] ref System.Array TuplePropInclusionMask, out System.Array AxisTupleProperties, out System.Array AxisNumRead);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743824)]
        public virtual extern int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Type, out System.Array Stringval, out System.Array Intval, out System.Array value, out System.Array Missing, out System.Array FormattedValue);
        
        [DispId(1610743825)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int GetCurrentTuple([In] int Axis);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743826)]
        public virtual extern void SetCurrentTuple([In] int Axis, [In] int Coordinate);
        
        /// <summary>
        /// This method returns the same nine outputs as GetAxisInfo, in the same order, followed by
        /// AxisNumLevels and AxisLevelNames. Because marshaling is positional, the two new arrays
        /// must stay at the end.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743827)]
        public virtual extern int GetAxisInfo_2(out System.Array AxisNumDims, out System.Array AxisDimNames, out System.Array AxisNumHiers, out System.Array AxisHierNames, out System.Array AxisNumTuples, out System.Array AxisDimNumProps, out System.Array AxisDimPropNames, out System.Array AxisDimPropTypes, out System.Array AxisMaxDimPropSize, out System.Array AxisNumLevels, out System.Array AxisLevelNames);
        
        /// <summary>
        /// This method matches ReadCells parameter for parameter, with FormatString added as the
        /// last out array.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743828)]
        public virtual extern int ReadCells_2([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Type, out System.Array Stringval, out System.Array Intval, out System.Array value, out System.Array Missing, out System.Array FormattedValue, out System.Array FormatString);
        
        /// <summary>
        /// Members is passed [In] ref, so it goes to the COM object and is not copied back. The
        /// found position is returned only as the int result.
        /// </summary>
        [DispId(1610743829)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int FindTuple([In] int AxisNum, [In] int StartingOrdinal, [In] ref System.Array Members);
        
        /// <summary>
        /// Unlike FindTuple, this method takes no axis number, only a starting ordinal and Members.
        /// Members is likewise not copied back.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743830)]
        public virtual extern int FindCell([In] int StartingOrdinal, [In] ref System.Array Members);
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class carries over every member of MDDataSet_1_1Class with the same DispIds and adds
    /// ReadCells_3.
    /// </summary>
    [Guid("DC600BA3-858E-42EC-8638-AAF8F69F6E54")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class MDDataSet_1_2Class : IMDDataSet_1_2, MDDataSet_1_2
    {
        
        [DispId(1610743812)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void Close();
        
        [DispId(1610743822)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int GetAxisInfo(out System.Array AxisNumDims, out System.Array AxisDimNames, out System.Array AxisNumHiers, out System.Array AxisHierNames, out System.Array AxisNumTuples, out System.Array AxisDimNumProps, out System.Array AxisDimPropNames, out System.Array AxisDimPropTypes, out System.Array AxisMaxDimPropSize);
        
        [DispId(1610743823)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void ReadTuples([In] ref System.Array FirstTuple, [In] ref System.Array MaxTuples, [In] ref System.Array TuplePropInclusionMask, out System.Array AxisTupleProperties, out System.Array AxisNumRead);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743824)]
        public virtual extern int ReadCells([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Type, out System.Array Stringval, out System.Array Intval, out System.Array value, out System.Array Missing, out System.Array FormattedValue);
        
        [DispId(1610743825)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int GetCurrentTuple([In] int Axis);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743826)]
        public virtual extern void SetCurrentTuple([In] int Axis, [In] int Coordinate);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743827)]
        public virtual extern int GetAxisInfo_2(out System.Array AxisNumDims, out System.Array AxisDimNames, out System.Array AxisNumHiers, out System.Array AxisHierNames, out System.Array AxisNumTuples, out System.Array AxisDimNumProps, out System.Array AxisDimPropNames, out System.Array AxisDimPropTypes, out System.Array AxisMaxDimPropSize, out System.Array AxisNumLevels, out System.Array AxisLevelNames);
        
        [DispId(1610743828)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int ReadCells_2([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Type, out System.Array Stringval, out System.Array Intval, out System.Array value, out System.Array Missing, out System.Array FormattedValue, out System.Array FormatString);
        
        [DispId(1610743829)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int FindTuple([In] int AxisNum, [In] int StartingOrdinal, [In] ref System.Array Members);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743830)]
        public virtual extern int FindCell([In] int StartingOrdinal, [In] ref System.Array Members);
        
        /// <summary>
        /// This method has the same parameter list as ReadCells_2. Its DispId skips 1610743831, and
        /// because it must match the COM interface, it stays as declared.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743832)]
        public virtual extern int ReadCells_3([In] int StartingOrdinal, [In] int EndingOrdinal, [In] CellValueFormat ReturnFormat, out System.Array Ordinal, out System.Array Type, out System.Array Stringval, out System.Array Intval, out System.Array value, out System.Array Missing, out System.Array FormattedValue, out System.Array FormatString);
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// These values repeat the first two MDDataSetINTERNAL_ERRORS numbers, so a handler must know
    /// which object raised a code before it maps the code to a name.
    /// </summary>
    [TypeLibType((short)16)]
    public enum MDXAdminINTERNAL_ERRORS
    {
        
        /// <summary>
        /// This code equals MDDataSetInvalidCoordinate numerically.
        /// </summary>
        MDXAdminInvalidOptionName = -2147192832,
        
        /// <summary>
        /// This code equals MDDataSetInvalidCellOrdinal numerically.
        /// </summary>
        MDXAdminInvalidOptionValue = -2147192831,
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class has the same five members as LvlSetClass, with the same DispIds. Only the
    /// ReadRows out arrays differ.
    /// </summary>
    [Guid("F3F464B1-1E31-11D5-87C2-00C04F38F9F6")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MeasureSetClass : IMeasureSet, MeasureSet
    {
        
        [DispId(1610743812)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void Close();
        
        /// <summary>
        /// The thirteen out arrays here run from CatalogName to Desc, and Aggregator through Units
        /// replace the level fields of LvlSetClass.ReadRows. Because marshaling is positional,
        /// reordering them would pair each array with the wrong column.
        /// </summary>
        [DispId(1610743813)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array Name, out System.Array UniqueName, out System.Array Caption, out System.Array GUID, out System.Array Aggregator, out System.Array DataType, out System.Array Precision, out System.Array Scale, out System.Array Units, out System.Array Desc);
        
        [DispId(1610743814)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int GetCurrentRow();
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743815)]
        public virtual extern void SetCurrentRow([In] int RowNum);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743816)]
        public virtual extern void GetInclusionMask(out System.Array Mask);
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class repeats MeasureSetClass's members and DispIds and adds ReadRows_2 at the next
    /// DispId.
    /// </summary>
    [Guid("CC3A8081-D108-425B-8357-6B7965F3D04B")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MeasureSet_1_1Class : IMeasureSet_1_1, MeasureSet_1_1
    {
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743812)]
        public virtual extern void Close();
        
        [DispId(1610743813)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array Name, out System.Array UniqueName, out System.Array Caption, out System.Array GUID, out System.Array Aggregator, out System.Array DataType, out System.Array Precision, out System.Array Scale, out System.Array Units, out System.Array Desc);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743814)]
        public virtual extern int GetCurrentRow();
        
        [DispId(1610743815)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void SetCurrentRow([In] int RowNum);
        
        [DispId(1610743816)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void GetInclusionMask(out System.Array Mask);
        
        /// <summary>
        /// This method matches ReadRows, with Expr added as a fourteenth out array at the end.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743817)]
        public virtual extern int ReadRows_2([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array Name, out System.Array UniqueName, out System.Array Caption, out System.Array GUID, out System.Array Aggregator, out System.Array DataType, out System.Array Precision, out System.Array Scale, out System.Array Units, out System.Array Desc, out System.Array Expr);
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class has the same cursor members as the other rowset classes, with the same DispIds.
    /// Its ReadRows has the longest parameter list in the file.
    /// </summary>
    [Guid("F3F464BB-1E31-11D5-87C2-00C04F38F9F6")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MemSetClass : IMemSet, MemSet
    {
        
        [DispId(1610743812)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void Close();
        
        /// <summary>
        /// This method has twenty out arrays, and marshaling fills them by position. The
        /// ParentDepth, ParentUniqueName and NParents columns are declared next to each other and
        /// must stay in this order.
        /// </summary>
        [DispId(1610743813)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array DimUniqueName, out System.Array HierUniqueName, out System.Array LvlUniqueName, out System.Array LvlDepth, out System.Array Ordinal, out System.Array Name, out System.Array UniqueName, out System.Array MemType, out System.Array GUID, out System.Array Caption, out System.Array NChildren, out System.Array ParentDepth, out System.Array ParentUniqueName, out System.Array NParents, out System.Array Desc, out System.Array PropDataType, out System.Array Prop);
        
        [DispId(1610743814)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int GetCurrentRow();
        
        [DispId(1610743815)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void SetCurrentRow([In] int RowNum);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743816)]
        public virtual extern void GetInclusionMask(out System.Array Mask);
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class repeats MemSetClass's members and DispIds and adds ReadRows_2 at DispId
    /// 1610743817, as MeasureSet_1_1Class does.
    /// </summary>
    [Guid("47298FD8-658F-498F-B29C-D454BB78DFB2")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MemSet_1_1Class : IMemSet_1_1, MemSet_1_1
    {
        
        [DispId(1610743812)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void Close();
        
        [DispId(1610743813)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array DimUniqueName, out System.Array HierUniqueName, out System.Array LvlUniqueName, out System.Array LvlDepth, out System.Array Ordinal, out System.Array Name, out System.Array UniqueName, out System.Array MemType, out System.Array GUID, out System.Array Caption, out System.Array NChildren, out System.Array ParentDepth, out System.Array ParentUniqueName, out System.Array NParents, out System.Array Desc, out System.Array PropDataType, out System.Array Prop);
        
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743814)]
        public virtual extern int GetCurrentRow();
        
        [DispId(1610743815)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void SetCurrentRow([In] int RowNum);
        
        [DispId(1610743816)]
        [TypeLibFunc((short)(0x0040))]
        public virtual extern void GetInclusionMask(out System.Array Mask);
        
        /// <summary>
        /// This method matches ReadRows, with Expr appended as the twenty-first out array.
        /// </summary>
        [TypeLibFunc((short)(0x0040))]
        [DispId(1610743817)]
        public virtual extern int ReadRows_2([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array DimUniqueName, out System.Array HierUniqueName, out System.Array LvlUniqueName, out System.Array LvlDepth, out System.Array Ordinal, out System.Array Name, out System.Array UniqueName, out System.Array MemType, out System.Array GUID, out System.Array Caption, out System.Array NChildren, out System.Array ParentDepth, out System.Array ParentUniqueName, out System.Array NParents, out System.Array Desc, out System.Array PropDataType, out System.Array Prop, out System.Array Expr);
    }
}

namespace EVRORO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 16 marks this enum as hidden in type library browsers. Its six values run from 0
    /// to 5 with no gaps.
    /// </summary>
    [Guid("0B83F908-1D6C-11D5-87C2-00C04F38F9F6")]
    [TypeLibType((short)16)]
    public enum MemType
    {
        
        /// <summary>
        /// Zero is the default value of the enum, so an uninitialized MemType field reads as
        /// MemTypeUnspecified.
        /// </summary>
        MemTypeUnspecified = 0,
        
        MemTypeRegular = 1,
        
        MemTypeAll = 2,
        
        MemTypeMeasure = 3,
        
        MemTypeFormula = 4,
        
        MemTypeUnknown = 5,
    }
}
