/*
 * Declares five creatable COM classes, each bound by its Guid to a server class ID, so that
 * creating one with new makes the runtime start that COM object and wrap it. None has a managed
 * body: every member is extern, and a call is forwarded to the COM object through the implemented
 * interface that declares it. The classes form a ladder. Each later class keeps the workspace
 * members of the one before and adds interfaces for session control, client settings, disconnect,
 * locales, server status and time zones. Callers should use the interfaces, because
 * ClassInterfaceType.None generates no class interface for late binding.
 */
namespace GARRETRA {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Workspace Class
    ///</summary>
    [ComImport()]
    [Guid("440196D4-90F0-11d0-9F41-00A024BB830C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class WorkspaceClass : IWorkspace, Workspace {
        
        /// <summary>
        /// Ends the workspace on the server side; the managed wrapper object stays alive until the
        /// runtime releases it.
        /// </summary>
        [DispId(1610743811)]
        public virtual extern void Close();
        
        /// <summary>
        /// The getter hands back the COM interface pointer wrapped as a typed LanguageService, so
        /// no cast is needed to call it.
        /// </summary>
        public virtual extern GARRETRA.LanguageService LanguageService {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The name goes out as a BSTR. The result comes back as a bare IUnknown wrapper, so the
        /// caller must cast it to a concrete interface before use, and a wrong cast fails at the
        /// QueryInterface step.
        /// </summary>
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetApplication([In] [MarshalAs(UnmanagedType.BStr)] string Application);
        
        /// <summary>
        /// Returns the base IWorkspace even from the later classes, so callers needing newer
        /// members must cast the result.
        /// </summary>
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRA.IWorkspace GetNewWorkspace();
        
        /// <summary>
        /// Hidden from type library browsers; both arrays cross as SAFEARRAYs, the input by
        /// reference and the output plus flag filled in by the server.
        /// </summary>
        [DispId(1610743821)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void lc0001([In] ref System.Array InBuffer, out System.Array OutBuffer, out bool Mode);
    }
    
    /// <summary>
    /// Adds ISessionControl to the base workspace members; the shared members carry the same
    /// DispIds as in WorkspaceClass, so late-bound callers see the same IDs across classes.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CF7BC7E6-C7E8-11d5-87E3-00C04F38F9F6")]
    public class Workspace_1_1Class : IWorkspace, 
        Workspace_1_1, 
        GARRETRAIOMCommon.ISessionControl {
        
        /// <summary>
        /// The DispId pins this member to the dispatch ID that late-bound callers use by name.
        /// </summary>
        [DispId(1610743811)]
        public virtual extern void Close();
        
        public virtual extern GARRETRA.LanguageService LanguageService {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetApplication([In] [MarshalAs(UnmanagedType.BStr)] string Application);
        
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRA.IWorkspace GetNewWorkspace();
        
        [DispId(1610743821)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void lc0001([In] ref System.Array InBuffer, out System.Array OutBuffer, out bool Mode);
        
        /// <summary>
        /// Also hidden; the integer goes in one way only, and its unit is set by the server, not by
        /// this declaration.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Kill([In] int ExtremeKillTimer);
    }
    
    /// <summary>
    /// Adds client settings and the three disconnect calls to the session-control class, under its
    /// own class ID.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E251B1BF-8E46-4CBE-AD83-6389185BA373")]
    public class Workspace_1_2Class : IWorkspace, 
        Workspace_1_2, 
        GARRETRAIOMCommon.ISessionControl, 
        GARRETRAIOMCommon.IClientSetting, 
        GARRETRAIOMCommon.IDisconnect {
        
        [DispId(1610743811)]
        public virtual extern void Close();
        
        public virtual extern GARRETRA.LanguageService LanguageService {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetApplication([In] [MarshalAs(UnmanagedType.BStr)] string Application);
        
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRA.IWorkspace GetNewWorkspace();
        
        [DispId(1610743821)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void lc0001([In] ref System.Array InBuffer, out System.Array OutBuffer, out bool Mode);
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Kill([In] int ExtremeKillTimer);
        
        /// <summary>
        /// Both directions marshal as VARIANT_BOOL, the 16-bit COM boolean where true is all bits
        /// set, rather than a 32-bit Win32 BOOL.
        /// </summary>
        public virtual extern bool UseXMLErrorInfo {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// The timeout and capture flag go in as an int and a VARIANT_BOOL, and the server's answer
        /// returns as a BSTR converted to a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EnableDisconnect([In] int TimeoutInMinutes, [In] [MarshalAs(UnmanagedType.VariantBool)] bool CaptureEvents);
        
        public virtual extern void DisableDisconnect();
        
        public virtual extern void ReplayEvents();
    }
    
    /// <summary>
    /// Implements IWorkspace_1_1 instead of IWorkspace, which brings CreateSTPContextFromWorkspace,
    /// and adds server locale queries to the disconnect-capable set.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("081D5C22-7B63-433A-9A65-12A8D276BCC9")]
    public class Workspace_1_3Class : IWorkspace_1_1, 
        Workspace_1_3, 
        GARRETRAIOMCommon.ISessionControl, 
        GARRETRAIOMCommon.IClientSetting, 
        GARRETRAIOMCommon.IDisconnect, 
        GARRETRAIOMCommon.IServerLocale {
        
        [DispId(1610743811)]
        public virtual extern void Close();
        
        public virtual extern GARRETRA.LanguageService LanguageService {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetApplication([In] [MarshalAs(UnmanagedType.BStr)] string Application);
        
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRA.IWorkspace GetNewWorkspace();
        
        [DispId(1610743821)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void lc0001([In] ref System.Array InBuffer, out System.Array OutBuffer, out bool Mode);
        
        /// <summary>
        /// Takes the next DispId after lc0001; like GetApplication, it yields an untyped IUnknown
        /// wrapper that the caller must cast.
        /// </summary>
        [DispId(1610743822)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object CreateSTPContextFromWorkspace();
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Kill([In] int ExtremeKillTimer);
        
        public virtual extern bool UseXMLErrorInfo {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EnableDisconnect([In] int TimeoutInMinutes, [In] [MarshalAs(UnmanagedType.VariantBool)] bool CaptureEvents);
        
        public virtual extern void DisableDisconnect();
        
        public virtual extern void ReplayEvents();
        
        /// <summary>
        /// A System.Array return is marshaled by default as a SAFEARRAY, so the element type is
        /// whatever the server puts in it and should be checked before casting.
        /// </summary>
        public virtual extern System.Array GetServerLocales();
        
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ValidateLocale([In] [MarshalAs(UnmanagedType.BStr)] string Locale);
        
        public virtual extern bool IsSupportedLocale([In] [MarshalAs(UnmanagedType.BStr)] string Locale);
        
        public virtual extern System.Array GetSupportedServerLocales();
    }
    
    /// <summary>
    /// Has every member of Workspace_1_3Class plus server status and time zone queries, making it
    /// the widest of the five classes.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("20001C16-05D1-4706-9BD2-1782B8575063")]
    public class Workspace_1_4Class : IWorkspace_1_1, 
        Workspace_1_4, 
        GARRETRAIOMCommon.ISessionControl, 
        GARRETRAIOMCommon.IClientSetting, 
        GARRETRAIOMCommon.IDisconnect, 
        GARRETRAIOMCommon.IServerLocale, 
        GARRETRAIOMCommon.IServerStatus, 
        GARRETRAIOMCommon.IServerTimeZone {
        
        [DispId(1610743811)]
        public virtual extern void Close();
        
        public virtual extern GARRETRA.LanguageService LanguageService {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetApplication([In] [MarshalAs(UnmanagedType.BStr)] string Application);
        
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GARRETRA.IWorkspace GetNewWorkspace();
        
        [DispId(1610743821)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void lc0001([In] ref System.Array InBuffer, out System.Array OutBuffer, out bool Mode);
        
        [DispId(1610743822)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object CreateSTPContextFromWorkspace();
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Kill([In] int ExtremeKillTimer);
        
        public virtual extern bool UseXMLErrorInfo {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get;
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EnableDisconnect([In] int TimeoutInMinutes, [In] [MarshalAs(UnmanagedType.VariantBool)] bool CaptureEvents);
        
        public virtual extern void DisableDisconnect();
        
        public virtual extern void ReplayEvents();
        
        public virtual extern System.Array GetServerLocales();
        
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ValidateLocale([In] [MarshalAs(UnmanagedType.BStr)] string Locale);
        
        public virtual extern bool IsSupportedLocale([In] [MarshalAs(UnmanagedType.BStr)] string Locale);
        
        public virtual extern System.Array GetSupportedServerLocales();
        
        /// <summary>
        /// Read-only; the value comes back as a BSTR and the setter is absent, so assigning it will
        /// not compile.
        /// </summary>
        public virtual extern string ServerStatusUniqueID {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns its SAFEARRAY through an out parameter instead of a return value, so callers
        /// pass an uninitialized variable.
        /// </summary>
        public virtual extern void ServerStatusServerClassIDs(out System.Array ClassIDs);
        
        public virtual extern string ServerStatusDNSName {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The state crosses as the enum's underlying integer, and the runtime maps it to
        /// ServerState without checking that it is a defined value.
        /// </summary>
        public virtual extern GARRETRAIOMCommon.ServerState ServerStatusState {
            get;
        }
        
        public virtual extern void ServerStatusGetInfo(out System.Array SoftwareInfo);
        
        /// <summary>
        /// Both times come back as OLE Automation DATE values converted to DateTime, whose Kind is
        /// unspecified, so the GMT value is not marked as UTC.
        /// </summary>
        public virtual extern void ServerStatusServerTime(out System.DateTime GMT, out System.DateTime ServerLocal);
        
        /// <summary>
        /// Each of these three time-zone calls sends the zone string in as a BSTR; the validity
        /// check returns a plain bool, while the name and ID lookups return BSTRs.
        /// </summary>
        public virtual extern bool IsValidGARRETRATimeZone([In] [MarshalAs(UnmanagedType.BStr)] string TimeZone);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetGARRETRATimeZoneName([In] [MarshalAs(UnmanagedType.BStr)] string TimeZone);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetGARRETRATimeZoneID([In] [MarshalAs(UnmanagedType.BStr)] string TimeZone);
    }
}
