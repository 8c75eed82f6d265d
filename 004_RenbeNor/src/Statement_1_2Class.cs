/*
 * Wraps a COM statement component for managed callers: the class holds no managed logic, and each
 * extern member hands its arguments to the COM object created from the class's GUID and passes the
 * results back. Strings travel as BSTRs, object arguments as VARIANTs, and decimals marked
 * Currency as 64-bit CY values scaled by 10,000. Input arrays pass by reference and results return
 * through out parameters. Most members report an int Status or a status array beside their data,
 * and a failed COM call surfaces as an exception instead. No state is kept on the managed side, so
 * any required call order is enforced by the component, not here.
 */
namespace RenbeNor
{
    /// <summary>
    /// Because of ComImport, creating this class with new makes the runtime ask COM for the object
    /// registered under this GUID, and construction throws a COMException if none is registered.
    /// ClassInterfaceType.None means no class interface is generated, so COM sees these members
    /// through the interfaces named in the declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("6E908D0A-5A94-4BE1-8DBD-CD484F879A7F")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class Statement_1_2Class : IStatement_1_2, Statement_1_2
    {
        /// <summary>
        /// Like every member below, this is extern with InternalCall, so the runtime supplies the
        /// body that forwards the call to the COM object. The managed signature and DispId must
        /// keep matching the component, or calls fail or reach the wrong member. Add takes a row
        /// number, three input arrays and a LockType, and returns bookmarks, their
        /// length-or-indicator values, a row status array and an overall Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        public virtual extern void Add([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] ref System.Array Values, [System.Runtime.InteropServices.In] ref System.Array LenOrInd, [System.Runtime.InteropServices.In] ref System.Array RowOperations, [System.Runtime.InteropServices.In] int LockType, out System.Array Bookmarks, out System.Array BookmarksLenOrInd, out System.Array RowStatus, out int Status);

        /// <summary>
        /// Five input arrays go in, and only two status values come back: the Status array and the
        /// scalar BmgrStatus. Any effect of the binding therefore stays inside the component and is
        /// not visible in managed variables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        public virtual extern void BindCols([System.Runtime.InteropServices.In] ref System.Array ColumnNumbers, [System.Runtime.InteropServices.In] ref System.Array TargetTypes, [System.Runtime.InteropServices.In] ref System.Array FormatNames, [System.Runtime.InteropServices.In] ref System.Array ColumnWidths, [System.Runtime.InteropServices.In] ref System.Array BindTypes, out System.Array Status, out int BmgrStatus);

        /// <summary>
        /// Six input arrays go in, with the same Status array plus BmgrStatus pairing as BindCols.
        /// BindParameters2 adds Cei and BufferLength arrays and drops the Status array, so the two
        /// cannot be swapped without changing how results are checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        public virtual extern void BindParameters([System.Runtime.InteropServices.In] ref System.Array ParameterNumbers, [System.Runtime.InteropServices.In] ref System.Array ValueTypes, [System.Runtime.InteropServices.In] ref System.Array ParameterTypes, [System.Runtime.InteropServices.In] ref System.Array ParameterSizes, [System.Runtime.InteropServices.In] ref System.Array DecimalDigits, [System.Runtime.InteropServices.In] ref System.Array BindTypes, out System.Array Status, out int BmgrStatus);

        /// <summary>
        /// No row number or row count is passed, only the Values and LenOrInd arrays. BulkOpsAdd2,
        /// by contrast, takes NumRows and one RowBuffer. The outputs here are bookmarks with their
        /// LenOrInd, row statuses, RowsAffected and Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        public virtual extern void BulkOpsAdd([System.Runtime.InteropServices.In] ref System.Array Values, [System.Runtime.InteropServices.In] ref System.Array LenOrInd, out System.Array Bookmarks, out System.Array BookmarksLenOrInd, out System.Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// Status is the only result. A failing HRESULT still raises an exception before Status can
        /// be read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743817)]
        public virtual extern void Cancel(out int Status);

        /// <summary>
        /// There are no out parameters and no return value, so an exception from a failing HRESULT
        /// is the only way an error reaches the caller. Guard the call where closing must not
        /// throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743818)]
        public virtual extern void Close();

        /// <summary>
        /// Unlike Close, this reports its outcome through Status as well as through exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743819)]
        public virtual extern void CloseCursor(out int Status);

        /// <summary>
        /// Three input arrays select columns, fields and indicators. Attribute values and their
        /// statuses return as two separate arrays beside the overall Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743820)]
        public virtual extern void ColAttributes([System.Runtime.InteropServices.In] ref System.Array ColumnNumbers, [System.Runtime.InteropServices.In] ref System.Array FieldIdentifiers, [System.Runtime.InteropServices.In] ref System.Array FieldIndicators, out System.Array AttrValues, out System.Array AttrStatus, out int Status);

        /// <summary>
        /// Its parameter list matches ColAttributes exactly, so the arguments cannot tell the two
        /// apart. A late-bound caller reaches one or the other only by name or DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743821)]
        public virtual extern void ColAttributesFlat([System.Runtime.InteropServices.In] ref System.Array ColumnNumbers, [System.Runtime.InteropServices.In] ref System.Array FieldIdentifiers, [System.Runtime.InteropServices.In] ref System.Array FieldIndicators, out System.Array AttrValues, out System.Array AttrStatus, out int Status);

        /// <summary>
        /// Each of the four strings is marshaled as a BSTR, and a null string crosses as a null
        /// BSTR without being rejected on the managed side. Only Status comes back, so this call
        /// itself returns no rows to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743822)]
        public virtual extern void ColumnPrivileges([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ColumnName, out int Status);

        /// <summary>
        /// Same four-BSTR shape as ColumnPrivileges, with the last string named ColumnName. Status
        /// is again the sole output, so nothing else returns from this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743823)]
        public virtual extern void Columns([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ColumnName, out int Status);

        /// <summary>
        /// Three BSTR names are followed by a Columns array and the two ints Flags and Reserved,
        /// which pass through unchanged. Only Status comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743824)]
        public virtual extern void ColumnStatistics([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.In] ref System.Array Columns, [System.Runtime.InteropServices.In] int Flags, [System.Runtime.InteropServices.In] int Reserved, out int Status);

        /// <summary>
        /// Rows are addressed by RowNumber plus the RowsToDelete count. RowOperations and LockType
        /// go with them, and per-row outcomes return in RowStatus beside the overall Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743825)]
        public virtual extern void Delete([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] int RowsToDelete, [System.Runtime.InteropServices.In] ref System.Array RowOperations, [System.Runtime.InteropServices.In] int LockType, out System.Array RowStatus, out int Status);

        /// <summary>
        /// Rows are chosen by the Bookmarks and BookmarksLenOrInd arrays rather than by a row
        /// number. RowsAffected reports the count beside the RowStatus array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743826)]
        public virtual extern void DeleteByBookmark([System.Runtime.InteropServices.In] ref System.Array Bookmarks, [System.Runtime.InteropServices.In] ref System.Array BookmarksLenOrInd, out System.Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// One ColumnNumbers array goes in and six arrays come out. The only status is the Status
        /// array; there is no scalar Status to check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743827)]
        public virtual extern void DescribeCols([System.Runtime.InteropServices.In] ref System.Array ColumnNumbers, out System.Array ColumnNames, out System.Array DataTypes, out System.Array ColumnSizes, out System.Array DecimalDigits, out System.Array Nullables, out System.Array Status);

        /// <summary>
        /// ParameterSize is marshaled as CY, so a size of 255 crosses as the integer 2,550,000 and
        /// returns as 255m. Values beyond about 922,337,203,685,477 or with more than four decimal
        /// places cannot be represented.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743828)]
        public virtual extern void DescribeParam([System.Runtime.InteropServices.In] int ParameterNumber, out int DataType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] out decimal ParameterSize, out int DecimalDigits, out int Nullable, out int Status);

        /// <summary>
        /// Array counterpart of DescribeParam. The signature does not fix the element types of the
        /// returned arrays, so cast each element according to what the component supplies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743829)]
        public virtual extern void DescribeParams([System.Runtime.InteropServices.In] ref System.Array ParameterNumbers, out System.Array DataTypes, out System.Array ParameterSizes, out System.Array DecimalDigits, out System.Array Nullables, out System.Array Status);

        /// <summary>
        /// The statement text is a BSTR. Input values, their LenOrInd entries and PParamOperations
        /// go in as three arrays; output values, ParamsProcessed, ParamStatus and Status come back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743830)]
        public virtual extern void ExecDirect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatementText, [System.Runtime.InteropServices.In] ref System.Array InParameters, [System.Runtime.InteropServices.In] ref System.Array InLenOrInd, [System.Runtime.InteropServices.In] ref System.Array PParamOperations, out System.Array OutParameters, out System.Array OutLenOrInd, out int ParamsProcessed, out System.Array ParamStatus, out int Status);

        /// <summary>
        /// Inputs match ExecDirect, but the out int Status is replaced by a CY RowCount. A count of
        /// 1,500 crosses as 15,000,000 and returns as 1500m, and any failure shows only as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743831)]
        public virtual extern void ExecDirectWithRowCount([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatementText, [System.Runtime.InteropServices.In] ref System.Array InParameters, [System.Runtime.InteropServices.In] ref System.Array InLenOrInd, [System.Runtime.InteropServices.In] ref System.Array PParamOperations, out System.Array OutParameters, out System.Array OutLenOrInd, out int ParamsProcessed, out System.Array ParamStatus, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] out decimal RowCount);

        /// <summary>
        /// Same parameter arrays and outputs as ExecDirect but with no statement text. The text it
        /// runs is therefore not supplied by this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743832)]
        public virtual extern void Execute([System.Runtime.InteropServices.In] ref System.Array InParameters, [System.Runtime.InteropServices.In] ref System.Array InLenOrInd, [System.Runtime.InteropServices.In] ref System.Array PParamOperations, out System.Array OutParameters, out System.Array OutLenOrInd, out int ParamsProcessed, out System.Array ParamStatus, out int Status);

        /// <summary>
        /// Same inputs as Execute, but RowCount in CY replaces Status, so only exceptions report
        /// failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743833)]
        public virtual extern void ExecuteWithRowCount([System.Runtime.InteropServices.In] ref System.Array InParameters, [System.Runtime.InteropServices.In] ref System.Array InLenOrInd, [System.Runtime.InteropServices.In] ref System.Array PParamOperations, out System.Array OutParameters, out System.Array OutLenOrInd, out int ParamsProcessed, out System.Array ParamStatus, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] out decimal RowCount);

        /// <summary>
        /// Every parameter is an out value: values, their LenOrInd, row statuses and Status are all
        /// produced by the component with no input from this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743834)]
        public virtual extern void Fetch(out System.Array Values, out System.Array LenOrInd, out System.Array RowStatus, out int Status);

        /// <summary>
        /// Bookmarks and BookmarksLenOrInd go in, and the same four outputs as Fetch come back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743835)]
        public virtual extern void FetchByBookmark([System.Runtime.InteropServices.In] ref System.Array Bookmarks, [System.Runtime.InteropServices.In] ref System.Array BookmarksLenOrInd, out System.Array Values, out System.Array LenOrInd, out System.Array RowStatus, out int Status);

        /// <summary>
        /// FetchOffset crosses as CY, so an offset of -10 is sent as -100,000. A value needing more
        /// than four decimal places cannot be carried. The Bookmark array goes in by reference
        /// beside the orientation int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743836)]
        public virtual extern void FetchScroll([System.Runtime.InteropServices.In] int FetchOrientation, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal FetchOffset, [System.Runtime.InteropServices.In] ref System.Array Bookmark, out System.Array Values, out System.Array LenOrInd, out System.Array RowStatus, out int Status);

        /// <summary>
        /// The six BSTRs form two positional groups of three, Pk first and Fk second. All are
        /// strings, so swapping the groups still compiles but sends the names to the wrong slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743837)]
        public virtual extern void ForeignKeys([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PkCatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PkSchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PkTableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FkCatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FkSchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FkTableName, out int Status);

        /// <summary>
        /// Takes a single Option int and returns a single Status. FreeStmtArray is the variant that
        /// takes an Options array and returns a Status array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743838)]
        public virtual extern void FreeStmt([System.Runtime.InteropServices.In] int Option, out int Status);

        /// <summary>
        /// Option values arrive as an array, and outcomes return as a Status array rather than one
        /// int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743839)]
        public virtual extern void FreeStmtArray([System.Runtime.InteropServices.In] ref System.Array Options, out System.Array Status);

        /// <summary>
        /// The value comes back as a VARIANT converted to a managed object whose runtime type
        /// follows the VARIANT the component returns; VT_EMPTY becomes null. Check the type before
        /// casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743840)]
        public virtual extern void GetAttr([System.Runtime.InteropServices.In] int Attr, [System.Runtime.InteropServices.In] int Indicator, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object value, out int Status);

        /// <summary>
        /// Array counterpart of GetAttr. Attrs and Indicators go in, and Values and Status return
        /// as arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743841)]
        public virtual extern void GetAttrs([System.Runtime.InteropServices.In] ref System.Array Attrs, [System.Runtime.InteropServices.In] ref System.Array Indicators, out System.Array Values, out System.Array Status);

        /// <summary>
        /// Offset, Length and LenOrInd are ints, so offsets above 2,147,483,647 cannot be expressed
        /// here. GetData64 and GetData2 carry Offset and LenOrInd as CY instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743842)]
        public virtual extern void GetData([System.Runtime.InteropServices.In] int ColumnNumber, [System.Runtime.InteropServices.In] int TargetType, [System.Runtime.InteropServices.In] int Offset, [System.Runtime.InteropServices.In] int Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Data, out int LenOrInd, out int Status);

        /// <summary>
        /// Record numbers, identifiers and indicators go in as three arrays, and values and
        /// statuses return as two arrays with no scalar Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743843)]
        public virtual extern void GetDiagFields([System.Runtime.InteropServices.In] ref System.Array RecNumbers, [System.Runtime.InteropServices.In] ref System.Array DiagIdentifiers, [System.Runtime.InteropServices.In] ref System.Array DiagIndicators, out System.Array Values, out System.Array Status);

        /// <summary>
        /// RecNumbers goes in, and SQL states, native errors, message texts and statuses return as
        /// parallel outputs with no scalar Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743844)]
        public virtual extern void GetDiagRecs([System.Runtime.InteropServices.In] ref System.Array RecNumbers, out System.Array SqlStates, out System.Array NativeErrors, out System.Array MessageTexts, out System.Array Status);

        /// <summary>
        /// A single DataType int goes in, and Status is the only result, so nothing else is
        /// returned from this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743845)]
        public virtual extern void GetTypeInformation([System.Runtime.InteropServices.In] int DataType, out int Status);

        /// <summary>
        /// Status is the only output; whatever this call changes stays inside the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743846)]
        public virtual extern void MoreResults(out int Status);

        /// <summary>
        /// The count is the return value and Status the out parameter, both written by the same
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743847)]
        public virtual extern int NumParams(out int Status);

