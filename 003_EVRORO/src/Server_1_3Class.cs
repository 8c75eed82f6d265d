/*
 * Exposes a COM server object to managed callers: creating an instance asks COM for the class
 * whose GUID is on the class below. Every call is then forwarded by the runtime to that COM
 * object. The object serves sessions, server and cluster administration, logging, load balancing,
 * cube control, locale and time-zone queries, each through one of the interfaces in the base list.
 * No managed state is kept, so calls can be made in any order the COM server accepts. A failing
 * HRESULT from any call surfaces as a managed exception, because no member uses PreserveSig.
 */
namespace EVRORO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GARRETRAIOMCommon;

    /// <summary>
    /// ComImport plus the GUID makes `new Server_1_3Class()` call CoCreateInstance, so the class
    /// must be registered on the machine or construction throws a COMException.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members only
    /// through the listed interfaces. ComSourceInterfaces names the event source interface as an
    /// assembly-qualified type name; the trailing null characters end the null-delimited list that
    /// the attribute's string form expects. FCanCreate allows creation, while FHidden hides the
    /// class from type browsers.
    /// </summary>
    [ComImport, Guid("E8B657F2-ADD8-456B-A624-5B21682970C4"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GARRETRAIOMCommon.CIServerSessionEvents, GARRETRAIOMCommonInterop, Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class Server_1_3Class : IMDXServer, Server_1_3, CIServerSessionEvents_Event, IMDXAdmin, IServerAdmin, ISessionAdmin, IServerStatus, IMDXAdmin_1_1, IServerAdministration, IServerInformation, IClientSetting, IServerLog, IServerSessions, ILoadBalance_1_1, IClusterAdministration, IMDXClusterAdministration, ILoadBalanceAdministration, IMDXAdmin_1_2, IMDXAdmin_1_3, IServerLocale, IServerTimeZone
    {
        /// <summary>
        /// The DispId pins the dispatch identifier that late-bound callers use for this method.
        /// LocaleName is marshaled in as a BSTR allocated for the call and freed afterwards. The
        /// result is wrapped in a runtime-callable wrapper typed as Session.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Session CreateSession([In, MarshalAs(UnmanagedType.BStr)] string LocaleName);
        /// <summary>
        /// Each out Array is marshaled back from a SAFEARRAY, the default for System.Array in COM
        /// interop. UserFilter narrows which sessions are returned; the filter syntax is defined by
        /// the COM server, not here. If the call fails, an exception is thrown instead of returning
        /// partial arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);
        /// <summary>
        /// Abrupt is a bool with no MarshalAs, so in COM interop it travels as a VARIANT_BOOL,
        /// where true becomes -1 and false becomes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void CloseMDXSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);
        /// <summary>
        /// Both arrays are passed by reference but marked In, so the marshaler sends them to the
        /// server and does not copy any changes back into the caller's variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);
        /// <summary>
        /// OptionNames goes in by reference without being copied back, and the values and their
        /// types come back in two separate out arrays. Callers read the option list from the first
        /// array and the results from the other two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);
        /// <summary>
        /// ServerAdminStart, Stop, DeferredStop, Pause and Continue take no arguments and return
        /// nothing; any rejection reaches the caller as an exception. ServerAdminControlInfo
        /// further down reports one flag for each of these five verbs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminStart();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminStop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminDeferredStop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminPause();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminContinue();
        /// <summary>
        /// Has a getter only, so assigning it does not compile; the BSTR result is turned into a
        /// managed string and the native copy freed by the marshaler.
        /// </summary>
        public virtual extern string ServerAdminUniqueID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Both accessors are extern and forward separately to the COM property get and put; the
        /// setter's value is passed in as a BSTR.
        /// </summary>
        public virtual extern string ServerAdminName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Takes no input and returns nothing; GetServerPerformance below returns its values as a
        /// single out array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetServerPerformance();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetServerPerformance(out Array Values);
        /// <summary>
        /// Software and hardware details come back as two independent SAFEARRAY outputs;
        /// ServerStatusGetInfo further down returns only a software array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminGetInfo(out Array SoftwareInfo, out Array HardwareInfo);
        /// <summary>
        /// Returns five VARIANT_BOOL flags whose names match the five ServerAdmin verbs above.
        /// Nothing in this class checks them before a verb is called, so a caller that wants to
        /// avoid an unsupported request must read them first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminControlInfo(out bool SupportsStart, out bool SupportsStop, out bool SupportsDStop, out bool SupportsPause, out bool SupportsContinue);
        /// <summary>
        /// StartPos, RecsRequested and BackwardFlag select a range to read. The records come back
        /// as an array, and LastRec returns an int position. A caller can pass LastRec as the next
        /// StartPos to continue reading, if the server treats the two values alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void JnlAccess([In] int StartPos, [In] int RecsRequested, [In] bool BackwardFlag, out Array JnlRecs, out int LastRec);
        /// <summary>
        /// Unlike most list methods here, this one returns an int as well as filling four out
        /// arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ListSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array SecsInact, out Array NMembers);
        /// <summary>
        /// Returns the session as a bare IUnknown object, so the caller must cast it to a specific
        /// interface. An unsupported cast fails when the runtime's QueryInterface is refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID);
        /// <summary>
        /// Takes only the session ID, with no Abrupt flag, in contrast to CloseMDXSession above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID);
        /// <summary>
        /// A separate read-only property from ServerAdminUniqueID, belonging to a different
        /// interface in the base list; each is forwarded on its own.
        /// </summary>
        public virtual extern string ServerStatusUniqueID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Class IDs come back as a single out SAFEARRAY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerClassIDs(out Array ClassIDs);
        public virtual extern string ServerStatusDNSName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// ServerState is an enum, so it is marshaled as its underlying integer; a value the enum
        /// does not name still arrives as a number.
        /// </summary>
        public virtual extern ServerState ServerStatusState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusGetInfo(out Array SoftwareInfo);
        /// <summary>
        /// DateTime out parameters marshal from OLE Automation DATE values, so both times are
        /// returned with the Kind left unspecified. Callers must rely on the parameter names, not
        /// the Kind, to tell GMT from server-local time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerTime(out DateTime GMT, out DateTime ServerLocal);
        /// <summary>
        /// Explicit implementations such as this one are reachable only through a reference typed
        /// as IMDXAdmin_1_1. They forward to that interface's own vtable slot, even though the
        /// public method above has the same signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_1.ListMDXSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_1.CloseMDXSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_1.SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_1.GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);
        /// <summary>
        /// Cube names go in by reference with In, so the caller's array is not replaced.
        /// DisableCubes below takes the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void EnableCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void DisableCubes([In] ref Array CubeNames);
        /// <summary>
        /// Adds a CubeFilter string to ListMDXSessions and returns two extra arrays: an active-cube
        /// count and cube names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXSessions_2([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, [In, MarshalAs(UnmanagedType.BStr)] string CubeFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);
        /// <summary>
        /// SessionID selects the session whose queries are listed; eight out arrays describe them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXQueries([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);
        /// <summary>
        /// Lists rowsets for one session as five out arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXRowsets([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);
        /// <summary>
        /// Both identifiers go in as BSTRs; the method returns nothing, so failure appears only as
        /// an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void CancelMDXResultSet([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In, MarshalAs(UnmanagedType.BStr)] string ResultsetID);
        /// <summary>
        /// Returns client names, hosts and enter times as three separate out arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListClients(out Array Clients, out Array ClientHosts, out Array EnterTimes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPerformanceCounters();
        /// <summary>
        /// StopServer, DeferredStopServer, PauseServer and ContinueServer repeat the ServerAdmin
        /// verbs on a different interface; each forwards to its own COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopServer();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeferredStopServer();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PauseServer();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ContinueServer();
        /// <summary>
        /// Takes no input and returns nothing; any failure is reported only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CacheFlush();
        /// <summary>
        /// Returns the array as the method result rather than through an out parameter, unlike most
        /// list methods in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Array ListCategories();
        /// <summary>
        /// Category and Filter go in as BSTRs, and the result is wrapped as a FilteredList
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FilteredList UseCategory([In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Filter);
        /// <summary>
        /// The VARIANT_BOOL result is converted to a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsAdministrator();
        /// <summary>
        /// Read/write bool property marshaled as VARIANT_BOOL in both directions.
        /// </summary>
        public virtual extern bool UseXMLErrorInfo { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearIOMServerAppender();
        /// <summary>
        /// Filter goes in as a BSTR, and the returned view is wrapped as an IOMServerAppenderView
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IOMServerAppenderView GetIOMServerAppenderView([In, MarshalAs(UnmanagedType.BStr)] string Filter);
        /// <summary>
        /// GetStreamLogCfg returns an array, and SetStreamLogCfg below accepts an array by
        /// reference. A caller can read, edit and write back the configuration, though the element
        /// layout is set by the COM server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Array GetStreamLogCfg();
        /// <summary>
        /// LogCfg is marked In, so the caller's array is sent and not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStreamLogCfg([In] ref Array LogCfg);
        /// <summary>
        /// A shorter listing than ListSessions, with three out arrays and no return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SessionList([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array InactiveTimes);
        /// <summary>
        /// Like GetSession, returns a bare IUnknown that the caller must cast to the interface it
        /// needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object UseSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID);
        /// <summary>
        /// Passes a load-balancer interface pointer into the server. AddLoadBalancer_2 below
        /// instead takes a ClusterID and the ILoadBalance_1_1 interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AddLoadBalancer([In, MarshalAs(UnmanagedType.Interface)] ILoadBalance PILoadBalance);
        /// <summary>
        /// XmlInfo goes in as a BSTR; its XML content is interpreted by the COM server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ServerChanged([In, MarshalAs(UnmanagedType.BStr)] string XmlInfo);
        /// <summary>
        /// The properties come back as a BSTR out parameter, turned into a managed string by the
        /// marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetServerProperties([MarshalAs(UnmanagedType.BStr)] out string StrXMLServerProperties);
        /// <summary>
        /// Passes a server ID with an int hint and a string hint; nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void LBInfoChanged([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In] int LongHint, [In, MarshalAs(UnmanagedType.BStr)] string StrHint);
        /// <summary>
        /// SpawnerID is the only argument; a failed call is reported as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Ping([In, MarshalAs(UnmanagedType.BStr)] string SpawnerID);
        /// <summary>
        /// Read-only BSTR property; FHidden keeps it out of type browsers but it can still be
        /// called.
        /// </summary>
        public virtual extern string LoadBalanceID { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// ServerID and Port go in; Active comes back as a VARIANT_BOOL and Srvuuid as a BSTR out
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SpwStartServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In] int Port, out bool Active, [MarshalAs(UnmanagedType.BStr)] out string Srvuuid);
        /// <summary>
        /// RespTime comes back as a double out parameter for the connection named by ConnID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetResponseTime([In, MarshalAs(UnmanagedType.BStr)] string ConnID, out double RespTime);
        /// <summary>
        /// Versioned form of AddLoadBalancer that also takes a ClusterID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AddLoadBalancer_2([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In, MarshalAs(UnmanagedType.Interface)] ILoadBalance_1_1 PILoadBalance);
        /// <summary>
        /// Available is passed by reference but marked In. The chosen ServerID and Hostname come
        /// back as BSTRs, and Port as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRedirectInstance([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In] ref Array Available, [MarshalAs(UnmanagedType.BStr)] out string ServerID, [MarshalAs(UnmanagedType.BStr)] out string Hostname, out int Port);
        /// <summary>
        /// Returns the port for the instance named by InstID as an int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetListenPort([In, MarshalAs(UnmanagedType.BStr)] string InstID);
        /// <summary>
        /// StopCluster, DeferredStopCluster, PauseCluster and ContinueCluster mirror the
        /// single-server verbs at cluster scope; none returns a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void StopCluster();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void DeferredStopCluster();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void PauseCluster();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ContinueCluster();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ResetClusterPerformanceCounters();
        /// <summary>
        /// Adds a Servers array to what ListClients returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListClientsInCluster(out Array Clients, out Array Servers, out Array ClientHosts, out Array EnterTimes);
        /// <summary>
        /// Servers and States come back as two separate out arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetClusterServersState(out Array Servers, out Array States);
        /// <summary>
        /// Filter narrows the listing; five out arrays describe the sessions found.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListClusterSessions([In, MarshalAs(UnmanagedType.BStr)] string Filter, out Array SessionIDs, out Array Servers, out Array Owners, out Array Inactive);
        /// <summary>
        /// Needs both a ServerID and a SessionID to reach a session inside a cluster; the result is
        /// wrapped as a ClusterSession.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ClusterSession UseClusterSession([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In, MarshalAs(UnmanagedType.BStr)] string SessionID);
        /// <summary>
        /// ServerID selects the cluster member; the result is wrapped as a ClusterServer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ClusterServer UseClusterServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);
        /// <summary>
        /// Cluster form of ListMDXSessions_2, with an extra leading ServersIDs array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXClusterSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, [In, MarshalAs(UnmanagedType.BStr)] string CubeFilter, out Array ServersIDs, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);
        /// <summary>
        /// Takes no filter, and prefixes the ListMDXQueries columns with ServerID and SessionID
        /// arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXClusterQueries(out Array ServerID, out Array SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);
        /// <summary>
        /// Like ListMDXRowsets, with ServerID and SessionID arrays added in front.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXClusterRowsets(out Array ServerID, out Array SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);
        /// <summary>
        /// Same out shape as ListCubes, at cluster scope.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListClusterCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);
        /// <summary>
        /// EnableClusterCubes, DisableClusterCubes and RefreshClusterCubes each take cube names by
        /// reference with In, so the array is not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void EnableClusterCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void DisableClusterCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void RefreshClusterCubes([In] ref Array CubeNames);
        /// <summary>
        /// ClusterID goes in as a BSTR; Running and Uuids come back as two out arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRunningInstances([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, out Array Running, out Array Uuids);
        /// <summary>
        /// Explicit IMDXAdmin_1_2 implementations repeat the earlier members. They are reached only
        /// through an IMDXAdmin_1_2 reference, so that interface's vtable keeps its own entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.ListMDXSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.CloseMDXSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.EnableCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.DisableCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.ListMDXSessions_2([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, [In, MarshalAs(UnmanagedType.BStr)] string CubeFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.ListCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.ListMDXQueries([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.ListMDXRowsets([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_2.CancelMDXResultSet([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In, MarshalAs(UnmanagedType.BStr)] string ResultsetID);
        /// <summary>
        /// SessionID and ReturnExpr go in, and CubeFilter is passed in by reference without being
        /// copied back. Cube, dimension and hierarchy names come back with expressions in four out
        /// arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXFilteredTotals([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool ReturnExpr, [In] ref Array CubeFilter, out Array CubeNames, out Array DimNames, out Array HierNames, out Array Expr);
        /// <summary>
        /// Explicit IMDXAdmin_1_3 implementations repeat the earlier members again. They are
        /// reached only through an IMDXAdmin_1_3 reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.ListMDXSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.CloseMDXSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.EnableCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.DisableCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.ListMDXSessions_2([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, [In, MarshalAs(UnmanagedType.BStr)] string CubeFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.ListCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.ListMDXQueries([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.ListMDXRowsets([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.CancelMDXResultSet([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In, MarshalAs(UnmanagedType.BStr)] string ResultsetID);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IMDXAdmin_1_3.ListMDXFilteredTotals([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool ReturnExpr, [In] ref Array CubeFilter, out Array CubeNames, out Array DimNames, out Array HierNames, out Array Expr);
        /// <summary>
        /// Adds a CubeFilter array in front of the ListCubes outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListCubes_2([In] ref Array CubeFilter, out Array CubeNames, out Array Enabled, out Array OpenCount);
        /// <summary>
        /// FormatNameFilter goes in; seven out arrays return format names with minimum, maximum and
        /// default widths and decimal counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetUserFormats([In] ref Array FormatNameFilter, out Array FormatNames, out Array MinWidth, out Array MaxWidth, out Array DefaultWidth, out Array MinDecimal, out Array MaxDecimal, out Array DefaultDecimal);
        /// <summary>
        /// GetServerLocales and GetSupportedServerLocales below both return an array as the method
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Array GetServerLocales();
        /// <summary>
        /// Locale goes in and a BSTR string comes back; IsSupportedLocale below returns a
        /// VARIANT_BOOL instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ValidateLocale([In, MarshalAs(UnmanagedType.BStr)] string Locale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsSupportedLocale([In, MarshalAs(UnmanagedType.BStr)] string Locale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Array GetSupportedServerLocales();
        /// <summary>
        /// Returns a VARIANT_BOOL for the given time-zone string; the name and ID lookups below
        /// each return a BSTR for the same input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsValidGARRETRATimeZone([In, MarshalAs(UnmanagedType.BStr)] string TimeZone);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetGARRETRATimeZoneName([In, MarshalAs(UnmanagedType.BStr)] string TimeZone);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetGARRETRATimeZoneID([In, MarshalAs(UnmanagedType.BStr)] string TimeZone);
    }
}
