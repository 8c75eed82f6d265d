using System.Runtime.InteropServices;

namespace EVRORO
{
    /// <summary>
    /// The values pass to COM as integers, so renumbering breaks calls into the type library.
    /// </summary>
    [Guid("B4B94147-DBD0-411E-8335-4960B720A5D7")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum ResultSetType
    {
        ResultSetTypeUnspecified = 0,        // Unspecified: Not applicable
        ResultSetTypeMultidimensional   = 1, // Multidimensional cellset
        ResultSetTypeFlattened   = 2,        // Flattened recordset
        ResultSetTypeMetadata   = 3,         // Accessor-schema rowset
    }
}
