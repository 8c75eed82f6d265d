/*
 * Declares COM interop views of tabular result sets served by a COM component, so .NET code can
 * call them through the runtime's COM layer with no managed implementation. Every set shares one
 * reading pattern: SetCurrentRow and GetCurrentRow set and report a row position, ReadRows takes a
 * start row and a count and fills one out array per named column, and Close ends use of the
 * object. The metadata sets (actions, catalogs, cubes, dimensions, functions, hierarchies) also
 * offer GetInclusionMask, while the flat data set describes its columns through GetColumnInfo. The
 * versioned interfaces and classes keep the base members and add ReadRows or GetColumnInfo
 * variants that return extra columns.
 */
namespace EVRORO
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and this Guid as the interface ID, the runtime never builds this type itself.
    /// Casting a COM object to it queries the server for that ID, so the Guid must match the
    /// server's interface exactly. The value 4304 is 0x10d0 written in decimal, the same
    /// type-library flags that the other interfaces here carry.
    /// </summary>
    [ComImport]
    [Guid("3AAA115D-F27A-4EC8-89F3-6669A65CA912")]
    [TypeLibType((short) 4304)]
    public interface IActionSet
    {
        /// <summary>
        /// For a ComImport interface, the order of declaration sets each method's vtable slot. Keep
        /// these members in this exact order, even though other interfaces here place Close
        /// elsewhere. The DispId names the member for late-bound IDispatch calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc((short) 0x40), DispId(0x60020004)]
        void Close();
        /// <summary>
        /// Takes a starting row and a row count as inputs and returns eleven separate arrays
        /// through out parameters, one for each named column from CatalogName to Application. The
        /// int result is whatever the server reports for the call.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array ActionName, out Array ActionType, out Array Coordinate, out Array CoordinateType, out Array Caption, out Array Description, out Array Content, out Array Application);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x60020006)]
        int GetCurrentRow();
        [TypeLibFunc((short) 0x40), DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCurrentRow([In] int RowNum);
        /// <summary>
        /// The mask comes back as a single untyped Array, so its element type and length are set by
        /// the server, not by this declaration.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInclusionMask(out Array Mask);
    }

    /// <summary>
    /// Has the same members as IActionSet, but here Close is declared last instead of first. The
    /// vtable layout therefore differs, so declarations must not be copied between interfaces
    /// without keeping each interface's own order.
    /// </summary>
    [ComImport, Guid("F3F46490-1E31-11D5-87C2-00C04F38F9F6"), TypeLibType((short) 0x10d0)]
    public interface ICatalogSet
    {
        /// <summary>
        /// Only two column arrays are returned, CatalogName and CatalogDesc. This ReadRows uses
        /// DispId 0x60020004, the same number IActionSet gives to Close, so DispIds only have
        /// meaning inside their own interface.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array CatalogDesc);
        [TypeLibFunc((short) 0x40), DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCurrentRow();
        [TypeLibFunc((short) 0x40), DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCurrentRow([In] int RowNum);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        void GetInclusionMask(out Array Mask);
        [DispId(0x60020008), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
    }

    /// <summary>
    /// Cube metadata set with the same cursor, Close and GetInclusionMask members as the other
    /// metadata sets. It is also the base that ICubeSet_1_1 extends.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("F3F4649A-1E31-11D5-87C2-00C04F38F9F6")]
    public interface ICubeSet
    {
        [DispId(0x60020004), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        /// <summary>
        /// Sixteen outputs mix thirteen column arrays with three scalar shorts:
        /// CreationTimeDisplacement, SchemaUpdateTimeDisplacement and DataUpdateTimeDisplacement.
        /// Each short is one value per call rather than one per row, and sits just before the
        /// date-time array it is declared with. The count parameter is spelled NumTomRead in this
        /// interface family.
        /// </summary>
        [DispId(0x60020005), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReadRows([In] int StartRow, [In] int NumTomRead, out Array CatalogNames, out Array SchemaNames, out Array CubeNames, out Array CubeTypes, out Array CubeGUIDs, out short CreationTimeDisplacement, out Array CreationDateTimes, out Array CreationUserIDs, out short SchemaUpdateTimeDisplacement, out Array SchemaUpdateDateTimes, out Array SchemaUpdateUserIDs, out short DataUpdateTimeDisplacement, out Array DataUpdateDateTimes, out Array DataUpdateUserIDs, out Array CubeDescriptions, out Array IsDrillthroughEnabled);
        [TypeLibFunc((short) 0x40), DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCurrentRow();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x60020007)]
        void SetCurrentRow([In] int Row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x60020008)]
        void GetInclusionMask(out Array Mask);
    }

    /// <summary>
    /// Derives from ICubeSet, but a ComImport interface's vtable is built only from the members it
    /// declares itself. The five inherited methods are therefore repeated first, in the base order
    /// and with the base DispIds. Dropping them would move ReadRows_2 into the first slot and
    /// misroute every call.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("27551938-E7A9-4679-AFEC-3C88E34B7D0D")]
    public interface ICubeSet_1_1 : ICubeSet
    {
        /// <summary>
        /// These five repeated members must stay identical to ICubeSet in order and signature so
        /// that the slots line up with the base interface.
        /// </summary>
        [DispId(0x60020004), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        int ReadRows([In] int StartRow, [In] int NumTomRead, out Array CatalogNames, out Array SchemaNames, out Array CubeNames, out Array CubeTypes, out Array CubeGUIDs, out short CreationTimeDisplacement, out Array CreationDateTimes, out Array CreationUserIDs, out short SchemaUpdateTimeDisplacement, out Array SchemaUpdateDateTimes, out Array SchemaUpdateUserIDs, out short DataUpdateTimeDisplacement, out Array DataUpdateDateTimes, out Array DataUpdateUserIDs, out Array CubeDescriptions, out Array IsDrillthroughEnabled);
        [DispId(0x60020006), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCurrentRow();
        [DispId(0x60020007), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCurrentRow([In] int Row);
        [DispId(0x60020008), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInclusionMask(out Array Mask);
        /// <summary>
        /// Repeats every ReadRows parameter in the same order, then appends IsWriteEnabled,
        /// FactTableNames and DtTableNames. That gives sixteen column arrays plus the three shorts.
        /// Its DispId 0x60020009 follows directly after GetInclusionMask.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        int ReadRows_2([In] int StartRow, [In] int NumTomRead, out Array CatalogNames, out Array SchemaNames, out Array CubeNames, out Array CubeTypes, out Array CubeGUIDs, out short CreationTimeDisplacement, out Array CreationDateTimes, out Array CreationUserIDs, out short SchemaUpdateTimeDisplacement, out Array SchemaUpdateDateTimes, out Array SchemaUpdateUserIDs, out short DataUpdateTimeDisplacement, out Array DataUpdateDateTimes, out Array DataUpdateUserIDs, out Array CubeDescriptions, out Array IsDrillthroughEnabled, out Array IsWriteEnabled, out Array FactTableNames, out Array DtTableNames);
    }

    /// <summary>
    /// Dimension metadata set. It follows the same member order as ICubeSet and is the base of
    /// IDimSet_1_1.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10d0), Guid("F3F4649F-1E31-11D5-87C2-00C04F38F9F6")]
    public interface IDimSet
    {
        [DispId(0x60020004), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        /// <summary>
        /// Returns twelve column arrays, from CatalogName through Desc, with no scalar outputs.
        /// </summary>
        [DispId(0x60020005), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array Name, out Array UniqueName, out Array GUID, out Array Caption, out Array Ordinal, out Array Type, out Array NMems, out Array DefaultHier, out Array Desc);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x60020006)]
        int GetCurrentRow();
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        void SetCurrentRow([In] int RowNum);
        [DispId(0x60020008), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInclusionMask(out Array Mask);
    }

    /// <summary>
    /// Follows the same redeclaration pattern as ICubeSet_1_1. The five IDimSet members come first
    /// in base order and base DispIds, so the added ReadRows_2 lands in the sixth slot.
    /// </summary>
    [ComImport, Guid("84223694-FFE3-45EC-BACC-7618BE2C991A"), TypeLibType((short) 0x10d0)]
    public interface IDimSet_1_1 : IDimSet
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004), TypeLibFunc((short) 0x40)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x60020005)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array Name, out Array UniqueName, out Array GUID, out Array Caption, out Array Ordinal, out Array Type, out Array NMems, out Array DefaultHier, out Array Desc);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        int GetCurrentRow();
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        void SetCurrentRow([In] int RowNum);
        [DispId(0x60020008), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInclusionMask(out Array Mask);
        /// <summary>
        /// Takes the twelve ReadRows arrays in their original order and adds DimensionTableName and
        /// IsShared, for fourteen column arrays in all.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        int ReadRows_2([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array Name, out Array UniqueName, out Array GUID, out Array Caption, out Array Ordinal, out Array Type, out Array NMems, out Array DefaultHier, out Array Desc, out Array DimensionTableName, out Array IsShared);
    }

    /// <summary>
    /// Row-data set, not a metadata set. Its DispIds start at 0x60020005 for Close, one higher than
    /// the metadata sets, and it describes its columns with GetColumnInfo instead of returning an
    /// inclusion mask.
    /// </summary>
    [ComImport, Guid("F3F4648B-1E31-11D5-87C2-00C04F38F9F6"), TypeLibType((short) 0x10d0)]
    public interface IFlatDataSet
    {
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        void Close();
        /// <summary>
        /// Takes a CellValueFormat input before the row outputs, then returns six arrays: value,
        /// DataType, Missing, Doubleval, Stringval and Intval.
        /// </summary>
        [DispId(0x60020006), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReadRows([In] int StartRow, [In] int NumToRead, [In] CellValueFormat ReturnFormat, out Array value, out Array DataType, out Array Missing, out Array Doubleval, out Array Stringval, out Array Intval);
        [TypeLibFunc((short) 0x40), DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCurrentRow();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008), TypeLibFunc((short) 0x40)]
        void SetCurrentRow([In] int RowNum);
        /// <summary>
        /// Takes no column range and returns four arrays: Heading, Shortheading, DataType and
        /// MaxSize. GetColumnInfo_2 on the classes below adds a range and a fifth array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x60020009)]
        void GetColumnInfo(out Array Heading, out Array Shortheading, out Array DataType, out Array MaxSize);
    }

    /// <summary>
    /// A ComImport class whose Guid is its class ID, so constructing it with new makes the runtime
    /// create the COM object. ClassInterfaceType.None means no extra class interface is generated,
    /// and calls reach the object only through the interfaces it lists.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("917B3205-0948-43F3-8F43-AF76372B5B56"), TypeLibType((short) 0x10), ComImport]
    public class FlatDataSet_1_1Class : IFlatDataSet_1_1, FlatDataSet_1_1
    {
        /// <summary>
        /// The methods are extern with InternalCall and Runtime code type, so they have no managed
        /// body and the runtime forwards each call to the COM object. The DispIds repeat
        /// IFlatDataSet's, running from 0x60020005 for Close to 0x60020009 for GetColumnInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005), TypeLibFunc((short) 0x40)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x60020006)]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, [In] CellValueFormat ReturnFormat, out Array value, out Array DataType, out Array Missing, out Array Doubleval, out Array Stringval, out Array Intval);
        [DispId(0x60020007), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetCurrentRow();
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        public virtual extern void SetCurrentRow([In] int RowNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009), TypeLibFunc((short) 0x40)]
        public virtual extern void GetColumnInfo(out Array Heading, out Array Shortheading, out Array DataType, out Array MaxSize);
        /// <summary>
        /// Adds a StartColumn and NumToRead range to the column query and returns a FormatString
        /// array after the four arrays that GetColumnInfo already provides.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a), TypeLibFunc((short) 0x40)]
        public virtual extern void GetColumnInfo_2([In] int StartColumn, [In] int NumToRead, out Array Heading, out Array Shortheading, out Array DataType, out Array MaxSize, out Array FormatString);
    }

    /// <summary>
    /// ClassInterface((short) 0) is ClassInterfaceType.None given as its underlying value, the same
    /// setting as the 1_1 class. Its first six methods match FlatDataSet_1_1Class in signature and
    /// DispId.
    /// </summary>
    [ClassInterface((short) 0), Guid("D309C0FA-8C4F-4F05-9EE5-D794A1E15CEC"), TypeLibType((short) 0x10), ComImport]
    public class FlatDataSet_1_2Class : IFlatDataSet_1_2, FlatDataSet_1_2
    {
        [TypeLibFunc((short) 0x40), DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close();
        [DispId(0x60020006), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, [In] CellValueFormat ReturnFormat, out Array value, out Array DataType, out Array Missing, out Array Doubleval, out Array Stringval, out Array Intval);
        [DispId(0x60020007), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetCurrentRow();
        [TypeLibFunc((short) 0x40), DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCurrentRow([In] int RowNum);
        [DispId(0x60020009), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetColumnInfo(out Array Heading, out Array Shortheading, out Array DataType, out Array MaxSize);
        [TypeLibFunc((short) 0x40), DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetColumnInfo_2([In] int StartColumn, [In] int NumToRead, out Array Heading, out Array Shortheading, out Array DataType, out Array MaxSize, out Array FormatString);
        /// <summary>
        /// Has DispId 0x6002000c, skipping 0x6002000b, so the DispIds on this class are not
        /// consecutive and must be kept exactly as written. It adds a FormatString array after the
        /// six ReadRows arrays.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        public virtual extern int ReadRows_2([In] int StartRow, [In] int NumToRead, [In] CellValueFormat ReturnFormat, out Array value, out Array DataType, out Array Missing, out Array Doubleval, out Array Stringval, out Array Intval, out Array FormatString);
        /// <summary>
        /// Takes the same column range inputs as GetColumnInfo_2 and returns the same first four
        /// arrays. Its last array is Label instead of FormatString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d), TypeLibFunc((short) 0x40)]
        public virtual extern void GetColumnInfo_3([In] int StartColumn, [In] int NumToRead, out Array Heading, out Array Shortheading, out Array DataType, out Array MaxSize, out Array Label);
    }

    /// <summary>
    /// Creatable COM class for the function set. Like the other metadata sets, it has cursor
    /// members and GetInclusionMask with DispIds starting at 0x60020004.
    /// </summary>
    [ClassInterface((short) 0), ComImport, TypeLibType((short) 0x10), Guid("189E6BA8-D91A-11D5-8391-00B0D0292DCA")]
    public class FunctionSetClass : IFunctionSet, FunctionSet
    {
        [TypeLibFunc((short) 0x40), DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close();
        /// <summary>
        /// Returns eleven column arrays, from Name through Desc. Unlike the other metadata sets, it
        /// has no catalog, schema or cube columns.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out Array Name, out Array ParamList, out Array ReturnType, out Array Origin, out Array InterfaceName, out Array LibraryName, out Array DllName, out Array HelpFile, out Array HelpContext, out Array FunctionObject, out Array Desc);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        public virtual extern int GetCurrentRow();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007), TypeLibFunc((short) 0x40)]
        public virtual extern void SetCurrentRow([In] int RowNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x60020008)]
        public virtual extern void GetInclusionMask(out Array Mask);
    }

    /// <summary>
    /// Creatable COM class for the hierarchy set. Its member order and DispIds match the other
    /// metadata sets, with Close first.
    /// </summary>
    [TypeLibType((short) 0x10), ClassInterface((short) 0), ComImport, Guid("F3F464A7-1E31-11D5-87C2-00C04F38F9F6")]
    public class HierSetClass : IHierSet, HierSet
    {
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        public virtual extern void Close();
        /// <summary>
        /// Returns fourteen column arrays. DimUniqueName comes fourth, right after the catalog,
        /// schema and cube columns, and Structure comes last.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array DimUniqueName, out Array Name, out Array UniqueName, out Array GUID, out Array Caption, out Array DimType, out Array NMems, out Array DefaultMem, out Array AllMem, out Array Desc, out Array Structure);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        public virtual extern int GetCurrentRow();
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)]
        public virtual extern void SetCurrentRow([In] int RowNum);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        public virtual extern void GetInclusionMask(out Array Mask);
    }
}
