/*
 * Declares a managed wrapper for a COM class whose members are all extern stubs with no managed
 * bodies. Creating an instance asks COM for the object registered under the class Guid, and the
 * runtime forwards each call to the matching method of one of the listed interfaces. The
 * stored-process members return IStoredProcessContext or IStoredProcessPipeServer interface
 * pointers, wrapped as runtime callable objects. The other members cover admin, status, log and
 * session calls. Nothing is kept on the managed side, since the class has no fields, so all state
 * lives in the COM object.
 */
namespace RenroZo {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using GARRETRAIOMCommon;
    
    
    /// <summary>
    /// ComImport marks the class as a COM class with no managed bodies, so constructing it creates
    /// the COM object identified by this Guid. ClassInterfaceType.None means no class interface is
    /// generated, so calls bind through the listed interfaces. FCanCreate marks the class as
    /// creatable. The event interface named in ComSourceInterfaces goes together with
    /// CIServerSessionEvents_Event in the implemented list.
    /// </summary>
    [Guid("305D6B85-136B-42C4-809C-D19D4708EEB5")]
    [ComSourceInterfaces("GARRETRAIOMCommon.CIServerSessionEvents, GARRETRAIOMCommonInterop, Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class StoredProcessServer_1_1Class : IStoredProcessServer, StoredProcessServer_1_1, CIServerSessionEvents_Event, GARRETRAIOMCommon.IServerAdmin, GARRETRAIOMCommon.IServerStatus, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IServerLog, GARRETRAIOMCommon.IServerSessions {
        
        /// <summary>
        /// DispId fixes the identifier used when this member is invoked late-bound through
        /// IDispatch, so changing it breaks callers that bind by number. Names and Values are
        /// passed by ref, so callers must supply array variables rather than expressions.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStoredProcessContext CreateContext([In] [MarshalAs(UnmanagedType.BStr)] string Repos, [In] [MarshalAs(UnmanagedType.BStr)] string StoredProcess, [In] ref System.Array Names, [In] ref System.Array Values, [In] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        /// <summary>
        /// Only the integer ContextID is sent; no managed check runs on it before the call crosses
        /// into COM.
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
        /// The shape is the same as CreateContext, with four BSTR strings ahead of the ref arrays.
        /// Parameter order and types are part of the COM signature, so reordering or retyping any
        /// of them breaks the call.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStoredProcessContext CreateContextFromURL([In] [MarshalAs(UnmanagedType.BStr)] string Url, [In] [MarshalAs(UnmanagedType.BStr)] string Proxy, [In] [MarshalAs(UnmanagedType.BStr)] string User, [In] [MarshalAs(UnmanagedType.BStr)] string Pass, [In] ref System.Array Names, [In] ref System.Array Values, [In] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        /// <summary>
        /// These lifecycle members take and return nothing. A failing HRESULT from the COM object
        /// reaches the caller as an exception raised by the runtime.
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
        /// These are accessor-style methods declared as separate members. The admin name has both
        /// get and set, while the unique ID has only get, and every string crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerAdminUniqueID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ServerAdminName();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_ServerAdminName([In] [MarshalAs(UnmanagedType.BStr)] string value);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetServerPerformance();
        
        /// <summary>
        /// The result comes back only through out arrays allocated on the COM side, so callers read
        /// sizes from the returned arrays themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetServerPerformance(out System.Array Values);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminGetInfo(out System.Array SoftwareInfo, out System.Array HardwareInfo);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminControlInfo(out bool SupportsStart, out bool SupportsStop, out bool SupportsDStop, out bool SupportsPause, out bool SupportsContinue);
        
        /// <summary>
        /// StartPos, RecsRequested and BackwardFlag go in by value, and JnlRecs and LastRec are
        /// both set by the COM call.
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
        /// Unlike the get_ methods, ServerStatusDNSName is declared as a read-only property, with
        /// InternalCall placed on its get accessor.
        /// </summary>
        public virtual extern string ServerStatusDNSName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern ServerState get_ServerStatusState();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusGetInfo(out System.Array SoftwareInfo);
        
        /// <summary>
        /// One call returns both clock readings through out DateTime parameters, GMT first and
        /// ServerLocal second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerTime(out System.DateTime GMT, out System.DateTime ServerLocal);
        
        /// <summary>
        /// Three out arrays come back from a single call, and nothing in the signature ties their
        /// lengths together.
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
        /// LogCfg is a System.Array passed by ref, which is the same type GetStreamLogCfg returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStreamLogCfg([In] ref System.Array LogCfg);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SessionList([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter, out System.Array SessionIDs, out System.Array Owners, out System.Array InactiveTimes);
        
        /// <summary>
        /// The result is marshalled as plain IUnknown and typed as object, so the caller must cast
        /// it to an interface before calling anything on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object UseSession([In] [MarshalAs(UnmanagedType.BStr)] string SessionID);
    }
}
