/*
 * Declares two COM class wrappers whose methods are all extern calls that the runtime forwards to
 * a native COM object, so no logic runs in managed code here. Creating either class with new
 * activates the COM class identified by its GuidAttribute, and callers then reach its members
 * through the interfaces the class lists. ObjectSpawner_1_1Class repeats the first class's
 * dispatch members with the same DispIds and adds cluster, administration, logging and
 * client-activity members, plus two event source interfaces. Strings cross the boundary as BSTRs
 * and System.Array values as COM safe arrays, so the marshaler converts arguments and results on
 * every call.
 */
using System;
using System.Runtime.InteropServices;

namespace ObjectSpawner
{
	/// <summary>
	/// TypeLibType 18 combines FCanCreate (2) and FHidden (16), so the type library marks the class
	/// as creatable but hidden. ClassInterfaceType.None means no class interface is generated, so
	/// COM clients reach the object only through GARRETRAIOMCommon.ILoadBalance and ObjectSpawner.
	/// Because of ComImport the class has no managed bodies, and new asks COM to create the object
	/// registered under this GUID; if nothing is registered under it, creation throws a
	/// COMException.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(18)))]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("0E3B1810-6646-11D5-8863-00C04F48BC53")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ObjectSpawnerClass : GARRETRAIOMCommon.ILoadBalance, ObjectSpawner
	{
		/// <summary>
		/// TypeLibFunc 64 is FHidden, which hides the member from type library browsers without
		/// restricting calls. PILoadBalance is marshaled as a COM interface pointer; if a managed
		/// implementation is passed, the runtime wraps it so the native side can call back into it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743811)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void AddLoadBalancer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [In()] GARRETRAIOMCommon.ILoadBalance PILoadBalance);
	
		/// <summary>
		/// XmlInfo travels inbound only as a BSTR, and a null string is sent as a null BSTR, so the
		/// native side must cope with that case itself.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void ServerChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string XmlInfo);
	
		/// <summary>
		/// The native side allocates the BSTR for StrXMLServerProperties; the marshaler copies it
		/// into a managed string and frees the native copy. If the call returns a failing HRESULT,
		/// an exception is thrown instead and the out value should not be used.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void GetServerProperties([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [Out()] out string StrXMLServerProperties);
	
		/// <summary>
		/// ServerID and StrHint are BSTR inputs, and LongHint is a 32-bit signed int passed by
		/// value, so values outside the Int32 range cannot be passed.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void LBInfoChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerID, [System.Runtime.InteropServices.In()] int LongHint, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string StrHint);
	
		/// <summary>
		/// Takes one BSTR input and returns nothing; a failing HRESULT surfaces as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743815)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void Ping([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string SpawnerID);
	
		/// <summary>
		/// Property getter exposed as a plain method: the BSTR returned through the COM return slot
		/// becomes the managed return value.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743816)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_LoadBalanceID();
	
		/// <summary>
		/// ServerID and Port go in; Active and Srvuuid come back. With COM interop's default bool
		/// marshaling, Active arrives as a VARIANT_BOOL, where any nonzero value, such as -1,
		/// becomes true.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743818)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void SpwStartServer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerID, [System.Runtime.InteropServices.In()] int Port, [System.Runtime.InteropServices.Out()] out bool Active, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [Out()] out string Srvuuid);
	
		/// <summary>
		/// RespTime is returned as an 8-byte double through the out parameter; ConnID is the only
		/// input.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743819)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void GetResponseTime([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ConnID, [System.Runtime.InteropServices.Out()] out double RespTime);
	}

