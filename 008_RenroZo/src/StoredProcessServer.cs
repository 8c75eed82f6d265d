/*
 * A managed wrapper for the creatable COM server that starts stored-process work. CreateContext
 * takes a repository, a stored-process name, name and value arrays and a session string.
 * CreateContextFromURL adds a URL, a proxy, a user and a password, and both return an
 * IStoredProcessContext. GetContext and the two-argument GetPipeServerInterface reach a context by
 * int ID. DeleteSession takes the same kind of session string that the context's Execute yields.
 * The remaining members handle administration and status through the two GARRETRAIOMCommon
 * interfaces.
 */
namespace RenroZo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// FCanCreate marks the class as creatable in its type library, and calling new on this
    /// ComImport class asks COM to create the object with this Guid.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("15931E31-667F-11D5-8804-00C04F35AC8C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class StoredProcessServerClass : IStoredProcessServer, StoredProcessServer, GARRETRAIOMCommon.IServerAdmin, GARRETRAIOMCommon.IServerStatus {
        
        // Methods
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IStoredProcessContext CreateContext([In()] [MarshalAs(UnmanagedType.BStr)] string Repos, [In()] [MarshalAs(UnmanagedType.BStr)] string StoredProcess, [In()] ref System.Array Names, [In()] ref System.Array Values, [In()] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IStoredProcessContext GetContext([In()] int ContextID);
        
        /// <summary>
        /// Unlike the context's version of this method, this one needs a ContextID alongside the
        /// pipe name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IStoredProcessPipeServer GetPipeServerInterface([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] int ContextID);
        
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSession([In()] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        /// <summary>
        /// The URL, proxy, user and password travel as separate BSTR strings, next to the same
        /// Names, Values and SessionID parameters that CreateContext uses.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IStoredProcessContext CreateContextFromURL([In()] [MarshalAs(UnmanagedType.BStr)] string Url, [In()] [MarshalAs(UnmanagedType.BStr)] string Proxy, [In()] [MarshalAs(UnmanagedType.BStr)] string User, [In()] [MarshalAs(UnmanagedType.BStr)] string Pass, [In()] ref System.Array Names, [In()] ref System.Array Values, [In()] [MarshalAs(UnmanagedType.BStr)] string SessionID);
        
        /// <summary>
        /// Admin members have no DispId and bind by vtable order on GARRETRAIOMCommon.IServerAdmin.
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
        /// The get_ and set_ members marked SpecialName are called as plain methods from C#.
        /// ServerAdminName is both readable and writable this way, while the unique ID has only a
        /// getter.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_ServerAdminUniqueID();
        
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_ServerAdminName();
        
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ServerAdminName([In()] [MarshalAs(UnmanagedType.BStr)] string value);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetServerPerformance();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetServerPerformance(out System.Array Values);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminGetInfo(out System.Array SoftwareInfo, out System.Array HardwareInfo);
        
        /// <summary>
        /// Five out flags come back in one call, each named after one of the five ServerAdmin
        /// control methods declared above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminControlInfo(out bool SupportsStart, out bool SupportsStop, out bool SupportsDStop, out bool SupportsPause, out bool SupportsContinue);
        
        /// <summary>
        /// StartPos, RecsRequested and BackwardFlag go in; the records come back in an array, with
        /// LastRec returned as a separate int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void JnlAccess([In()] int StartPos, [In()] int RecsRequested, [In()] bool BackwardFlag, out System.Array JnlRecs, out int LastRec);
        
        /// <summary>
        /// Status members bind by vtable order on GARRETRAIOMCommon.IServerStatus.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_ServerStatusUniqueID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerClassIDs(out System.Array ClassIDs);
        
        /// <summary>
        /// Declared as a property with only a getter, so it is read as ServerStatusDNSName rather
        /// than through a get_ method like its neighbors.
        /// </summary>
        public virtual extern string ServerStatusDNSName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRAIOMCommon.ServerState get_ServerStatusState();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusGetInfo(out System.Array SoftwareInfo);
        
        /// <summary>
        /// Both times come back as DateTime values through out parameters in a single call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerTime(out System.DateTime GMT, out System.DateTime ServerLocal);
    }
    
    // Constants
    public enum StoredProcessServerERRORS {
        
        /// <summary>
        /// This enum's only member has a fixed value; because the enum is int-backed, a caller can
        /// cast an int code to it and compare it with this value for equality.
        /// </summary>
        StoredProcessServerBadSessionID = -2147192832,
    }
}
