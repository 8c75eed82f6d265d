/*
 * Declares the managed view of a COM statement interface that extends IStatement_1_1, so .NET code
 * can call an unmanaged object through it with no managed implementation. Every call goes through
 * the runtime's COM interop marshaler: strings go out as BSTRs, object values as VARIANTs,
 * decimals marked Currency as 64-bit integers scaled by 10,000, and System.Array arguments by
 * reference or as outputs. Most operations come in groups: a single-value form and an array form
 * taking parallel arrays, and an older form beside a numbered later form that packs rows into one
 * RowBuffer array. Most methods also report a result through an out Status or BmgrStatus value,
 * separate from the COM HRESULT.
 */
using System;
using System.Runtime.InteropServices;

namespace RenbeNor
{
    /// <summary>
    /// The Guid is the interface identity the runtime asks the unmanaged object for. FDual with
    /// FDispatchable means callers may bind either through the vtable, where declaration order
    /// fixes each slot, or through IDispatch, where the DispId numbers are used. FNonExtensible
    /// says the dispatch member set is fixed. Reordering, inserting or renumbering any member
    /// therefore breaks one of the two paths for every later method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("AEC699A1-3FED-48EB-A551-829F1C466B06")]
    public interface IStatement_1_2 : RenbeNor.IStatement_1_1
    {
        #region
        [DispId(0x60020005)]
        void Add([In] int RowNumber, [In] ref Array Values, [In] ref Array LenOrInd, [In] ref Array RowOperations, [In] int LockType, [Out] out Array Bookmarks, [Out] out Array BookmarksLenOrInd, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x60020006)]
        void BindCols([In] ref Array ColumnNumbers, [In] ref Array TargetTypes, [In] ref Array FormatNames, [In] ref Array ColumnWidths, [In] ref Array BindTypes, [Out] out Array Status, [Out] out int BmgrStatus);
        [DispId(0x60020007)]
        void BindParameters([In] ref Array ParameterNumbers, [In] ref Array ValueTypes, [In] ref Array ParameterTypes, [In] ref Array ParameterSizes, [In] ref Array DecimalDigits, [In] ref Array BindTypes, [Out] out Array Status, [Out] out int BmgrStatus);
        [DispId(0x60020008)]
        void BulkOpsAdd([In] ref Array Values, [In] ref Array LenOrInd, [Out] out Array Bookmarks, [Out] out Array BookmarksLenOrInd, [Out] out Array RowStatus, [Out] out int RowsAffected, [Out] out int Status);
        [DispId(0x60020009)]
        void Cancel([Out] out int Status);
        [DispId(0x6002000a)]
        void Close();
        [DispId(0x6002000b)]
        void CloseCursor([Out] out int Status);
        [DispId(0x6002000c)]
        void ColAttributes([In] ref Array ColumnNumbers, [In] ref Array FieldIdentifiers, [In] ref Array FieldIndicators, [Out] out Array AttrValues, [Out] out Array AttrStatus, [Out] out int Status);
        [DispId(0x6002000d)]
        void ColAttributesFlat([In] ref Array ColumnNumbers, [In] ref Array FieldIdentifiers, [In] ref Array FieldIndicators, [Out] out Array AttrValues, [Out] out Array AttrStatus, [Out] out int Status);
        [DispId(0x6002000e)]
        void ColumnPrivileges([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.BStr)] string ColumnName, [Out] out int Status);
        [DispId(0x6002000f)]
        void Columns([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.BStr)] string ColumnName, [Out] out int Status);
        [DispId(0x60020010)]
        void ColumnStatistics([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [In] ref Array Columns, [In] int Flags, [In] int Reserved, [Out] out int Status);
        [DispId(0x60020011)]
        void Delete([In] int RowNumber, [In] int RowsToDelete, [In] ref Array RowOperations, [In] int LockType, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x60020012)]
        void DeleteByBookmark([In] ref Array Bookmarks, [In] ref Array BookmarksLenOrInd, [Out] out Array RowStatus, [Out] out int RowsAffected, [Out] out int Status);
        [DispId(0x60020013)]
        void DescribeCols([In] ref Array ColumnNumbers, [Out] out Array ColumnNames, [Out] out Array DataTypes, [Out] out Array ColumnSizes, [Out] out Array DecimalDigits, [Out] out Array Nullables, [Out] out Array Status);
        [DispId(0x60020014)]
        void DescribeParam([In] int ParameterNumber, [Out] out int DataType, [Out, MarshalAs(UnmanagedType.Currency)] out decimal ParameterSize, [Out] out int DecimalDigits, [Out] out int Nullable, [Out] out int Status);
        [DispId(0x60020015)]
        void DescribeParams([In] ref Array ParameterNumbers, [Out] out Array DataTypes, [Out] out Array ParameterSizes, [Out] out Array DecimalDigits, [Out] out Array Nullables, [Out] out Array Status);
        [DispId(0x60020016)]
        void ExecDirect([In, MarshalAs(UnmanagedType.BStr)] string StatementText, [In] ref Array InParameters, [In] ref Array InLenOrInd, [In] ref Array PParamOperations, [Out] out Array OutParameters, [Out] out Array OutLenOrInd, [Out] out int ParamsProcessed, [Out] out Array ParamStatus, [Out] out int Status);
        [DispId(0x60020017)]
        void ExecDirectWithRowCount([In, MarshalAs(UnmanagedType.BStr)] string StatementText, [In] ref Array InParameters, [In] ref Array InLenOrInd, [In] ref Array PParamOperations, [Out] out Array OutParameters, [Out] out Array OutLenOrInd, [Out] out int ParamsProcessed, [Out] out Array ParamStatus, [Out, MarshalAs(UnmanagedType.Currency)] out decimal RowCount);
        [DispId(0x60020018)]
        void Execute([In] ref Array InParameters, [In] ref Array InLenOrInd, [In] ref Array PParamOperations, [Out] out Array OutParameters, [Out] out Array OutLenOrInd, [Out] out int ParamsProcessed, [Out] out Array ParamStatus, [Out] out int Status);
        [DispId(0x60020019)]
        void ExecuteWithRowCount([In] ref Array InParameters, [In] ref Array InLenOrInd, [In] ref Array PParamOperations, [Out] out Array OutParameters, [Out] out Array OutLenOrInd, [Out] out int ParamsProcessed, [Out] out Array ParamStatus, [Out, MarshalAs(UnmanagedType.Currency)] out decimal RowCount);
        [DispId(0x6002001a)]
        void Fetch([Out] out Array Values, [Out] out Array LenOrInd, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x6002001b)]
        void FetchByBookmark([In] ref Array Bookmarks, [In] ref Array BookmarksLenOrInd, [Out] out Array Values, [Out] out Array LenOrInd, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x6002001c)]
        void FetchScroll([In] int FetchOrientation, [In, MarshalAs(UnmanagedType.Currency)] decimal FetchOffset, [In] ref Array Bookmark, [Out] out Array Values, [Out] out Array LenOrInd, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x6002001d)]
        void ForeignKeys([In, MarshalAs(UnmanagedType.BStr)] string PkCatalogName, [In, MarshalAs(UnmanagedType.BStr)] string PkSchemaName, [In, MarshalAs(UnmanagedType.BStr)] string PkTableName, [In, MarshalAs(UnmanagedType.BStr)] string FkCatalogName, [In, MarshalAs(UnmanagedType.BStr)] string FkSchemaName, [In, MarshalAs(UnmanagedType.BStr)] string FkTableName, [Out] out int Status);
        [DispId(0x6002001e)]
        void FreeStmt([In] int Option, [Out] out int Status);
        [DispId(0x6002001f)]
        void FreeStmtArray([In] ref Array Options, [Out] out Array Status);
        [DispId(0x60020020)]
        void GetAttr([In] int Attr, [In] int Indicator, [Out, MarshalAs(UnmanagedType.Struct)] out object value, [Out] out int Status);
        [DispId(0x60020021)]
        void GetAttrs([In] ref Array Attrs, [In] ref Array Indicators, [Out] out Array Values, [Out] out Array Status);
        [DispId(0x60020022)]
        void GetData([In] int ColumnNumber, [In] int TargetType, [In] int Offset, [In] int Length, [Out, MarshalAs(UnmanagedType.Struct)] out object Data, [Out] out int LenOrInd, [Out] out int Status);
        [DispId(0x60020023)]
        void GetDiagFields([In] ref Array RecNumbers, [In] ref Array DiagIdentifiers, [In] ref Array DiagIndicators, [Out] out Array Values, [Out] out Array Status);
        [DispId(0x60020024)]
        void GetDiagRecs([In] ref Array RecNumbers, [Out] out Array SqlStates, [Out] out Array NativeErrors, [Out] out Array MessageTexts, [Out] out Array Status);
        [DispId(0x60020025)]
        void GetTypeInformation([In] int DataType, [Out] out int Status);
        [DispId(0x60020026)]
        void MoreResults([Out] out int Status);
        [DispId(0x60020027)]
        int NumParams([Out] out int Status);
        [DispId(0x60020028)]
        int NumResultCols([Out] out int Status);
        [DispId(0x60020029)]
        int ParamData([Out] out int Status);
        [DispId(0x6002002a)]
        void Position([In] int RowNumber, [In] int LockType, [Out] out int Status);
        [DispId(0x6002002b)]
        void Prepare([In, MarshalAs(UnmanagedType.BStr)] string StatementText, [Out] out int Status);
        [DispId(0x6002002c)]
        int PrepareWithNumResultCols([In, MarshalAs(UnmanagedType.BStr)] string StatementText);
        [DispId(0x6002002d)]
        void PrimaryKeys([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [Out] out int Status);
        [DispId(0x6002002e)]
        void ProcedureColumns([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string ProcName, [In, MarshalAs(UnmanagedType.BStr)] string ColumnName, [Out] out int Status);
        [DispId(0x6002002f)]
        void Procedures([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string ProcName, [Out] out int Status);
        [DispId(0x60020030)]
        void PutData([In, MarshalAs(UnmanagedType.Struct)] object Data, [In] int LenOrInd, [Out] out int Status);
        [DispId(0x60020031)]
        void Refresh([In] int RowNumber, [In] int RowsToRefresh, [In] int LockType, [Out] out Array Values, [Out] out Array LenOrInd, [Out] out Array RowStatus, [Out] out int Status);
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(0x60020032)]
        decimal RowCount([Out] out int Status);
        [DispId(0x60020033)]
        void SetAttr([In] int Attr, [In] int Indicator, [In, MarshalAs(UnmanagedType.Struct)] object value, [Out] out int Status);
        [DispId(0x60020034)]
        void SetAttrs([In] ref Array Attrs, [In] ref Array Indicators, [In] ref Array Values, [Out] out Array Status);
        [DispId(0x60020035)]
        void SpecialColumns([In] int IdentifierType, [In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [In] int Scope, [In] int Nullable, [Out] out int Status);
        [DispId(0x60020036)]
        void Statistics([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [In] int Unique, [In] int Reserved, [Out] out int Status);
        [DispId(0x60020037)]
        void TablePrivileges([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [Out] out int Status);
        [DispId(0x60020038)]
        void Tables([In, MarshalAs(UnmanagedType.BStr)] string CatalogName, [In, MarshalAs(UnmanagedType.BStr)] string SchemaName, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.BStr)] string TableType, [Out] out int Status);
        [DispId(0x60020039)]
        void Update([In] int RowNumber, [In] ref Array Values, [In] ref Array LenOrInd, [In] ref Array RowOperations, [In] int LockType, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x6002003a)]
        void UpdateByBookmark([In] ref Array Values, [In] ref Array LenOrInd, [Out] out Array RowStatus, [Out] out int RowsAffected, [Out] out int Status);
        [DispId(0x6002003b)]
        void GetData64([In] int ColumnNumber, [In] int TargetType, [In, MarshalAs(UnmanagedType.Currency)] decimal Offset, [In] int Length, [Out, MarshalAs(UnmanagedType.Struct)] out object Data, [Out, MarshalAs(UnmanagedType.Currency)] out decimal LenOrInd, [Out] out int Status);
        [DispId(0x6002003c)]
        void FetchScroll2([In] int FetchOrientation, [In, MarshalAs(UnmanagedType.Currency)] decimal FetchOffset, [In] ref Array Bookmark, [Out] out int RowsFetched, [Out] out Array RowStatus, [Out] out Array RowBuffer, [Out] out int Status);
        [DispId(0x6002003d)]
        void PutQuery([Out] out int RowNumber, [Out] out int Ordinal, [Out] out int BType, [Out] out int Status);
        [DispId(0x6002003e)]
        void BulkOpsAdd2([In] int NumRows, [In] ref Array RowBuffer, [Out] out Array Bookmarks, [Out] out Array RowStatus, [Out] out int RowsAffected, [Out] out int Status);
        [DispId(0x6002003f)]
        void BulkOpsUpdate2([In] int NumRows, [In] ref Array RowBuffer, [Out] out Array RowStatus, [Out] out int RowsAffected, [Out] out int Status);
        [DispId(0x60020040)]
        void BulkOpsDelete2([In] int NumRows, [In] ref Array RowBuffer, [Out] out Array RowStatus, [Out] out int RowsAffected, [Out] out int Status);
        [DispId(0x60020041)]
        void BulkOpsFetch2([In] int NumRows, [In] ref Array Bookmarks, [Out] out Array RowBuffer, [Out] out Array RowStatus, [Out] out int RowsAffected, [Out] out int Status);
        [DispId(0x60020042)]
        void SetPosAdd2([In] int RowNumber, [In] int LockType, [In] int RowsFetched, [In] ref Array RowOperation, [In] ref Array RowBuffer, [Out] out Array Bookmarks, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x60020043)]
        void SetPosDelete2([In] int RowNumber, [In] int LockType, [In] int RowsFetched, [In] ref Array RowOperation, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x60020044)]
        void SetPosUpdate2([In] int RowNumber, [In] int LockType, [In] int RowsFetched, [In] ref Array RowOperation, [In] ref Array RowBuffer, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x60020045)]
        void SetPosRefresh2([In] int RowNumber, [In] int LockType, [In] int RowsFetched, [In] ref Array RowOperation, [Out] out Array RowData, [Out] out Array RowStatus, [Out] out int Status);
        [DispId(0x60020046)]
        void SetPosPosition2([In] int RowNumber, [In] int LockType, [In] int RowsFetched, [Out] out int Status);
        [DispId(0x60020047)]
        void Execute2([In] ref Array InParams, [In] ref Array ParamOps, [Out] out int ParamsProcessed, [Out] out Array OutParams, [Out] out Array ParamStatus, [Out, MarshalAs(UnmanagedType.Currency)] out decimal RowCount, [Out] out int Status);
        [DispId(0x60020048)]
        void ExecDirect2([In, MarshalAs(UnmanagedType.BStr)] string StatementText, [In] ref Array InParams, [In] ref Array ParamOps, [Out] out int ParamsProcessed, [Out] out Array OutParams, [Out] out Array ParamStatus, [Out, MarshalAs(UnmanagedType.Currency)] out decimal RowCount, [Out] out int Status);
        [DispId(0x60020049)]
        void BindParameters2([In] ref Array ParameterNumbers, [In] ref Array ValueTypes, [In] ref Array ParameterTypes, [In] ref Array ParameterSizes, [In] ref Array DecimalDigits, [In] ref Array BindTypes, [In] ref Array Cei, [In] ref Array BufferLength, [Out] out int BmgrStatus);
        [DispId(0x6002004a)]
        void GetData2([In] int ColumnNumber, [In] int TargetType, [In, MarshalAs(UnmanagedType.Currency)] decimal Offset, [In] int Length, [Out, MarshalAs(UnmanagedType.Struct)] out object Data, [Out, MarshalAs(UnmanagedType.Currency)] out decimal LenOrInd, [Out] out int Status);
        #endregion
    }
}