	/// <summary>
	/// TypeLibType 2 is FCanCreate alone, so unlike the first class this one is creatable and not
	/// hidden. The ComSourceInterfaces string lists two event interfaces separated by a null
	/// character and ends with a double null. The second name is assembly-qualified, so it is
	/// resolved from GARRETRAIOMCommonInterop rather than from this assembly. The split string
	/// literal is joined at compile time into one constant.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.GuidAttribute("6A829631-BE4A-4CFF-82F6-B378705DF34C")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfacesAttribute("ObjectSpawner.CISpawnerEvents" + "\0" + "GARRETRAIOMCommon.CILogEvents, GARRETRAIOMCommonInterop, Ve" +
		"rsion=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b" + "\0" + "\0")]
	public class ObjectSpawner_1_1Class : GARRETRAIOMCommon.ILoadBalance_1_1, ObjectSpawner_1_1, CISpawnerEvents_Event, ISpawnerAdministration, ISpawnerInformation, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IServerLog, GARRETRAIOMCommon.ILaunchedServerActivity, CILogEvents_Event
	{
		/// <summary>
		/// This member and the next seven repeat the first class's signatures and DispIds one for
		/// one, so dispatch-ID-based calls find the same members on either class.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743811)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void AddLoadBalancer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [In()] GARRETRAIOMCommon.ILoadBalance PILoadBalance);
	
		[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void ServerChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string XmlInfo);
	
		[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void GetServerProperties([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [Out()] out string StrXMLServerProperties);
	
		[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void LBInfoChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerID, [System.Runtime.InteropServices.In()] int LongHint, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string StrHint);
	
		[System.Runtime.InteropServices.DispIdAttribute(1610743815)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void Ping([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string SpawnerID);
	
		[System.Runtime.InteropServices.DispIdAttribute(1610743816)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_LoadBalanceID();
	
		[System.Runtime.InteropServices.DispIdAttribute(1610743818)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void SpwStartServer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerID, [System.Runtime.InteropServices.In()] int Port, [System.Runtime.InteropServices.Out()] out bool Active, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [Out()] out string Srvuuid);
	
		[System.Runtime.InteropServices.DispIdAttribute(1610743819)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void GetResponseTime([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ConnID, [System.Runtime.InteropServices.Out()] out double RespTime);
	
		/// <summary>
		/// Separate from AddLoadBalancer, with its own DispId: it adds a ClusterID BSTR and takes
		/// the newer GARRETRAIOMCommon.ILoadBalance_1_1 interface pointer instead of ILoadBalance.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743824)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void AddLoadBalancer_2([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ClusterID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [In()] GARRETRAIOMCommon.ILoadBalance_1_1 PILoadBalance);
	
		/// <summary>
		/// Available is passed by reference as a safe array, but the In marking limits its
		/// marshaling to the inbound direction. ServerID, Hostname and Port all come back as out
		/// values and are only meaningful when no exception is thrown.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743825)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void GetRedirectInstance([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ClusterID, [System.Runtime.InteropServices.In()] ref System.Array Available, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [Out()] out string ServerID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [Out()] out string Hostname, [System.Runtime.InteropServices.Out()] out int Port);
	
		/// <summary>
		/// Unlike most members here, the result comes back as the managed return value: the native
		/// return slot is mapped to an int, and a failing HRESULT becomes an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610743826)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern int GetListenPort([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string InstID);
	
		/// <summary>
		/// Members from here on carry no DispId in this class; their dispatch details come from the
		/// interfaces the class implements. Refresh takes no arguments and returns nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Refresh();
	
		/// <summary>
		/// ServerID is the only input, as a BSTR; failure surfaces only as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void KillSpawnedServer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerID);
	
		/// <summary>
		/// The three out values arrive as safe arrays typed as System.Array. A safe array can have
		/// a lower bound other than zero or more than one dimension, so index with GetLowerBound
		/// and GetUpperBound rather than assuming that 0 is the first element.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ListDefinedServers([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerFilter, [Out()] out System.Array LogicalServers, [Out()] out System.Array ServerComponents, [Out()] out System.Array ServerClasses);
	
		/// <summary>
		/// Same filter input as ListDefinedServers, but with five out arrays; the same lower-bound
		/// caution applies to each of them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ListLaunchedServers([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerFilter, [Out()] out System.Array LogicalServers, [Out()] out System.Array ServerComponents, [Out()] out System.Array ServerClasses, [Out()] out System.Array ProcessOwners, [Out()] out System.Array ServerIDs);
	
		/// <summary>
		/// Same shape as ListLaunchedServers: one BSTR filter in and five safe arrays out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ListAbandonedServers([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerFilter, [Out()] out System.Array LogicalServers, [Out()] out System.Array ServerComponents, [Out()] out System.Array ServerClasses, [Out()] out System.Array ProcessOwners, [Out()] out System.Array ServerIDs);
	
		/// <summary>
		/// The returned interface pointer is wrapped in a runtime callable wrapper of type
		/// ISpawnedServer; that wrapper holds a COM reference until it is released or
		/// garbage-collected.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ISpawnedServer GetSpawnedServer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerID);
	
		/// <summary>
		/// Returns a wrapped interface pointer typed as PersistentServer, looked up by the
		/// ServerComponent BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern PersistentServer GetPersistentServerAdmin([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ServerComponent);
	
		/// <summary>
		/// Takes no input and returns three safe arrays through out parameters; check each array's
		/// bounds before indexing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ListClients([Out()] out System.Array Clients, [Out()] out System.Array ClientHosts, [Out()] out System.Array EnterTimes);
	
		/// <summary>
		/// No arguments and no result; any effect happens on the native side, and failure shows up
		/// only as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ResetPerformanceCounters();
	
		/// <summary>
		/// Like the next three members, it takes no arguments and returns nothing, so callers learn
		/// of failure only through a thrown exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void StopServer();
	
		/// <summary>
		/// Declared with no parameters and no return value; its work happens entirely in the native
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DeferredStopServer();
	
		/// <summary>
		/// Declared with no parameters and no return value; a failing HRESULT is raised as an
		/// exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void PauseServer();
	
		/// <summary>
		/// Declared with no parameters and no return value; a failing HRESULT is raised as an
		/// exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ContinueServer();
	
		/// <summary>
		/// Declared with no parameters and no return value; its effect is not visible from managed
		/// code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void CacheFlush();
	
		/// <summary>
		/// The array is returned as the managed return value; as with the out arrays, its bounds
		/// come from the native side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Array ListCategories();
	
		/// <summary>
		/// Category and Filter go in as BSTRs, and the result is wrapped as a
		/// GARRETRAIOMCommon.FilteredList interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern GARRETRAIOMCommon.FilteredList UseCategory([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string Category, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string Filter);
	
		/// <summary>
		/// The bool result uses COM's default VARIANT_BOOL marshaling, so any nonzero native value
		/// reads as true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsAdministrator();
	
		/// <summary>
		/// No arguments and no result; failure surfaces only as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ClearIOMServerAppender();
	
		/// <summary>
		/// Filter is a BSTR input; the result is a wrapped GARRETRAIOMCommon.IOMServerAppenderView
		/// interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern GARRETRAIOMCommon.IOMServerAppenderView GetIOMServerAppenderView([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string Filter);
	
		/// <summary>
		/// Returns the configuration as a safe array through the managed return value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Array GetStreamLogCfg();
	
		/// <summary>
		/// LogCfg is passed by reference as a safe array, but the In marking limits its marshaling
		/// to the inbound direction. It has the same System.Array type that GetStreamLogCfg
		/// returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetStreamLogCfg([System.Runtime.InteropServices.In()] ref System.Array LogCfg);
	
		/// <summary>
		/// Hidden by TypeLibFunc 64 like the dispatch members above; UniqueId and ClientIP are both
		/// inbound BSTRs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void ClientIn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string UniqueId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ClientIP);
	
		/// <summary>
		/// Same parameter list as ClientIn: two inbound BSTRs and no result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void ClientOut([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string UniqueId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ClientIP);
	
		/// <summary>
		/// The int parameter shares the method's name, which C# allows; it is a 32-bit value passed
		/// by value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void Cost([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string UniqueId, [System.Runtime.InteropServices.In()] int Cost);
	
		/// <summary>
		/// Pid is marshaled as a COM CURRENCY, a 64-bit integer scaled by 10,000, so a Pid of 1234
		/// crosses as 12,340,000; a decimal outside that range cannot be converted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void ProcessIdentifier([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string UniqueId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)] [In()] decimal Pid);
	
		/// <summary>
		/// Both inputs are BSTRs, and the BSTR result becomes the managed return value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetServerURI([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string Srvuuid, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ObjUUID);
	
		/// <summary>
		/// Takes the same Srvuuid and ObjUUID pair as GetServerURI and returns nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void ClientDisconnect([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string Srvuuid, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string ObjUUID);
	
		/// <summary>
		/// Srvuuid goes in as a BSTR and Port as a 32-bit int by value; there is no result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void ReturnReconnectPort([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string Srvuuid, [System.Runtime.InteropServices.In()] int Port);
	
		/// <summary>
		/// Takes only Srvuuid as a BSTR and returns nothing; a failing HRESULT is raised as an
		/// exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
		public virtual extern void EndReconnect([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [In()] string Srvuuid);
	}
}
