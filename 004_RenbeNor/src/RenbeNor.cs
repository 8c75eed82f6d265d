/*
 * Declares the managed COM interop surface for a set of native objects: two importable coclasses,
 * four dual dispatch interfaces and two enums. The interface return types trace a chain of
 * handles: IServer.CreateSession gives a Session, ISession.CreateEnvironment an Environment,
 * IEnvironment.CreateConnection a Connection and IConnection.CreateStatement a Statement, while
 * the IServer WithAttrs methods hand back several links in one call. No method has a managed body;
 * the runtime forwards each call to the COM object, marshalling strings as BSTR, object as VARIANT
 * and Array as SAFEARRAY. Most calls report their outcome through an out Status int or status
 * array instead of a return value.
 */
namespace RenbeNor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport, constructing this class with new asks COM for the object registered
    /// under this Guid and wraps it in a runtime callable wrapper; ClassInterfaceType.None means no
    /// class interface is generated, so callers reach the object through IConnection. Each DispId
    /// here equals the one on the same-named IConnection member, and the two lists must be changed
    /// together.
    /// </summary>
    [ComImport, Guid("1736F696-3116-4FA6-A4FA-AA988514FDB0"), ClassInterface(ClassInterfaceType.None)]
    public class ConnectionClass : Connection, IConnection
    {
        /// <summary>
        /// InternalCall plus extern leaves the body to the runtime, which dispatches to the COM
        /// object; since PreserveSig is not set, a failing HRESULT from the server is thrown as a
        /// COMException, separate from any Status value.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        /// <summary>
        /// The three strings cross as BSTRs and the method returns void, so Status is the only
        /// result the server hands back.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.BStr)] string ServerName, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Authentication, out int Status);
        /// <summary>
        /// The Statement comes back as an interface pointer wrapped for managed use, with Status
        /// carrying the server's code beside it.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Statement CreateStatement(out int Status);
        /// <summary>
        /// Attrs, Indicators and Values travel as three separate SAFEARRAYs; the [In] on each ref
        /// parameter means the marshaller copies them only inward, so edits the server makes are
        /// not seen by the caller, while AttrStatus is a new array the server fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Statement CreateStatementWithAttrs([In] ref Array Attrs, [In] ref Array Indicators, [In] ref Array Values, out Array AttrStatus);
        /// <summary>
        /// Unlike Close, which has no out parameter, Disconnect reports through Status.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect(out int Status);
        /// <summary>
        /// DriverCompletion is sent as its underlying int, 0 to 3 as listed in
        /// DriverCompletionOptions, BufferLength goes through unchanged, and the resulting
        /// connection string returns as a BSTR.
        /// </summary>
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DriverConnect([In, MarshalAs(UnmanagedType.BStr)] string InConnectionString, [In] DriverCompletionOptions DriverCompletion, [In] int BufferLength, out int Status);
        /// <summary>
        /// CompletionType is a bare int with no matching enum here, so callers pass the server's
        /// numeric codes directly.
        /// </summary>
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndTran([In] int CompletionType, out int Status);
        /// <summary>
        /// The value arrives as a VARIANT converted to object, so its runtime type depends on what
        /// the server stored and callers must cast to match; Indicator travels as a second int
        /// beside Attr.
        /// </summary>
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAttr([In] int Attr, [In] int Indicator, [MarshalAs(UnmanagedType.Struct)] out object value, out int Status);
        /// <summary>
        /// Batch counterpart of GetAttr: two input arrays go in, and Values and Status come back as
        /// arrays the server allocates.
        /// </summary>
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAttrs([In] ref Array Attrs, [In] ref Array Indicators, out Array Values, out Array Status);
        [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDiagFields([In] ref Array RecNumbers, [In] ref Array DiagIdentifiers, [In] ref Array DiagIndicators, out Array Values, out Array Status);
        /// <summary>
        /// Four output arrays come back from one input array, and the signature does not fix their
        /// lengths, so callers should check the bounds of each before indexing in parallel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        public virtual extern void GetDiagRecs([In] ref Array RecNumbers, out Array SqlStates, out Array NativeErrors, out Array MessageTexts, out Array Status);
        /// <summary>
        /// Only one FunctionId goes in, yet Supported returns as an Array rather than a single
        /// flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        public virtual extern void GetFunctions([In] int FunctionId, out Array Supported, out int Status);
        [DispId(0x60020011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInformation([In] ref Array InfoTypes, [In] ref Array InfoIndicators, out Array InfoValues, out Array Status);
        /// <summary>
        /// The value is converted to a VARIANT by the marshaller, so a boxed int or a string maps
        /// directly, while a type with no VARIANT form fails in the interop layer before the server
        /// sees it.
        /// </summary>
        [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAttr([In] int Attr, [In] int Indicator, [In, MarshalAs(UnmanagedType.Struct)] object value, out int Status);
        [DispId(0x60020013), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAttrs([In] ref Array Attrs, [In] ref Array Indicators, [In] ref Array Values, out Array Status);
    }

    /// <summary>
    /// The TypeLibType flags mark this as a dual, nonextensible interface callable through
    /// IDispatch or a vtable; ComImport interfaces default to dual, so vtable slots follow
    /// declaration order and reordering members breaks early-bound calls.
    /// </summary>
    [ComImport, Guid("7F0870BB-673B-40E4-94CA-D510BE050399"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IServer
    {
        /// <summary>
        /// Takes only a locale name and returns the Session directly, with no Status out parameter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        Session CreateSession([In, MarshalAs(UnmanagedType.BStr)] string LocaleName);
        /// <summary>
        /// Environment and connection attributes each come as a triple of arrays, and each triple
        /// gets its own status array back, alongside the Session, Environment and Connection
        /// created in the same call.
        /// </summary>
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        void CreateConnectionWithAttrs([In, MarshalAs(UnmanagedType.BStr)] string LocaleName, [In] ref Array EnvAttrs, [In] ref Array EnvAttrsIndicators, [In] ref Array EnvAttrsValues, [In] ref Array ConAttrs, [In] ref Array ConAttrsIndicators, [In] ref Array ConAttrsValues, [MarshalAs(UnmanagedType.Interface)] out Session Session, [MarshalAs(UnmanagedType.Interface)] out Environment Environment, out Array EnvAttrsStatus, [MarshalAs(UnmanagedType.Interface)] out Connection Connection, out Array ConAttrsStatus);
        /// <summary>
        /// Connection attributes come in two triples, Pre and Post, placed either side of
        /// InConnectionString and DriverCompletion in the parameter list, each with its own status
        /// array; OutConnectionString returns as a BSTR just as DriverConnect returns its string.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void CreateConnectedConnectionWithAttrs([In, MarshalAs(UnmanagedType.BStr)] string LocaleName, [In] ref Array EnvAttrs, [In] ref Array EnvAttrsIndicators, [In] ref Array EnvAttrsValues, [In] ref Array ConAttrsPre, [In] ref Array ConAttrsIndicatorsPre, [In] ref Array ConAttrsValuesPre, [In, MarshalAs(UnmanagedType.BStr)] string InConnectionString, [In] DriverCompletionOptions DriverCompletion, [In] ref Array ConAttrsPost, [In] ref Array ConAttrsIndicatorsPost, [In] ref Array ConAttrsValuesPost, [MarshalAs(UnmanagedType.Interface)] out Session Session, [MarshalAs(UnmanagedType.Interface)] out Environment Environment, out Array EnvAttrsStatus, [MarshalAs(UnmanagedType.Interface)] out Connection Connection, out Array ConAttrsStatusPre, [MarshalAs(UnmanagedType.BStr)] out string OutConnectionString, out Array ConAttrsStatusPost);
    }

    /// <summary>
    /// ConnectionClass mirrors this member list and its DispIds one for one, so any edit here must
    /// be repeated there and must also match the server's vtable order.
    /// </summary>
    [ComImport, Guid("BD858121-1670-41BD-88FC-93E0E689EB87"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IConnection
    {
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In, MarshalAs(UnmanagedType.BStr)] string ServerName, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Authentication, out int Status);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Statement CreateStatement(out int Status);
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Statement CreateStatementWithAttrs([In] ref Array Attrs, [In] ref Array Indicators, [In] ref Array Values, out Array AttrStatus);
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect(out int Status);
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DriverConnect([In, MarshalAs(UnmanagedType.BStr)] string InConnectionString, [In] DriverCompletionOptions DriverCompletion, [In] int BufferLength, out int Status);
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall)]
        void EndTran([In] int CompletionType, out int Status);
        /// <summary>
        /// Same VARIANT-to-object return as the class member, so the caller must cast the value to
        /// the type the server supplies.
        /// </summary>
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAttr([In] int Attr, [In] int Indicator, [MarshalAs(UnmanagedType.Struct)] out object value, out int Status);
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAttrs([In] ref Array Attrs, [In] ref Array Indicators, out Array Values, out Array Status);
        [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)]
        void GetDiagFields([In] ref Array RecNumbers, [In] ref Array DiagIdentifiers, [In] ref Array DiagIndicators, out Array Values, out Array Status);
        [DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall)]
        void GetDiagRecs([In] ref Array RecNumbers, out Array SqlStates, out Array NativeErrors, out Array MessageTexts, out Array Status);
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)]
        void GetFunctions([In] int FunctionId, out Array Supported, out int Status);
        [DispId(0x60020011), MethodImpl(MethodImplOptions.InternalCall)]
        void GetInformation([In] ref Array InfoTypes, [In] ref Array InfoIndicators, out Array InfoValues, out Array Status);
        [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAttr([In] int Attr, [In] int Indicator, [In, MarshalAs(UnmanagedType.Struct)] object value, out int Status);
        [DispId(0x60020013), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAttrs([In] ref Array Attrs, [In] ref Array Indicators, [In] ref Array Values, out Array Status);
    }

    [ComImport, Guid("13861E90-20FE-41A3-8598-81A532BD6F3F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ISession
    {
        /// <summary>
        /// Like the connection Close, this has no Status, so only an exception from the interop
        /// layer reports failure.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        /// <summary>
        /// Links a session to an Environment, whose CreateConnection continues the chain toward a
        /// Connection.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Environment CreateEnvironment(out int Status);
    }

    /// <summary>
    /// The Guid ties this enum to the type library, and each member marshals as its underlying int.
    /// </summary>
    [Guid("52CDFC16-3D1D-4D2C-8176-2B2C23FAA122")]
    public enum DriverCompletionOptions
    {
        /// <summary>
        /// These integers are what the server receives from DriverConnect and
        /// CreateConnectedConnectionWithAttrs; renumbering any member changes the meaning of every
        /// call that passes it.
        /// </summary>
        DriverCompletionOptionsTKTS_DRIVER_NOPROMPT = 0,
        DriverCompletionOptionsTKTS_DRIVER_COMPLETE = 1,
        DriverCompletionOptionsTKTS_DRIVER_PROMPT = 2,
        DriverCompletionOptionsTKTS_DRIVER_COMPLETE_REQUIRED = 3
    }

    /// <summary>
    /// Same import pattern as ConnectionClass, with each DispId equal to its IEnvironment
    /// counterpart.
    /// </summary>
    [ComImport, Guid("E598F5CE-7D41-49FE-A79E-D5E39A36E8FB"), ClassInterface(ClassInterfaceType.None)]
    public class EnvironmentClass : Environment, IEnvironment
    {
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Connection CreateConnection(out int Status);
        /// <summary>
        /// Each call yields a single ServerName and Description pair, with Direction passed as a
        /// bare int.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DataSources([In] int Direction, [MarshalAs(UnmanagedType.BStr)] out string ServerName, [MarshalAs(UnmanagedType.BStr)] out string Description, out int Status);
        /// <summary>
        /// Each call yields one DriverDescription, with DriverAttributes returned as an array
        /// beside it.
        /// </summary>
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Drivers([In] int Direction, [MarshalAs(UnmanagedType.BStr)] out string DriverDescription, out Array DriverAttributes, out int Status);
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAttr([In] int Attr, [In] int Indicator, [MarshalAs(UnmanagedType.Struct)] out object value, out int Status);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
        public virtual extern void GetAttrs([In] ref Array Attrs, [In] ref Array Indicators, out Array Values, out Array Status);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        public virtual extern void GetDiagFields([In] ref Array RecNumbers, [In] ref Array DiagIdentifiers, [In] ref Array DiagIndicators, out Array Values, out Array Status);
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDiagRecs([In] ref Array RecNumbers, out Array SqlStates, out Array NativeErrors, out Array MessageTexts, out Array Status);
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAttr([In] int Attr, [In] int Indicator, [In, MarshalAs(UnmanagedType.Struct)] object value, out int Status);
        [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAttrs([In] ref Array Attrs, [In] ref Array Indicators, [In] ref Array Values, out Array Status);
    }

    /// <summary>
    /// Vtable order here follows declaration order, so EnvironmentClass and the server must stay in
    /// step with it.
    /// </summary>
    [ComImport, Guid("9C99AC10-316C-43BB-BDE5-CB50C635CF4B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IEnvironment
    {
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Connection CreateConnection(out int Status);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        void DataSources([In] int Direction, [MarshalAs(UnmanagedType.BStr)] out string ServerName, [MarshalAs(UnmanagedType.BStr)] out string Description, out int Status);
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        void Drivers([In] int Direction, [MarshalAs(UnmanagedType.BStr)] out string DriverDescription, out Array DriverAttributes, out int Status);
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAttr([In] int Attr, [In] int Indicator, [MarshalAs(UnmanagedType.Struct)] out object value, out int Status);
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAttrs([In] ref Array Attrs, [In] ref Array Indicators, out Array Values, out Array Status);
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall)]
        void GetDiagFields([In] ref Array RecNumbers, [In] ref Array DiagIdentifiers, [In] ref Array DiagIndicators, out Array Values, out Array Status);
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
        void GetDiagRecs([In] ref Array RecNumbers, out Array SqlStates, out Array NativeErrors, out Array MessageTexts, out Array Status);
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAttr([In] int Attr, [In] int Indicator, [In, MarshalAs(UnmanagedType.Struct)] object value, out int Status);
        [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAttrs([In] ref Array Attrs, [In] ref Array Indicators, [In] ref Array Values, out Array Status);
    }

    /// <summary>
    /// The five values are consecutive, running from -2147213312 for TKTS_ERROR up to -2147213308
    /// for TKTS_STILL_EXECUTING, each one greater than the last.
    /// </summary>
    public enum ERRORS
    {
        /// <summary>
        /// Read as an unsigned 32-bit pattern, -2147213312 is 0x80042000 and the next four members
        /// are 0x80042001 to 0x80042004; every one is negative because the top bit is set.
        /// </summary>
        TKTS_ERROR = -2147213312,
        TKTS_INVALID_HANDLE = -2147213311,
        TKTS_NO_DATA = -2147213310,
        TKTS_NEED_DATA = -2147213309,
        TKTS_STILL_EXECUTING = -2147213308
    }
}
