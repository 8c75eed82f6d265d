/*
 * Declares the managed side of a COM statement object so that .NET code can call it through the
 * runtime's COM interop layer. Through it, callers prepare or run statement text, bind and
 * describe columns and parameters, fetch, scroll and change rows, query catalog metadata, and read
 * attributes and diagnostics. The runtime supplies every method body and forwards each call to the
 * object behind a runtime callable wrapper. All members but Close, PrepareWithNumResultCols and
 * the two WithRowCount methods report through a Status out value, either an int or an array. A
 * failing HRESULT surfaces as an exception instead, so callers must handle both channels.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RenbeNor
{
	/// <summary>
	/// The Guid is the interface ID the runtime requests with QueryInterface when a COM object is
	/// cast to IStatement, so it must match the object's interface. With no InterfaceType attribute
	/// the interface is dual, and vtable slots follow IDispatch's in declaration order. Reordering,
	/// inserting or removing members would therefore route calls to the wrong native method.
	/// DispIds rise by one per member, from 1610743813 on Add to 1610743866 on UpdateByBookmark, 54
	/// in all.
	/// </summary>
	[ComImport]
	[Guid("A18B984E-FF6A-42DB-AECD-CA0534F020C0")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IStatement
	{
		/// <summary>
		/// Each System.Array parameter crosses as a SAFEARRAY: the In ref arrays are passed by
		/// reference and the out arrays come back as fresh arrays. Status is a separate scalar.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void Add([In]int RowNumber, [In]ref Array Values, [In]ref Array LenOrInd, [In]ref Array RowOperations, [In]int LockType, out Array Bookmarks, out Array BookmarksLenOrInd, out Array RowStatus, out int Status);
		/// <summary>
		/// Results come back on two channels, an array named Status and a scalar BmgrStatus, so
		/// checking only one of them does not cover both.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		void BindCols([In]ref Array ColumnNumbers, [In]ref Array TargetTypes, [In]ref Array FormatNames, [In]ref Array ColumnWidths, [In]ref Array BindTypes, out Array Status, out int BmgrStatus);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		void BindParameters([In]ref Array ParameterNumbers, [In]ref Array ValueTypes, [In]ref Array ParameterTypes, [In]ref Array ParameterSizes, [In]ref Array DecimalDigits, [In]ref Array BindTypes, out Array Status, out int BmgrStatus);
		/// <summary>
		/// Unlike Add, this takes no RowNumber, RowOperations or LockType, and it also reports
		/// RowsAffected.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
		void BulkOpsAdd([In]ref Array Values, [In]ref Array LenOrInd, out Array Bookmarks, out Array BookmarksLenOrInd, out Array RowStatus, out int RowsAffected, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743817)]
		void Cancel(out int Status);
		/// <summary>
		/// This member has no return value and no out parameter, so an exception raised from a
		/// failing HRESULT is its only error signal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743818)]
		void Close();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743819)]
		void CloseCursor(out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743820)]
		void ColAttributes([In]ref Array ColumnNumbers, [In]ref Array FieldIdentifiers, [In]ref Array FieldIndicators, out Array AttrValues, out Array AttrStatus, out int Status);
		/// <summary>
		/// The signature is identical to ColAttributes, so only the name, DispId and vtable
		/// position tell the two apart. Swapping their declarations would send each call to the
		/// other native method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743821)]
		void ColAttributesFlat([In]ref Array ColumnNumbers, [In]ref Array FieldIdentifiers, [In]ref Array FieldIndicators, out Array AttrValues, out Array AttrStatus, out int Status);
		/// <summary>
		/// Each name crosses as a BSTR, and a null string goes across as a null BSTR, which is not
		/// the same as an empty one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743822)]
		void ColumnPrivileges([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string TableName, [In, MarshalAs(UnmanagedType.BStr)]string ColumnName, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743823)]
		void Columns([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string TableName, [In, MarshalAs(UnmanagedType.BStr)]string ColumnName, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743824)]
		void ColumnStatistics([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string TableName, [In]ref Array Columns, [In]int Flags, [In]int Reserved, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743825)]
		void Delete([In]int RowNumber, [In]int RowsToDelete, [In]ref Array RowOperations, [In]int LockType, out Array RowStatus, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743826)]
		void DeleteByBookmark([In]ref Array Bookmarks, [In]ref Array BookmarksLenOrInd, out Array RowStatus, out int RowsAffected, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743827)]
		void DescribeCols([In]ref Array ColumnNumbers, out Array ColumnNames, out Array DataTypes, out Array ColumnSizes, out Array DecimalDigits, out Array Nullables, out Array Status);
		/// <summary>
		/// CURRENCY is a 64-bit integer scaled by 10,000, so a size of 255 crosses as 2,550,000 and
		/// is read back as 255m. Only four decimal places and about plus or minus 922 trillion fit.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743828)]
		void DescribeParam([In]int ParameterNumber, out int DataType, [MarshalAs(UnmanagedType.Currency)]out decimal ParameterSize, out int DecimalDigits, out int Nullable, out int Status);
		/// <summary>
		/// ParameterSizes carries no Currency attribute, because MarshalAs here applies only to the
		/// array itself. Its elements keep whatever type the returned SAFEARRAY holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743829)]
		void DescribeParams([In]ref Array ParameterNumbers, out Array DataTypes, out Array ParameterSizes, out Array DecimalDigits, out Array Nullables, out Array Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743830)]
		void ExecDirect([In, MarshalAs(UnmanagedType.BStr)]string StatementText, [In]ref Array InParameters, [In]ref Array InLenOrInd, [In]ref Array PParamOperations, out Array OutParameters, out Array OutLenOrInd, out int ParamsProcessed, out Array ParamStatus, out int Status);
		/// <summary>
		/// The inputs are the same as ExecDirect's, but the final out value is a CURRENCY row count
		/// instead of Status. No status output exists, so failure shows only as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743831)]
		void ExecDirectWithRowCount([In, MarshalAs(UnmanagedType.BStr)]string StatementText, [In]ref Array InParameters, [In]ref Array InLenOrInd, [In]ref Array PParamOperations, out Array OutParameters, out Array OutLenOrInd, out int ParamsProcessed, out Array ParamStatus, [MarshalAs(UnmanagedType.Currency)]out decimal RowCount);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743832)]
		void Execute([In]ref Array InParameters, [In]ref Array InLenOrInd, [In]ref Array PParamOperations, out Array OutParameters, out Array OutLenOrInd, out int ParamsProcessed, out Array ParamStatus, out int Status);
		/// <summary>
		/// This mirrors Execute, with RowCount in place of Status.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743833)]
		void ExecuteWithRowCount([In]ref Array InParameters, [In]ref Array InLenOrInd, [In]ref Array PParamOperations, out Array OutParameters, out Array OutLenOrInd, out int ParamsProcessed, out Array ParamStatus, [MarshalAs(UnmanagedType.Currency)]out decimal RowCount);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743834)]
		void Fetch(out Array Values, out Array LenOrInd, out Array RowStatus, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743835)]
		void FetchByBookmark([In]ref Array Bookmarks, [In]ref Array BookmarksLenOrInd, out Array Values, out Array LenOrInd, out Array RowStatus, out int Status);
		/// <summary>
		/// FetchOffset is sent as CURRENCY, so an offset of -3 crosses as -30,000. An offset with
		/// more than four decimal places or beyond the CURRENCY range cannot be represented
		/// exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743836)]
		void FetchScroll([In]int FetchOrientation, [In, MarshalAs(UnmanagedType.Currency)]decimal FetchOffset, [In]ref Array Bookmark, out Array Values, out Array LenOrInd, out Array RowStatus, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743837)]
		void ForeignKeys([In, MarshalAs(UnmanagedType.BStr)]string PkCatalogName, [In, MarshalAs(UnmanagedType.BStr)]string PkSchemaName, [In, MarshalAs(UnmanagedType.BStr)]string PkTableName, [In, MarshalAs(UnmanagedType.BStr)]string FkCatalogName, [In, MarshalAs(UnmanagedType.BStr)]string FkSchemaName, [In, MarshalAs(UnmanagedType.BStr)]string FkTableName, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743838)]
		void FreeStmt([In]int Option, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743839)]
		void FreeStmtArray([In]ref Array Options, out Array Status);
		/// <summary>
		/// The value comes back as a VARIANT, and its managed type follows the variant type the
		/// object sets: VT_I4 becomes int and VT_BSTR becomes string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743840)]
		void GetAttr([In]int Attr, [In]int Indicator, [MarshalAs(UnmanagedType.Struct)]out object value, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743841)]
		void GetAttrs([In]ref Array Attrs, [In]ref Array Indicators, out Array Values, out Array Status);
		/// <summary>
		/// Data is a VARIANT as well, with the LenOrInd and Status ints returned beside it. Offset
		/// and Length are plain ints supplied by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743842)]
		void GetData([In]int ColumnNumber, [In]int TargetType, [In]int Offset, [In]int Length, [MarshalAs(UnmanagedType.Struct)]out object Data, out int LenOrInd, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743843)]
		void GetDiagFields([In]ref Array RecNumbers, [In]ref Array DiagIdentifiers, [In]ref Array DiagIndicators, out Array Values, out Array Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743844)]
		void GetDiagRecs([In]ref Array RecNumbers, out Array SqlStates, out Array NativeErrors, out Array MessageTexts, out Array Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743845)]
		void GetTypeInformation([In]int DataType, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743846)]
		void MoreResults(out int Status);
		/// <summary>
		/// The int return maps to the native method's trailing retval parameter, placed after
		/// Status. The HRESULT is hidden unless it signals failure, in which case it becomes an
		/// exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743847)]
		int NumParams(out int Status);
		/// <summary>
		/// This returns the count the same way NumParams does.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743848)]
		int NumResultCols(out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743849)]
		int ParamData(out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743850)]
		void Position([In]int RowNumber, [In]int LockType, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743851)]
		void Prepare([In, MarshalAs(UnmanagedType.BStr)]string StatementText, out int Status);
		/// <summary>
		/// Unlike Prepare, this has no Status out, and the count arrives only as the return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743852)]
		int PrepareWithNumResultCols([In, MarshalAs(UnmanagedType.BStr)]string StatementText);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743853)]
		void PrimaryKeys([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string TableName, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743854)]
		void ProcedureColumns([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string ProcName, [In, MarshalAs(UnmanagedType.BStr)]string ColumnName, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743855)]
		void Procedures([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string ProcName, out int Status);
		/// <summary>
		/// Data is marshaled as a VARIANT whose type follows the managed value's type, and a null
		/// object becomes VT_EMPTY.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743856)]
		void PutData([In, MarshalAs(UnmanagedType.Struct)]object Data, [In]int LenOrInd, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743857)]
		void Refresh([In]int RowNumber, [In]int RowsToRefresh, [In]int LockType, out Array Values, out Array LenOrInd, out Array RowStatus, out int Status);
		/// <summary>
		/// The return attribute makes the retval a CURRENCY, so the decimal result carries at most
		/// four decimal places.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743858)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal RowCount(out int Status);
		/// <summary>
		/// The VARIANT type is chosen from the managed type of value, so passing an int sends VT_I4
		/// while a long sends VT_I8.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743859)]
		void SetAttr([In]int Attr, [In]int Indicator, [In, MarshalAs(UnmanagedType.Struct)]object value, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743860)]
		void SetAttrs([In]ref Array Attrs, [In]ref Array Indicators, [In]ref Array Values, out Array Status);
		/// <summary>
		/// IdentifierType, Scope and Nullable are passed as plain ints, and the names as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743861)]
		void SpecialColumns([In]int IdentifierType, [In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string TableName, [In]int Scope, [In]int Nullable, out int Status);
		/// <summary>
		/// Unique and Reserved are plain ints sent as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743862)]
		void Statistics([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string TableName, [In]int Unique, [In]int Reserved, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743863)]
		void TablePrivileges([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string TableName, out int Status);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743864)]
		void Tables([In, MarshalAs(UnmanagedType.BStr)]string CatalogName, [In, MarshalAs(UnmanagedType.BStr)]string SchemaName, [In, MarshalAs(UnmanagedType.BStr)]string TableName, [In, MarshalAs(UnmanagedType.BStr)]string TableType, out int Status);
		/// <summary>
		/// The row is chosen by RowNumber together with a RowOperations array and a LockType.
		/// Per-row results return in RowStatus.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743865)]
		void Update([In]int RowNumber, [In]ref Array Values, [In]ref Array LenOrInd, [In]ref Array RowOperations, [In]int LockType, out Array RowStatus, out int Status);
		/// <summary>
		/// Unlike Update, this takes no RowNumber, RowOperations or LockType, and like
		/// DeleteByBookmark it returns RowsAffected alongside Status.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743866)]
		void UpdateByBookmark([In]ref Array Values, [In]ref Array LenOrInd, out Array RowStatus, out int RowsAffected, out int Status);
	}
}
