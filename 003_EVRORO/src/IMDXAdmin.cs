/*
 * Declares a COM-imported dual administration interface that lists sessions matching a user
 * filter, closes one session by ID, and sets or reads options by name.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [Guid("FF06A04B-1E0D-11D5-87C2-00C04F38F9F6")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMDXAdmin
    {
        [DispId(1610743813)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ListMDXSessions([In][MarshalAs(UnmanagedType.BStr)] string UserFilter, [Out] out Array SessionIDs, [Out] out Array Owners, [Out] out Array Names, [Out] out Array Descriptions, [Out] out Array SecondsInactive, [Out] out Array OpenResults);

        /// <summary>
        /// Both strings are marshaled as BSTRs, and Abrupt goes through the default COM bool
        /// marshaling.
        /// </summary>
        [DispId(1610743814)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CloseMDXSession([In][MarshalAs(UnmanagedType.BStr)] string SessionID, [In] bool Abrupt);

        [DispId(1610743815)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetOptions([In] ref Array OptionNames, [In] ref Array OptionValues);

        /// <summary>
        /// OptionNames goes in by reference, and the matching values and types come back as
        /// separate arrays.
        /// </summary>
        [DispId(1610743816)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetOptions([In] ref Array OptionNames, [Out] out Array OptionValues, [Out] out Array OptionTypes);
    }
}
