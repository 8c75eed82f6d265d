namespace EVRORO
{
using System.Runtime.InteropServices;

    /// <summary>
    /// These are ordinal codes, not bit flags, so they must not be combined with bitwise OR.
    /// </summary>
    [Guid("0B83F90C-1D6C-11D5-87C2-00C04F38F9F6")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum Searchable {
         SearchableUnspecified = 0,            // Unspecified search mask
         SearchableNotApplicable = 1,          // The search mask is not applicable to this argument/column
         SearchableUnsearchable = 2,           // Use of all search masks is invalid
         SearchableLikeOnly = 3,               // Only the LIKE search mask is valid, and its argument cannot be wildcarded
         SearchableAllExceptLike = 4,          // All search masks except LIKE are valid
         SearchableSearchable = 5              // All search masks are valid, and LIKE can be wildcarded
    }
}
