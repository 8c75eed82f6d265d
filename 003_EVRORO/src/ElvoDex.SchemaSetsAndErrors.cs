/*
 * Declares COM interop interfaces through which .NET code pulls rows from four kinds of native
 * result sets, plus two enums: one of error codes and one of named constants. Each set interface
 * follows the same cursor pattern. ReadRows fetches a block of rows from a start row and hands
 * back one out Array per column. GetCurrentRow and SetCurrentRow read and move the position,
 * GetInclusionMask returns a mask array, and Close ends use of the set. No method uses
 * PreserveSig, so a failing HRESULT from the COM object surfaces as a COMException whose HResult
 * can be matched against INTERNAL_ERRORS.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EVRORO
{
    /// <summary>
    /// TypeLibType 4304 combines the hidden, dual, nonextensible and dispatchable type-library
    /// flags. The Guid is the interface identifier that QueryInterface asks for, so it must match
    /// the native interface exactly.
    /// </summary>
    [ComImport, 
    TypeLibType((short) 4304), 
    Guid("F3F46495-1E31-11D5-87C2-00C04F38F9F6")]
    public interface ISchemaSet
    {
        /// <summary>
        /// Results come back column by column, one array per named column. The interop layer calls
        /// members by vtable slot in declaration order, so ReadRows must stay first here; moving it
        /// after Close, as the other interfaces order them, would call the wrong native slot.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743812)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array Owner, out Array DefaultCharacterSetCatalog, out Array DefaultCharacterSetSchema, out Array DefaultCharacterSetName);
        /// <summary>
        /// The cursor position lives only in the COM object, because these interfaces hold no
        /// fields; this call and SetCurrentRow are the only way to read or move it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743813)]
        int GetCurrentRow();
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743814)]
        void SetCurrentRow([In] int RowNum);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743815)]
        void GetInclusionMask(out Array Mask);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743816)]
        void Close();
    }

    /// <summary>
    /// Unlike ISchemaSet, Close takes the first slot here. Dispatch IDs rise with declaration
    /// order, from 1610743812 to 1610743816, matching the slot layout the native object exposes.
    /// </summary>
    [ComImport,
    TypeLibType((short) 4304),
    Guid("F3F464BD-1E31-11D5-87C2-00C04F38F9F6")]
    public interface IProviderTypeSet
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743812)]
        void Close();
        /// <summary>
        /// Twenty-one column arrays return per call. The parameter list must match the native
        /// signature in count, order and type; adding, dropping or reordering one breaks marshaling
        /// for every argument after it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743813)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array Name, out Array DataType, out Array ColumnSize, out Array LiteralPrefix, out Array LiteralSuffix, out Array CreateParams, out Array IsNullable, out Array CaseSensitive, out Array Searchable, out Array IsUnsigned, out Array FixedPrecScale, out Array AutoUniqueValue, out Array LocalTypeName, out Array MinimumScale, out Array MaximumScale, out Array GUID, out Array Typelib, out Array DefinitionVersion, out Array IsLong, out Array BestMatch, out Array IsFixedLength);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743814)]
        int GetCurrentRow();
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743815)]
        void SetCurrentRow([In] int RowNum);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743816)]
        void GetInclusionMask(out Array Mask);
    }

    /// <summary>
    /// Same cursor shape as ISchemaSet and IProviderTypeSet, with Close first, and a twenty-column
    /// ReadRows.
    /// </summary>
    [ComImport,
    TypeLibType((short) 4304),
    Guid("F3F464B8-1E31-11D5-87C2-00C04F38F9F6")]
    public interface IMemSet
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743812)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743813)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array DimUniqueName, out Array HierUniqueName, out Array LvlUniqueName, out Array LvlDepth, out Array Ordinal, out Array Name, out Array UniqueName, out Array MemType, out Array GUID, out Array Caption, out Array NChildren, out Array ParentDepth, out Array ParentUniqueName, out Array NParents, out Array Desc, out Array PropDataType, out Array Prop);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743814)]
        int GetCurrentRow();
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743815)]
        void SetCurrentRow([In] int RowNum);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743816)]
        void GetInclusionMask(out Array Mask);
    }

    /// <summary>
    /// COM interop does not carry a base interface's slots into a derived interface. Every IMemSet
    /// member is therefore redeclared with new, in the same order and with the same DispIds, ahead
    /// of the added member. Dropping one would shift ReadRows_2 into the wrong slot.
    /// </summary>
    [ComImport, Guid("926E4E9D-180E-4C67-A497-73AB9AE9FB80"), TypeLibType((short) 4304)]
    public interface IMemSet_1_1 : IMemSet
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743812)]
        new void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743813)]
        new int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array DimUniqueName, out Array HierUniqueName, out Array LvlUniqueName, out Array LvlDepth, out Array Ordinal, out Array Name, out Array UniqueName, out Array MemType, out Array GUID, out Array Caption, out Array NChildren, out Array ParentDepth, out Array ParentUniqueName, out Array NParents, out Array Desc, out Array PropDataType, out Array Prop);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743814)]
        new int GetCurrentRow();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743815)]
        new void SetCurrentRow([In] int RowNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743816)]
        new void GetInclusionMask(out Array Mask);
        /// <summary>
        /// Matches ReadRows except for the trailing Expr array, a twenty-first column, and sits in
        /// the next slot and DispId after GetInclusionMask. Code holding only an IMemSet reaches it
        /// by casting to IMemSet_1_1. That cast does a QueryInterface for this Guid and throws
        /// InvalidCastException if the native object lacks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743817)]
        int ReadRows_2([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array DimUniqueName, out Array HierUniqueName, out Array LvlUniqueName, out Array LvlDepth, out Array Ordinal, out Array Name, out Array UniqueName, out Array MemType, out Array GUID, out Array Caption, out Array NChildren, out Array ParentDepth, out Array ParentUniqueName, out Array NParents, out Array Desc, out Array PropDataType, out Array Prop, out Array Expr);
    }

    [ComImport, Guid("F3F464B3-1E31-11D5-87C2-00C04F38F9F6"), TypeLibType((short) 4304)]
    public interface IPropSet
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743812)]
        void Close();
        /// <summary>
        /// Sixteen column arrays return per call, with the same ordering constraint as the other
        /// ReadRows signatures.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743813)]
        int ReadRows([In] int StartRow, [In] int NumToRead, out Array CatalogName, out Array SchemaName, out Array CubeName, out Array DimUniqueName, out Array HierUniqueName, out Array LvlUniqueName, out Array MemUniqueName, out Array PropType, out Array UniqueName, out Array Caption, out Array PropDataType, out Array CharMaxLen, out Array OctetMaxLen, out Array Precision, out Array Scale, out Array Desc);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743814)]
        int GetCurrentRow();
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743815)]
        void SetCurrentRow([In] int RowNum);
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 64), DispId(1610743816)]
        void GetInclusionMask(out Array Mask);
    }

    /// <summary>
    /// TypeLibType 0x10 marks the enum hidden in the type library. The codes are negative as ints
    /// because the HRESULT severity bit is set; InvalidRow is 0x80042000, and each following member
    /// is one higher. Compare them with COMException.HResult after casting the member to int.
    /// </summary>
    [TypeLibType((short) 0x10)]
    public enum INTERNAL_ERRORS
    {
        InvalidRow = -2147213312,
        EndOfRowset = -2147213311,
        MDXSyntaxError = -2147213310,
        InvalidMask = -2147213309,
        InvalidPhysFileOpen = -2147213308,
        InvalidLibAssgn = -2147213307,
        InvalidIdentifier = -2147213306,
        InvalidDimension = -2147213305,
        InvalidDfltMem = -2147213304,
        InvalidMdDsName = -2147213303,
        InvalidNumHier = -2147213302,
        InvalidNumLvl = -2147213301,
        InvalidMetadata = -2147213300,
        InvalidFilter = -2147213299,
        InvalidTreeOp = -2147213298,
        InvalidAllTreeOp = -2147213297,
        MemMDUnsupported = -2147213296,
        MDDBStructureChanged = -2147213295,
        InvalidDimensnality = -2147213294,
        MDXNoData = -2147213293,
        MDXInternalError = -2147213292,
        NonConsecutiveAxes = -2147213291,
        OneMemPerDimOnSlicer = -2147213290,
        DimSpecOnMultAxis = -2147213289,
        MultTupItemsWSameDim = -2147213288,
        MDXInvalidMemberSpec = -2147213287,
        FormulaInUse = -2147213286,
        NoSuchFormula = -2147213285,
        FormulaExists = -2147213284,
        EmptySet = -2147213283,
        NoSuchSession = -2147213282,
        /// <summary>
        /// Last of 32 consecutive codes, 0x8004201F.
        /// </summary>
        MDXRTExecutionError = -2147213281
    }

    /// <summary>
    /// Unrelated groups share one enum, so one number has several names; 1 is LvlTypeRegular,
    /// TreeOpChildren, CoordinateTypeCube and ActionTypeURL. Enum.ToString or Enum.GetName on such
    /// a value may return any of those names. A switch cannot list two names with equal values as
    /// separate cases.
    /// </summary>
    [TypeLibType((short)0x10)]
    public enum INTERNAL_CONSTANTS
    {
        /// <summary>
        /// Level types are distinct powers of two from 1 to 32768, so they can be combined with
        /// bitwise OR and tested with AND without overlap.
        /// </summary>
        LvlTypeRegular = 1,
        LvlTypeAll = 2,
        LvlTypeCalculated = 4,
        LvlTypeTime = 16,
        LvlTypeYears = 32,
        LvlTypeHalfYear = 64,
        LvlTypeQuarters = 128,
        LvlTypeMonths = 256,
        LvlTypeWeeks = 512,
        LvlTypeDays = 1024,
        LvlTypeHours = 2048,
        LvlTypeMinutes = 4096,
        LvlTypeSeconds = 8192,
        LvlTypeUndefined = 16384,
        LvlTypeUnknown = 32768,
        /// <summary>
        /// Tree operations are also single bits, 1 to 32; all six ORed together give 63.
        /// </summary>
        TreeOpChildren = 1,
        TreeOpSiblings = 2,
        TreeOpParent = 4,
        TreeOpSelf = 8,
        TreeOpDescendants = 16,
        TreeOpAncestors = 32,
        /// <summary>
        /// These values are not contiguous. Ignore is 0, Underscore 16 and Dot 32, while
        /// NumericMissingA and NumericMissingZ bound a span of 26 values, 33 to 58, with only its
        /// ends named. NotMissing sits well above that span, at 127.
        /// </summary>
        NumericMissingIgnore = 0,
        NumericMissingUnderscore = 16,
        NumericMissingDot = 32,
        NumericMissingA = 33,
        NumericMissingZ = 58,
        NotMissing = 127,
        /// <summary>
        /// Coordinate types run contiguously from 1 to 6.
        /// </summary>
        CoordinateTypeCube = 1,
        CoordinateTypeDimension = 2,
        CoordinateTypeLevel = 3,
        CoordinateTypeMember = 4,
        CoordinateTypeSet = 5,
        CoordinateTypeCell = 6,
        /// <summary>
        /// Action types are not declared in numeric order: Proprietary 7 follows Command 8, and
        /// Commandline 5 comes last. Code must rely on the values, not member order. Together the
        /// action types cover every value from 1 through 8.
        /// </summary>
        ActionTypeURL = 1,
        ActionTypeHTML = 2,
        ActionTypeStatement = 3,
        ActionTypeDataset = 4,
        ActionTypeRowset = 6,
        ActionTypeCommand = 8,
        ActionTypeProprietary = 7,
        /// <summary>
        /// LvlNumUnspecified is the only negative member, so it cannot collide with any other value
        /// in the enum.
        /// </summary>
        LvlNumUnspecified= -1, 
        ActionTypeCommandline = 5
    }
}
