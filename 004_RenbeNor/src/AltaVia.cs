/*
 * Declares COM interop types through which managed code drives a native server and its sessions,
 * with no managed method bodies. ServerClass and SessionClass are ComImport classes, so creating
 * one makes the COM object registered under its Guid. Each extern InternalCall method then
 * forwards to that object, which does the work. A caller gets a Session from
 * ServerClass.CreateSession or one of the connection methods, then calls SessionClass members on
 * it, such as CreateEnvironment and Close.
 */
namespace RenbeNor
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Dual, non-extensible automation interface, so it can be called through its vtable or
	/// late-bound through IDispatch. Only ExecCommand is declared, with DispId 1610743811 as its
	/// dispatch identifier.
	/// </summary>
	[Guid("6fc32001-6502-11db-8001-383639303132")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation |
		TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible |
		TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface ITableServerAdministration
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		void ExecCommand([In] [MarshalAs(UnmanagedType.BStr)] string CommandName,
			[In] ref Array CommandArgs);
	}

	/// <summary>
	/// ComSourceInterfaces names the event source interface, and CILogEvents_Event is the managed
	/// event interface for it. Handlers attached through that interface receive the object's log
	/// events. ClassInterfaceType.None means no class interface is generated, so callers reach
	/// members through the listed interfaces.
	/// </summary>
	[Guid("e803e04b-aaf0-4c74-86a6-f7008aa702dc")]
	[ComSourceInterfaces("GARRETRAIOMCommon.CILogEvents, GARRETRAIOMCommonInterop, " +
		"Version=1.3.0.0, Culture=neutral, PublicKeyToken=be58efc3b934219b\0\0")]
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ServerClass : IServer, Server, CILogEvents_Event,
		ITableServerAdministration, GARRETRAIOMCommon.IServerAdministration,
		GARRETRAIOMCommon.IServerInformation, GARRETRAIOMCommon.IServerLog,
		GARRETRAIOMCommon.IServerSessions
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual Session CreateSession([In] [MarshalAs(UnmanagedType.BStr)] string LocaleName);

		/// <summary>
		/// Takes environment and connection attributes as three input arrays each, one for
		/// attributes, one for indicators and one for values. It returns a new Session, Environment
		/// and Connection together, plus status arrays for the environment and connection
		/// attributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		public extern virtual void CreateConnectionWithAttrs([In] [MarshalAs(UnmanagedType.BStr)] string LocaleName,
			[In] ref Array EnvAttrs, [In] ref Array EnvAttrsIndicators,
			[In] ref Array EnvAttrsValues, [In] ref Array ConAttrs,
			[In] ref Array ConAttrsIndicators, [In] ref Array ConAttrsValues,
			[MarshalAs(UnmanagedType.Interface)] out Session Session,
			[MarshalAs(UnmanagedType.Interface)] out Environment Environment,
			out Array EnvAttrsStatus,
			[MarshalAs(UnmanagedType.Interface)] out Connection Connection,
			out Array ConAttrsStatus);

		/// <summary>
		/// Like CreateConnectionWithAttrs, but the connection attributes come in a Pre and a Post
		/// group of three arrays. InConnectionString and DriverCompletion sit between the two
		/// groups, and the call also returns OutConnectionString and separate Pre and Post status
		/// arrays.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		public extern virtual void CreateConnectedConnectionWithAttrs([In] [MarshalAs(UnmanagedType.BStr)] string LocaleName,
			[In] ref Array EnvAttrs, [In] ref Array EnvAttrsIndicators,
			[In] ref Array EnvAttrsValues, [In] ref Array ConAttrsPre,
			[In] ref Array ConAttrsIndicatorsPre,
			[In] ref Array ConAttrsValuesPre,
			[In] [MarshalAs(UnmanagedType.BStr)] string InConnectionString,
			[In] DriverCompletionOptions DriverCompletion,
			[In] ref Array ConAttrsPost, [In] ref Array ConAttrsIndicatorsPost,
			[In] ref Array ConAttrsValuesPost,
			[MarshalAs(UnmanagedType.Interface)] out Session Session,
			[MarshalAs(UnmanagedType.Interface)] out Environment Environment,
			out Array EnvAttrsStatus,
			[MarshalAs(UnmanagedType.Interface)] out Connection Connection,
			out Array ConAttrsStatusPre,
			[MarshalAs(UnmanagedType.BStr)] out string OutConnectionString,
			out Array ConAttrsStatusPost);

		/// <summary>
		/// Implements ITableServerAdministration.ExecCommand with the same signature. The command
		/// name goes as a BSTR and the arguments in one array passed by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ExecCommand([In] [MarshalAs(UnmanagedType.BStr)] string CommandName,
			[In] ref Array CommandArgs);

		/// <summary>
		/// Gives no return value; all three results come back through out arrays that the COM
		/// object fills.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ListClients(out Array Clients,
			out Array ClientHosts, out Array EnterTimes);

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
		public extern  virtual Array ListCategories();

		/// <summary>
		/// Category and Filter both go as BSTRs, and the result is a GARRETRAIOMCommon.FilteredList
		/// interface. SessionClass declares the same pair of ListCategories and UseCategory.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GARRETRAIOMCommon.FilteredList UseCategory([In] [MarshalAs(UnmanagedType.BStr)] string Category,
			[In] [MarshalAs(UnmanagedType.BStr)] string Filter);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual bool IsAdministrator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ClearIOMServerAppender();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GARRETRAIOMCommon.IOMServerAppenderView GetIOMServerAppenderView([In] [MarshalAs(UnmanagedType.BStr)] string Filter);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual Array GetStreamLogCfg();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SetStreamLogCfg([In] ref Array LogCfg);

		/// <summary>
		/// Passes UserFilter as a BSTR and returns its results in three out arrays, SessionIDs,
		/// Owners and InactiveTimes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SessionList([In] [MarshalAs(UnmanagedType.BStr)] string UserFilter,
			out Array SessionIDs, out Array Owners, out Array InactiveTimes);

		/// <summary>
		/// Returns a bare IUnknown typed as object. A caller must cast it to a wanted interface,
		/// and that cast performs a QueryInterface that fails if the object lacks the interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public extern virtual object UseSession([In] [MarshalAs(UnmanagedType.BStr)] string SessionID);
	}

	/// <summary>
	/// No TypeLibType flags are set here, unlike ServerClass; instances normally come back from
	/// ServerClass calls.
	/// </summary>
	[Guid("e4281f66-75c0-4551-b46d-63ac8dae1ef7")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class SessionClass : ISession, Session,
		GARRETRAIOMCommon.ISessionAdministration,
		GARRETRAIOMCommon.IClientSetting
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		public extern virtual void Close();

		/// <summary>
		/// Returns the new Environment and reports a status code through the out int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual Environment CreateEnvironment(out int Status);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void EndSession();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void ResetPerformanceCounters();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual Array ListCategories();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual GARRETRAIOMCommon.FilteredList UseCategory([In] [MarshalAs(UnmanagedType.BStr)] string Category,
			[In] [MarshalAs(UnmanagedType.BStr)] string Filter);

		/// <summary>
		/// Declared as a SpecialName getter, with set_UseXMLErrorInfo below as its paired setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public extern virtual bool get_UseXMLErrorInfo();

		/// <summary>
		/// Sets UseXMLErrorInfo on the COM object; the bool is passed in by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public extern virtual void set_UseXMLErrorInfo([In] bool value);
	}
}