        /// <summary>
        /// Same return-plus-Status shape as NumParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743848)]
        public virtual extern int NumResultCols(out int Status);

        /// <summary>
        /// Returns an int alongside Status, and takes no inputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743849)]
        public virtual extern int ParamData(out int Status);

        /// <summary>
        /// RowNumber and LockType go in, and only Status comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743850)]
        public virtual extern void Position([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] int LockType, out int Status);

        /// <summary>
        /// The statement text crosses as a BSTR, and Status is the only output.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743851)]
        public virtual extern void Prepare([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatementText, out int Status);

        /// <summary>
        /// Returns an int with no Status parameter, so a failing call is reported only by
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743852)]
        public virtual extern int PrepareWithNumResultCols([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatementText);

        /// <summary>
        /// Three BSTR names go in, and only Status comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743853)]
        public virtual extern void PrimaryKeys([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, out int Status);

        /// <summary>
        /// Four BSTRs go in, with ProcName third and ColumnName fourth. Status is the sole output.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743854)]
        public virtual extern void ProcedureColumns([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProcName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ColumnName, out int Status);

        /// <summary>
        /// Three BSTRs go in with ProcName last, and only Status comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743855)]
        public virtual extern void Procedures([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProcName, out int Status);

        /// <summary>
        /// Data is marshaled as a VARIANT: an int becomes VT_I4, a string VT_BSTR, a byte[] a
        /// SAFEARRAY of VT_UI1, and null VT_EMPTY. LenOrInd goes with it as a plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743856)]
        public virtual extern void PutData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data, [System.Runtime.InteropServices.In] int LenOrInd, out int Status);

        /// <summary>
        /// RowNumber, RowsToRefresh and LockType are ints. The refreshed values, their LenOrInd and
        /// row statuses come back beside Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743857)]
        public virtual extern void Refresh([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] int RowsToRefresh, [System.Runtime.InteropServices.In] int LockType, out System.Array Values, out System.Array LenOrInd, out System.Array RowStatus, out int Status);

        /// <summary>
        /// The count is returned as CY, so whole counts up to about 9.2e14 fit exactly. Status
        /// arrives as an out value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743858)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        public virtual extern decimal RowCount(out int Status);

        /// <summary>
        /// value is marshaled as a VARIANT by the same rules as PutData's Data, with Attr and
        /// Indicator as ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743859)]
        public virtual extern void SetAttr([System.Runtime.InteropServices.In] int Attr, [System.Runtime.InteropServices.In] int Indicator, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value, out int Status);

        /// <summary>
        /// Three input arrays go in, and outcomes return as a Status array with no scalar Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743860)]
        public virtual extern void SetAttrs([System.Runtime.InteropServices.In] ref System.Array Attrs, [System.Runtime.InteropServices.In] ref System.Array Indicators, [System.Runtime.InteropServices.In] ref System.Array Values, out System.Array Status);

        /// <summary>
        /// IdentifierType comes first, then three BSTR names, then the ints Scope and Nullable. The
        /// three ints are easy to misplace because they share a type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743861)]
        public virtual extern void SpecialColumns([System.Runtime.InteropServices.In] int IdentifierType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.In] int Scope, [System.Runtime.InteropServices.In] int Nullable, out int Status);

        /// <summary>
        /// Three BSTR names are followed by the ints Unique and Reserved, and Status is the only
        /// output.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743862)]
        public virtual extern void Statistics([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.In] int Unique, [System.Runtime.InteropServices.In] int Reserved, out int Status);

        /// <summary>
        /// Three BSTR names go in, and Status is the sole result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743863)]
        public virtual extern void TablePrivileges([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, out int Status);

        /// <summary>
        /// Four BSTRs go in, the last being TableType, and only Status comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743864)]
        public virtual extern void Tables([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CatalogName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SchemaName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableType, out int Status);

        /// <summary>
        /// Same inputs as Add, but only RowStatus and Status return, since no bookmarks are
        /// produced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743865)]
        public virtual extern void Update([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] ref System.Array Values, [System.Runtime.InteropServices.In] ref System.Array LenOrInd, [System.Runtime.InteropServices.In] ref System.Array RowOperations, [System.Runtime.InteropServices.In] int LockType, out System.Array RowStatus, out int Status);

        /// <summary>
        /// Takes no bookmark arrays, unlike DeleteByBookmark and FetchByBookmark. Nothing besides
        /// Values and LenOrInd in this call identifies the rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743866)]
        public virtual extern void UpdateByBookmark([System.Runtime.InteropServices.In] ref System.Array Values, [System.Runtime.InteropServices.In] ref System.Array LenOrInd, out System.Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// Offset and LenOrInd cross as CY. An offset of 3,000,000,000, beyond int range, is sent
        /// as 30,000,000,000,000 and fits well inside CY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743867)]
        public virtual extern void GetData64([System.Runtime.InteropServices.In] int ColumnNumber, [System.Runtime.InteropServices.In] int TargetType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal Offset, [System.Runtime.InteropServices.In] int Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Data, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] out decimal LenOrInd, out int Status);

        /// <summary>
        /// Same inputs as FetchScroll, but results return as RowsFetched plus one RowBuffer instead
        /// of separate Values and LenOrInd arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743868)]
        public virtual extern void FetchScroll2([System.Runtime.InteropServices.In] int FetchOrientation, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal FetchOffset, [System.Runtime.InteropServices.In] ref System.Array Bookmark, out int RowsFetched, out System.Array RowStatus, out System.Array RowBuffer, out int Status);

        /// <summary>
        /// Takes no inputs. RowNumber, Ordinal, BType and Status all come back as out ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743869)]
        public virtual extern void PutQuery(out int RowNumber, out int Ordinal, out int BType, out int Status);

        /// <summary>
        /// NumRows states the row count, and RowBuffer carries the data. Bookmarks, row statuses,
        /// RowsAffected and Status return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743870)]
        public virtual extern void BulkOpsAdd2([System.Runtime.InteropServices.In] int NumRows, [System.Runtime.InteropServices.In] ref System.Array RowBuffer, out System.Array Bookmarks, out System.Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// Same NumRows plus RowBuffer input as BulkOpsAdd2, but no bookmarks are returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743871)]
        public virtual extern void BulkOpsUpdate2([System.Runtime.InteropServices.In] int NumRows, [System.Runtime.InteropServices.In] ref System.Array RowBuffer, out System.Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// Rows to delete arrive in RowBuffer rather than as bookmarks, with NumRows as the count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743872)]
        public virtual extern void BulkOpsDelete2([System.Runtime.InteropServices.In] int NumRows, [System.Runtime.InteropServices.In] ref System.Array RowBuffer, out System.Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// The direction is reversed from the other bulk calls: Bookmarks go in and RowBuffer comes
        /// out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743873)]
        public virtual extern void BulkOpsFetch2([System.Runtime.InteropServices.In] int NumRows, [System.Runtime.InteropServices.In] ref System.Array Bookmarks, out System.Array RowBuffer, out System.Array RowStatus, out int RowsAffected, out int Status);

        /// <summary>
        /// RowNumber, LockType and RowsFetched are ints, followed by the RowOperation and RowBuffer
        /// arrays. New bookmarks and row statuses come back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743874)]
        public virtual extern void SetPosAdd2([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] int LockType, [System.Runtime.InteropServices.In] int RowsFetched, [System.Runtime.InteropServices.In] ref System.Array RowOperation, [System.Runtime.InteropServices.In] ref System.Array RowBuffer, out System.Array Bookmarks, out System.Array RowStatus, out int Status);

        /// <summary>
        /// Same leading ints and RowOperation as SetPosAdd2 but no RowBuffer, since no row data is
        /// sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743875)]
        public virtual extern void SetPosDelete2([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] int LockType, [System.Runtime.InteropServices.In] int RowsFetched, [System.Runtime.InteropServices.In] ref System.Array RowOperation, out System.Array RowStatus, out int Status);

        /// <summary>
        /// Same inputs as SetPosAdd2, but only RowStatus and Status come back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743876)]
        public virtual extern void SetPosUpdate2([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] int LockType, [System.Runtime.InteropServices.In] int RowsFetched, [System.Runtime.InteropServices.In] ref System.Array RowOperation, [System.Runtime.InteropServices.In] ref System.Array RowBuffer, out System.Array RowStatus, out int Status);

        /// <summary>
        /// RowData returns the refreshed rows beside RowStatus, and no row buffer goes in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743877)]
        public virtual extern void SetPosRefresh2([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] int LockType, [System.Runtime.InteropServices.In] int RowsFetched, [System.Runtime.InteropServices.In] ref System.Array RowOperation, out System.Array RowData, out System.Array RowStatus, out int Status);

        /// <summary>
        /// Only the three ints go in, and Status is the sole output.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743878)]
        public virtual extern void SetPosPosition2([System.Runtime.InteropServices.In] int RowNumber, [System.Runtime.InteropServices.In] int LockType, [System.Runtime.InteropServices.In] int RowsFetched, out int Status);

        /// <summary>
        /// Takes one InParams and one ParamOps array instead of Execute's three, and returns both a
        /// CY RowCount and a Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743879)]
        public virtual extern void Execute2([System.Runtime.InteropServices.In] ref System.Array InParams, [System.Runtime.InteropServices.In] ref System.Array ParamOps, out int ParamsProcessed, out System.Array OutParams, out System.Array ParamStatus, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] out decimal RowCount, out int Status);

        /// <summary>
        /// ExecDirect counterpart of Execute2, with the statement text first as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743880)]
        public virtual extern void ExecDirect2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatementText, [System.Runtime.InteropServices.In] ref System.Array InParams, [System.Runtime.InteropServices.In] ref System.Array ParamOps, out int ParamsProcessed, out System.Array OutParams, out System.Array ParamStatus, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] out decimal RowCount, out int Status);

        /// <summary>
        /// Adds the Cei and BufferLength arrays to BindParameters' six, and reports only
        /// BmgrStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743881)]
        public virtual extern void BindParameters2([System.Runtime.InteropServices.In] ref System.Array ParameterNumbers, [System.Runtime.InteropServices.In] ref System.Array ValueTypes, [System.Runtime.InteropServices.In] ref System.Array ParameterTypes, [System.Runtime.InteropServices.In] ref System.Array ParameterSizes, [System.Runtime.InteropServices.In] ref System.Array DecimalDigits, [System.Runtime.InteropServices.In] ref System.Array BindTypes, [System.Runtime.InteropServices.In] ref System.Array Cei, [System.Runtime.InteropServices.In] ref System.Array BufferLength, out int BmgrStatus);

        /// <summary>
        /// Its signature is identical to GetData64, with CY Offset and LenOrInd. Only the DispId
        /// differs, so arguments alone cannot distinguish the two.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743882)]
        public virtual extern void GetData2([System.Runtime.InteropServices.In] int ColumnNumber, [System.Runtime.InteropServices.In] int TargetType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal Offset, [System.Runtime.InteropServices.In] int Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Data, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] out decimal LenOrInd, out int Status);
    }
}
