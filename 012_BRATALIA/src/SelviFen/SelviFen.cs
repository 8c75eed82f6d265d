/*
 * Declares the COM interop interface for a collection of server definitions, looked up by
 * definition name or by logical name.
 */
namespace SelviFen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D6979A2A-6B31-11D5-BA37-00C04F81BC00"), DefaultMember("Item")]
    public interface IServerDefs : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        SelviFen.IServerDef Item([MarshalAs(UnmanagedType.BStr), In] string serverDefName);
        /// <summary>
        /// Fills serverDefNames with the definition names for a logical name; each name can then be
        /// passed to Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void GetNamesByLogicalName([MarshalAs(UnmanagedType.BStr), In] string LogicalName, out Array serverDefNames);
    }
}
