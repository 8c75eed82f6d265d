/*
 * Exposes a COM server object to managed code: creating an instance activates the COM class named
 * by the Guid, and every member is an extern call that the runtime forwards to that object rather
 * than a C# body. The stored-process members create or look up contexts and pipe servers and
 * delete sessions. The remaining members come from the common server interfaces and cover start,
 * stop and pause control, status and performance figures, log configuration, journal access and
 * session listing. Events reach managed handlers through the source interface named in
 * ComSourceInterfaces. Values cross the boundary as BSTR strings, interface pointers and
 * SAFEARRAY-backed System.Array values.
 */
namespace RenroZo
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport with this Guid makes a plain new expression create the registered COM object.
	/// TypeLibType(2) is the FCanCreate flag, which marks the class as creatable.
	/// ClassInterfaceType.None means no extra class interface is generated, so callers reach
	/// members only through the listed interfaces.
	/// </summary>
	[Guid("D2978FB5-B60B-4210-8343-14808BE0A5DC")]
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("GARRETRAIOMCommon.CIServerSessionEvents, GARRETRAIOMCommonInterop, Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0")]
	[TypeLibType(2)]
	public class StoredProcessServer_1_3Class : IStoredProcessServer_1_1, StoredProcessServer_1_3, CIServerSessionEvents_Event, GARRETRAIOMCommon.IServerAdmin, GARRETRAIOMCommon.IServerStatus, GARRETRAIOMCommon.IServerAdministration, GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IServerLog, GARRETRAIOMCommon.IServerSessions
	{
		/// <summary>
		/// Strings are marshaled as BSTRs, and the Names and Values arrays are passed by reference
		/// as SAFEARRAYs. The returned context arrives as an interface pointer wrapped for managed
		/// use. DispId fixes the dispatch number that late-bound callers use.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IStoredProcessContext CreateContext([In][MarshalAs(UnmanagedType.BStr)] string Repos, [In][MarshalAs(UnmanagedType.BStr)] string StoredProcess, [In] ref System.Array Names, [In] ref System.Array Values, [In][MarshalAs(UnmanagedType.BStr)] string SessionID);
		/// <summary>
		/// Looks up an existing context by its integer ID rather than creating one; GetContext2
		/// takes the same kind of ID but returns IStoredProcessContext2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IStoredProcessContext GetContext([In] int ContextID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IStoredProcessPipeServer GetPipeServerInterface([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] int ContextID);
		/// <summary>
		/// Takes the same kind of SessionID string that the context-creating methods accept.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		public extern virtual void DeleteSession([In][MarshalAs(UnmanagedType.BStr)] string SessionID);
		/// <summary>
		/// Takes a URL, proxy, user and password in place of the repository and stored-process
		/// names; the Names and Values arrays and SessionID are passed the same way as in
		/// CreateContext.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743818)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IStoredProcessContext CreateContextFromURL([In][MarshalAs(UnmanagedType.BStr)] string Url, [In][MarshalAs(UnmanagedType.BStr)] string Proxy, [In][MarshalAs(UnmanagedType.BStr)] string User, [In][MarshalAs(UnmanagedType.BStr)] string Pass, [In] ref System.Array Names, [In] ref System.Array Values, [In][MarshalAs(UnmanagedType.BStr)] string SessionID);
		/// <summary>
		/// Takes only a session ID and returns the newer IStoredProcessContext2 interface rather
		/// than IStoredProcessContext.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743820)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IStoredProcessContext2 CreateSTPContextFromWorkspace([In][MarshalAs(UnmanagedType.BStr)] string SessionID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743821)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IStoredProcessContext2 GetContext2([In] int ContextID);
		/// <summary>
		/// These members carry no DispId here, so their dispatch numbering is left to the
		/// declarations of the interfaces they implement.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerAdminStart();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerAdminStop();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerAdminDeferredStop();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerAdminPause();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerAdminContinue();
		/// <summary>
		/// SpecialName marks these get_ and set_ methods as property accessors, matching how the
		/// COM interfaces expose them as properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string get_ServerAdminUniqueID();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string get_ServerAdminName();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public extern virtual void set_ServerAdminName([In][MarshalAs(UnmanagedType.BStr)] string value);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ResetServerPerformance();
		/// <summary>
		/// The out array is allocated on the COM side and handed back; the caller supplies no
		/// buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void GetServerPerformance(out System.Array Values);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerAdminGetInfo(out System.Array SoftwareInfo, out System.Array HardwareInfo);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerAdminControlInfo(out bool SupportsStart, out bool SupportsStop, out bool SupportsDStop, out bool SupportsPause, out bool SupportsContinue);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void JnlAccess([In] int StartPos, [In] int RecsRequested, [In] bool BackwardFlag, out System.Array JnlRecs, out int LastRec);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string get_ServerStatusUniqueID();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerStatusServerClassIDs(out System.Array ClassIDs);
		/// <summary>
		/// Declared as a property with an extern getter, unlike the neighbouring get_ methods;
		/// InternalCall and BStr return marshaling sit on the getter itself.
		/// </summary>
		public extern virtual string ServerStatusDNSName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public extern virtual GARRETRAIOMCommon.ServerState get_ServerStatusState();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerStatusGetInfo(out System.Array SoftwareInfo);
		/// <summary>
		/// Both outs are DateTime values, converted by the marshaler from the COM DATE type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ServerStatusServerTime(out System.DateTime GMT, out System.DateTime ServerLocal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ListClients(out System.Array Clients, out System.Array ClientHosts, out System.Array EnterTimes);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ResetPerformanceCounters();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void StopServer();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void DeferredStopServer();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void PauseServer();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ContinueServer();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void CacheFlush();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual System.Array ListCategories();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GARRETRAIOMCommon.FilteredList UseCategory([In][MarshalAs(UnmanagedType.BStr)] string Category, [In][MarshalAs(UnmanagedType.BStr)] string Filter);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual bool IsAdministrator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ClearIOMServerAppender();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GARRETRAIOMCommon.IOMServerAppenderView GetIOMServerAppenderView([In][MarshalAs(UnmanagedType.BStr)] string Filter);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual System.Array GetStreamLogCfg();
		/// <summary>
		/// LogCfg is passed by reference, as the same System.Array type that GetStreamLogCfg
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SetStreamLogCfg([In] ref System.Array LogCfg);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SessionList([In][MarshalAs(UnmanagedType.BStr)] string UserFilter, out System.Array SessionIDs, out System.Array Owners, out System.Array InactiveTimes);
		/// <summary>
		/// Returns a raw IUnknown as object, so callers must cast or query it for the interface
		/// they need.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public extern virtual object UseSession([In][MarshalAs(UnmanagedType.BStr)] string SessionID);
	}
}
