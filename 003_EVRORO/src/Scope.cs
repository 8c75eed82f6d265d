namespace EVRORO
{
using System.Runtime.InteropServices;

    /// <summary>
    /// Integer values are fixed by the type library; zero means no scope was given.
    /// </summary>
    [Guid("0749C9FD-02E7-452F-B819-1674B4F69E34")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum Scope {

        ScopeUnspecified = 0, // Unspecified scope
        ScopeCube = 1,      // Cube resulting from opening a cube
        ScopeQuery	= 2,      // Query internal structures
        ScopeSession = 3,     // Session management tables
        ScopeGlobal	= 4,      // Global session system tables
    };
}
