/*
 * Declares managed COM interop wrappers for three stored process context coclasses, and the enums
 * that go with their log, error and format values. Each class is a ComImport shell with no managed
 * logic. Its extern InternalCall methods are forwarded by the runtime to the COM object registered
 * under the class Guid. The two context-2 classes declare the same members with the same DispIds.
 * The older StoredProcessContextClass has pipe methods in the middle of its list, so its later
 * DispIds differ from the context-2 numbering.
 */
namespace RenroZo
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using GARRETRACache;

    using GARRETRAIOMCommon;



    /// <summary>
    /// The Guid identifies this enum in the type library. Its members match
    /// StoredProcessContextCarriageControl number for number (0 through 4), so a value can be
    /// converted between the two enums with a plain cast.
    /// </summary>
    [Guid("FFFDED16-DD2E-11D5-8822-00C04F235833")]
    public enum StoredProcessContext2CarriageControl2
    {
        StoredProcessContext2CarriageControl2Normal = 0,
        StoredProcessContext2CarriageControl2NewPage = 1,
        StoredProcessContext2CarriageControl2OverPrint = 2,
        StoredProcessContext2CarriageControl2SkipLine = 3,
        StoredProcessContext2CarriageControl2SkipTwoLines = 4
    }

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members only
    /// through the four interfaces listed on the class. Constructing the class asks COM to create
    /// the object registered under this Guid. If nothing is registered, a COMException is thrown.
    /// FCanCreate marks the coclass as creatable in its type library metadata.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [Guid("CCCCAAAA-667F-11D5-8804-00C04F35AC8C")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class StoredProcessContext2Class : IStoredProcessContext2, StoredProcessContext2, ISessionAdministration, ISessionControl
    {
        /// <summary>
        /// C# requires members of a ComImport class to be extern or abstract, so no body can be
        /// added here. The DispId is the member ID used for IDispatch calls.
        /// StoredProcessContext2_1_1Class uses the same ID for the same method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void Abort();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void Close();

        /// <summary>
        /// The session ID comes back as a BSTR, which is converted to a managed string. Because it
        /// is an out parameter, any value the caller held in the variable is replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void Execute(
            [MarshalAs(UnmanagedType.BStr)] out string SessionID);

        /// <summary>
        /// The only input is the requested line count. The log comes back as three separate out
        /// arrays. The carriage control and line type enums in this namespace are named after the
        /// first two arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern void GetGarretraLog(
            [In()] int NumLinesRequested,
            out System.Array CarriageControls,
            out System.Array LineTypes,
            out System.Array LogLines);

        /// <summary>
        /// FormatType is a short, but StoredProcessContextCONSTANTS is int-backed, so a cast is
        /// needed. For example, (short)StoredProcessContextLOG_FORMAT_HTML passes 1. The formatted
        /// log returns as a single BSTR string rather than as arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void GetFormattedGarretraLog(
            [In()] short FormatType,
            [In()] int NumLinesRequested,
            [MarshalAs(UnmanagedType.BStr)] out string FormattedLog);


        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        public virtual extern void MarkExplicitDeleteSession();

        /// <summary>
        /// With In on a ref parameter, Names is marshaled inbound only, so any change the callee
        /// makes to it is not copied back. Values is out, so the callee supplies a new array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        public virtual extern void GetOutputParameters(
            [In()] ref System.Array Names,
            out System.Array Values);

        /// <summary>
        /// The returned interface pointer is wrapped as a CacheWriter from the GARRETRACache
        /// namespace. Name and Options cross as BSTRs. CreateStreamReader below has the same shape
        /// but returns a CacheReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CacheWriter CreateStreamWriter(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name,
                [In(), MarshalAs(UnmanagedType.BStr)] string Options);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CacheReader CreateStreamReader(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name,
                [In(), MarshalAs(UnmanagedType.BStr)] string Options);

        /// <summary>
        /// The repository and stored process strings go as BSTRs. Both arrays are passed by ref
        /// with In, so they are marshaled to the callee and not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        public virtual extern void SetInputParameters(
            [In(), MarshalAs(UnmanagedType.BStr)] string Repos,
            [In(), MarshalAs(UnmanagedType.BStr)] string StoredProcess,
            [In()] ref System.Array Names,
            [In()] ref System.Array Values);


        /// <summary>
        /// The user and password arrive as ordinary managed strings marshaled as BSTRs, so they
        /// stay in managed memory for as long as the caller keeps them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        public virtual extern void SetURLInputParameters(
            [In(), MarshalAs(UnmanagedType.BStr)] string Url,
            [In(), MarshalAs(UnmanagedType.BStr)] string Proxy,
            [In(), MarshalAs(UnmanagedType.BStr)] string User,
            [In(), MarshalAs(UnmanagedType.BStr)] string Pass,
            [In()] ref System.Array Names,
            [In()] ref System.Array Values);

        /// <summary>
        /// FHidden hides this member from type library browsers, but it stays callable. Because
        /// MyWorkspace is marshaled as IUnknown, the argument must be a COM-visible object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743833)]
        public virtual extern void WorkspaceSet(
            [In(), MarshalAs(UnmanagedType.IUnknown)] object MyWorkspace);

        /// <summary>
        /// This is also hidden from browsers. The int is passed by value and nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743834)]
        public virtual extern void ContextIDSet(
            [In()] int ContextID);

        /// <summary>
        /// This is hidden. The session identifier is passed in as a BSTR, which is the same string
        /// type that Execute hands back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743835)]
        public virtual extern void SessionIDSet(
            [In(), MarshalAs(UnmanagedType.BStr)] string SessionUUID);


        /// <summary>
        /// The timeout comes back as a plain int through an out parameter. Its unit is not stated
        /// in these declarations.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        public virtual extern void GetContextTimeout(
            out int Timeout);


        /// <summary>
        /// From here on, members carry no DispId attribute, unlike the ones above. Any IDispatch
        /// member ID for them would come from the COM type information, not from this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndSession();


        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPerformanceCounters();


        /// <summary>
        /// The array is the return value here, not an out parameter, so callers can use the result
        /// directly in an expression.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Array ListCategories();


        /// <summary>
        /// Category and Filter both go as BSTRs. The result is wrapped as a FilteredList interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FilteredList UseCategory(
                [In(), MarshalAs(UnmanagedType.BStr)] string Category,
                [In(), MarshalAs(UnmanagedType.BStr)] string Filter);


        /// <summary>
        /// This is hidden from browsers. The timer argument is a plain int, and its unit is not
        /// stated here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Kill(
            [In()] int ExtremeKillTimer);
    }

    /// <summary>
    /// These members are int-backed, so they can be compared directly with an int error code such
    /// as the HResult of a caught COMException.
    /// </summary>
    public enum StoredProcessContext2ERRORS
    {
        StoredProcessContext2InvalidFileref = -2147192832,
        StoredProcessContext2StreamFilerefFail = -2147192831,
        StoredProcessContext2BadSessionID2 = -2147192832
    }

    /// <summary>
    /// The members match StoredProcessContextLineType number for number (0 through 9), so a cast
    /// converts a value between the two enums.
    /// </summary>
    [Guid("DCDC1D18-DD2E-11D5-8822-00C04F235833")]
    public enum StoredProcessContext2LineType2
    {
        StoredProcessContext2LineType2Normal = 0,
        StoredProcessContext2LineType2Hilighted = 1,
        StoredProcessContext2LineType2Source = 2,
        StoredProcessContext2LineType2Title = 3,
        StoredProcessContext2LineType2Byline = 4,
        StoredProcessContext2LineType2Footnote = 5,
        StoredProcessContext2LineType2Error = 6,
        StoredProcessContext2LineType2Warning = 7,
        StoredProcessContext2LineType2Note = 8,
        StoredProcessContext2LineType2Message = 9
    }

    /// <summary>
    /// This class declares the same member list and DispIds as StoredProcessContext2Class. It
    /// differs only in its Guid and in implementing StoredProcessContext2_1_1 instead of
    /// StoredProcessContext2. An edit to one member list likely belongs in the other as well.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [Guid("A3514582-747D-40EF-8928-D3246873767A")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class StoredProcessContext2_1_1Class : IStoredProcessContext2, StoredProcessContext2_1_1, ISessionAdministration, ISessionControl
    {
        /// <summary>
        /// This DispId equals the one on Abort in StoredProcessContext2Class, and the same holds
        /// for every member below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void Abort();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void Close();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void Execute(
            [MarshalAs(UnmanagedType.BStr)] out string SessionID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        public virtual extern void GetGarretraLog(
            [In()] int NumLinesRequested,
            out System.Array CarriageControls,
            out System.Array LineTypes,
            out System.Array LogLines);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void GetFormattedGarretraLog(
            [In()] short FormatType,
            [In()] int NumLinesRequested,
            [MarshalAs(UnmanagedType.BStr)] out string FormattedLog);


        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        public virtual extern void MarkExplicitDeleteSession();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        public virtual extern void GetOutputParameters(
            [In()] ref System.Array Names,
            out System.Array Values);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CacheWriter CreateStreamWriter(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name,
                [In(), MarshalAs(UnmanagedType.BStr)] string Options);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CacheReader CreateStreamReader(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name,
                [In(), MarshalAs(UnmanagedType.BStr)] string Options);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        public virtual extern void SetInputParameters(
            [In(), MarshalAs(UnmanagedType.BStr)] string Repos,
            [In(), MarshalAs(UnmanagedType.BStr)] string StoredProcess,
            [In()] ref System.Array Names,
            [In()] ref System.Array Values);


        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        public virtual extern void SetURLInputParameters(
            [In(), MarshalAs(UnmanagedType.BStr)] string Url,
            [In(), MarshalAs(UnmanagedType.BStr)] string Proxy,
            [In(), MarshalAs(UnmanagedType.BStr)] string User,
            [In(), MarshalAs(UnmanagedType.BStr)] string Pass,
            [In()] ref System.Array Names,
            [In()] ref System.Array Values);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743833)]
        public virtual extern void WorkspaceSet(
            [In(), MarshalAs(UnmanagedType.IUnknown)] object MyWorkspace);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743834)]
        public virtual extern void ContextIDSet(
            [In()] int ContextID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743835)]
        public virtual extern void SessionIDSet(
            [In(), MarshalAs(UnmanagedType.BStr)] string SessionUUID);


        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        public virtual extern void GetContextTimeout(
            out int Timeout);


        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndSession();


        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPerformanceCounters();


        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Array ListCategories();


        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FilteredList UseCategory(
                [In(), MarshalAs(UnmanagedType.BStr)] string Category,
                [In(), MarshalAs(UnmanagedType.BStr)] string Filter);


        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Kill(
            [In()] int ExtremeKillTimer);
    }

    /// <summary>
    /// These are the accepted FormatType values for GetFormattedGarretraLog in every context class.
    /// </summary>
    public enum StoredProcessContextCONSTANTS
    {
        /// <summary>
        /// Pass these values cast to short when calling GetFormattedGarretraLog, because that
        /// method's parameter is a short.
        /// </summary>
        StoredProcessContextLOG_FORMAT_TEXT = 0,
        StoredProcessContextLOG_FORMAT_HTML = 1
    }

    /// <summary>
    /// This is the carriage control enum for StoredProcessContextClass. It has its own Guid,
    /// separate from the context-2 enum.
    /// </summary>
    [Guid("551B1D14-DD2E-11D5-8822-00C04F235833")]
    public enum StoredProcessContextCarriageControl
    {
        StoredProcessContextCarriageControlNormal = 0,
        StoredProcessContextCarriageControlNewPage = 1,
        StoredProcessContextCarriageControlOverPrint = 2,
        StoredProcessContextCarriageControlSkipLine = 3,
        StoredProcessContextCarriageControlSkipTwoLines = 4
    }

    /// <summary>
    /// Unlike the context-2 classes, this class has no FCanCreate flag and implements neither
    /// ISessionAdministration nor ISessionControl. As a result, EndSession, Kill and the other
    /// session members are not declared on it.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [Guid("15931E3E-667F-11D5-8804-00C04F35AC8C")]
    [ComImport()]
    public class StoredProcessContextClass : IStoredProcessContext, StoredProcessContext
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void Abort();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void Close();

        /// <summary>
        /// This DispId is the one Execute uses in the context-2 classes. IDs here must not be
        /// copied between the class families.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StoredProcessPipe CreatePipe(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void Execute(
            [MarshalAs(UnmanagedType.BStr)] out string SessionID);

        /// <summary>
        /// The client side of a named pipe returns as StoredProcessPipe, which is the same
        /// interface that CreatePipe returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StoredProcessPipe GetPipeClientInterface(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// The server side of a named pipe is looked up by the same kind of Name string but returns
        /// IStoredProcessPipeServer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IStoredProcessPipeServer GetPipeServerInterface(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// The pipe methods push this method's DispId to 1610743824, whereas it is 1610743821 in
        /// the context-2 classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void GetGarretraLog(
            [In()] int NumLinesRequested,
            out System.Array CarriageControls,
            out System.Array LineTypes,
            out System.Array LogLines);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        public virtual extern void GetFormattedGarretraLog(
            [In()] short FormatType,
            [In()] int NumLinesRequested,
            [MarshalAs(UnmanagedType.BStr)] out string FormattedLog);


        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        public virtual extern void MarkExplicitDeleteSession();

        /// <summary>
        /// The marshaling matches the context-2 version: Names is inbound only and Values is a
        /// fresh out array. Only the DispId differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743829)]
        public virtual extern void GetOutputParameters(
            [In()] ref System.Array Names,
            out System.Array Values);

        /// <summary>
        /// 1610743831 is SetInputParameters in the context-2 classes but CreateStreamWriter here,
        /// another ID that shifts between the families.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CacheWriter CreateStreamWriter(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name,
                [In(), MarshalAs(UnmanagedType.BStr)] string Options);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CacheReader CreateStreamReader(
                [In(), MarshalAs(UnmanagedType.BStr)] string Name,
                [In(), MarshalAs(UnmanagedType.BStr)] string Options);
    }

    /// <summary>
    /// Both members have the same numeric values as the first two members of
    /// StoredProcessContext2ERRORS, so a single error code matches either enum.
    /// </summary>
    public enum StoredProcessContextERRORS
    {
        StoredProcessContextInvalidFileref = -2147192832,
        StoredProcessContextStreamFilerefFail = -2147192831
    }

    /// <summary>
    /// This is the line type enum for StoredProcessContextClass. It carries its own Guid and uses
    /// the same ten values as the context-2 line type enum.
    /// </summary>
    [Guid("551B1D16-DD2E-11D5-8822-00C04F235833")]
    public enum StoredProcessContextLineType
    {
        StoredProcessContextLineTypeNormal = 0,
        StoredProcessContextLineTypeHilighted = 1,
        StoredProcessContextLineTypeSource = 2,
        StoredProcessContextLineTypeTitle = 3,
        StoredProcessContextLineTypeByline = 4,
        StoredProcessContextLineTypeFootnote = 5,
        StoredProcessContextLineTypeError = 6,
        StoredProcessContextLineTypeWarning = 7,
        StoredProcessContextLineTypeNote = 8,
        StoredProcessContextLineTypeMessage = 9
    }
}
