/*
 * Declares managed wrappers for three COM server classes and the error codes tied to them. Each
 * class is marked ComImport with a fixed GUID, so constructing it makes the runtime create the
 * registered COM object with that CLSID. Each extern member is then routed by the runtime to the
 * matching member of an interface the class lists. All three classes share the administration and
 * information members, the later two add the log members, and the third lists ISpawnedServer_1_1
 * where the others list ISpawnedServer. The two enums list negative 32-bit codes, the form failing
 * HRESULTs take.
 */
namespace ObjectSpawner
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// The GUID is the CLSID used when this class is constructed, so it must match a registered
    /// server or activation throws a COMException. ClassInterfaceType.None means no class interface
    /// is generated, and callers reach the object only through the interfaces listed.
    /// </summary>
    [Guid("ECCE41B3-C7F8-4B64-B554-6A1688C61FF5"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class SpawnedServerClass : ISpawnedServer, SpawnedServer, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation
    {
        /// <summary>
        /// Close and KillServer carry explicit DispIds, which late-bound IDispatch callers use to
        /// find them. The other members here have none.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020006)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        public virtual extern void KillServer();
        /// <summary>
        /// All three arrays are out parameters that the COM call assigns. The signature does not
        /// make their lengths agree, so check each one before indexing.
        /// </summary>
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
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array ListCategories();
        /// <summary>
        /// Both strings are marshaled in only, as BSTRs. The result comes back as a COM interface
        /// pointer wrapped for managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRAIOMCommon.FilteredList UseCategory([In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Filter);
        /// <summary>
        /// With no MarshalAs attribute, the bool uses the COM interop default, VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAdministrator();
    }

    /// <summary>
    /// A second coclass with its own CLSID. Beyond the first class, it also implements
    /// GARRETRAIOMCommon.IServerLog, which adds the four logging members at the end.
    /// </summary>
    [Guid("56F39361-3CE5-4435-AE89-BAD3B1EECBAC"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class SpawnedServer_1_1Class : ISpawnedServer, SpawnedServer_1_1, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IServerLog
    {
        /// <summary>
        /// These DispIds match the ones in SpawnedServerClass, so late-bound callers find Close and
        /// KillServer at the same ids in either class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        public virtual extern void KillServer();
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
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array ListCategories();
        /// <summary>
        /// Same marshaling as in the first class: two in-only BSTRs and an interface-typed result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern GARRETRAIOMCommon.FilteredList UseCategory([In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Filter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAdministrator();
        /// <summary>
        /// ClearIOMServerAppender and the three members after it are the IServerLog members that
        /// SpawnedServerClass does not list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearIOMServerAppender();
        /// <summary>
        /// Takes one filter string as a BSTR and returns an interface pointer, like UseCategory.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern GARRETRAIOMCommon.IOMServerAppenderView GetIOMServerAppenderView([In, MarshalAs(UnmanagedType.BStr)] string Filter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array GetStreamLogCfg();
        /// <summary>
        /// The array is passed by reference but marked [In], so it is marshaled only toward the
        /// server and the server's changes are not copied back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStreamLogCfg([In] ref Array LogCfg);
    }

    /// <summary>
    /// Has its own CLSID. Its members are the same, in the same order, as SpawnedServer_1_1Class,
    /// but its base server interface is ISpawnedServer_1_1 rather than ISpawnedServer.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("B39DCEFF-C82C-44FD-B426-2CF8937498D8")]
    public class SpawnedServer_1_2Class : ISpawnedServer_1_1, SpawnedServer_1_2, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IServerLog
    {
        /// <summary>
        /// The DispIds are the same as in the other two classes, so late-bound code written against
        /// either one still finds these two members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        public virtual extern void KillServer();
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
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array ListCategories();
        /// <summary>
        /// The result is declared as an interface, so the caller gets a wrapper around the server's
        /// object and does not get a copied list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRAIOMCommon.FilteredList UseCategory([In, MarshalAs(UnmanagedType.BStr)] string Category, [In, MarshalAs(UnmanagedType.BStr)] string Filter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAdministrator();
        /// <summary>
        /// These are the same IServerLog members as in SpawnedServer_1_1Class, with the same
        /// marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearIOMServerAppender();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern GARRETRAIOMCommon.IOMServerAppenderView GetIOMServerAppenderView([In, MarshalAs(UnmanagedType.BStr)] string Filter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Array GetStreamLogCfg();
        /// <summary>
        /// As in SpawnedServer_1_1Class, [In] ref sends the array to the server only, so the
        /// caller's variable is not updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStreamLogCfg([In] ref Array LogCfg);
    }

    /// <summary>
    /// Together with SpawnerInformationERRORS, these values form one consecutive run from
    /// -2147209216 to -2147209213. This enum holds the upper two.
    /// </summary>
    public enum SpawnerAdministrationERRORS
    {
        /// <summary>
        /// This is one more than SpawnerInformationClusterDoesNotExist, which is -2147209215.
        /// </summary>
        SpawnerAdministrationApplicationServerNameNotFound = -2147209214,
        /// <summary>
        /// This is the highest code in the run. Adding a value would need -2147209212 to keep the
        /// run unbroken.
        /// </summary>
        SpawnerAdministrationObjectSpawnerNoValidServers = -2147209213
    }

    /// <summary>
    /// This enum holds the lowest two codes of the run.
    /// </summary>
    public enum SpawnerInformationERRORS
    {
        /// <summary>
        /// -2147209216 is the lowest code in the run.
        /// </summary>
        SpawnerInformationClusterManagementNotSupported = -2147209216,
        /// <summary>
        /// This sits directly between SpawnerInformationClusterManagementNotSupported and
        /// SpawnerAdministrationApplicationServerNameNotFound.
        /// </summary>
        SpawnerInformationClusterDoesNotExist = -2147209215
    }
}
