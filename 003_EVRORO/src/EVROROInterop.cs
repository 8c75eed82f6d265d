/*
 * Declares managed views of COM interfaces so .NET code can reach an external server's
 * administration, cluster, session-creation and measure-set objects through runtime-callable
 * wrappers. None of the methods has a body, so every call crosses into the COM object. Interfaces
 * without an InterfaceType attribute are treated as dual, so their slots follow IDispatch's, and
 * the DispIds serve late-bound callers. IMDXAdmin_1_2, IMDXAdmin_1_3 and IMeasureSet_1_1 each
 * restate their parent's methods in the same order with the same DispIds before adding their own,
 * because a COM import's vtable follows its declaration order. Strings go across as BSTRs, and
 * results come back through out arrays.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EVRORO {
    /// <summary>
    /// The Guid must match the server's interface ID exactly; casting a wrapper to this type calls
    /// QueryInterface with it, and a mismatch throws InvalidCastException.
    /// </summary>
    [ComImport]
    [Guid("726A1500-FE17-4241-9F8B-FF1886F7822A")]
    [TypeLibType((short)4304)]
    public interface IMDXAdmin_1_1 : IMDXAdmin {
        /// <summary>
        /// With no PreserveSig, a failing HRESULT is raised as a .NET exception instead of being
        /// returned. The signature carries no counts, so the returned arrays' own lengths are the
        /// only sizes a caller gets.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [TypeLibFunc((short)64)]
        void ListMDXSessions([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);

        /// <summary>
        /// Takes one session ID as a BSTR plus a bool flag; nothing on this side checks that the ID
        /// exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [TypeLibFunc((short)64)]
        void CloseMDXSession([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);

        /// <summary>
        /// Both arrays are passed by reference but marked [In], so the caller supplies them and
        /// reads nothing back; nothing here checks that the names and values have equal length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        [TypeLibFunc((short)64)]
        void SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);

        /// <summary>
        /// Mixes directions: OptionNames goes in as an in-only array, while values and types come
        /// back as separate out arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [TypeLibFunc((short)64)]
        void GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);

        /// <summary>
        /// Same shape as DisableCubes: one in-only array of names, and no result beyond success or
        /// an exception.
        /// </summary>
        [DispId(1610743817)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableCubes([In] ref Array CubeNames);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        [TypeLibFunc((short)64)]
        void DisableCubes([In] ref Array CubeNames);

        /// <summary>
        /// A separate method with its own DispId rather than an overload. It adds a CubeFilter
        /// string and two more out arrays to what ListMDXSessions returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743819)]
        void ListMDXSessions_2([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, [In] [MarshalAs(UnmanagedType.BStr)] string CubeFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);

        /// <summary>
        /// Takes no input and fills three out arrays.
        /// </summary>
        [DispId(1610743820)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ListCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);

        /// <summary>
        /// Fills seven out arrays for one session ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743821)]
        void ListMDXQueries([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);

        /// <summary>
        /// Fills five out arrays for one session ID.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ListMDXRowsets([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);

        /// <summary>
        /// Both IDs go across as BSTRs; this is the last slot of IMDXAdmin_1_1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        [TypeLibFunc((short)64)]
        void CancelMDXResultSet([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In] [MarshalAs(UnmanagedType.BStr)] string ResultsetID);
    }

    /// <summary>
    /// Restates every IMDXAdmin_1_1 member in the same order before adding ListMDXFilteredTotals.
    /// Moving or dropping one shifts every later vtable slot and sends calls to the wrong native
    /// method.
    /// </summary>
    [ComImport]
    [Guid("42B6ADA8-B039-4FF6-A454-320D8E9B10A7")]
    [TypeLibType((short)4304)]
    public interface IMDXAdmin_1_2 : IMDXAdmin_1_1 {
        /// <summary>
        /// Hides the inherited declaration; keeping it here holds this slot in the IMDXAdmin_1_2
        /// vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743813)]
        void ListMDXSessions([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743814)]
        void CloseMDXSession([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        [TypeLibFunc((short)64)]
        void SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [TypeLibFunc((short)64)]
        void GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        [TypeLibFunc((short)64)]
        void EnableCubes([In] ref Array CubeNames);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        void DisableCubes([In] ref Array CubeNames);

        /// <summary>
        /// Kept at the same position as in IMDXAdmin_1_1, between DisableCubes and ListCubes, even
        /// though it is a later addition there.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ListMDXSessions_2([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, [In] [MarshalAs(UnmanagedType.BStr)] string CubeFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);

        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void ListCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743821)]
        void ListMDXQueries([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        void ListMDXRowsets([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);

        /// <summary>
        /// Last restated member; anything new must come after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743823)]
        void CancelMDXResultSet([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In] [MarshalAs(UnmanagedType.BStr)] string ResultsetID);

        /// <summary>
        /// New in this interface, with the next DispId after CancelMDXResultSet. It mixes a BSTR, a
        /// bool and an in-only array filter with four out arrays.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        void ListMDXFilteredTotals([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool ReturnExpr, [In] ref Array CubeFilter, out Array CubeNames, out Array DimNames, out Array HierNames, out Array Expr);
    }

    /// <summary>
    /// Restates all twelve IMDXAdmin_1_2 members in order, then appends ListCubes_2 and
    /// GetUserFormats.
    /// </summary>
    [Guid("4E9A557C-4E9D-4EC2-945D-252C01BF0F90")]
    [TypeLibType((short)4304)]
    [ComImport]
    public interface IMDXAdmin_1_3 : IMDXAdmin_1_2 {
        /// <summary>
        /// Restated so that IMDXAdmin_1_3's vtable lines up from its first slot.
        /// </summary>
        [DispId(1610743813)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ListMDXSessions([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);

        [DispId(1610743814)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseMDXSession([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);

        [DispId(1610743816)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        void EnableCubes([In] ref Array CubeNames);

        [DispId(1610743818)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableCubes([In] ref Array CubeNames);

        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void ListMDXSessions_2([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, [In] [MarshalAs(UnmanagedType.BStr)] string CubeFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);

        [DispId(1610743820)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ListCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        [TypeLibFunc((short)64)]
        void ListMDXQueries([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);

        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void ListMDXRowsets([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);

        [DispId(1610743823)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelMDXResultSet([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In] [MarshalAs(UnmanagedType.BStr)] string ResultsetID);

        /// <summary>
        /// Restated at the same slot as in IMDXAdmin_1_2, directly ahead of the new members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743824)]
        void ListMDXFilteredTotals([In] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool ReturnExpr, [In] ref Array CubeFilter, out Array CubeNames, out Array DimNames, out Array HierNames, out Array Expr);

        /// <summary>
        /// Unlike ListCubes, which takes no input, this takes an in-only array filter. It returns
        /// the same three out arrays.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ListCubes_2([In] ref Array CubeFilter, out Array CubeNames, out Array Enabled, out Array OpenCount);

        /// <summary>
        /// Takes an in-only filter array and fills seven out arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        [TypeLibFunc((short)64)]
        void GetUserFormats([In] ref Array FormatNameFilter, out Array FormatNames, out Array MinWidth, out Array MaxWidth, out Array DefaultWidth, out Array MinDecimal, out Array MaxDecimal, out Array DefaultDecimal);
    }

    /// <summary>
    /// Stands alone rather than extending the admin interfaces, so a wrapper must answer
    /// QueryInterface for this Guid separately.
    /// </summary>
    [ComImport]
    [Guid("2E3E337D-C2FB-4A9C-A534-65460E6F5C5E")]
    [TypeLibType((short)4304)]
    public interface IMDXClusterAdministration {
        /// <summary>
        /// Has the same filters and out arrays as ListMDXSessions_2, with an extra ServersIDs array
        /// placed first.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void ListMDXClusterSessions([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, [In] [MarshalAs(UnmanagedType.BStr)] string CubeFilter, out Array ServersIDs, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);

        /// <summary>
        /// Takes no session filter: it fills nine out arrays, led by server and session IDs.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ListMDXClusterQueries(out Array ServerID, out Array SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);

        /// <summary>
        /// Like ListMDXRowsets, but takes no session ID and adds leading ServerID and SessionID
        /// arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743813)]
        void ListMDXClusterRowsets(out Array ServerID, out Array SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);

        /// <summary>
        /// Same out arrays as ListCubes, with no input.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ListClusterCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);

        /// <summary>
        /// Enable, Disable and RefreshClusterCubes share one shape: an in-only array of cube names
        /// and no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(1610743815)]
        void EnableClusterCubes([In] ref Array CubeNames);

        [DispId(1610743816)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableClusterCubes([In] ref Array CubeNames);

        /// <summary>
        /// Last slot of this interface; new methods belong after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        [TypeLibFunc((short)64)]
        void RefreshClusterCubes([In] ref Array CubeNames);
    }

    /// <summary>
    /// Has a single method; its Guid differs from every other interface in this file.
    /// </summary>
    [TypeLibType((short)4304)]
    [Guid("FF06A048-1E0D-11D5-87C2-00C04F38F9F6")]
    [ComImport]
    public interface IMDXServer {
        /// <summary>
        /// The return value is marshalled as a COM interface pointer, and the runtime wraps it as
        /// EVRORO.Session.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EVRORO.Session CreateSession([In] [MarshalAs(UnmanagedType.BStr)] string LocaleName);
    }

    /// <summary>
    /// Base of IMeasureSet_1_1; declares five methods.
    /// </summary>
    [Guid("F3F464AE-1E31-11D5-87C2-00C04F38F9F6")]
    [TypeLibType((short)4304)]
    [ComImport]
    public interface IMeasureSet {
        /// <summary>
        /// Declared first, so it takes the first vtable slot after IDispatch's methods.
        /// </summary>
        [DispId(1610743812)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        /// <summary>
        /// Takes a start row and a count, returns an int, and fills thirteen out arrays. What the
        /// int counts is set by the server, not by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [TypeLibFunc((short)64)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array Name, out Array UniqueName, out Array Caption, out Array GUID, out Array Aggregator, out Array DataType, out Array Precision, out Array Scale, out Array Units, out Array Desc);

        /// <summary>
        /// A get/set pair on an int row number held by the COM object; the wrapper itself stores no
        /// state.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int GetCurrentRow();

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        void SetCurrentRow([In] int RowNum);

        /// <summary>
        /// Fills a single out array.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInclusionMask(out Array Mask);
    }

    /// <summary>
    /// Restates all five IMeasureSet methods in order, then adds ReadRows_2.
    /// </summary>
    [ComImport]
    [Guid("C0745FA7-34CC-4E42-A5B8-AF2E5876B706")]
    [TypeLibType((short)4304)]
    public interface IMeasureSet_1_1 : IMeasureSet {
        /// <summary>
        /// Restated so that IMeasureSet_1_1's vtable begins with the same slots as IMeasureSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [TypeLibFunc((short)64)]
        void Close();

        [TypeLibFunc((short)64)]
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array Name, out Array UniqueName, out Array Caption, out Array GUID, out Array Aggregator, out Array DataType, out Array Precision, out Array Scale, out Array Units, out Array Desc);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        int GetCurrentRow();

        [DispId(1610743815)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCurrentRow([In] int RowNum);

        /// <summary>
        /// Last restated slot; ReadRows_2 must stay after it.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInclusionMask(out Array Mask);

        /// <summary>
        /// Same parameters as ReadRows plus a fourteenth out array, Expr. Its own DispId makes it a
        /// separate method, not a replacement for ReadRows.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int ReadRows_2([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array Name, out Array UniqueName, out Array Caption, out Array GUID, out Array Aggregator, out Array DataType, out Array Precision, out Array Scale, out Array Units, out Array Desc, out Array Expr);
    }
}
