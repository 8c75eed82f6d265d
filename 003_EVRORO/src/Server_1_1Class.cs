/*
 * Wraps a COM server object as a managed class, so each call on it goes to that object and no
 * managed logic runs here. Creating an instance with new makes the runtime create the COM class
 * identified by the Guid, and each extern member hands its call to that object. The class
 * implements administration, status, logging, session and load-balancing interfaces at once, so a
 * caller can hold one object and cast it to whichever interface it needs. Most results come back
 * through out parameters, usually arrays, and strings cross the boundary as BSTRs. A failure
 * reported by the COM object surfaces as an exception on the calling thread.
 */
#pragma warning disable 1591

namespace EVRORO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    
    /// <summary>
    /// The Guid is the class ID used to create the COM object. ComImport tells the runtime that the
    /// members have no managed body and are served by that object. ComSourceInterfaces names the
    /// event interface whose handlers are connected through COM connection points. A ClassInterface
    /// value of zero means no class interface is produced, so COM clients reach the object only
    /// through the interfaces it implements.
    /// </summary>
    [Guid("964EE099-8B76-43D6-B6C5-90190DBEC5A0")]
    [ComImport()]
    [ComSourceInterfaces("GARRETRAIOMCommon.CIServerSessionEvents, GARRETRAIOMCommonInterop, Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0")]
    [TypeLibType(((short)(18)))]
    [ClassInterface(((short)(0)))]
    public class Server_1_1Class : IMDXServer, Server_1_1, CIServerSessionEvents_Event, IMDXAdmin, GARRETRAIOMCommon.IServerAdmin, GARRETRAIOMCommon.ISessionAdmin, GARRETRAIOMCommon.IServerStatus, IMDXAdmin_1_1, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IClientSetting, GARRETRAIOMCommon.IServerLog, GARRETRAIOMCommon.IServerSessions, GARRETRAIOMCommon.ILoadBalance_1_1
    {
        
        /// <summary>
        /// Creates a server session for the given locale name and returns its Session interface.
        /// The locale name crosses the boundary as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743811)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern Session CreateSession([In()] [MarshalAs(UnmanagedType.BStr)] string LocaleName);
        
        /// <summary>
        /// Returns the sessions that match UserFilter as separate arrays of IDs, owners, names,
        /// descriptions, inactive seconds and open results. The server fills these arrays as out
        /// parameters, so the caller does not allocate them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void ListMDXSessions([In()] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out System.Array SessionIDs, out System.Array Owners, out System.Array Names, out System.Array Descriptions, out System.Array SecondsInactive, out System.Array OpenResults);
        
        /// <summary>
        /// Closes the session with the given ID. Abrupt is passed straight to the server, which
        /// acts on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void CloseMDXSession([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In()] bool Abrupt);
        
        /// <summary>
        /// Sends option names and values as two arrays passed by reference. GetOptions below takes
        /// the same kind of names array and returns the values and their types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void SetOptions([In()] ref System.Array OptionNames, [In()] ref System.Array OptionValues);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void GetOptions([In()] ref System.Array OptionNames, out System.Array OptionValues, out System.Array OptionTypes);
        
        /// <summary>
        /// Start, stop, deferred stop, pause and continue requests. ServerAdminControlInfo further
        /// down reports a flag for each, so a caller can check those flags before issuing a
        /// request.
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
        /// Written as explicit get_ and set_ methods rather than C# properties, so callers invoke
        /// them as methods. ServerAdminName can be read and also changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerAdminUniqueID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerAdminName();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ServerAdminName([In()] [MarshalAs(UnmanagedType.BStr)] string value);
        
        /// <summary>
        /// Related to GetServerPerformance below, which returns its values in one array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetServerPerformance();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetServerPerformance(out System.Array Values);
        
        /// <summary>
        /// Returns software and hardware details as two arrays. ServerStatusGetInfo further down
        /// returns only a software array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminGetInfo(out System.Array SoftwareInfo, out System.Array HardwareInfo);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminControlInfo(out bool SupportsStart, out bool SupportsStop, out bool SupportsDStop, out bool SupportsPause, out bool SupportsContinue);
        
        /// <summary>
        /// Takes a start position, a requested record count and a direction flag. It returns the
        /// records as an array, plus LastRec as an int set by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void JnlAccess([In()] int StartPos, [In()] int RecsRequested, [In()] bool BackwardFlag, out System.Array JnlRecs, out int LastRec);
        
        /// <summary>
        /// Unlike the void listing methods, this one also returns an int whose meaning is set by
        /// the COM server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ListSessions([In()] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out System.Array SessionIDs, out System.Array Owners, out System.Array SecsInact, out System.Array NMembers);
        
        /// <summary>
        /// The session comes back typed as a bare IUnknown object. Casting it to a managed
        /// interface makes the runtime query the COM object for that interface, and the cast throws
        /// InvalidCastException if the object lacks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetSession([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseSession([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerStatusUniqueID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerClassIDs(out System.Array ClassIDs);
        
        /// <summary>
        /// Unlike the neighbouring get_ methods, this is a read-only C# property, so callers read
        /// it with property syntax.
        /// </summary>
        public virtual extern string ServerStatusDNSName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRAIOMCommon.ServerState get_ServerStatusState();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusGetInfo(out System.Array SoftwareInfo);
        
        /// <summary>
        /// Returns the server clock both as GMT and as server local time in a single call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerTime(out System.DateTime GMT, out System.DateTime ServerLocal);

        /// <summary>
        /// These are explicit implementations for IMDXAdmin_1_1 of members that also appear
        /// publicly above. A call through an IMDXAdmin_1_1 reference binds here, and a call on the
        /// class type binds to the public virtual ones. Both reach the same COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        extern void IMDXAdmin_1_1.ListMDXSessions([In()] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out System.Array SessionIDs, out System.Array Owners, out System.Array Names, out System.Array Descriptions, out System.Array SecondsInactive, out System.Array OpenResults);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        extern void IMDXAdmin_1_1.CloseMDXSession([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In()] bool Abrupt);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        extern void IMDXAdmin_1_1.SetOptions([In()] ref System.Array OptionNames, [In()] ref System.Array OptionValues);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        extern void IMDXAdmin_1_1.GetOptions([In()] ref System.Array OptionNames, out System.Array OptionValues, out System.Array OptionTypes);

        /// <summary>
        /// Takes cube names as an array by reference. ListCubes below reports each cube's enabled
        /// flag and open count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void EnableCubes([In()] ref System.Array CubeNames);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void DisableCubes([In()] ref System.Array CubeNames);
        
        /// <summary>
        /// Extends ListMDXSessions with a CubeFilter input and two more outputs: active cube counts
        /// and cube names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void ListMDXSessions_2([In()] [MarshalAs(UnmanagedType.BStr)] string UserFilter, [In()] [MarshalAs(UnmanagedType.BStr)] string CubeFilter, out System.Array SessionIDs, out System.Array Owners, out System.Array Names, out System.Array Descriptions, out System.Array SecondsInactive, out System.Array OpenResults, out System.Array NumActiveCubes, out System.Array CubeNames);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void ListCubes(out System.Array CubeNames, out System.Array Enabled, out System.Array OpenCount);
        
        /// <summary>
        /// Lists the queries of the session named by SessionID, with statement, type, update time,
        /// size and cell counts in separate arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void ListMDXQueries([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID, out System.Array QueryID, out System.Array QueryStmt, out System.Array Type, out System.Array LastUpdateTime, out System.Array Size, out System.Array TotalCells, out System.Array ReadCells);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void ListMDXRowsets([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID, out System.Array RowsetID, out System.Array RowsetName, out System.Array NumCubes, out System.Array CubeNames, out System.Array LastUpdateTime);
        
        /// <summary>
        /// Identifies the result set by both a session ID and a result set ID, so the caller must
        /// supply both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void CancelMDXResultSet([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID, [In()] [MarshalAs(UnmanagedType.BStr)] string ResultsetID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListClients(out System.Array Clients, out System.Array ClientHosts, out System.Array EnterTimes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPerformanceCounters();
        
        /// <summary>
        /// These control calls sit beside the ServerAdmin ones. Which set a caller uses depends on
        /// the interface reference it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopServer();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeferredStopServer();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PauseServer();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ContinueServer();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CacheFlush();
        
        /// <summary>
        /// ListCategories returns an array of categories. UseCategory takes a category string and a
        /// filter string and returns a FilteredList interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Array ListCategories();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRAIOMCommon.FilteredList UseCategory([In()] [MarshalAs(UnmanagedType.BStr)] string Category, [In()] [MarshalAs(UnmanagedType.BStr)] string Filter);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsAdministrator();
        
        /// <summary>
        /// Reads and writes the UseXMLErrorInfo flag through a get_ and set_ pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UseXMLErrorInfo();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UseXMLErrorInfo([In()] bool value);
        
        /// <summary>
        /// ClearIOMServerAppender takes no arguments. GetIOMServerAppenderView returns a view
        /// interface chosen by a filter string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearIOMServerAppender();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRAIOMCommon.IOMServerAppenderView GetIOMServerAppenderView([In()] [MarshalAs(UnmanagedType.BStr)] string Filter);
        
        /// <summary>
        /// The stream log configuration is read as one array and written back by reference through
        /// SetStreamLogCfg. A caller can read it, change it and send it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Array GetStreamLogCfg();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStreamLogCfg([In()] ref System.Array LogCfg);
        
        /// <summary>
        /// Another session listing that returns only IDs, owners and inactive times. UseSession,
        /// like GetSession, returns an IUnknown object that the caller casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SessionList([In()] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out System.Array SessionIDs, out System.Array Owners, out System.Array InactiveTimes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object UseSession([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        /// <summary>
        /// Hands an ILoadBalance interface to the server. AddLoadBalancer_2 below also takes a
        /// ClusterID and an ILoadBalance_1_1 interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void AddLoadBalancer([In()] [MarshalAs(UnmanagedType.Interface)] GARRETRAIOMCommon.ILoadBalance PILoadBalance);
        
        /// <summary>
        /// Passes server information to the server as an XML string. GetServerProperties returns
        /// properties as XML through an out BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void ServerChanged([In()] [MarshalAs(UnmanagedType.BStr)] string XmlInfo);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void GetServerProperties([MarshalAs(UnmanagedType.BStr)] out string StrXMLServerProperties);
        
        /// <summary>
        /// Sends a server ID with an integer hint and a string hint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void LBInfoChanged([In()] [MarshalAs(UnmanagedType.BStr)] string ServerID, [In()] int LongHint, [In()] [MarshalAs(UnmanagedType.BStr)] string StrHint);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void Ping([In()] [MarshalAs(UnmanagedType.BStr)] string SpawnerID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern string get_LoadBalanceID();
        
        /// <summary>
        /// Takes a server ID and port, and returns an Active flag and a Srvuuid string through out
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void SpwStartServer([In()] [MarshalAs(UnmanagedType.BStr)] string ServerID, [In()] int Port, out bool Active, [MarshalAs(UnmanagedType.BStr)] out string Srvuuid);
        
        /// <summary>
        /// Returns the response time for the given ConnID as a double through an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void GetResponseTime([In()] [MarshalAs(UnmanagedType.BStr)] string ConnID, out double RespTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void AddLoadBalancer_2([In()] [MarshalAs(UnmanagedType.BStr)] string ClusterID, [In()] [MarshalAs(UnmanagedType.Interface)] GARRETRAIOMCommon.ILoadBalance_1_1 PILoadBalance);
        
        /// <summary>
        /// Takes a cluster ID and an Available array by reference, and returns the server ID, host
        /// name and port through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern void GetRedirectInstance([In()] [MarshalAs(UnmanagedType.BStr)] string ClusterID, [In()] ref System.Array Available, [MarshalAs(UnmanagedType.BStr)] out string ServerID, [MarshalAs(UnmanagedType.BStr)] out string Hostname, out int Port);
        
        /// <summary>
        /// Returns a port number for the given InstID directly, rather than through an out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        public virtual extern int GetListenPort([In()] [MarshalAs(UnmanagedType.BStr)] string InstID);
    }
}
