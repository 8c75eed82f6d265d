/*
 * A managed wrapper for a COM class whose methods run in native code: each extern call is
 * forwarded by the runtime to the COM object, reached through whichever of the four listed
 * interfaces declares the member. The server's CreateContext, CreateContextFromURL and GetContext
 * return IStoredProcessContext, one of the interfaces this class implements. The context hands out
 * pipes and cache streams by name. Execute yields a session string of the same type that the
 * server's session methods accept.
 */
namespace RenroZo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ComImport with this Guid means the class has no managed implementation, so creating or
    /// casting it goes through COM using that class identifier, and ClassInterfaceType.None adds no
    /// extra class interface.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B81288E6-8CB4-416E-B41E-1BCF5045E82A")]
    public class StoredProcessContext_1_1Class : IStoredProcessContext, StoredProcessContext_1_1, GARRETRAIOMCommon.ISessionAdministration, GARRETRAIOMCommon.ISessionControl {
        
        // Methods
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
        
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        [DispId(0x6002000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern StoredProcessPipe CreatePipe([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// The session identifier comes back only through the out parameter as a BSTR; the method
        /// itself returns nothing.
        /// </summary>
        [DispId(0x6002000b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute([MarshalAs(UnmanagedType.BStr)] out string SessionID);
        
        [DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern StoredProcessPipe GetPipeClientInterface([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(0x6002000d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IStoredProcessPipeServer GetPipeServerInterface([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Takes a requested line count and fills three arrays through out parameters; none of
        /// these arrays is read on entry.
        /// </summary>
        [DispId(0x60020010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGarretraLog([In()] int NumLinesRequested, out System.Array CarriageControls, out System.Array LineTypes, out System.Array LogLines);
        
        [DispId(0x60020013)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFormattedGarretraLog([In()] short FormatType, [In()] int NumLinesRequested, [MarshalAs(UnmanagedType.BStr)] out string FormattedLog);
        
        [DispId(0x60020014)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarkExplicitDeleteSession();
        
        /// <summary>
        /// Names is passed by ref but marked In, so it goes toward the COM side only, while Values
        /// is produced by the call: the caller supplies the names and receives the values.
        /// </summary>
        [DispId(0x60020015)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetOutputParameters([In()] ref System.Array Names, out System.Array Values);
        
        [DispId(0x60020017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRACache.CacheWriter CreateStreamWriter([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.BStr)] string Options);
        
        [DispId(0x60020018)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRACache.CacheReader CreateStreamReader([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.BStr)] string Options);
        
        /// <summary>
        /// These members carry no DispId, so late-bound callers have no fixed dispatch identifier
        /// for them here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndSession();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPerformanceCounters();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Array ListCategories();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GARRETRAIOMCommon.FilteredList UseCategory([In()] [MarshalAs(UnmanagedType.BStr)] string Category, [In()] [MarshalAs(UnmanagedType.BStr)] string Filter);
        
        /// <summary>
        /// FHidden only hides Kill from type-library browsers; it stays callable, with the timer
        /// passed as a plain int.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Kill([In()] int ExtremeKillTimer);
    }
}
