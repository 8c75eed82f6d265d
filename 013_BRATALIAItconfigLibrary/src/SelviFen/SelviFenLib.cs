/*
 * Declares managed mirrors of a COM library's server-definition interface and two of its
 * enumerations, so .NET code can read and write server settings through COM. An IServerDef
 * instance must come from a COM object that implements it. Each property get or set is then routed
 * by the runtime to the native implementation. Strings travel as BSTRs, object-typed values as
 * VARIANTs, and enums as their plain integers, so the native side sees the numbers and not the
 * names. Managed code holds no state here; every value lives in the COM object.
 */
namespace SelviFen {
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Values are written out explicitly because only the integer crosses into COM. Each number
    /// must equal the library's constant for the same meaning.
    /// </summary>
    public enum RepositoryTypes {
        
        /// <summary>
        /// Being zero, this is what an uninitialised RepositoryTypes field or
        /// default(RepositoryTypes) holds.
        /// </summary>
        RepositoryNone = 0,
        
        RepositoryOMR = 1,
        
        RepositoryLDAP = 2,
    }
    
    /// <summary>
    /// Carried by IServerDef.Protocol. C# lets any int be cast to this enum, so a value such as
    /// (Protocols)7 passes through unchecked and the native side decides what to do with it.
    /// </summary>
    public enum Protocols {
        
        /// <summary>
        /// Zero makes this the default, so a Protocols variable that was never assigned means
        /// ProtocolCom.
        /// </summary>
        ProtocolCom = 0,
        
        ProtocolCorba = 1,
        
        ProtocolBridge = 2,
        
        ProtocolBridgeSSL = 3,
    }
    
    /// <summary>
    /// COM interop type: ComImport lets the runtime match this interface to the library's by GUID,
    /// so the GUID and member order must stay exactly as declared.
    /// </summary>
    [ComImport()]
    [GuidAttribute("D6979A26-6B31-11D5-BA37-00C04F81BC00")]
    public interface IServerDef {
        
        /// <summary>
        /// The property and both accessors carry one DispId, which is how COM ties a get and a put
        /// to a single property. Keep all three equal when editing. Port needs no MarshalAs because
        /// an int has the same layout on both sides.
        /// </summary>
        [DispIdAttribute(1610743808)]
        int Port {
            [DispIdAttribute(1610743808)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // InAttribute marks the value as flowing only into the COM object; nothing is copied
            // back to the caller.
            [DispIdAttribute(1610743808)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// MarshalAs BStr makes the runtime convert between a .NET string and a COM BSTR on each
        /// call, allocating a new copy each time.
        /// </summary>
        [DispIdAttribute(1610743810)]
        string ServiceName {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1610743812)]
        string Name {
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT. The getter can therefore
        /// return whatever type the native side stored, such as a string, a number or null, so
        /// check the type before casting.
        /// </summary>
        [DispIdAttribute(1610743814)]
        object MachineDNSName {
            [DispIdAttribute(1610743814)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Struct)]
            get;
            [DispIdAttribute(1610743814)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The enum goes across as its underlying int, so a value is only meaningful if it matches
        /// one the library defines.
        /// </summary>
        [DispIdAttribute(1610743816)]
        Protocols Protocol {
            [DispIdAttribute(1610743816)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743816)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1610743818)]
        string Description {
            [DispIdAttribute(1610743818)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743818)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1610743820)]
        string DomainName {
            [DispIdAttribute(1610743820)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743820)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1610743822)]
        object LogicalName {
            [DispIdAttribute(1610743822)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Struct)]
            get;
            [DispIdAttribute(1610743822)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// EncryptionLevels is passed by its integer value, the same way Protocol is.
        /// </summary>
        [DispIdAttribute(1610743824)]
        EncryptionLevels BridgeEncryptionLevel {
            [DispIdAttribute(1610743824)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743824)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Another VARIANT-typed value: both reads and writes may carry any type the native side
        /// accepts, and a mismatched type is only discovered when the call runs.
        /// </summary>
        [DispIdAttribute(1610743826)]
        object BridgeEncryptionAlgorithm {
            [DispIdAttribute(1610743826)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Struct)]
            get;
            [DispIdAttribute(1610743826)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// DispIds jump here from 1610743826 to 1610743840. They are fixed by the library rather
        /// than counted, so a new member's DispId cannot be worked out from its neighbours.
        /// </summary>
        [DispIdAttribute(1610743840)]
        string ClassIdentifier {
            [DispIdAttribute(1610743840)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743840)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1610743842)]
        string ProgID {
            [DispIdAttribute(1610743842)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743842)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ID declares a getter only, so C# code that tries to assign it will not compile; its
        /// value can only come from the COM object.
        /// </summary>
        [DispIdAttribute(1610743844)]
        string ID {
            [DispIdAttribute(1610743844)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This DispId sits three above ID's rather than two, another sign that each number must be
        /// copied exactly and not derived.
        /// </summary>
        [DispIdAttribute(1610743847)]
        string ExtraNameValuePairs {
            [DispIdAttribute(1610743847)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743847)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1610743849)]
        string BridgeSecurityPackage {
            [DispIdAttribute(1610743849)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743849)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1610743851)]
        string BridgeServicePrincipalName {
            [DispIdAttribute(1610743851)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743851)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1610743853)]
        string BridgeSecurityPackageList {
            [DispIdAttribute(1610743853)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743853)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This is the last member. Because the runtime lays out the interface's call slots in
        /// declaration order, a member added below it takes the next slot, and the native interface
        /// must have a matching method there.
        /// </summary>
        [DispIdAttribute(1610743855)]
        string AuthenticationService {
            [DispIdAttribute(1610743855)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1610743855)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
    }
}
