/*
 * Exposes a COM object's statement operations to .NET code through a class whose methods have no
 * managed bodies, so each call is marshaled across COM interop to the object created from the
 * class GUID. Data crosses as COM types: strings as BSTRs, Array parameters as SAFEARRAYs, object
 * parameters as VARIANTs and decimal parameters as CURRENCY. Most methods report their outcome
 * through an out Status value, either one int or an array of them. The class declares no fields,
 * so any state carried from one call to the next, such as prepared text or an open result set,
 * lives only inside the COM object.
 */
namespace RenbeNor {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// Because of ComImport, constructing this class makes the runtime create the COM object
    /// registered under this GUID, and creation fails with a COMException if no such class is
    /// registered. ClassInterfaceType.None means no class interface is generated, so the object is
    /// reached through IStatement and Statement.
    /// </summary>
    [Guid("2f639b00-f93f-4b18-953d-fbc61d784c01")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class StatementClass : IStatement, Statement {
        
        /// <summary>
        /// Each DispId is the dispatch id under which the COM object exposes the method. The ids
        /// run consecutively from here to UpdateByBookmark, and changing any of them routes
        /// late-bound calls to the wrong member. Add returns the new rows' bookmarks, their length
        /// or indicator values and per-row status as three separate out arrays, alongside the
        /// single Status int.
        /// </summary>
        [DispId(1610743813)]
        public virtual extern void Add([In()] int RowNumber, [In()] ref Array Values, [In()] ref Array LenOrInd, [In()] ref Array RowOperations, [In()] int LockType, [Out()] out Array Bookmarks, [Out()] out Array BookmarksLenOrInd, [Out()] out Array RowStatus, [Out()] out int Status);
        
        /// <summary>
        /// BindCols reports results twice: a Status array of per-entry results and a single
        /// BmgrStatus int. Its five input arrays are separate SAFEARRAYs, and nothing on the
        /// managed side checks that their lengths agree.
        /// </summary>
        [DispId(1610743814)]
        public virtual extern void BindCols([In()] ref Array ColumnNumbers, [In()] ref Array TargetTypes, [In()] ref Array FormatNames, [In()] ref Array ColumnWidths, [In()] ref Array BindTypes, [Out()] out Array Status, [Out()] out int BmgrStatus);
        
        /// <summary>
        /// Like BindCols, BindParameters returns both a per-entry Status array and one BmgrStatus
        /// int, and its six input arrays are not checked against each other here.
        /// </summary>
        [DispId(1610743815)]
        public virtual extern void BindParameters([In()] ref Array ParameterNumbers, [In()] ref Array ValueTypes, [In()] ref Array ParameterTypes, [In()] ref Array ParameterSizes, [In()] ref Array DecimalDigits, [In()] ref Array BindTypes, [Out()] out Array Status, [Out()] out int BmgrStatus);
        
        [DispId(1610743816)]
        public virtual extern void BulkOpsAdd([In()] ref Array Values, [In()] ref Array LenOrInd, [Out()] out Array Bookmarks, [Out()] out Array BookmarksLenOrInd, [Out()] out Array RowStatus, [Out()] out int RowsAffected, [Out()] out int Status);
        
        [DispId(1610743817)]
        public virtual extern void Cancel([Out()] out int Status);
        
        /// <summary>
        /// Close has no Status output, so it reports a failure only as a failing HRESULT. Because
        /// these methods are not marked PreserveSig, the runtime turns that HRESULT into an
        /// exception.
        /// </summary>
        [DispId(1610743818)]
        public virtual extern void Close();
        
        [DispId(1610743819)]
        public virtual extern void CloseCursor([Out()] out int Status);
        
        [DispId(1610743820)]
        public virtual extern void ColAttributes([In()] ref Array ColumnNumbers, [In()] ref Array FieldIdentifiers, [In()] ref Array FieldIndicators, [Out()] out Array AttrValues, [Out()] out Array AttrStatus, [Out()] out int Status);
        
        /// <summary>
        /// ColAttributesFlat has exactly the same parameter list as ColAttributes, so the only
        /// difference on this side is the dispatch id. Any difference in the shape of AttrValues is
        /// decided by the COM object.
        /// </summary>
        [DispId(1610743821)]
        public virtual extern void ColAttributesFlat([In()] ref Array ColumnNumbers, [In()] ref Array FieldIdentifiers, [In()] ref Array FieldIndicators, [Out()] out Array AttrValues, [Out()] out Array AttrStatus, [Out()] out int Status);
        
        [DispId(1610743822)]
        public virtual extern void ColumnPrivileges([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string TableName, [In(), MarshalAs(UnmanagedType.BStr)] string ColumnName, [Out()] out int Status);
        
        [DispId(1610743823)]
        public virtual extern void Columns([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string TableName, [In(), MarshalAs(UnmanagedType.BStr)] string ColumnName, [Out()] out int Status);
        
        [DispId(1610743824)]
        public virtual extern void ColumnStatistics([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string TableName, [In()] ref Array Columns, [In()] int Flags, [In()] int Reserved, [Out()] out int Status);
        
        /// <summary>
        /// Delete addresses rows by RowNumber and RowsToDelete. DeleteByBookmark, which follows,
        /// addresses them through bookmark arrays instead and also returns RowsAffected.
        /// </summary>
        [DispId(1610743825)]
        public virtual extern void Delete([In()] int RowNumber, [In()] int RowsToDelete, [In()] ref Array RowOperations, [In()] int LockType, [Out()] out Array RowStatus, [Out()] out int Status);
        
        [DispId(1610743826)]
        public virtual extern void DeleteByBookmark([In()] ref Array Bookmarks, [In()] ref Array BookmarksLenOrInd, [Out()] out Array RowStatus, [Out()] out int RowsAffected, [Out()] out int Status);
        
        [DispId(1610743827)]
        public virtual extern void DescribeCols([In()] ref Array ColumnNumbers, [Out()] out Array ColumnNames, [Out()] out Array DataTypes, [Out()] out Array ColumnSizes, [Out()] out Array DecimalDigits, [Out()] out Array Nullables, [Out()] out Array Status);
        
        /// <summary>
        /// ParameterSize is marshaled as CURRENCY, an 8-byte integer scaled by 10000. For example,
        /// a raw value of 1234567 arrives as the decimal 123.4567.
        /// </summary>
        [DispId(1610743828)]
        public virtual extern void DescribeParam([In()] int ParameterNumber, [Out()] out int DataType, [MarshalAs(UnmanagedType.Currency)] [Out()] out decimal ParameterSize, [Out()] out int DecimalDigits, [Out()] out int Nullable, [Out()] out int Status);
        
        [DispId(1610743829)]
        public virtual extern void DescribeParams([In()] ref Array ParameterNumbers, [Out()] out Array DataTypes, [Out()] out Array ParameterSizes, [Out()] out Array DecimalDigits, [Out()] out Array Nullables, [Out()] out Array Status);
        
        /// <summary>
        /// ExecDirect carries the statement text together with the input parameter arrays in one
        /// call. Output parameters, how many parameter sets were processed and per-set status come
        /// back as separate outs.
        /// </summary>
        [DispId(1610743830)]
        public virtual extern void ExecDirect([In(), MarshalAs(UnmanagedType.BStr)] string StatementText, [In()] ref Array InParameters, [In()] ref Array InLenOrInd, [In()] ref Array PParamOperations, [Out()] out Array OutParameters, [Out()] out Array OutLenOrInd, [Out()] out int ParamsProcessed, [Out()] out Array ParamStatus, [Out()] out int Status);
        
        /// <summary>
        /// In place of the Status int, this variant returns RowCount as CURRENCY. Its outcome
        /// therefore has to be judged from ParamStatus, the other outputs or an exception.
        /// </summary>
        [DispId(1610743831)]
        public virtual extern void ExecDirectWithRowCount([In(), MarshalAs(UnmanagedType.BStr)] string StatementText, [In()] ref Array InParameters, [In()] ref Array InLenOrInd, [In()] ref Array PParamOperations, [Out()] out Array OutParameters, [Out()] out Array OutLenOrInd, [Out()] out int ParamsProcessed, [Out()] out Array ParamStatus, [MarshalAs(UnmanagedType.Currency)] [Out()] out decimal RowCount);
        
        /// <summary>
        /// Execute takes no statement text, unlike ExecDirect. Any text it runs must already be
        /// held by the COM object from an earlier call on the same instance.
        /// </summary>
        [DispId(1610743832)]
        public virtual extern void Execute([In()] ref Array InParameters, [In()] ref Array InLenOrInd, [In()] ref Array PParamOperations, [Out()] out Array OutParameters, [Out()] out Array OutLenOrInd, [Out()] out int ParamsProcessed, [Out()] out Array ParamStatus, [Out()] out int Status);
        
        [DispId(1610743833)]
        public virtual extern void ExecuteWithRowCount([In()] ref Array InParameters, [In()] ref Array InLenOrInd, [In()] ref Array PParamOperations, [Out()] out Array OutParameters, [Out()] out Array OutLenOrInd, [Out()] out int ParamsProcessed, [Out()] out Array ParamStatus, [MarshalAs(UnmanagedType.Currency)] [Out()] out decimal RowCount);
        
        [DispId(1610743834)]
        public virtual extern void Fetch([Out()] out Array Values, [Out()] out Array LenOrInd, [Out()] out Array RowStatus, [Out()] out int Status);
        
        [DispId(1610743835)]
        public virtual extern void FetchByBookmark([In()] ref Array Bookmarks, [In()] ref Array BookmarksLenOrInd, [Out()] out Array Values, [Out()] out Array LenOrInd, [Out()] out Array RowStatus, [Out()] out int Status);
        
        /// <summary>
        /// FetchOffset goes out as CURRENCY, so 2.5 travels as the scaled integer 25000. Any
        /// fractional digits beyond four cannot be represented.
        /// </summary>
        [DispId(1610743836)]
        public virtual extern void FetchScroll([In()] int FetchOrientation, [In(), MarshalAs(UnmanagedType.Currency)] decimal FetchOffset, [In()] ref Array Bookmark, [Out()] out Array Values, [Out()] out Array LenOrInd, [Out()] out Array RowStatus, [Out()] out int Status);
        
        [DispId(1610743837)]
        public virtual extern void ForeignKeys([In(), MarshalAs(UnmanagedType.BStr)] string PkCatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string PkSchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string PkTableName, [In(), MarshalAs(UnmanagedType.BStr)] string FkCatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string FkSchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string FkTableName, [Out()] out int Status);
        
        [DispId(1610743838)]
        public virtual extern void FreeStmt([In()] int Option, [Out()] out int Status);
        
        /// <summary>
        /// FreeStmtArray takes an array of options and returns a Status array rather than one int,
        /// one entry per option as the COM object reports them.
        /// </summary>
        [DispId(1610743839)]
        public virtual extern void FreeStmtArray([In()] ref Array Options, [Out()] out Array Status);
        
        /// <summary>
        /// The attribute value comes back as a VARIANT and is unpacked into whatever managed type
        /// matches its variant type, for example int for VT_I4 or string for VT_BSTR. Callers must
        /// therefore check its runtime type before casting.
        /// </summary>
        [DispId(1610743840)]
        public virtual extern void GetAttr([In()] int Attr, [In()] int Indicator, [MarshalAs(UnmanagedType.Struct)] [Out()] out object value, [Out()] out int Status);
        
        [DispId(1610743841)]
        public virtual extern void GetAttrs([In()] ref Array Attrs, [In()] ref Array Indicators, [Out()] out Array Values, [Out()] out Array Status);
        
        /// <summary>
        /// GetData returns a single column's value as a VARIANT in Data, with Offset and Length
        /// passed through unchanged. LenOrInd is returned separately from the value.
        /// </summary>
        [DispId(1610743842)]
        public virtual extern void GetData([In()] int ColumnNumber, [In()] int TargetType, [In()] int Offset, [In()] int Length, [MarshalAs(UnmanagedType.Struct)] [Out()] out object Data, [Out()] out int LenOrInd, [Out()] out int Status);
        
        [DispId(1610743843)]
        public virtual extern void GetDiagFields([In()] ref Array RecNumbers, [In()] ref Array DiagIdentifiers, [In()] ref Array DiagIndicators, [Out()] out Array Values, [Out()] out Array Status);
        
        /// <summary>
        /// GetDiagRecs returns SQL states, native error codes and message texts as separate arrays
        /// requested by RecNumbers, plus a Status array rather than one int.
        /// </summary>
        [DispId(1610743844)]
        public virtual extern void GetDiagRecs([In()] ref Array RecNumbers, [Out()] out Array SqlStates, [Out()] out Array NativeErrors, [Out()] out Array MessageTexts, [Out()] out Array Status);
        
        [DispId(1610743845)]
        public virtual extern void GetTypeInformation([In()] int DataType, [Out()] out int Status);
        
        [DispId(1610743846)]
        public virtual extern void MoreResults([Out()] out int Status);
        
        /// <summary>
        /// The count is the return value and the outcome arrives through Status, so the two have to
        /// be read together. NumResultCols and ParamData, which follow, use the same shape.
        /// </summary>
        [DispId(1610743847)]
        public virtual extern int NumParams([Out()] out int Status);
        
        [DispId(1610743848)]
        public virtual extern int NumResultCols([Out()] out int Status);
        
        [DispId(1610743849)]
        public virtual extern int ParamData([Out()] out int Status);
        
        [DispId(1610743850)]
        public virtual extern void Position([In()] int RowNumber, [In()] int LockType, [Out()] out int Status);
        
        [DispId(1610743851)]
        public virtual extern void Prepare([In(), MarshalAs(UnmanagedType.BStr)] string StatementText, [Out()] out int Status);
        
        /// <summary>
        /// PrepareWithNumResultCols has no Status output. Its int return is the only result, and a
        /// failure surfaces only as an exception raised from a failing HRESULT.
        /// </summary>
        [DispId(1610743852)]
        public virtual extern int PrepareWithNumResultCols([In(), MarshalAs(UnmanagedType.BStr)] string StatementText);
        
        [DispId(1610743853)]
        public virtual extern void PrimaryKeys([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string TableName, [Out()] out int Status);
        
        [DispId(1610743854)]
        public virtual extern void ProcedureColumns([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string ProcName, [In(), MarshalAs(UnmanagedType.BStr)] string ColumnName, [Out()] out int Status);
        
        [DispId(1610743855)]
        public virtual extern void Procedures([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string ProcName, [Out()] out int Status);
        
        /// <summary>
        /// Data is packed into a VARIANT, and a null reference is sent as VT_EMPTY.
        /// </summary>
        [DispId(1610743856)]
        public virtual extern void PutData([In(), MarshalAs(UnmanagedType.Struct)] object Data, [In()] int LenOrInd, [Out()] out int Status);
        
        [DispId(1610743857)]
        public virtual extern void Refresh([In()] int RowNumber, [In()] int RowsToRefresh, [In()] int LockType, [Out()] out Array Values, [Out()] out Array LenOrInd, [Out()] out Array RowStatus, [Out()] out int Status);
        
        /// <summary>
        /// The row count returns as CURRENCY, so it reaches .NET as a decimal with at most four
        /// fractional digits, while Status is reported separately.
        /// </summary>
        [DispId(1610743858)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public virtual extern decimal RowCount([Out()] out int Status);
        
        [DispId(1610743859)]
        public virtual extern void SetAttr([In()] int Attr, [In()] int Indicator, [In(), MarshalAs(UnmanagedType.Struct)] object value, [Out()] out int Status);
        
        /// <summary>
        /// SetAttrs takes parallel Attrs, Indicators and Values arrays and reports per-entry
        /// results in a Status array. GetAttrs, above, is its read counterpart.
        /// </summary>
        [DispId(1610743860)]
        public virtual extern void SetAttrs([In()] ref Array Attrs, [In()] ref Array Indicators, [In()] ref Array Values, [Out()] out Array Status);
        
        [DispId(1610743861)]
        public virtual extern void SpecialColumns([In()] int IdentifierType, [In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string TableName, [In()] int Scope, [In()] int Nullable, [Out()] out int Status);
        
        [DispId(1610743862)]
        public virtual extern void Statistics([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string TableName, [In()] int Unique, [In()] int Reserved, [Out()] out int Status);
        
        [DispId(1610743863)]
        public virtual extern void TablePrivileges([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string TableName, [Out()] out int Status);
        
        [DispId(1610743864)]
        public virtual extern void Tables([In(), MarshalAs(UnmanagedType.BStr)] string CatalogName, [In(), MarshalAs(UnmanagedType.BStr)] string SchemaName, [In(), MarshalAs(UnmanagedType.BStr)] string TableName, [In(), MarshalAs(UnmanagedType.BStr)] string TableType, [Out()] out int Status);
        
        /// <summary>
        /// Update writes Values and LenOrInd at RowNumber under the given LockType and returns
        /// per-row status. UpdateByBookmark locates rows through bookmarks instead and additionally
        /// returns RowsAffected.
        /// </summary>
        [DispId(1610743865)]
        public virtual extern void Update([In()] int RowNumber, [In()] ref Array Values, [In()] ref Array LenOrInd, [In()] ref Array RowOperations, [In()] int LockType, [Out()] out Array RowStatus, [Out()] out int Status);
        
        [DispId(1610743866)]
        public virtual extern void UpdateByBookmark([In()] ref Array Values, [In()] ref Array LenOrInd, [Out()] out Array RowStatus, [Out()] out int RowsAffected, [Out()] out int Status);
    }
}
