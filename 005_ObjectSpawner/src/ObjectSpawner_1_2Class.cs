/*
 * Declares a COM class so that .NET code can create and call a component that spawns, lists,
 * administers and load-balances server processes. Every method is extern with InternalCall, so the
 * runtime forwards each call to the COM object and runs no managed body. The class combines many
 * interfaces: administration, information, logging, load balancing and launched-server activity.
 * Some members are hidden from type-library browsers and carry explicit dispatch ids. A failing
 * HRESULT from any call surfaces as an exception, because no method uses PreserveSig.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace ObjectSpawner
{
	/// <summary>
	/// ComImport together with the Guid below makes `new ObjectSpawner_1_2Class()` create the COM
	/// object registered under that class id instead of a managed object. Creation fails with a
	/// COMException if that class id is not registered on the machine.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("ObjectSpawner.CISpawnerEvents\0GARRETRAIOMCommon.CILogEvents, GARRETRAIOMCommonInterop, Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0")]
	[Guid("567D1038-4CFD-4F0A-82A5-B860113B750C")]
	public class ObjectSpawner_1_2Class : GARRETRAIOMCommon.ILoadBalance_1_1, ObjectSpawner_1_2, CISpawnerEvents_Event, ISpawnerAdministration, ISpawnerInformation, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IServerLog, GARRETRAIOMCommon.ILaunchedServerActivity, GARRETRAIOMCommon.ILaunchedServerActivity_1_1, ISpawnerInformation_1_1, GARRETRAIOMCommon.ILoadBalanceAdministration, CILogEvents_Event
	{
		/// <summary>
		/// DispId fixes the member id used by late-bound IDispatch calls, and FHidden only keeps
		/// the member out of type-library browsers; early-bound callers are unaffected.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void AddLoadBalancer([In, MarshalAs(UnmanagedType.Interface)] GARRETRAIOMCommon.ILoadBalance PILoadBalance);

		/// <summary>
		/// The string crosses as a COM BSTR. Its XML content is read only by the COM side, so this
		/// declaration does not check its format.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void ServerChanged([In, MarshalAs(UnmanagedType.BStr)] string XmlInfo);

		/// <summary>
		/// The out BSTR is allocated by the COM side, and the marshaler turns it into a managed
		/// string and frees the native copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void GetServerProperties([MarshalAs(UnmanagedType.BStr)] out string StrXMLServerProperties);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void LBInfoChanged([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In] int LongHint, [In, MarshalAs(UnmanagedType.BStr)] string StrHint);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void Ping([In, MarshalAs(UnmanagedType.BStr)] string SpawnerID);

		/// <summary>
		/// SpecialName marks this as the getter of a COM property. Callers through an interface
		/// that declares LoadBalanceID as a property see it as that property rather than as this
		/// method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610743816), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public   virtual   extern string get_LoadBalanceID();

		/// <summary>
		/// The out bool uses the default COM marshaling for bool, a VARIANT_BOOL, so any nonzero
		/// value received becomes true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void SpwStartServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In] int Port, out bool Active, [MarshalAs(UnmanagedType.BStr)] out string Srvuuid);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void GetResponseTime([In, MarshalAs(UnmanagedType.BStr)] string ConnID, out double RespTime);

		/// <summary>
		/// This overload takes a ClusterID and an ILoadBalance_1_1 reference, whereas
		/// AddLoadBalancer takes only an ILoadBalance; both are forwarded unchanged to the COM
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void AddLoadBalancer_2([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In, MarshalAs(UnmanagedType.Interface)] GARRETRAIOMCommon.ILoadBalance_1_1 PILoadBalance);

		/// <summary>
		/// Available is passed by reference but marked In, so it is treated as input. The chosen
		/// server's ID, host name and port come back through the three out parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void GetRedirectInstance([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In] ref Array Available, [MarshalAs(UnmanagedType.BStr)] out string ServerID, [MarshalAs(UnmanagedType.BStr)] out string Hostname, out int Port);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern int GetListenPort([In, MarshalAs(UnmanagedType.BStr)] string InstID);

		/// <summary>
		/// Members from here on carry no DispId, so their dispatch ids come from the registered
		/// type library, not from this declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void Refresh();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void KillSpawnedServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);

		/// <summary>
		/// Each out Array arrives as a SAFEARRAY converted to System.Array. Its element type is set
		/// by the COM side, so callers must cast elements when reading them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void ListDefinedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void ListLaunchedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void ListAbandonedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);

		/// <summary>
		/// The returned interface pointer is wrapped in a runtime-callable wrapper. The COM object
		/// stays alive until that wrapper is collected or released with Marshal.ReleaseComObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public   virtual   extern ISpawnedServer GetSpawnedServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public   virtual   extern PersistentServer GetPersistentServerAdmin([In, MarshalAs(UnmanagedType.BStr)] string ServerComponent);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void ListClients(out Array Clients, out Array ClientHosts, out Array EnterTimes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void ResetPerformanceCounters();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void StopServer();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void DeferredStopServer();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void PauseServer();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void ContinueServer();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void CacheFlush();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern Array ListCategories();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public   virtual   extern GARRETRAIOMCommon.FilteredList UseCategory([In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Filter);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern bool IsAdministrator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void ClearIOMServerAppender();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public   virtual   extern GARRETRAIOMCommon.IOMServerAppenderView GetIOMServerAppenderView([In, MarshalAs(UnmanagedType.BStr)] string Filter);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern Array GetStreamLogCfg();

		/// <summary>
		/// LogCfg is passed by reference and marked In, so it is treated as input to the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void SetStreamLogCfg([In] ref Array LogCfg);

		/// <summary>
		/// ClientIn through ReturnReconnectPort and EndReconnect also match
		/// ILaunchedServerActivity_1_1. Callers holding the class type reach these public versions,
		/// while calls made through an ILaunchedServerActivity_1_1 reference go to the explicit
		/// declarations further down.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void ClientIn([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.BStr)] string ClientIP);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void ClientOut([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.BStr)] string ClientIP);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void Cost([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In] int Cost);

		/// <summary>
		/// Currency marshaling sends the decimal as a COM CURRENCY, a 64-bit integer scaled by
		/// 10,000, so a Pid of 1234 travels as 12,340,000. Digits beyond four decimal places cannot
		/// be represented.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void ProcessIdentifier([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.Currency)] decimal Pid);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public   virtual   extern string GetServerURI([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In, MarshalAs(UnmanagedType.BStr)] string ObjUUID);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void ClientDisconnect([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In, MarshalAs(UnmanagedType.BStr)] string ObjUUID);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void ReturnReconnectPort([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In] int Port);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void EndReconnect([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid);

		/// <summary>
		/// These explicit implementations give ILaunchedServerActivity_1_1 its own slots. They are
		/// not public and are reachable only after casting the object to that interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void GARRETRAIOMCommon.ILaunchedServerActivity_1_1.ClientIn([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.BStr)] string ClientIP);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void GARRETRAIOMCommon.ILaunchedServerActivity_1_1.ClientOut([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.BStr)] string ClientIP);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void GARRETRAIOMCommon.ILaunchedServerActivity_1_1.Cost([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In] int Cost);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void GARRETRAIOMCommon.ILaunchedServerActivity_1_1.ProcessIdentifier([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.Currency)] decimal Pid);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string GARRETRAIOMCommon.ILaunchedServerActivity_1_1.GetServerURI([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In, MarshalAs(UnmanagedType.BStr)] string ObjUUID);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void GARRETRAIOMCommon.ILaunchedServerActivity_1_1.ClientDisconnect([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In, MarshalAs(UnmanagedType.BStr)] string ObjUUID);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void GARRETRAIOMCommon.ILaunchedServerActivity_1_1.ReturnReconnectPort([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In] int Port);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void GARRETRAIOMCommon.ILaunchedServerActivity_1_1.EndReconnect([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid);

		/// <summary>
		/// GetClientUserName is public, not explicit, so it is called directly on the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void GetClientUserName([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [MarshalAs(UnmanagedType.BStr)] out string User);

		/// <summary>
		/// ISpawnerInformation_1_1 gets explicit slots for the list and lookup calls that the
		/// public methods also declare. The parameter lists match, so results have the same shape
		/// through either path.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISpawnerInformation_1_1.ListDefinedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISpawnerInformation_1_1.ListLaunchedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISpawnerInformation_1_1.ListAbandonedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern ISpawnedServer ISpawnerInformation_1_1.GetSpawnedServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern PersistentServer ISpawnerInformation_1_1.GetPersistentServerAdmin([In, MarshalAs(UnmanagedType.BStr)] string ServerComponent);

		/// <summary>
		/// The returned IClusterInstance is a COM interface reference wrapped for managed use.
		/// ListClusters below supplies names in an out Array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public   virtual   extern IClusterInstance GetClusterInstance([In, MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public   virtual   extern void ListClusters(out Array Names);

		/// <summary>
		/// Running and Uuids come back as two separate SAFEARRAYs for the given ClusterID. Their
		/// element types are set by the COM side, so callers must cast each element.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public   virtual   extern void GetRunningInstances([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, out Array Running, out Array Uuids);
	}
}
