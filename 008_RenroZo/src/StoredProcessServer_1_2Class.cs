/*
 * Declares a second COM-imported class with the same extern member set as
 * StoredProcessServer_1_1Class. It differs only in its class Guid and in implementing
 * StoredProcessServer_1_2 in place of StoredProcessServer_1_1. Constructing it asks COM for the
 * object registered under that Guid, and the runtime forwards every call to the interface method
 * the member implements. No managed fields exist, so every call goes straight to the COM object's
 * own state.
 */
namespace RenroZo {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using GARRETRAIOMCommon;
    
    
    /// <summary>
    /// This Guid alone decides which COM class `new` creates, so editing it silently binds to a
    /// different registration. The other attributes match the 1_1 class: there are no managed
    /// bodies, no generated class interface, the class is creatable, and it has the same event
    /// interface.
    /// </summary>
    [Guid("2AAB134F-A74C-4E7B-8153-B3CBF7CE1FA5")]
    [ComSourceInterfaces("GARRETRAIOMCommon.CIServerSessionEvents, GARRETRAIOMCommonInterop, Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class StoredProcessServer_1_2Class : IStoredProcessServer, StoredProcessServer_1_2, CIServerSessionEvents_Event, GARRETRAIOMCommon.IServerAdmin, GARRETRAIOMCommon.IServerStatus, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IServerLog, GARRETRAIOMCommon.IServerSessions {
        
        /// <summary>
        /// Callers that bind late through IDispatch depend on this DispId value staying fixed. The
        /// ref arrays require variables at the call site, and the returned context is a runtime
        /// callable wrapper.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStoredProcessContext CreateContext([In] [MarshalAs(UnmanagedType.BStr)] string Repos, [In] [MarshalAs(UnmanagedType.BStr)] string StoredProcess, [In] ref System.Array Names, [In] ref System.Array Values, [In] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        /// <summary>
        /// The integer ContextID is passed through unchecked and the context interface comes back
        /// wrapped.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStoredProcessContext GetContext([In] int ContextID);
        
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStoredProcessPipeServer GetPipeServerInterface([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] int ContextID);
        
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSession([In] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        /// <summary>
        /// Url, Proxy, User and Pass are sent as BSTR strings ahead of the two ref arrays and
        /// SessionID. Their order is fixed by the COM signature.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStoredProcessContext CreateContextFromURL([In] [MarshalAs(UnmanagedType.BStr)] string Url, [In] [MarshalAs(UnmanagedType.BStr)] string Proxy, [In] [MarshalAs(UnmanagedType.BStr)] string User, [In] [MarshalAs(UnmanagedType.BStr)] string Pass, [In] ref System.Array Names, [In] ref System.Array Values, [In] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        /// <summary>
        /// These methods have no parameters or return values, so the only failure signal is the
        /// exception the runtime raises from a failing HRESULT.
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
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerAdminUniqueID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerAdminName();
        
        /// <summary>
        /// ServerAdminName can be written through this setter, while ServerAdminUniqueID has no
        /// setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_ServerAdminName([In] [MarshalAs(UnmanagedType.BStr)] string value);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetServerPerformance();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetServerPerformance(out System.Array Values);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminGetInfo(out System.Array SoftwareInfo, out System.Array HardwareInfo);
        
        /// <summary>
        /// All five booleans are out parameters written by the COM call, and they are the method's
        /// only result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminControlInfo(out bool SupportsStart, out bool SupportsStop, out bool SupportsDStop, out bool SupportsPause, out bool SupportsContinue);
        
        /// <summary>
        /// Three by-value inputs control the read, and the records array and LastRec both come back
        /// as out values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void JnlAccess([In] int StartPos, [In] int RecsRequested, [In] bool BackwardFlag, out System.Array JnlRecs, out int LastRec);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerStatusUniqueID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerClassIDs(out System.Array ClassIDs);
        
        /// <summary>
        /// This is the only member declared as a real property, and it is read-only with
        /// InternalCall on its getter.
        /// </summary>
        public virtual extern string ServerStatusDNSName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern ServerState get_ServerStatusState();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusGetInfo(out System.Array SoftwareInfo);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerTime(out System.DateTime GMT, out System.DateTime ServerLocal);
        
        /// <summary>
        /// Clients, ClientHosts and EnterTimes all come back from one call as separate arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ListClients(out System.Array Clients, out System.Array ClientHosts, out System.Array EnterTimes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPerformanceCounters();
        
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
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Array ListCategories();
        
        /// <summary>
        /// Category and Filter go in as BSTR strings, and the FilteredList comes back as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FilteredList UseCategory([In] [MarshalAs(UnmanagedType.BStr)] string Category, [In] [MarshalAs(UnmanagedType.BStr)] string Filter);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsAdministrator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearIOMServerAppender();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IOMServerAppenderView GetIOMServerAppenderView([In] [MarshalAs(UnmanagedType.BStr)] string Filter);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Array GetStreamLogCfg();
        
        /// <summary>
        /// The array is taken by ref, matching the System.Array that GetStreamLogCfg returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStreamLogCfg([In] ref System.Array LogCfg);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SessionList([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out System.Array SessionIDs, out System.Array Owners, out System.Array InactiveTimes);
        
        /// <summary>
        /// The session comes back as a bare IUnknown typed as object, and callers cast it to the
        /// interface they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object UseSession([In] [MarshalAs(UnmanagedType.BStr)] string SessionID);
    }
}
