/*
 * Declares a managed wrapper for a COM class whose methods have no managed bodies. Each extern
 * InternalCall member is routed by the runtime to the COM object, and its arguments are converted
 * by the marshaling attributes shown: arrays travel as SAFEARRAYs, strings as BSTRs, object values
 * as VARIANTs and decimals as the 64-bit COM currency type. Most methods report their outcome
 * through an out int Status, batch methods also return per-item status arrays, and a failing COM
 * result surfaces as an exception. Constructing the class creates the COM object registered under
 * the Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RenbeNor
{
    /// <summary>
    /// ComImport with this Guid makes new Statement_1_1Class() create the COM object registered
    /// under that class id, and the constructor throws a COMException if it is not registered.
    /// ClassInterfaceType.None generates no class interface, so clients call through IStatement_1_1
    /// or Statement_1_1. The DispIds run consecutively from 1610743813 to 1610743869 in declaration
    /// order and must stay in step with those interfaces.
    /// </summary>
    [ComImport]
    [Guid("EEF446AD-788F-4C69-BD9E-391EB654BD4A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Statement_1_1Class : IStatement_1_1, Statement_1_1
    {
        /// <summary>
        /// Input arrays are marked [In], so changes the COM side makes to Values, LenOrInd or
        /// RowOperations are not copied back. Bookmarks, BookmarksLenOrInd and RowStatus are
        /// SAFEARRAYs the COM side allocates, and the marshaler turns them into new managed Arrays
        /// whose element types come from the SAFEARRAY.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add(
            [In] int RowNumber,
            [In] ref Array Values,
            [In] ref Array LenOrInd,
            [In] ref Array RowOperations,
            [In] int LockType,
            out Array Bookmarks,
            out Array BookmarksLenOrInd,
            out Array RowStatus,
            out int Status);


        /// <summary>
        /// Status comes back as an array and BmgrStatus as a single int, so a caller has to check
        /// both. No managed code checks that the five input arrays have matching lengths.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BindCols(
            [In] ref Array ColumnNumbers,
            [In] ref Array TargetTypes,
            [In] ref Array FormatNames,
            [In] ref Array ColumnWidths,
            [In] ref Array BindTypes,
            out Array Status,
            out int BmgrStatus);


        /// <summary>
        /// Has the same two-level status shape as BindCols, with six separate input arrays that are
        /// each marshaled on their own.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BindParameters(
            [In] ref Array ParameterNumbers,
            [In] ref Array ValueTypes,
            [In] ref Array ParameterTypes,
            [In] ref Array ParameterSizes,
            [In] ref Array DecimalDigits,
            [In] ref Array BindTypes,
            out Array Status,
            out int BmgrStatus);


        /// <summary>
        /// Unlike Add, it takes no row number, row operations or lock type. It also returns
        /// RowsAffected as an int alongside Status.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BulkOpsAdd(
            [In] ref Array Values,
            [In] ref Array LenOrInd,
            out Array Bookmarks,
            out Array BookmarksLenOrInd,
            out Array RowStatus,
            out int RowsAffected,
            out int Status);


        /// <summary>
        /// Takes no input, and its whole result is the Status int. A COM call that succeeds raises
        /// no exception whatever value Status holds.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cancel(out int Status);


        /// <summary>
        /// This is the only member with neither parameters nor a return value, so a failure can
        /// surface only as an exception from the COM call.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();


        /// <summary>
        /// Like Cancel, its only result is the Status int.
        /// </summary>
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseCursor(out int Status);


        /// <summary>
        /// ColAttributesFlat below has exactly this signature and differs only in DispId. Which of
        /// the two runs depends solely on the dispatch id sent, so the two must not be swapped when
        /// editing.
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ColAttributes(
            [In] ref Array ColumnNumbers,
            [In] ref Array FieldIdentifiers,
            [In] ref Array FieldIndicators,
            out Array AttrValues,
            out Array AttrStatus,
            out int Status);


        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ColAttributesFlat(
            [In] ref Array ColumnNumbers,
            [In] ref Array FieldIdentifiers,
            [In] ref Array FieldIndicators,
            out Array AttrValues,
            out Array AttrStatus,
            out int Status);


        /// <summary>
        /// A null C# string becomes a null BSTR pointer, while "" becomes an allocated zero-length
        /// BSTR, so the two reach the COM side as different values.
        /// </summary>
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ColumnPrivileges(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableName,
            [MarshalAs(UnmanagedType.BStr)][In] string ColumnName,
            out int Status);


        /// <summary>
        /// Has the same four BSTR names as ColumnPrivileges but a different DispId.
        /// </summary>
        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Columns(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableName,
            [MarshalAs(UnmanagedType.BStr)][In] string ColumnName,
            out int Status);


        /// <summary>
        /// Mixes BSTR names with a column list passed as a SAFEARRAY. Flags and Reserved are plain
        /// ints passed by value.
        /// </summary>
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ColumnStatistics(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableName,
            [In] ref Array Columns,
            [In] int Flags,
            [In] int Reserved,
            out int Status);


        /// <summary>
        /// RowNumber and RowsToDelete are 32-bit ints, so neither can exceed 2,147,483,647.
        /// RowStatus is the only array returned.
        /// </summary>
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete(
            [In] int RowNumber,
            [In] int RowsToDelete,
            [In] ref Array RowOperations,
            [In] int LockType,
            out Array RowStatus,
            out int Status);


        /// <summary>
        /// Returns RowsAffected as an int alongside the RowStatus array and the overall Status.
        /// </summary>
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteByBookmark(
            [In] ref Array Bookmarks,
            [In] ref Array BookmarksLenOrInd,
            out Array RowStatus,
            out int RowsAffected,
            out int Status);


        /// <summary>
        /// Every result here is an array, including Status. There is no single status int, so
        /// success is judged entry by entry.
        /// </summary>
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DescribeCols(
            [In] ref Array ColumnNumbers,
            out Array ColumnNames,
            out Array DataTypes,
            out Array ColumnSizes,
            out Array DecimalDigits,
            out Array Nullables,
            out Array Status);


        /// <summary>
        /// ParameterSize comes back as COM currency, a 64-bit integer scaled by 10,000. A size of
        /// 255 arrives as 2,550,000 and the marshaler converts it back to 255m. Values are limited
        /// to four decimal places and about ±922,337,203,685,477.
        /// </summary>
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DescribeParam(
            [In] int ParameterNumber,
            out int DataType,
            [MarshalAs(UnmanagedType.Currency)] out decimal ParameterSize,
            out int DecimalDigits,
            out int Nullable,
            out int Status);


        /// <summary>
        /// The array form of DescribeParam: sizes arrive in an Array rather than as currency
        /// decimals, and status is per entry.
        /// </summary>
        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DescribeParams(
            [In] ref Array ParameterNumbers,
            out Array DataTypes,
            out Array ParameterSizes,
            out Array DecimalDigits,
            out Array Nullables,
            out Array Status);


        /// <summary>
        /// Reports at three levels: ParamsProcessed as an int, ParamStatus as an array and Status
        /// as the overall int.
        /// </summary>
        [DispId(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExecDirect(
            [MarshalAs(UnmanagedType.BStr)][In] string StatementText,
            [In] ref Array InParameters,
            [In] ref Array InLenOrInd,
            [In] ref Array PParamOperations,
            out Array OutParameters,
            out Array OutLenOrInd,
            out int ParamsProcessed,
            out Array ParamStatus,
            out int Status);


        /// <summary>
        /// Takes the same inputs as ExecDirect, but its last out parameter is a currency RowCount
        /// in place of Status. This variant therefore gives a row count and no status int.
        /// </summary>
        [DispId(1610743831)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExecDirectWithRowCount(
            [MarshalAs(UnmanagedType.BStr)][In] string StatementText,
            [In] ref Array InParameters,
            [In] ref Array InLenOrInd,
            [In] ref Array PParamOperations,
            out Array OutParameters,
            out Array OutLenOrInd,
            out int ParamsProcessed,
            out Array ParamStatus,
            [MarshalAs(UnmanagedType.Currency)] out decimal RowCount);


        /// <summary>
        /// No statement text is passed. Otherwise the parameter layout matches ExecDirect exactly.
        /// </summary>
        [DispId(1610743832)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute(
            [In] ref Array InParameters,
            [In] ref Array InLenOrInd,
            [In] ref Array PParamOperations,
            out Array OutParameters,
            out Array OutLenOrInd,
            out int ParamsProcessed,
            out Array ParamStatus,
            out int Status);


        /// <summary>
        /// Relates to Execute the way ExecDirectWithRowCount relates to ExecDirect: the currency
        /// RowCount replaces Status.
        /// </summary>
        [DispId(1610743833)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExecuteWithRowCount(
            [In] ref Array InParameters,
            [In] ref Array InLenOrInd,
            [In] ref Array PParamOperations,
            out Array OutParameters,
            out Array OutLenOrInd,
            out int ParamsProcessed,
            out Array ParamStatus,
            [MarshalAs(UnmanagedType.Currency)] out decimal RowCount);


        /// <summary>
        /// Takes no inputs. Values, LenOrInd and RowStatus are fresh managed arrays built from the
        /// SAFEARRAYs returned on each call.
        /// </summary>
        [DispId(1610743834)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Fetch(
            out Array Values,
            out Array LenOrInd,
            out Array RowStatus,
            out int Status);


        /// <summary>
        /// Bookmarks and BookmarksLenOrInd are [In] only, and the outputs have the same shape as
        /// Fetch.
        /// </summary>
        [DispId(1610743835)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FetchByBookmark(
            [In] ref Array Bookmarks,
            [In] ref Array BookmarksLenOrInd,
            out Array Values,
            out Array LenOrInd,
            out Array RowStatus,
            out int Status);


        /// <summary>
        /// FetchOffset is sent as currency, so an offset of -3 travels as the scaled integer
        /// -30,000. Digits beyond four decimal places cannot be carried.
        /// </summary>
        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FetchScroll(
            [In] int FetchOrientation,
            [MarshalAs(UnmanagedType.Currency)][In] decimal FetchOffset,
            [In] ref Array Bookmark,
            out Array Values,
            out Array LenOrInd,
            out Array RowStatus,
            out int Status);


        /// <summary>
        /// Takes two sets of three BSTR names, prefixed Pk and Fk, and its only result is Status.
        /// </summary>
        [DispId(1610743837)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ForeignKeys(
            [MarshalAs(UnmanagedType.BStr)][In] string PkCatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string PkSchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string PkTableName,
            [MarshalAs(UnmanagedType.BStr)][In] string FkCatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string FkSchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string FkTableName,
            out int Status);


        /// <summary>
        /// Option is a plain int by value, and Status is the only result.
        /// </summary>
        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FreeStmt(
            [In] int Option,
            out int Status);


        /// <summary>
        /// The array form of FreeStmt: Options go in, and an array of statuses comes out instead of
        /// a single int.
        /// </summary>
        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FreeStmtArray(
            [In] ref Array Options,
            out Array Status);


        /// <summary>
        /// value comes back as a VARIANT converted to a boxed managed object, so the caller must
        /// cast or unbox it to the attribute's actual type.
        /// </summary>
        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAttr(
            [In] int Attr,
            [In] int Indicator,
            [MarshalAs(UnmanagedType.Struct)] out object value,
            out int Status);


        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAttrs(
            [In] ref Array Attrs,
            [In] ref Array Indicators,
            out Array Values,
            out Array Status);


        /// <summary>
        /// Offset, Length and LenOrInd are ints here. GetData64 carries Offset and LenOrInd as
        /// currency for values beyond 2,147,483,647.
        /// </summary>
        [DispId(1610743842)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetData(
            [In] int ColumnNumber,
            [In] int TargetType,
            [In] int Offset,
            [In] int Length,
            [MarshalAs(UnmanagedType.Struct)] out object Data,
            out int LenOrInd,
            out int Status);


        /// <summary>
        /// Takes three parallel input arrays and returns Values and Status arrays, with no overall
        /// status int.
        /// </summary>
        [DispId(1610743843)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDiagFields(
            [In] ref Array RecNumbers,
            [In] ref Array DiagIdentifiers,
            [In] ref Array DiagIndicators,
            out Array Values,
            out Array Status);


        /// <summary>
        /// SqlStates, NativeErrors and MessageTexts are separate output arrays. Their element types
        /// are whatever the returned SAFEARRAYs hold.
        /// </summary>
        [DispId(1610743844)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDiagRecs(
            [In] ref Array RecNumbers,
            out Array SqlStates,
            out Array NativeErrors,
            out Array MessageTexts,
            out Array Status);


        /// <summary>
        /// DataType is passed by value, and Status is the only result this call returns.
        /// </summary>
        [DispId(1610743845)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetTypeInformation(
            [In] int DataType,
            out int Status);


        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoreResults(out int Status);


        /// <summary>
        /// The count is the return value and the status is the out parameter, so both need reading.
        /// NumResultCols and ParamData follow the same pattern.
        /// </summary>
        [DispId(1610743847)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int NumParams(out int Status);


        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int NumResultCols(out int Status);


        [DispId(1610743849)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ParamData(out int Status);


        [DispId(1610743850)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Position(
            [In] int RowNumber,
            [In] int LockType,
            out int Status);


        [DispId(1610743851)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Prepare(
            [MarshalAs(UnmanagedType.BStr)][In] string StatementText,
            out int Status);


        /// <summary>
        /// This is the only member that returns a value without a Status out parameter, so the int
        /// return is its only result.
        /// </summary>
        [DispId(1610743852)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PrepareWithNumResultCols(
            [MarshalAs(UnmanagedType.BStr)][In] string StatementText);


        [DispId(1610743853)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrimaryKeys(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableName,
            out int Status);


        [DispId(1610743854)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProcedureColumns(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string ProcName,
            [MarshalAs(UnmanagedType.BStr)][In] string ColumnName,
            out int Status);


        [DispId(1610743855)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Procedures(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string ProcName,
            out int Status);


        /// <summary>
        /// Data is marshaled as a VARIANT, so the object's managed type decides what is sent. For
        /// example, an int becomes VT_I4 and a string VT_BSTR.
        /// </summary>
        [DispId(1610743856)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutData(
            [MarshalAs(UnmanagedType.Struct)][In] object Data,
            [In] int LenOrInd,
            out int Status);


        /// <summary>
        /// Returns the same three output arrays as Fetch, and RowsToRefresh is capped by the int
        /// range.
        /// </summary>
        [DispId(1610743857)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh(
            [In] int RowNumber,
            [In] int RowsToRefresh,
            [In] int LockType,
            out Array Values,
            out Array LenOrInd,
            out Array RowStatus,
            out int Status);


        /// <summary>
        /// The [return:] attribute marshals the result as currency. A count of 12 arrives as
        /// 120,000 and becomes 12m, while Status still comes back through the out int.
        /// </summary>
        [DispId(1610743858)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public virtual extern decimal RowCount(out int Status);


        /// <summary>
        /// value is sent as a VARIANT built from the boxed object, mirroring how GetAttr returns
        /// it.
        /// </summary>
        [DispId(1610743859)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAttr(
            [In] int Attr,
            [In] int Indicator,
            [MarshalAs(UnmanagedType.Struct)][In] object value,
            out int Status);


        /// <summary>
        /// Attrs, Indicators and Values are separate [In] arrays, and only a status array comes
        /// back.
        /// </summary>
        [DispId(1610743860)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAttrs(
            [In] ref Array Attrs,
            [In] ref Array Indicators,
            [In] ref Array Values,
            out Array Status);


        /// <summary>
        /// Its argument order differs from the other catalog methods: an int comes first, then
        /// three names, then two ints.
        /// </summary>
        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SpecialColumns(
            [In] int IdentifierType,
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableName,
            [In] int Scope,
            [In] int Nullable,
            out int Status);


        /// <summary>
        /// Unique and Reserved are plain ints following the three BSTR names.
        /// </summary>
        [DispId(1610743862)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Statistics(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableName,
            [In] int Unique,
            [In] int Reserved,
            out int Status);


        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TablePrivileges(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableName,
            out int Status);


        /// <summary>
        /// Takes four BSTR names, the last being TableType, and returns only Status.
        /// </summary>
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Tables(
            [MarshalAs(UnmanagedType.BStr)][In] string CatalogName,
            [MarshalAs(UnmanagedType.BStr)][In] string SchemaName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableName,
            [MarshalAs(UnmanagedType.BStr)][In] string TableType,
            out int Status);


        /// <summary>
        /// Has the same inputs as Add, but returns only RowStatus and Status, with no bookmark
        /// arrays.
        /// </summary>
        [DispId(1610743865)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update(
            [In] int RowNumber,
            [In] ref Array Values,
            [In] ref Array LenOrInd,
            [In] ref Array RowOperations,
            [In] int LockType,
            out Array RowStatus,
            out int Status);


        /// <summary>
        /// Compared with DeleteByBookmark, it takes Values and LenOrInd in place of Bookmarks and
        /// BookmarksLenOrInd.
        /// </summary>
        [DispId(1610743866)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateByBookmark(
            [In] ref Array Values,
            [In] ref Array LenOrInd,
            out Array RowStatus,
            out int RowsAffected,
            out int Status);


        /// <summary>
        /// An Offset of 3,000,000,000 does not fit GetData's int, but here it is sent as the
        /// currency integer 30,000,000,000,000. Length stays an int, and LenOrInd returns as
        /// currency.
        /// </summary>
        [DispId(1610743867)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetData64(
            [In] int ColumnNumber,
            [In] int TargetType,
            [MarshalAs(UnmanagedType.Currency)][In] decimal Offset,
            [In] int Length,
            [MarshalAs(UnmanagedType.Struct)] out object Data,
            [MarshalAs(UnmanagedType.Currency)] out decimal LenOrInd,
            out int Status);


        /// <summary>
        /// Differs from FetchScroll in its output shape: RowsFetched as an int and a single
        /// RowBuffer array replace the Values and LenOrInd arrays.
        /// </summary>
        [DispId(1610743868)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FetchScroll2(
            [In] int FetchOrientation,
            [MarshalAs(UnmanagedType.Currency)][In] decimal FetchOffset,
            [In] ref Array Bookmark,
            out int RowsFetched,
            out Array RowStatus,
            out Array RowBuffer,
            out int Status);


        /// <summary>
        /// All four parameters are outputs. It takes no input and returns three ints alongside
        /// Status.
        /// </summary>
        [DispId(1610743869)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutQuery(
            out int RowNumber,
            out int Ordinal,
            out int BType,
            out int Status);
    }
}
