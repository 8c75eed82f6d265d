/*
 * Wraps a COM coclass so managed code can create it and drive session, MDX, logging,
 * load-balancing and cluster administration through one object. Every member is extern with
 * InternalCall and so has no managed body: the runtime forwards each call to the matching slot of
 * the interface being used on the underlying COM object, marshalling arguments in and results out.
 * Most results come back as untyped out Array parameters or BSTR strings. Some calls return
 * further COM objects, such as sessions, cluster sessions, cluster servers and filtered lists, for
 * follow-up calls. Members that recur across interface versions are also implemented explicitly
 * for IMDXAdmin_1_1 and IMDXAdmin_1_2, so each of those interfaces reaches its own slot.
 */
namespace EVRORO
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes a plain constructor call ask COM for the object registered
    /// under that class ID, so construction throws if it is not registered. ClassInterfaceType.None
    /// means no class interface is generated, and callers reach members through the listed
    /// interfaces. ComSourceInterfaces names the event source that CIServerSessionEvents_Event
    /// exposes as .NET events.
    /// </summary>
    [ComImport, TypeLibType((short)18), GuidAttribute("B750CC97-6C4D-4E39-84CE-1A46BE1C6640"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GARRETRAIOMCommon.CIServerSessionEvents, GARRETRAIOMCommonInterop, Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0")]
    public class Server_1_2Class : IMDXServer, Server_1_2, CIServerSessionEvents_Event, IMDXAdmin, GARRETRAIOMCommon.IServerAdmin, GARRETRAIOMCommon.ISessionAdmin, GARRETRAIOMCommon.IServerStatus, IMDXAdmin_1_1, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IClientSetting, GARRETRAIOMCommon.IServerLog, GARRETRAIOMCommon.IServerSessions, GARRETRAIOMCommon.ILoadBalance_1_1, GARRETRAIOMCommon.IClusterAdministration, IMDXClusterAdministration, GARRETRAIOMCommon.ILoadBalanceAdministration, IMDXAdmin_1_2
    {
        /// <summary>
        /// This is the only member with a DispId, which gives late-bound IDispatch callers its
        /// dispatch number. TypeLibFunc(0x40) is the FHidden flag from the type library and does
        /// not change calls from C#. The Session comes back as an interface pointer wrapped in a
        /// runtime callable wrapper that holds a COM reference until it is released or collected.
        /// </summary>
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Session CreateSession([In, MarshalAs(UnmanagedType.BStr)] string LocaleName);
        /// <summary>
        /// Each reported column comes back in its own untyped out Array, which the caller must
        /// index and cast. Calls made through IMDXAdmin_1_1 or IMDXAdmin_1_2 go to the explicit
        /// versions further down rather than to this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void ListMDXSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);
        /// <summary>
        /// Abrupt is passed straight to the server, which decides how the close differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void CloseMDXSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);
        /// <summary>
        /// [In] ref passes both arrays by reference, as the COM signature requires, but marshals
        /// them inward only, so any change the server makes to them is not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);
        /// <summary>
        /// OptionNames goes in, and the values and their types come back as two separate out
        /// arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);
        /// <summary>
        /// None of these five control calls returns a value. No member uses PreserveSig, so a
        /// failing HRESULT from the server surfaces as an exception instead of being silently
        /// dropped.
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
        /// Property accessors are declared as plain get_/set_ methods marked SpecialName to match
        /// the COM property slots, so C# code calls them as methods. The marshaller converts the
        /// returned BSTR to a string and frees it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_ServerAdminUniqueID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerAdminName();
        /// <summary>
        /// The name is marshalled as a BSTR for the COM property setter.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ServerAdminName([In, MarshalAs(UnmanagedType.BStr)] string value);
        /// <summary>
        /// This resets the counters that GetServerPerformance then reads back as a single untyped
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetServerPerformance();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetServerPerformance(out Array Values);
        /// <summary>
        /// Software and hardware details come back as two separate out arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminGetInfo(out Array SoftwareInfo, out Array HardwareInfo);
        /// <summary>
        /// There is one out flag for each control call above: start, stop, deferred stop, pause and
        /// continue. Reading them first lets a caller offer only the operations the server reports
        /// as supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminControlInfo(out bool SupportsStart, out bool SupportsStop, out bool SupportsDStop, out bool SupportsPause, out bool SupportsContinue);
        /// <summary>
        /// StartPos and RecsRequested select the window of journal records, and BackwardFlag
        /// selects the direction. LastRec is returned next to the records array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void JnlAccess([In] int StartPos, [In] int RecsRequested, [In] bool BackwardFlag, out Array JnlRecs, out int LastRec);
        /// <summary>
        /// Unlike the other list calls, this one also returns an int, taken from the COM method's
        /// return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ListSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array SecsInact, out Array NMembers);
        /// <summary>
        /// The session comes back as a bare IUnknown object. Casting it to a session interface
        /// performs a QueryInterface and throws InvalidCastException if the object does not support
        /// that interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID);
        /// <summary>
        /// Unlike CloseMDXSession, this call takes no Abrupt flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID);
        /// <summary>
        /// This accessor is a separate slot from get_ServerAdminUniqueID, reached through the
        /// status interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerStatusUniqueID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerClassIDs(out Array ClassIDs);
        /// <summary>
        /// This is the only accessor declared as a real C# property rather than a get_ method, so
        /// callers read it with property syntax.
        /// </summary>
        public virtual extern string ServerStatusDNSName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The enum is marshalled as its underlying integer value.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRAIOMCommon.ServerState get_ServerStatusState();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusGetInfo(out Array SoftwareInfo);
        /// <summary>
        /// Both times come back as COM DATE values converted to DateTime with
        /// DateTimeKind.Unspecified. Only the parameter names GMT and ServerLocal tell the two
        /// apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerTime(out DateTime GMT, out DateTime ServerLocal);
        /// <summary>
        /// Explicit implementations like this one bind IMDXAdmin_1_1 calls to that interface's own
        /// vtable slots. A call through an IMDXAdmin_1_1 reference lands here, not on the public
        /// member with the same signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_1.ListMDXSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_1.CloseMDXSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IMDXAdmin_1_1.SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_1.GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);
        /// <summary>
        /// The cube names are passed [In] by reference, so the server's handling of the array is
        /// not copied back.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableCubes([In] ref Array CubeNames);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisableCubes([In] ref Array CubeNames);
        /// <summary>
        /// Compared with ListMDXSessions, this adds a CubeFilter input and two more output arrays
        /// for active cube counts and cube names.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListMDXSessions_2([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, [MarshalAs(UnmanagedType.BStr), In] string CubeFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);
        /// <summary>
        /// Cube names, enabled flags and open counts come back as three separate out arrays.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);
        /// <summary>
        /// This scopes the query listing to one SessionID, with each query attribute returned in
        /// its own array.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListMDXQueries([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListMDXRowsets([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);
        /// <summary>
        /// The result set to cancel is identified by both its session and its own ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void CancelMDXResultSet([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [MarshalAs(UnmanagedType.BStr), In] string ResultsetID);
        /// <summary>
        /// Client names, hosts and entry times come back as three separate arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListClients(out Array Clients, out Array ClientHosts, out Array EnterTimes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPerformanceCounters();
        /// <summary>
        /// These four calls are separate slots from the ServerAdmin control calls above, reached
        /// through a different interface.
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
        /// This call takes no arguments, so the flush always applies to whatever the server treats
        /// as its cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CacheFlush();
        /// <summary>
        /// The category names are returned directly as the method result rather than through an out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Array ListCategories();
        /// <summary>
        /// The category and filter strings go in, and a FilteredList COM object comes back for
        /// further calls.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRAIOMCommon.FilteredList UseCategory([In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Filter);
        /// <summary>
        /// The answer comes from the server for the current connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsAdministrator();
        /// <summary>
        /// This reads and writes, through the paired set_ method, a flag stored on the server
        /// object.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UseXMLErrorInfo();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_UseXMLErrorInfo([In] bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearIOMServerAppender();
        /// <summary>
        /// The Filter string selects the entries, and the view comes back as a COM interface
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRAIOMCommon.IOMServerAppenderView GetIOMServerAppenderView([In, MarshalAs(UnmanagedType.BStr)] string Filter);
        /// <summary>
        /// The configuration comes back as the method result, and SetStreamLogCfg takes an array in
        /// by [In] ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Array GetStreamLogCfg();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStreamLogCfg([In] ref Array LogCfg);
        /// <summary>
        /// This is a lighter session listing that returns only IDs, owners and inactive times.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SessionList([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array InactiveTimes);
        /// <summary>
        /// Like GetSession, this returns a bare IUnknown that the caller must cast to the interface
        /// it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object UseSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID);
        /// <summary>
        /// The ILoadBalance argument is marshalled as a COM interface pointer, so a managed
        /// implementation is exposed to the server through a COM callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void AddLoadBalancer([In, MarshalAs(UnmanagedType.Interface)] GARRETRAIOMCommon.ILoadBalance PILoadBalance);
        /// <summary>
        /// The change description is passed as one BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void ServerChanged([In, MarshalAs(UnmanagedType.BStr)] string XmlInfo);
        /// <summary>
        /// The properties come back through a BSTR out string rather than a return value.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetServerProperties([MarshalAs(UnmanagedType.BStr)] out string StrXMLServerProperties);
        /// <summary>
        /// The load-balancing change is described by a server ID, a numeric hint and a string hint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void LBInfoChanged([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In] int LongHint, [MarshalAs(UnmanagedType.BStr), In] string StrHint);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Ping([In, MarshalAs(UnmanagedType.BStr)] string SpawnerID);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LoadBalanceID();
        /// <summary>
        /// ServerID and Port go in. Active and Srvuuid come back as out values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void SpwStartServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In] int Port, out bool Active, [MarshalAs(UnmanagedType.BStr)] out string Srvuuid);
        /// <summary>
        /// The response time is returned through a double out parameter.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetResponseTime([In, MarshalAs(UnmanagedType.BStr)] string ConnID, out double RespTime);
        /// <summary>
        /// Compared with AddLoadBalancer, this adds a ClusterID and takes the ILoadBalance_1_1
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void AddLoadBalancer_2([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In, MarshalAs(UnmanagedType.Interface)] GARRETRAIOMCommon.ILoadBalance_1_1 PILoadBalance);
        /// <summary>
        /// Available goes in as an array. The chosen server ID, host name and port come back as
        /// three out values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void GetRedirectInstance([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In] ref Array Available, [MarshalAs(UnmanagedType.BStr)] out string ServerID, [MarshalAs(UnmanagedType.BStr)] out string Hostname, out int Port);
        /// <summary>
        /// The port is the int returned by the COM method.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetListenPort([In, MarshalAs(UnmanagedType.BStr)] string InstID);
        /// <summary>
        /// These cluster-wide controls mirror the single-server StopServer, DeferredStopServer,
        /// PauseServer and ContinueServer calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void StopCluster();
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeferredStopCluster();
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PauseCluster();
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ContinueCluster();
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetClusterPerformanceCounters();
        /// <summary>
        /// Compared with ListClients, this adds a Servers array so each cluster client can be
        /// matched to its server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void ListClientsInCluster(out Array Clients, out Array Servers, out Array ClientHosts, out Array EnterTimes);
        /// <summary>
        /// Servers and their states come back as two separate arrays.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClusterServersState(out Array Servers, out Array States);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListClusterSessions([In, MarshalAs(UnmanagedType.BStr)] string Filter, out Array SessionIDs, out Array Servers, out Array Owners, out Array Inactive);
        /// <summary>
        /// A cluster session is addressed by both ServerID and SessionID, because session IDs are
        /// listed per server in ListClusterSessions.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRAIOMCommon.ClusterSession UseClusterSession([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In, MarshalAs(UnmanagedType.BStr)] string SessionID);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRAIOMCommon.ClusterServer UseClusterServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);
        /// <summary>
        /// This is the cluster form of ListMDXSessions_2, with an extra leading ServersIDs array.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListMDXClusterSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, [MarshalAs(UnmanagedType.BStr), In] string CubeFilter, out Array ServersIDs, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);
        /// <summary>
        /// This takes no filter and returns queries across the cluster, each tagged by ServerID and
        /// SessionID arrays.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListMDXClusterQueries(out Array ServerID, out Array SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void ListMDXClusterRowsets(out Array ServerID, out Array SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListClusterCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableClusterCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void DisableClusterCubes([In] ref Array CubeNames);
        /// <summary>
        /// Refresh joins enable and disable as the third cluster cube operation, and all three take
        /// names by [In] ref.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RefreshClusterCubes([In] ref Array CubeNames);
        /// <summary>
        /// ClusterID goes in, and the running instances and their UUIDs come back as two arrays.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRunningInstances([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, out Array Running, out Array Uuids);
        /// <summary>
        /// This starts the explicit implementations for IMDXAdmin_1_2, which give that interface
        /// its own slots for each member it shares with earlier versions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_2.ListMDXSessions([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_2.CloseMDXSession([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_2.SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_2.GetOptions([In] ref Array OptionNames, out Array OptionValues, out Array OptionTypes);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IMDXAdmin_1_2.EnableCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_2.DisableCubes([In] ref Array CubeNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_2.ListMDXSessions_2([In, MarshalAs(UnmanagedType.BStr)] string UserFilter, [MarshalAs(UnmanagedType.BStr), In] string CubeFilter, out Array SessionIDs, out Array Owners, out Array Names, out Array Descriptions, out Array SecondsInactive, out Array OpenResults, out Array NumActiveCubes, out Array CubeNames);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IMDXAdmin_1_2.ListCubes(out Array CubeNames, out Array Enabled, out Array OpenCount);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        extern void IMDXAdmin_1_2.ListMDXQueries([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array QueryID, out Array QueryStmt, out Array Type, out Array LastUpdateTime, out Array Size, out Array TotalCells, out Array ReadCells);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IMDXAdmin_1_2.ListMDXRowsets([In, MarshalAs(UnmanagedType.BStr)] string SessionID, out Array RowsetID, out Array RowsetName, out Array NumCubes, out Array CubeNames, out Array LastUpdateTime);
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IMDXAdmin_1_2.CancelMDXResultSet([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [MarshalAs(UnmanagedType.BStr), In] string ResultsetID);
        /// <summary>
        /// This member appears only here. ReturnExpr and the CubeFilter array go in, and cube,
        /// dimension, hierarchy and expression data come back as four separate arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        public virtual extern void ListMDXFilteredTotals([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool ReturnExpr, [In] ref Array CubeFilter, out Array CubeNames, out Array DimNames, out Array HierNames, out Array Expr);
    }
}
