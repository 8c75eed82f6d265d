/*
 * Exposes COM data-set objects to .NET callers. Each ComImport class names a COM class by its
 * Guid, and the runtime activates that class when one is created with new. Every extern
 * InternalCall method is routed to the COM object's implementation through the interfaces the
 * class lists. DataSet_1_3Class and DataSet_1_4Class carry the table operations: column
 * definitions, projection, reading, adding, locking, updating and deleting records, and record
 * counts. DataSet_1_4Class adds extended-attribute members, one of which returns an
 * ExtendedAttributes object, and ExtendedAttributeSearchClass returns attribute results as
 * side-by-side arrays. The three enums give named error codes and bit flags as plain integers.
 */
namespace GARRETRA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members only through IDataSet_1_3 and DataSet_1_3. FHidden keeps the type out of
    /// type-library browsers. Changing the Guid points activation at a different COM class.
    /// </summary>
    [Guid("2BAD5589-6614-43C7-95FF-211E7D40F5C6"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public class DataSet_1_3Class : IDataSet_1_3, DataSet_1_3
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743843), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AddRecords([In] int BindKey, [In] ref Array NumericValues, [In] ref Array MissingNumericValues, [In] ref Array CharacterValues, out Array Bookmarks, out int Status);
        /// <summary>
        /// Each DispId must match the dispatch ID the COM type library gives the member.
        /// AlterColumnDef and AlterColumnDef_2 share one signature, so only their DispIds
        /// (1610743845 and 1610743853) decide which COM member a call reaches, and swapping them
        /// would silently call the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AlterColumnDef_2([In, MarshalAs(UnmanagedType.BStr)] string ColName, [In, MarshalAs(UnmanagedType.BStr)] string NewColName, [In, MarshalAs(UnmanagedType.BStr)] string ColLabel, [In, MarshalAs(UnmanagedType.BStr)] string FormatName, [In] short FormatWidth, [In] short FormatDecimal, [MarshalAs(UnmanagedType.BStr), In] string InformatName, [In] short InformatWidth, [In] short InformatDecimal);
        /// <summary>
        /// Strings are passed as BSTRs, and the width and decimal arguments are 16-bit shorts, so a
        /// width above 32767 cannot be expressed through this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743845)]
        public virtual extern void AlterColumnDef([In, MarshalAs(UnmanagedType.BStr)] string ColName, [MarshalAs(UnmanagedType.BStr), In] string NewColName, [In, MarshalAs(UnmanagedType.BStr)] string ColLabel, [In, MarshalAs(UnmanagedType.BStr)] string FormatName, [In] short FormatWidth, [In] short FormatDecimal, [In, MarshalAs(UnmanagedType.BStr)] string InformatName, [In] short InformatWidth, [In] short InformatDecimal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743847), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ChangeMode([In] int Mode);
        [DispId(1610743826), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        /// <summary>
        /// Takes Bookmarks in the same Array form that AddRecords and ReadRecords return, and
        /// reports one overall Status alongside a RecordStatus array.
        /// </summary>
        [DispId(1610743846), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteRecords([In] ref Array Bookmarks, out int Status, out Array RecordStatus);
        /// <summary>
        /// FieldInclusionMask is the only input. NumberColumns and twelve out arrays come back, one
        /// array per column attribute, from ColumnNames through SortedBy, so the arrays are read
        /// together by the same column position.
        /// </summary>
        [DispId(1610743840), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetColumnDefs([In] ref Array FieldInclusionMask, out int NumberColumns, out Array ColumnNames, out Array ColumnTypes, out Array ColumnLengths, out Array ColumnLabels, out Array FormatNames, out Array FormatWidths, out Array FormatDecimals, out Array FormatLengths, out Array InformatNames, out Array InformatWidths, out Array InformatDecimals, out Array SortedBy);
        /// <summary>
        /// Logical and physical counts come back as 32-bit ints, capped at 2,147,483,647.
        /// GetRecordCounts_3 returns the same pair in a wider type, and so does GetRecordCounts_4
        /// on DataSet_1_4Class.
        /// </summary>
        [DispId(1610743838), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRecordCounts(out int LogicalRecordCount, out int PhysicalRecordCount);
        [DispId(1610743851), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRecordCounts_2(out int LogicalRecordCount, out int PhysicalRecordCount);
        /// <summary>
        /// Currency marshaling maps the COM CURRENCY type, a 64-bit integer scaled by 10,000, onto
        /// decimal. A count of 3,000,000,000, above int.MaxValue, arrives here as 3000000000m, and
        /// the largest value it can carry is about 922,337,203,685,477.
        /// </summary>
        [DispId(1610743858), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRecordCounts_3([MarshalAs(UnmanagedType.Currency)] out decimal LogicalRecordCount, [MarshalAs(UnmanagedType.Currency)] out decimal PhysicalRecordCount);
        /// <summary>
        /// Unlike ReadRecords, this takes no row count or offset and returns no bookmarks or
        /// status: one PositionBookmark goes in, and one set of character, numeric and
        /// missing-numeric value arrays comes out.
        /// </summary>
        [DispId(1610743839), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void LockRecord([In] int Flags, [In] int BindKey, [In] ref Array PositionBookmark, out Array CharacterValues, out Array NumericValues, out Array MissingNumericValues);
        /// <summary>
        /// Selects NumberColumns columns with optional format and informat overrides, and hands
        /// back an int BindKey. That key has the same type and name as the key AddRecords,
        /// LockRecord, ReadRecords and UpdateRecords take as input.
        /// </summary>
        [DispId(1610743841), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ProjectColumns([In] int NumberColumns, [In] ref Array ProjectedColumns, [In] ref Array OverrideFormatNames, [In] ref Array OverrideFormatWidths, [In] ref Array OverrideFormatDecimals, [In] ref Array OverrideInformatNames, [In] ref Array OverrideInformatWidths, [In] ref Array OverrideInformatDecimals, out int BindKey, out int Status);
        /// <summary>
        /// Same managed signature as ProjectColumns; only DispId 1610743854 separates the two COM
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ProjectColumns_2([In] int NumberColumns, [In] ref Array ProjectedColumns, [In] ref Array OverrideFormatNames, [In] ref Array OverrideFormatWidths, [In] ref Array OverrideFormatDecimals, [In] ref Array OverrideInformatNames, [In] ref Array OverrideInformatWidths, [In] ref Array OverrideInformatDecimals, out int BindKey, out int Status);
        /// <summary>
        /// Values come back split into character, numeric and missing-numeric arrays, the same
        /// three-way split AddRecords takes as input. The call also returns Bookmarks in the form
        /// DeleteRecords and UpdateRecords accept, and a Status code.
        /// </summary>
        [DispId(1610743842), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadRecords([In] int Flags, [In] int BindKey, [In] ref Array PositionBookmark, [In] int NumberRowsToRead, [In] int RowsOffset, out Array CharacterValues, out Array NumericValues, out Array MissingNumericValues, out Array Bookmarks, out int Status);
        [DispId(1610743852), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadRecords_2([In] int Flags, [In] int BindKey, [In] ref Array PositionBookmark, [In] int NumberRowsToRead, [In] int RowsOffset, out Array CharacterValues, out Array NumericValues, out Array MissingNumericValues, out Array Bookmarks, out int Status);
        /// <summary>
        /// The three read entry points have identical managed signatures and differ only by DispId,
        /// so a caller chooses the COM member by choosing the method.
        /// </summary>
        [DispId(1610743857), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ReadRecords_3([In] int Flags, [In] int BindKey, [In] ref Array PositionBookmark, [In] int NumberRowsToRead, [In] int RowsOffset, out Array CharacterValues, out Array NumericValues, out Array MissingNumericValues, out Array Bookmarks, out int Status);
        /// <summary>
        /// Numeric and character data each come as a Changed array paired with a values array, with
        /// MissingNumericValues added for numerics. MethodStatus gives one result for the whole
        /// call, and RecordStatus gives an array, as in DeleteRecords.
        /// </summary>
        [DispId(1610743844), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void UpdateRecords([In] ref Array Bookmarks, [In] int BindKey, [In] ref Array ChangedNumericValues, [In] ref Array NumericValues, [In] ref Array MissingNumericValues, [In] ref Array ChangedCharacterValues, [In] ref Array CharacterValues, out int MethodStatus, out Array RecordStatus);
    }

    /// <summary>
    /// Repeats all 17 members of DataSet_1_3Class with the same DispIds, and adds
    /// DeleteExtendedAttributes, GetRecordCounts_4 and OpenExtendedAttributes. Calls written
    /// against the shared members therefore reach the same dispatch IDs on either class.
    /// </summary>
    [Guid("546FC2B4-13D0-474A-96A4-CB26BF08A3A2"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public class DataSet_1_4Class : IDataSet_1_4, DataSet_1_4
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743843)]
        public virtual extern void AddRecords([In] int BindKey, [In] ref Array NumericValues, [In] ref Array MissingNumericValues, [In] ref Array CharacterValues, out Array Bookmarks, out int Status);
        [DispId(1610743853), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void AlterColumnDef_2([In, MarshalAs(UnmanagedType.BStr)] string ColName, [MarshalAs(UnmanagedType.BStr), In] string NewColName, [In, MarshalAs(UnmanagedType.BStr)] string ColLabel, [In, MarshalAs(UnmanagedType.BStr)] string FormatName, [In] short FormatWidth, [In] short FormatDecimal, [In, MarshalAs(UnmanagedType.BStr)] string InformatName, [In] short InformatWidth, [In] short InformatDecimal);
        [DispId(1610743845), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AlterColumnDef([In, MarshalAs(UnmanagedType.BStr)] string ColName, [In, MarshalAs(UnmanagedType.BStr)] string NewColName, [MarshalAs(UnmanagedType.BStr), In] string ColLabel, [In, MarshalAs(UnmanagedType.BStr)] string FormatName, [In] short FormatWidth, [In] short FormatDecimal, [In, MarshalAs(UnmanagedType.BStr)] string InformatName, [In] short InformatWidth, [In] short InformatDecimal);
        [DispId(1610743847), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ChangeMode([In] int Mode);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743826)]
        public virtual extern void Close();
        [DispId(1610743846), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void DeleteRecords([In] ref Array Bookmarks, out int Status, out Array RecordStatus);
        /// <summary>
        /// Takes no arguments and returns nothing, so any failure can only surface as an exception
        /// from the COM call.
        /// </summary>
        [DispId(1610743870), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void DeleteExtendedAttributes();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743840)]
        public virtual extern void GetColumnDefs([In] ref Array FieldInclusionMask, out int NumberColumns, out Array ColumnNames, out Array ColumnTypes, out Array ColumnLengths, out Array ColumnLabels, out Array FormatNames, out Array FormatWidths, out Array FormatDecimals, out Array FormatLengths, out Array InformatNames, out Array InformatWidths, out Array InformatDecimals, out Array SortedBy);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743838), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRecordCounts(out int LogicalRecordCount, out int PhysicalRecordCount);
        [DispId(1610743851), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRecordCounts_2(out int LogicalRecordCount, out int PhysicalRecordCount);
        [DispId(1610743858), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRecordCounts_3([MarshalAs(UnmanagedType.Currency)] out decimal LogicalRecordCount, [MarshalAs(UnmanagedType.Currency)] out decimal PhysicalRecordCount);
        /// <summary>
        /// Returns the same two counts as signed 64-bit longs with no 10,000 scaling, so the
        /// managed values can reach 9,223,372,036,854,775,807.
        /// </summary>
        [DispId(1610743871), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRecordCounts_4(out long LogicalRecordCount, out long PhysicalRecordCount);
        [DispId(1610743839), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void LockRecord([In] int Flags, [In] int BindKey, [In] ref Array PositionBookmark, out Array CharacterValues, out Array NumericValues, out Array MissingNumericValues);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743844)]
        public virtual extern void UpdateRecords([In] ref Array Bookmarks, [In] int BindKey, [In] ref Array ChangedNumericValues, [In] ref Array NumericValues, [In] ref Array MissingNumericValues, [In] ref Array ChangedCharacterValues, [In] ref Array CharacterValues, out int MethodStatus, out Array RecordStatus);
        [DispId(1610743841), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void ProjectColumns([In] int NumberColumns, [In] ref Array ProjectedColumns, [In] ref Array OverrideFormatNames, [In] ref Array OverrideFormatWidths, [In] ref Array OverrideFormatDecimals, [In] ref Array OverrideInformatNames, [In] ref Array OverrideInformatWidths, [In] ref Array OverrideInformatDecimals, out int BindKey, out int Status);
        [DispId(1610743854), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProjectColumns_2([In] int NumberColumns, [In] ref Array ProjectedColumns, [In] ref Array OverrideFormatNames, [In] ref Array OverrideFormatWidths, [In] ref Array OverrideFormatDecimals, [In] ref Array OverrideInformatNames, [In] ref Array OverrideInformatWidths, [In] ref Array OverrideInformatDecimals, out int BindKey, out int Status);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)]
        public virtual extern void ReadRecords([In] int Flags, [In] int BindKey, [In] ref Array PositionBookmark, [In] int NumberRowsToRead, [In] int RowsOffset, out Array CharacterValues, out Array NumericValues, out Array MissingNumericValues, out Array Bookmarks, out int Status);
        [DispId(1610743852), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadRecords_2([In] int Flags, [In] int BindKey, [In] ref Array PositionBookmark, [In] int NumberRowsToRead, [In] int RowsOffset, out Array CharacterValues, out Array NumericValues, out Array MissingNumericValues, out Array Bookmarks, out int Status);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610743857)]
        public virtual extern void ReadRecords_3([In] int Flags, [In] int BindKey, [In] ref Array PositionBookmark, [In] int NumberRowsToRead, [In] int RowsOffset, out Array CharacterValues, out Array NumericValues, out Array MissingNumericValues, out Array Bookmarks, out int Status);
        /// <summary>
        /// Returns the ExtendedAttributes object as a COM interface wrapped by the runtime. IFlags
        /// is a plain int, so an enum value has to be cast before it is passed. IChunkSize goes in
        /// and OChunkSize comes out, and ONumAttrs uses the same Currency-to-decimal mapping as
        /// GetRecordCounts_3.
        /// </summary>
        [DispId(1610743869), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ExtendedAttributes OpenExtendedAttributes([In] int IFlags, [MarshalAs(UnmanagedType.Currency)] out decimal ONumAttrs, out int OMaxValLen, [In] int IChunkSize, out int OChunkSize);
    }

    /// <summary>
    /// Unlike the data-set classes, this class and its members carry no FHidden flags, so they stay
    /// visible in type-library browsers. Calls still bind by DispId through the listed interfaces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("488EFFB2-50DD-4F4A-BD5F-E9BD8EA1E6D6"), ComImport]
    public class ExtendedAttributeSearchClass : IExtendedAttributeSearch, ExtendedAttributeSearch
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern void CloseAttributeSearch();
        /// <summary>
        /// Each call fills ten out values: nine arrays laid side by side, and ORowsReturned, a
        /// Currency-marshaled decimal that carries a row count for the arrays.
        /// </summary>
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNextAttributeSearch(out Array OAttrName, out Array OAttrNamel, out Array OVarName, out Array OVarNamel, out Array OAttrValueS, out Array OAttrValuel, out Array OAttrValueD, out Array OAttrValueM, out Array OFlags, [MarshalAs(UnmanagedType.Currency)] out decimal ORowsReturned);
    }

    #region Enumerations

    /// <summary>
    /// All eighteen values are negative 32-bit integers, the form of failure HRESULTs, so one can
    /// be compared with the HResult of a COMException. Casting an unlisted HResult to ERRORS still
    /// succeeds and yields an unnamed value, so Enum.IsDefined is needed to tell known codes apart.
    /// No member is zero, so default(ERRORS) names none of them.
    /// </summary>
    public enum ERRORS
    {
        AFApplicationError = -2147217406,
        DiskFull = -2147213305,
        GenericError = -2147217407,
        InvalidFieldMask = -2147213302,
        InvalidInterface = -2147213300,
        InvalidLName = -2147213310,
        InvalidOptName = -2147213308,
        InvalidOptValue = -2147213309,
        InvalidPassword = -2147213306,
        InvalidPName = -2147213312,
        InvalidVarName = -2147213301,
        LNameNoAssign = -2147213307,
        NoAccessMethod = -2147213311,
        NoLock = -2147213303,
        NoReplace = -2147213304,
        NotAuthorized = -2147213297,
        VarNameConflicts = -2147213298,
        VarNameExists = -2147213299
    }

    /// <summary>
    /// A separate pair of negative codes kept apart from ERRORS; the two values differ by one, and
    /// neither collides with an ERRORS value.
    /// </summary>
    public enum ExtendedAttributeSearchERRORS
    {
        // Fields
        ExtendedAttributeSearchExtendedAttributesError = -2113638398,
        ExtendedAttributeSearchNoMoreAttributes = -2113638399
    }

    /// <summary>
    /// Each of the twelve values is a distinct single bit from 0x1 to 0x800, so values combine with
    /// | without overlap. For example, TableFlag | CharacterTypeFlag is 2 | 8 = 10, and 10 &amp;
    /// TableFlag is nonzero. Without a Flags attribute, ToString on that combined value gives "10"
    /// rather than the two names.
    /// </summary>
    public enum ExtendedAttributesCONSTANTS
    {
        // Fields
        ExtendedAttributesExtendedAttributesAddOrUpdateFlag = 0x100,
        ExtendedAttributesExtendedAttributesCharacterTypeFlag = 8,
        ExtendedAttributesExtendedAttributesColumnFlag = 4,
        ExtendedAttributesExtendedAttributesDateTimeTypeFlag = 0x200,
        ExtendedAttributesExtendedAttributesDeleteFlag = 1,
        ExtendedAttributesExtendedAttributesDirtyDataFlag = 0x40,
        ExtendedAttributesExtendedAttributesGenericFlag1 = 0x400,
        ExtendedAttributesExtendedAttributesGenericFlag2 = 0x800,
        ExtendedAttributesExtendedAttributesNamesOnlyFlag = 0x80,
        ExtendedAttributesExtendedAttributesNumericTypeFlag = 0x10,
        ExtendedAttributesExtendedAttributesTableFlag = 2,
        ExtendedAttributesExtendedAttributesVolatileFlag = 0x20
    }

    #endregion Enumerations
}
