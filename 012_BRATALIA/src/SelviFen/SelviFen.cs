namespace SelviFen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;

    /// <summary>
    /// The GUID and DispIds must match the COM type library, because calls are bound through them.
    /// </summary>
    [ComImport, Guid("D6979A26-6B31-11D5-BA37-00C04F81BC00"), TypeIdentifier]
    public interface IServerDef
    {
        [DispId(0x60020000)]
        int Port { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Marshalled as a VARIANT, which is why callers cast it to string.
        /// </summary>
        [DispId(0x60020006)]
        object MachineDNSName { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x60020008)]
        Protocols Protocol { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6002000c)]
        string DomainName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Holds comma-separated NAME=value pairs, as built in ConnectionService.
        /// </summary>
        [DispId(0x60020027)]
        string ExtraNameValuePairs { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020027), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x60020027), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x60020029)]
        string BridgeSecurityPackage { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020029), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x60020029), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6002002f)]
        string AuthenticationService { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6002002f), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x6002002f), MethodImpl(MethodImplOptions.InternalCall)] set; }

    }

    /// <summary>
    /// Item has DispId 0 and is the default member, so a definition is looked up by its name.
    /// </summary>
    [ComImport, Guid("D6979A2A-6B31-11D5-BA37-00C04F81BC00"), DefaultMember("Item"), TypeIdentifier]
    public interface IServerDefs : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        SelviFen.IServerDef Item([MarshalAs(UnmanagedType.BStr), In] string serverDefName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void GetNamesByLogicalName([MarshalAs(UnmanagedType.BStr), In] string LogicalName, out Array serverDefNames);
    }

    /// <summary>
    /// Member values must equal the COM values. Their order here does not matter, and ProtocolCom,
    /// at 0, is the default.
    /// </summary>
    [TypeIdentifier("d6979a14-6b31-11d5-ba37-00c04f81bc00", "SelviFen.Protocols")]
    public enum Protocols
    {
        ProtocolBridge = 2,
        ProtocolBridgeSSL = 3,
        ProtocolCom = 0,
        ProtocolCorba = 1
    }
}
