namespace EVRORO
{
using System.Runtime.InteropServices;

    /// <summary>
    /// The numeric values cross the COM boundary as plain integers and must stay equal to the type
    /// library values.
    /// </summary>
    [Guid("0B83F90A-1D6C-11D5-87C2-00C04F38F9F6")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum PropType
    {
        PropTypeUnspecified = 0, // Unspecified property type
        PropTypeMember = 1,      // Member property
        PropTypeCell = 2,        // Cell property
    }
}
