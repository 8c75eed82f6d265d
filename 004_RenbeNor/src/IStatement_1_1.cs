/*
 * Declares a dual COM interface through which managed code drives a native statement object. Each
 * method is an InternalCall stub: the runtime marshals the arguments, calls the matching vtable
 * slot, and turns a failing HRESULT into an exception before any out value is read. Batch data
 * travels as SAFEARRAY-backed System.Array values, text as BSTR, single loose values as VARIANT,
 * and large counts or offsets as CURRENCY-scaled decimals. Parameter shapes repeat across calls:
 * Values with LenOrInd, Bookmarks with BookmarksLenOrInd, and RowStatus beside an int Status. As a
 * result, outputs of one call have the same shape as inputs of another.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RenbeNor
{
    /// <summary>
    /// ComImport with this Guid makes a cast on the runtime wrapper query the native object for
    /// this IID. The flags mark the interface as dual and non-extensible, so late-bound callers
    /// reach the same methods through the DispId values below. Vtable slots follow declaration
    /// order, so inserting, removing or reordering members shifts every later slot and sends calls
    /// to the wrong native method. Members inherited from IStatement take no slots in this
    /// interface's layout.
    /// </summary>
    [ComImport]
    [Guid("D6726CF8-4069-4DAE-B2E1-BE3AAC9392B9")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IStatement_1_1 : IStatement
    {
        /// <summary>
        /// Values, LenOrInd and RowOperations are parallel input arrays for the row at RowNumber.
        /// The returned Bookmarks and BookmarksLenOrInd have the same shape that DeleteByBookmark
        /// and FetchByBookmark accept. Because the ref inputs are marked In, changes the callee
        /// makes to them are not marshalled back.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] int RowNumber, [In] ref Array Values, [In] ref Array LenOrInd, [In] ref Array RowOperations, [In] int LockType, out Array Bookmarks, out Array BookmarksLenOrInd, out Array RowStatus, out int Status);

        /// <summary>
        /// The five input arrays are read together element by element. Status comes back as an
        /// array, while BmgrStatus is one int covering the whole call.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BindCols([In] ref Array ColumnNumbers, [In] ref Array TargetTypes, [In] ref Array FormatNames, [In] ref Array ColumnWidths, [In] ref Array BindTypes, out Array Status, out int BmgrStatus);

        /// <summary>
        /// Like BindCols, this takes parallel input arrays and returns both a Status array and a
        /// single BmgrStatus.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BindParameters([In] ref Array ParameterNumbers, [In] ref Array ValueTypes, [In] ref Array ParameterTypes, [In] ref Array ParameterSizes, [In] ref Array DecimalDigits, [In] ref Array BindTypes, out Array Status, out int BmgrStatus);

        /// <summary>
        /// Unlike Add, this takes no row number, lock type or row operations, and it also reports
        /// RowsAffected.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BulkOpsAdd([In] ref Array Values, [In] ref Array LenOrInd, out Array Bookmarks, out Array BookmarksLenOrInd, out Array RowStatus, out int RowsAffected, out int Status);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel(out int Status);

        /// <summary>
        /// Close is the only member with no output at all, so an exception raised from its HRESULT
        /// is the only sign of failure.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseCursor(out int Status);

        /// <summary>
        /// This has exactly the same signature as ColAttributesFlat; the two differ only by slot
        /// and DispId. Swapping their declarations would route each call to the other native method
        /// without any compile or marshalling error.
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ColAttributes([In] ref Array ColumnNumbers, [In] ref Array FieldIdentifiers, [In] ref Array FieldIndicators, out Array AttrValues, out Array AttrStatus, out int Status);

        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ColAttributesFlat([In] ref Array ColumnNumbers, [In] ref Array FieldIdentifiers, [In] ref Array FieldIndicators, out Array AttrValues, out Array AttrStatus, out int Status);

        /// <summary>
        /// Each name is passed as a BSTR, and a null string is sent as a null BSTR rather than an
        /// empty one.
        /// </summary>
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ColumnPrivileges([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string TableName, [In] [MarshalAs(UnmanagedType.BStr)] string ColumnName, out int Status);

        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Columns([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string TableName, [In] [MarshalAs(UnmanagedType.BStr)] string ColumnName, out int Status);

        /// <summary>
        /// Columns is the only array input here; Flags and Reserved are passed through as plain
        /// ints.
        /// </summary>
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ColumnStatistics([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string TableName, [In] ref Array Columns, [In] int Flags, [In] int Reserved, out int Status);

        /// <summary>
        /// RowsToDelete counts rows starting from RowNumber. RowStatus is the only array output.
        /// </summary>
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int RowNumber, [In] int RowsToDelete, [In] ref Array RowOperations, [In] int LockType, out Array RowStatus, out int Status);

        /// <summary>
        /// This takes the same Bookmarks and BookmarksLenOrInd pair that Add and BulkOpsAdd return.
        /// </summary>
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteByBookmark([In] ref Array Bookmarks, [In] ref Array BookmarksLenOrInd, out Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// One ParameterNumbers-style input array drives six parallel output arrays, with Status
        /// among them as an array rather than an int.
        /// </summary>
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DescribeCols([In] ref Array ColumnNumbers, out Array ColumnNames, out Array DataTypes, out Array ColumnSizes, out Array DecimalDigits, out Array Nullables, out Array Status);

        /// <summary>
        /// ParameterSize is marshalled as CURRENCY, a 64-bit integer scaled by 10,000. A size of
        /// 5,000,000,000 therefore travels as 50,000,000,000,000, and the usable range is about
        /// plus or minus 922 trillion with four decimal places.
        /// </summary>
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DescribeParam([In] int ParameterNumber, out int DataType, [MarshalAs(UnmanagedType.Currency)] out decimal ParameterSize, out int DecimalDigits, out int Nullable, out int Status);

        /// <summary>
        /// This is the batch form of DescribeParam: ParameterNumbers picks the parameters, and
        /// every output, Status included, is an array.
        /// </summary>
        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DescribeParams([In] ref Array ParameterNumbers, out Array DataTypes, out Array ParameterSizes, out Array DecimalDigits, out Array Nullables, out Array Status);

        /// <summary>
        /// StatementText and the three parameter input arrays go in; OutParameters and OutLenOrInd
        /// return output values, and ParamsProcessed counts the parameter sets handled.
        /// </summary>
        [DispId(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExecDirect([In] [MarshalAs(UnmanagedType.BStr)] string StatementText, [In] ref Array InParameters, [In] ref Array InLenOrInd, [In] ref Array PParamOperations, out Array OutParameters, out Array OutLenOrInd, out int ParamsProcessed, out Array ParamStatus, out int Status);

        /// <summary>
        /// This takes the same inputs as ExecDirect, but the last output is a CURRENCY RowCount
        /// instead of an int Status. A call that does not throw therefore returns no separate
        /// status code.
        /// </summary>
        [DispId(1610743831)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExecDirectWithRowCount([In] [MarshalAs(UnmanagedType.BStr)] string StatementText, [In] ref Array InParameters, [In] ref Array InLenOrInd, [In] ref Array PParamOperations, out Array OutParameters, out Array OutLenOrInd, out int ParamsProcessed, out Array ParamStatus, [MarshalAs(UnmanagedType.Currency)] out decimal RowCount);

        /// <summary>
        /// This matches ExecDirect except that it takes no StatementText.
        /// </summary>
        [DispId(1610743832)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Execute([In] ref Array InParameters, [In] ref Array InLenOrInd, [In] ref Array PParamOperations, out Array OutParameters, out Array OutLenOrInd, out int ParamsProcessed, out Array ParamStatus, out int Status);

        /// <summary>
        /// This is Execute with the trailing Status replaced by a CURRENCY RowCount, mirroring
        /// ExecDirectWithRowCount.
        /// </summary>
        [DispId(1610743833)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExecuteWithRowCount([In] ref Array InParameters, [In] ref Array InLenOrInd, [In] ref Array PParamOperations, out Array OutParameters, out Array OutLenOrInd, out int ParamsProcessed, out Array ParamStatus, [MarshalAs(UnmanagedType.Currency)] out decimal RowCount);

        [DispId(1610743834)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Fetch(out Array Values, out Array LenOrInd, out Array RowStatus, out int Status);

        [DispId(1610743835)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FetchByBookmark([In] ref Array Bookmarks, [In] ref Array BookmarksLenOrInd, out Array Values, out Array LenOrInd, out Array RowStatus, out int Status);

        /// <summary>
        /// FetchOffset is CURRENCY, so it can exceed int range. Bookmark is an array input, even
        /// though it is named for a single bookmark.
        /// </summary>
        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FetchScroll([In] int FetchOrientation, [In] [MarshalAs(UnmanagedType.Currency)] decimal FetchOffset, [In] ref Array Bookmark, out Array Values, out Array LenOrInd, out Array RowStatus, out int Status);

        [DispId(1610743837)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ForeignKeys([In] [MarshalAs(UnmanagedType.BStr)] string PkCatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string PkSchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string PkTableName, [In] [MarshalAs(UnmanagedType.BStr)] string FkCatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string FkSchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string FkTableName, out int Status);

        /// <summary>
        /// Option is a single int; FreeStmtArray is the batch form, and it returns Status as an
        /// array.
        /// </summary>
        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FreeStmt([In] int Option, out int Status);

        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FreeStmtArray([In] ref Array Options, out Array Status);

        /// <summary>
        /// The value comes back as a VARIANT unwrapped into a managed object, so callers must check
        /// its runtime type before casting.
        /// </summary>
        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAttr([In] int Attr, [In] int Indicator, [MarshalAs(UnmanagedType.Struct)] out object value, out int Status);

        /// <summary>
        /// Attrs and Indicators are parallel arrays; Values and Status are returned as arrays in
        /// the same arrangement.
        /// </summary>
        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAttrs([In] ref Array Attrs, [In] ref Array Indicators, out Array Values, out Array Status);

        /// <summary>
        /// Offset and Length are int here. GetData64 takes the same column and type arguments but
        /// widens Offset and LenOrInd to CURRENCY.
        /// </summary>
        [DispId(1610743842)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetData([In] int ColumnNumber, [In] int TargetType, [In] int Offset, [In] int Length, [MarshalAs(UnmanagedType.Struct)] out object Data, out int LenOrInd, out int Status);

        [DispId(1610743843)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDiagFields([In] ref Array RecNumbers, [In] ref Array DiagIdentifiers, [In] ref Array DiagIndicators, out Array Values, out Array Status);

        /// <summary>
        /// RecNumbers selects the records, and SqlStates, NativeErrors and MessageTexts come back
        /// as parallel arrays.
        /// </summary>
        [DispId(1610743844)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDiagRecs([In] ref Array RecNumbers, out Array SqlStates, out Array NativeErrors, out Array MessageTexts, out Array Status);

        [DispId(1610743845)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTypeInformation([In] int DataType, out int Status);

        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoreResults(out int Status);

        /// <summary>
        /// The int return is the native retval. Since a failing HRESULT throws, that value and
        /// Status are only seen when the call succeeds.
        /// </summary>
        [DispId(1610743847)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int NumParams(out int Status);

        /// <summary>
        /// As with NumParams, the returned count is only available after a call that did not throw.
        /// </summary>
        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int NumResultCols(out int Status);

        /// <summary>
        /// This has the same return pattern as NumParams: an int retval plus an out Status.
        /// </summary>
        [DispId(1610743849)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ParamData(out int Status);

        [DispId(1610743850)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Position([In] int RowNumber, [In] int LockType, out int Status);

        [DispId(1610743851)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Prepare([In] [MarshalAs(UnmanagedType.BStr)] string StatementText, out int Status);

        /// <summary>
        /// This is the only member without a Status output, so the int return and any exception are
        /// its whole result.
        /// </summary>
        [DispId(1610743852)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int PrepareWithNumResultCols([In] [MarshalAs(UnmanagedType.BStr)] string StatementText);

        [DispId(1610743853)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrimaryKeys([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string TableName, out int Status);

        [DispId(1610743854)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProcedureColumns([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string ProcName, [In] [MarshalAs(UnmanagedType.BStr)] string ColumnName, out int Status);

        [DispId(1610743855)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Procedures([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string ProcName, out int Status);

        /// <summary>
        /// Data is sent as a VARIANT, so any value the marshaller can convert to a VARIANT can be
        /// passed; LenOrInd is a separate int.
        /// </summary>
        [DispId(1610743856)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutData([In] [MarshalAs(UnmanagedType.Struct)] object Data, [In] int LenOrInd, out int Status);

        [DispId(1610743857)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh([In] int RowNumber, [In] int RowsToRefresh, [In] int LockType, out Array Values, out Array LenOrInd, out Array RowStatus, out int Status);

        /// <summary>
        /// The count comes back as a CURRENCY-marshalled decimal rather than an int, which allows
        /// values beyond int range.
        /// </summary>
        [DispId(1610743858)]
        [return: MarshalAs(UnmanagedType.Currency)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        decimal RowCount(out int Status);

        /// <summary>
        /// This mirrors GetAttr: the value goes in as a VARIANT, selected by Attr and Indicator.
        /// </summary>
        [DispId(1610743859)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAttr([In] int Attr, [In] int Indicator, [In] [MarshalAs(UnmanagedType.Struct)] object value, out int Status);

        /// <summary>
        /// Attrs, Indicators and Values are parallel input arrays, and Status comes back as an
        /// array.
        /// </summary>
        [DispId(1610743860)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAttrs([In] ref Array Attrs, [In] ref Array Indicators, [In] ref Array Values, out Array Status);

        [DispId(1610743861)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SpecialColumns([In] int IdentifierType, [In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string TableName, [In] int Scope, [In] int Nullable, out int Status);

        [DispId(1610743862)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Statistics([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string TableName, [In] int Unique, [In] int Reserved, out int Status);

        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TablePrivileges([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string TableName, out int Status);

        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Tables([In] [MarshalAs(UnmanagedType.BStr)] string CatalogName, [In] [MarshalAs(UnmanagedType.BStr)] string SchemaName, [In] [MarshalAs(UnmanagedType.BStr)] string TableName, [In] [MarshalAs(UnmanagedType.BStr)] string TableType, out int Status);

        /// <summary>
        /// This takes the same Values, LenOrInd, RowOperations and LockType inputs as Add, but
        /// returns no bookmarks.
        /// </summary>
        [DispId(1610743865)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In] int RowNumber, [In] ref Array Values, [In] ref Array LenOrInd, [In] ref Array RowOperations, [In] int LockType, out Array RowStatus, out int Status);

        /// <summary>
        /// Like BulkOpsAdd, this works without a row number and reports RowsAffected.
        /// </summary>
        [DispId(1610743866)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateByBookmark([In] ref Array Values, [In] ref Array LenOrInd, out Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// Offset and LenOrInd are CURRENCY decimals, so positions and lengths past int range can
        /// be expressed, while Length remains an int.
        /// </summary>
        [DispId(1610743867)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetData64([In] int ColumnNumber, [In] int TargetType, [In] [MarshalAs(UnmanagedType.Currency)] decimal Offset, [In] int Length, [MarshalAs(UnmanagedType.Struct)] out object Data, [MarshalAs(UnmanagedType.Currency)] out decimal LenOrInd, out int Status);

        /// <summary>
        /// This takes the same inputs as FetchScroll, but returns RowsFetched and a single
        /// RowBuffer instead of separate Values and LenOrInd arrays.
        /// </summary>
        [DispId(1610743868)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FetchScroll2([In] int FetchOrientation, [In] [MarshalAs(UnmanagedType.Currency)] decimal FetchOffset, [In] ref Array Bookmark, out int RowsFetched, out Array RowStatus, out Array RowBuffer, out int Status);

        /// <summary>
        /// This has no inputs; all four ints, Status included, are outputs.
        /// </summary>
        [DispId(1610743869)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutQuery(out int RowNumber, out int Ordinal, out int BType, out int Status);
    }
}
