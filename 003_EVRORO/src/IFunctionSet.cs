/*
 * Declares a COM-imported dual interface over a set of function descriptions, which are read in
 * blocks of rows through a current-row cursor.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRORO
{
    [Guid("189E6BA3-D91A-11D5-8391-00B0D0292DCA")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IFunctionSet
    {
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743812)]
        void Close();

        /// <summary>
        /// Returns eleven parallel out arrays, one per listed field, for the rows requested from
        /// StartRow. The parameter order must match the server's signature exactly, because the
        /// call is bound by position.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743813)]
        int ReadRows([In] int StartRow, [In] int NumToRead, [Out] out Array Name, [Out] out Array ParamList, [Out] out Array ReturnType, [Out] out Array Origin, [Out] out Array InterfaceName, [Out] out Array LibraryName, [Out] out Array DllName, [Out] out Array HelpFile, [Out] out Array HelpContext, [Out] out Array FunctionObject, [Out] out Array Desc);

        [DispId(1610743814)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int GetCurrentRow();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743815)]
        void SetCurrentRow([In] int RowNum);

        /// <summary>
        /// This is declared last, so its vtable slot follows SetCurrentRow; reordering the members
        /// would send calls to the wrong server method.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743816)]
        void GetInclusionMask([Out] out Array Mask);
    }
}
