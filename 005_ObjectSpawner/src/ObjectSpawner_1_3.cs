/*
 * Declares two COM classes for managed code. ObjectSpawner_1_3Class is created with new and
 * reaches the native spawner object registered under its CLSID. PersistentServerClass implements
 * the PersistentServer interface that GetPersistentServerAdmin returns. No method has a managed
 * body: the runtime dispatches each extern through the matching COM interface slot, passing
 * strings as BSTRs, arrays as SAFEARRAYs and objects as interface pointers. A failing HRESULT from
 * the native side surfaces as a managed exception rather than as a return value.
 */
namespace ObjectSpawner
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GARRETRAIOMCommon;

    /// <summary>
    /// ComImport with the Guid makes new ObjectSpawner_1_3Class() ask COM to create the object with
    /// that CLSID, and FCanCreate marks the class as creatable. ComSourceInterfaces packs two event
    /// interfaces into one string: each name ends in \0, the list is closed by a second \0, and the
    /// second name is qualified with its assembly. Implementing the matching _Event interfaces lets
    /// managed handlers subscribe to both. ClassInterface None exposes no class-level interface, so
    /// callers go through one of the implemented interfaces.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("F5787C09-7C22-42F3-9685-22956B8F7EF8"), ComSourceInterfaces("ObjectSpawner.CISpawnerEvents\0GARRETRAIOMCommon.CILogEvents, GARRETRAIOMCommonInterop, Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class ObjectSpawner_1_3Class : ILoadBalance_1_2, ObjectSpawner_1_3, CISpawnerEvents_Event, ISpawnerAdministration, ISpawnerInformation, IServerAdministration, IServerInformation, IServerLog, ILaunchedServerActivity, ILaunchedServerActivity_1_1, ISpawnerInformation_1_1, ILoadBalanceAdministration, ISpawnerAdministration_1_1, CILogEvents_Event
    {
        /// <summary>
        /// Hands the native object an ILoadBalance interface pointer, and a null reference crosses
        /// as a null pointer. FHidden only hides the member from type-library browsers and it stays
        /// callable. DispId is the number that late-bound IDispatch callers use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AddLoadBalancer([In, MarshalAs(UnmanagedType.Interface)] ILoadBalance PILoadBalance);
        /// <summary>
        /// The XML text is copied into a BSTR for the call, and nothing on the managed side checks
        /// its shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ServerChanged([In, MarshalAs(UnmanagedType.BStr)] string XmlInfo);
        /// <summary>
        /// The native side allocates the out BSTR, and the marshaler converts it to a managed
        /// string and frees the native copy.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetServerProperties([MarshalAs(UnmanagedType.BStr)] out string StrXMLServerProperties);
        /// <summary>
        /// Carries both an integer and a string hint for one server ID, and the managed declaration
        /// puts no range on LongHint.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void LBInfoChanged([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In] int LongHint, [In, MarshalAs(UnmanagedType.BStr)] string StrHint);
        /// <summary>
        /// Returns nothing, so the only failure signal a caller sees is an exception raised from a
        /// failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60020007)]
        public virtual extern void Ping([In, MarshalAs(UnmanagedType.BStr)] string SpawnerID);
        /// <summary>
        /// Only a getter is declared, so the property is read-only, and each read goes to the
        /// native object and converts the returned BSTR.
        /// </summary>
        public virtual extern string LoadBalanceID
        {
            [DispId(0x60020008), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Gives back two results through out parameters, a flag and a server UUID string, for the
        /// given server ID and port. If the call throws, the out values hold only their defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SpwStartServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID, [In] int Port, out bool Active, [MarshalAs(UnmanagedType.BStr)] out string Srvuuid);
        /// <summary>
        /// The response time comes back through an out double rather than as the return value.
        /// </summary>
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetResponseTime([In, MarshalAs(UnmanagedType.BStr)] string ConnID, out double RespTime);
        /// <summary>
        /// Kept separate from AddLoadBalancer because COM interfaces allow no overloads. This
        /// member also takes a cluster ID and expects an ILoadBalance_1_1 rather than an
        /// ILoadBalance.
        /// </summary>
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AddLoadBalancer_2([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In, MarshalAs(UnmanagedType.Interface)] ILoadBalance_1_1 PILoadBalance);
        /// <summary>
        /// Available is a SAFEARRAY passed by reference, and the [In] attribute asks the marshaler
        /// to copy it toward the native side. The server ID, host name and port come back through
        /// three out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60020011)]
        public virtual extern void GetRedirectInstance([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In] ref Array Available, [MarshalAs(UnmanagedType.BStr)] out string ServerID, [MarshalAs(UnmanagedType.BStr)] out string Hostname, out int Port);
        /// <summary>
        /// The port is the managed return value. The underlying COM method still returns an
        /// HRESULT, and on failure the runtime throws instead of returning a port.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetListenPort([In, MarshalAs(UnmanagedType.BStr)] string InstID);
        /// <summary>
        /// Gives the same three outputs as GetRedirectInstance, with an extra Resource string
        /// between the cluster ID and the Available array.
        /// </summary>
        [DispId(0x60020013), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetRedirectInstanceByResource([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, [In, MarshalAs(UnmanagedType.BStr)] string Resource, [In] ref Array Available, [MarshalAs(UnmanagedType.BStr)] out string ServerID, [MarshalAs(UnmanagedType.BStr)] out string Hostname, out int Port);
        /// <summary>
        /// Unlike the members above, this member and the administration members that follow carry
        /// neither FHidden nor a DispId attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void KillSpawnedServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);
        /// <summary>
        /// Each out array arrives as a SAFEARRAY wrapped in System.Array. Its element type and
        /// length are set by the native side, so check both before casting elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ListDefinedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses);
        /// <summary>
        /// Returns five out arrays, the three of ListDefinedServers plus process owners and server
        /// IDs, the same set ListAbandonedServers below returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ListLaunchedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ListAbandonedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISpawnedServer GetSpawnedServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PersistentServer GetPersistentServerAdmin([In, MarshalAs(UnmanagedType.BStr)] string ServerComponent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ListClients(out Array Clients, out Array ClientHosts, out Array EnterTimes);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetPerformanceCounters();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StopServer();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeferredStopServer();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PauseServer();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ContinueServer();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CacheFlush();
        /// <summary>
        /// Returns the categories as a single SAFEARRAY rather than through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array ListCategories();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FilteredList UseCategory([In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Filter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAdministrator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearIOMServerAppender();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IOMServerAppenderView GetIOMServerAppenderView([In, MarshalAs(UnmanagedType.BStr)] string Filter);
        /// <summary>
        /// Returns the stream log configuration as one array, while SetStreamLogCfg takes an array
        /// by reference with [In].
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array GetStreamLogCfg();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStreamLogCfg([In] ref Array LogCfg);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClientIn([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.BStr)] string ClientIP);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClientOut([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.BStr)] string ClientIP);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Cost([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In] int Cost);
        /// <summary>
        /// Pid is a decimal sent as a COM CURRENCY, a 64-bit integer scaled by 10,000. A Pid of
        /// 4321 crosses as 43,210,000. Values with more than four decimal places, or beyond about
        /// ±922 trillion, do not fit exactly.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ProcessIdentifier([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.Currency)] decimal Pid);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetServerURI([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In, MarshalAs(UnmanagedType.BStr)] string ObjUUID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ClientDisconnect([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In, MarshalAs(UnmanagedType.BStr)] string ObjUUID);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReturnReconnectPort([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In] int Port);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void EndReconnect([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid);
        /// <summary>
        /// These explicit implementations give ILaunchedServerActivity_1_1 its own slots. A call
        /// through a variable of that interface type lands here. Calls through the class or through
        /// ILaunchedServerActivity use the public members above that have the same signatures.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void ILaunchedServerActivity_1_1.ClientIn([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.BStr)] string ClientIP);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILaunchedServerActivity_1_1.ClientOut([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.BStr)] string ClientIP);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void ILaunchedServerActivity_1_1.Cost([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In] int Cost);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILaunchedServerActivity_1_1.ProcessIdentifier([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [In, MarshalAs(UnmanagedType.Currency)] decimal Pid);
        /// <summary>
        /// The explicit GetServerURI returns a BSTR converted to a managed string, just like its
        /// public counterpart.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ILaunchedServerActivity_1_1.GetServerURI([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In, MarshalAs(UnmanagedType.BStr)] string ObjUUID);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILaunchedServerActivity_1_1.ClientDisconnect([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In, MarshalAs(UnmanagedType.BStr)] string ObjUUID);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILaunchedServerActivity_1_1.ReturnReconnectPort([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid, [In] int Port);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILaunchedServerActivity_1_1.EndReconnect([In, MarshalAs(UnmanagedType.BStr)] string Srvuuid);
        /// <summary>
        /// Public and hidden, and it returns the user name through an out BSTR for one client
        /// unique ID.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetClientUserName([In, MarshalAs(UnmanagedType.BStr)] string UniqueId, [MarshalAs(UnmanagedType.BStr)] out string User);
        /// <summary>
        /// The same explicit pattern gives ISpawnerInformation_1_1 its own slots for the list and
        /// lookup members already declared publicly above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISpawnerInformation_1_1.ListDefinedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISpawnerInformation_1_1.ListLaunchedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISpawnerInformation_1_1.ListAbandonedServers([In, MarshalAs(UnmanagedType.BStr)] string ServerFilter, out Array LogicalServers, out Array ServerComponents, out Array ServerClasses, out Array ProcessOwners, out Array ServerIDs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ISpawnedServer ISpawnerInformation_1_1.GetSpawnedServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern PersistentServer ISpawnerInformation_1_1.GetPersistentServerAdmin([In, MarshalAs(UnmanagedType.BStr)] string ServerComponent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IClusterInstance GetClusterInstance([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Cluster names come back in one out array, which can be checked before indexing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ListClusters(out Array Names);
        /// <summary>
        /// Hidden, and it returns two arrays for one cluster ID: the running instances and their
        /// UUIDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRunningInstances([In, MarshalAs(UnmanagedType.BStr)] string ClusterID, out Array Running, out Array Uuids);
        /// <summary>
        /// Explicit slots for ISpawnerAdministration_1_1, so Refresh and KillSpawnedServer called
        /// through that interface go here rather than to the public members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISpawnerAdministration_1_1.Refresh();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISpawnerAdministration_1_1.KillSpawnedServer([In, MarshalAs(UnmanagedType.BStr)] string ServerID);
        /// <summary>
        /// Takes an application server name and a Shutdown flag, both passed only inward.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshApplicationServer([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool Shutdown);
    }

    /// <summary>
    /// A COM class with its own CLSID. It has no TypeLibType FCanCreate flag and no event sources,
    /// and in this code it is reached only as the result of GetPersistentServerAdmin.
    /// </summary>
    [ComImport, Guid("56AE4081-B4ED-4282-952D-9185EA56C888"), ClassInterface(ClassInterfaceType.None)]
    public class PersistentServerClass : IPersistentServerAdministration, PersistentServer
    {
        /// <summary>
        /// Start and Close each return no status, so a failure reaches the caller only as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern void Close();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Start();
    }
}
