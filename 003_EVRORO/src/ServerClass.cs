/*
 * Declares the creatable COM server class as a managed wrapper whose extern InternalCall members
 * are forwarded by the runtime to the COM object with the Guid below. A single object serves
 * several interfaces: MDX session creation and listing, getting and setting options, server start,
 * stop, pause and continue, performance values, journal access, and status queries. Strings cross
 * the boundary as BSTRs, and the many out Array parameters come back as managed arrays. Unlike the
 * set classes, its type library flags add FCanCreate to FHidden.
 */
namespace EVRORO
{
    using System;  // Array object
    using System.Runtime.CompilerServices;  // Method implementation flags
    using System.Runtime.InteropServices;  // Extended types

    // ClsID Server, not for direct use
    [
        ComImport,
        Guid("F3F46472-1E31-11D5-87C2-00C04F38F9F6"),
        TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden),
        ClassInterface(ClassInterfaceType.None)
    ]
    public class ServerClass : IMDXServer, Server, IMDXAdmin, GARRETRAIOMCommon.IServerAdmin, GARRETRAIOMCommon.ISessionAdmin, GARRETRAIOMCommon.IServerStatus
    {
        /// <summary>
        /// Only CreateSession carries an explicit DispId. LocaleName goes in as a BSTR, and the
        /// Session comes back as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Session CreateSession([In, MarshalAs (UnmanagedType.BStr)] string LocaleName);

        /// <summary>
        /// Takes UserFilter as a BSTR and fills six out arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ListMDXSessions(
            [In, MarshalAs (UnmanagedType.BStr)] string UserFilter,
            out Array SessionIDs,
            out Array Owners,
            out Array Names,
            out Array Descriptions,
            out Array SecondsInactive,
            out Array OpenResults);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void CloseMDXSession(
            [In, MarshalAs (UnmanagedType.BStr)] string SessionID,
            [In] bool Abrupt);

        /// <summary>
        /// Both arrays are passed by ref but marked In, so the marshaler copies them into the COM
        /// call and not back out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SetOptions(
            [In] ref Array OptionNames,
            [In] ref Array OptionValues);

        /// <summary>
        /// OptionNames goes in the same way, while OptionValues and OptionTypes are produced by the
        /// COM side and returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetOptions(
            [In] ref Array OptionNames,
            out Array OptionValues,
            out Array OptionTypes);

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
        /// Only a getter is declared, so assigning to this property does not compile.
        /// </summary>
        public virtual extern string ServerAdminUniqueID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Unlike ServerAdminUniqueID, this property has a setter, and its value is passed in as a
        /// BSTR.
        /// </summary>
        public virtual extern string ServerAdminName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetServerPerformance();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetServerPerformance(out Array Values);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminGetInfo(
            out Array SoftwareInfo,
            out Array HardwareInfo);

        /// <summary>
        /// Each out bool uses the COM interop default for method parameters and is marshaled as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerAdminControlInfo(
            out bool SupportsStart,
            out bool SupportsStop,
            out bool SupportsDStop,
            out bool SupportsPause,
            out bool SupportsContinue);

        /// <summary>
        /// Two ints and a bool go in. The records come back in JnlRecs and a single int comes back
        /// in LastRec.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void JnlAccess(
            [In] int StartPos,
            [In] int RecsRequested,
            [In] bool BackwardFlag,
            out Array JnlRecs,
            out int LastRec);

        /// <summary>
        /// Unlike ListMDXSessions, this method returns an int and fills four arrays rather than
        /// six.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ListSessions(
            [In, MarshalAs (UnmanagedType.BStr)] string UserFilter,
            out Array SessionIDs,
            out Array Owners,
            out Array SecsInact,
            out Array NMembers);

        /// <summary>
        /// The session comes back as a plain IUnknown object. Callers must cast it to the interface
        /// they need, and a failed cast throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetSession([In, MarshalAs (UnmanagedType.BStr)] string SessionID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseSession([In, MarshalAs (UnmanagedType.BStr)] string SessionID);

        public virtual extern string ServerStatusUniqueID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerClassIDs(out Array ClassIDs);

        public virtual extern string ServerStatusDNSName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The state is returned as the ServerState enum from the shared common namespace, not as a
        /// string.
        /// </summary>
        public virtual extern GARRETRAIOMCommon.ServerState ServerStatusState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusGetInfo(out Array SoftwareInfo);

        /// <summary>
        /// Both DateTime values are out parameters that use the COM interop default and are
        /// marshaled as OLE DATE values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ServerStatusServerTime(
            out DateTime GMT,
            out DateTime ServerLocal);
    }
}
