/*
 * Declares the managed side of a COM session-event connection, plus a set of COM-imported row-set
 * classes and the enums that name their integer codes. A caller subscribes through the add_
 * methods of CIServerSessionEvents_EventProvider. Each subscription creates a
 * CIServerSessionEvents_SinkHelper, advises it on a connection point found from the container
 * object, and keeps it in a list so that the matching remove_ method can unadvise it by cookie.
 * The COM source then calls SessionStart or SessionEnd on each sink, which forwards the call to
 * the delegate it holds. The imported classes have no managed bodies: each extern method
 * (ReadRows, GetCurrentRow, SetCurrentRow, Close and the column or mask queries) is routed to the
 * underlying COM object.
 */
#pragma warning disable 1591

namespace EVRORO
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Both string arguments are marshaled as COM BSTRs. ComVisible(false) keeps this delegate type
	/// out of COM's view of the assembly.
	/// </summary>
	[ComVisible(false)]
	public delegate void CIServerSessionEvents_SessionStartEventHandler([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In, MarshalAs(UnmanagedType.BStr)] string Owner);

	/// <summary>
	/// Uses the same BSTR marshaling as the start handler, but carries only the session ID.
	/// </summary>
	[ComVisible(false)]
	public delegate void CIServerSessionEvents_SessionEndEventHandler([In, MarshalAs(UnmanagedType.BStr)] string SessionID);

	/// <summary>
	/// The COM connection point calls back into this object. ClassInterface None means COM sees
	/// only the implemented event interface, with no generated class interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class CIServerSessionEvents_SinkHelper : GARRETRAIOMCommon.CIServerSessionEvents
	{
		/// <summary>
		/// Holds the cookie returned by IConnectionPoint.Advise for this sink. The remove_ methods
		/// pass it to Unadvise, so add_ sets it before the sink is stored in the list.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// The provider's add_ methods fill only one of these two delegate fields per sink and
		/// leave the other null, so each sink reacts to just one of the two events.
		/// </summary>
		public CIServerSessionEvents_SessionEndEventHandler m_SessionEndDelegate;
		public CIServerSessionEvents_SessionStartEventHandler m_SessionStartDelegate;
		/// <summary>
		/// Only code in this assembly can create sinks. A sink starts with a zero cookie and no
		/// delegates until the provider advises it.
		/// </summary>
		internal CIServerSessionEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_SessionEndDelegate = null;
			this.m_SessionStartDelegate = null;
		}

		/// <summary>
		/// The event source calls this. On a sink made by add_SessionStart the end delegate is
		/// null, so the call does nothing.
		/// </summary>
		public void SessionEnd([In, MarshalAs(UnmanagedType.BStr)] string SessionID)
		{
			if (this.m_SessionEndDelegate != null)
			{
				this.m_SessionEndDelegate(SessionID);
			}
		}

		/// <summary>
		/// On a sink made by add_SessionEnd the start delegate is null, so this call is ignored.
		/// </summary>
		public void SessionStart([In, MarshalAs(UnmanagedType.BStr)] string SessionID, [In, MarshalAs(UnmanagedType.BStr)] string Owner)
		{
			if (this.m_SessionStartDelegate != null)
			{
				this.m_SessionStartDelegate(SessionID, Owner);
			}
		}
	}

	internal sealed partial class CIServerSessionEvents_EventProvider : CIServerSessionEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Null until the first add_ call runs Init, and set back to null after the last sink is
		/// removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Set once by the constructor. Init queries it each time the connection point has to be
		/// looked up again.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink per add_ call, in subscription order. The remove_ methods scan it for the
		/// first sink whose delegate matches.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Looks up the connection point for the event interface by its IID and starts a new, empty
		/// sink list. The add_ methods call it only under the lock and only while m_ConnectionPoint
		/// is null. At those times the list is also null, either at first use or after the last
		/// removal.
		/// </summary>
		void Init ()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
			System.Guid tmpIID = new System.Guid("8494d965-225f-47ee-b621-46887198f495");
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmpConnectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Gives the handler its own sink and its own Advise cookie. If the same delegate is added
		/// twice, it gets two sinks, so it runs twice per event until it is removed twice.
		/// </summary>
		public void add_SessionEnd (CIServerSessionEvents_SessionEndEventHandler newDelegate)
		{
			// Locks on the provider instance so that adds and removes from different threads do
			// not interleave on the shared connection point and sink list.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				CIServerSessionEvents_SinkHelper tmpSinkHelper = new CIServerSessionEvents_SinkHelper();
				int tmp;
				// Advise hands the sink to the COM source and returns the cookie. If Advise
				// throws, the sink is never added to the list.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmp);
				tmpSinkHelper.m_dwCookie = tmp;
				tmpSinkHelper.m_SessionEndDelegate = newDelegate;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unadvises and drops the first sink whose end delegate equals removeDelegate under
		/// delegate equality (same target and method). A delegate that was never added, or a list
		/// that is null, leaves everything unchanged.
		/// </summary>
		public void remove_SessionEnd (CIServerSessionEvents_SessionEndEventHandler removeDelegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{	
					int tmpCount = m_aEventSinkHelpers.Count;
	
					for (int i = 0; i < tmpCount; i++)
					{
						CIServerSessionEvents_SinkHelper tmpSink = (CIServerSessionEvents_SinkHelper)m_aEventSinkHelpers[i];
	
						// Sinks created for SessionStart have a null end delegate and are skipped
						// here.
						if (tmpSink.m_SessionEndDelegate != null)
						{
							if (tmpSink.m_SessionEndDelegate.Equals(removeDelegate))
							{
								// The loop breaks right after this removal, so the shifted indices
								// and the stale tmpCount are never used again.
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
	
								// tmpCount is the size before the removal, so a value of 1 means
								// the list is now empty. In that case the connection point is
								// released and both fields are reset, so the next add_ call runs
								// Init again. Example: with one start sink and one end sink,
								// removing the end handler sees tmpCount 2 and keeps the
								// connection point.
								if (tmpCount == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
	
								break;
							}
						}	
					}
				}		

			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Works like add_SessionEnd but stores the delegate in the sink's start field. Both events
		/// share one connection point and one sink list.
		/// </summary>
		public void add_SessionStart (CIServerSessionEvents_SessionStartEventHandler newDelegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				CIServerSessionEvents_SinkHelper tmpSinkHelper = new CIServerSessionEvents_SinkHelper();
				int tmp;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmp);
				tmpSinkHelper.m_dwCookie = tmp;
				tmpSinkHelper.m_SessionStartDelegate = newDelegate;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Works like remove_SessionEnd but matches only sinks that hold a start delegate. The
		/// size-before-removal check below empties shared state only when the removed sink was the
		/// last of either kind.
		/// </summary>
		public void remove_SessionStart (CIServerSessionEvents_SessionStartEventHandler removeDelegate)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{	
					int tmpCount = m_aEventSinkHelpers.Count;
	
					for (int i = 0; i < tmpCount; i++)
					{
						CIServerSessionEvents_SinkHelper tmpSink = (CIServerSessionEvents_SinkHelper)m_aEventSinkHelpers[i];
	
						if (tmpSink.m_SessionStartDelegate != null)
						{
							if (tmpSink.m_SessionStartDelegate.Equals(removeDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
	
								if (tmpCount == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
	
								break;
							}
						}	
					}
				}		
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException unless containerObject implements
		/// IConnectionPointContainer. No connection point is looked up and nothing is advised until
		/// the first add_ call.
		/// </summary>
		public CIServerSessionEvents_EventProvider (object containerObject)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) containerObject;
		}

		/// <summary>
		/// Only suppresses finalization. It neither unadvises sinks nor releases the connection
		/// point; the remove_ methods do that when the list empties.
		/// </summary>
		public void Dispose ()
		{
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// The runtime creates the COM object registered under this class GUID and routes each extern
	/// InternalCall method to it through the implemented interfaces.
	/// </summary>
	[Guid("4A3A8BD9-6DE9-4DC6-8E58-165DA860B017")]
	[ComImport]
	[TypeLibType((short)16)]
	[ClassInterface((short)0)]
	public class ActionSetClass : IActionSet, ActionSet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(0x60020004)]
		public virtual extern void Close ();
		/// <summary>
		/// Takes a start row and a row count, and passes each named field back in its own out
		/// array. The int result comes from the COM object.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ReadRows ([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array ActionName, out System.Array ActionType, out System.Array Coordinate, out System.Array CoordinateType, out System.Array Caption, out System.Array Description, out System.Array Content, out System.Array Application);
		/// <summary>
		/// Reads the row position held by the COM object, which SetCurrentRow changes.
		/// </summary>
		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		public virtual extern int GetCurrentRow ();
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020007)]
		public virtual extern void SetCurrentRow ([In] int RowNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(0x60020008)]
		public virtual extern void GetInclusionMask (out System.Array Mask);
	}

	/// <summary>
	/// Members count up from 0 by one, so AggregatorTypeSum is 1 and AggregatorTypeCalculated is 8.
	/// These integers cross the COM boundary, so inserting or reordering members changes what each
	/// value means.
	/// </summary>
	[Guid("0B83F90E-1D6C-11D5-87C2-00C04F38F9F6")]
	[TypeLibType((short)16)]
	public enum AggregatorType
	{
		AggregatorTypeUnknown = 0,
		AggregatorTypeSum,
		AggregatorTypeCount,
		AggregatorTypeMin,
		AggregatorTypeMax,
		AggregatorTypeAverage,
		AggregatorTypeVariance,
		AggregatorTypeStandardDeviation,
		AggregatorTypeCalculated
	}

	/// <summary>
	/// Follows the same row-set pattern as ActionSetClass but with two field arrays. Its DispIds
	/// are in a different order (Close is last, at 0x60020008), so each attribute must match this
	/// COM interface rather than a neighbouring class.
	/// </summary>
	[Guid("F3F46493-1E31-11D5-87C2-00C04F38F9F6")]
	[ComImport]
	[TypeLibType((short)16)]
	[ClassInterface((short)0)]
	public class CatalogSetClass : ICatalogSet, CatalogSet
	{
		[DispId(0x60020004)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ReadRows ([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array CatalogDesc);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020005)]
		[TypeLibFunc(64)]
		public virtual extern int GetCurrentRow ();
		[TypeLibFunc(64)]
		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetCurrentRow ([In] int RowNum);
		[TypeLibFunc(64)]
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetInclusionMask (out System.Array Mask);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020008)]
		[TypeLibFunc(64)]
		public virtual extern void Close ();
	}

	/// <summary>
	/// Besides the per-field arrays, ReadRows returns three single short values, each placed before
	/// a group of date-time and user-ID arrays.
	/// </summary>
	[Guid("F3F4649D-1E31-11D5-87C2-00C04F38F9F6")]
	[TypeLibType((short)16)]
	[ComImport]
	[ClassInterface((short)0)]
	public class CubeSetClass : ICubeSet, CubeSet
	{
		[DispId(0x60020004)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Close ();
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020005)]
		public virtual extern int ReadRows ([In] int StartRow, [In] int NumTomRead, out System.Array CatalogNames, out System.Array SchemaNames, out System.Array CubeNames, out System.Array CubeTypes, out System.Array CubeGUIDs, out short CreationTimeDisplacement, out System.Array CreationDateTimes, out System.Array CreationUserIDs, out short SchemaUpdateTimeDisplacement, out System.Array SchemaUpdateDateTimes, out System.Array SchemaUpdateUserIDs, out short DataUpdateTimeDisplacement, out System.Array DataUpdateDateTimes, out System.Array DataUpdateUserIDs, out System.Array CubeDescriptions, out System.Array IsDrillthroughEnabled);
		[DispId(0x60020006)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentRow ();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020007)]
		[TypeLibFunc(64)]
		public virtual extern void SetCurrentRow ([In] int Row);
		[DispId(0x60020008)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		public virtual extern void GetInclusionMask (out System.Array Mask);
	}

	/// <summary>
	/// Keeps every CubeSetClass member under the same DispId. It adds ReadRows_2 at 0x60020009,
	/// which returns the same outputs plus three more arrays at the end.
	/// </summary>
	[ClassInterface((short)0)]
	[ComImport]
	[Guid("117068C2-F318-4671-8A46-01735C34093D")]
	[TypeLibType((short)16)]
	public class CubeSet_1_1Class : ICubeSet_1_1, CubeSet_1_1
	{
		[DispId(0x60020004)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Close ();
		[DispId(0x60020005)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ReadRows ([In] int StartRow, [In] int NumTomRead, out System.Array CatalogNames, out System.Array SchemaNames, out System.Array CubeNames, out System.Array CubeTypes, out System.Array CubeGUIDs, out short CreationTimeDisplacement, out System.Array CreationDateTimes, out System.Array CreationUserIDs, out short SchemaUpdateTimeDisplacement, out System.Array SchemaUpdateDateTimes, out System.Array SchemaUpdateUserIDs, out short DataUpdateTimeDisplacement, out System.Array DataUpdateDateTimes, out System.Array DataUpdateUserIDs, out System.Array CubeDescriptions, out System.Array IsDrillthroughEnabled);
		[DispId(0x60020006)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentRow ();
		[DispId(0x60020007)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetCurrentRow ([In] int Row);
		[TypeLibFunc(64)]
		[DispId(0x60020008)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetInclusionMask (out System.Array Mask);
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020009)]
		public virtual extern int ReadRows_2 ([In] int StartRow, [In] int NumTomRead, out System.Array CatalogNames, out System.Array SchemaNames, out System.Array CubeNames, out System.Array CubeTypes, out System.Array CubeGUIDs, out short CreationTimeDisplacement, out System.Array CreationDateTimes, out System.Array CreationUserIDs, out short SchemaUpdateTimeDisplacement, out System.Array SchemaUpdateDateTimes, out System.Array SchemaUpdateUserIDs, out short DataUpdateTimeDisplacement, out System.Array DataUpdateDateTimes, out System.Array DataUpdateUserIDs, out System.Array CubeDescriptions, out System.Array IsDrillthroughEnabled, out System.Array IsWriteEnabled, out System.Array FactTableNames, out System.Array DtTableNames);
	}

	/// <summary>
	/// Implicit numbering makes DataTypeString 1 and DataTypeBoolean 5.
	/// </summary>
	[Guid("0B83F904-1D6C-11D5-87C2-00C04F38F9F6")]
	[TypeLibType((short)16)]
	public enum DataType
	{
		DataTypeUnspecified = 0,
		DataTypeString,
		DataTypeDouble,
		DataTypeLong,
		DataTypeShort,
		DataTypeBoolean
	}

	/// <summary>
	/// The first six members carry the same numbers as DataType (0 to 5). Empty, Error and Null
	/// continue as 6, 7 and 8.
	/// </summary>
	[TypeLibType((short)16)]
	[Guid("65FC2C8C-415B-4521-A4D8-2958D2BBDB29")]
	public enum DataType_2_0
	{
		DataType_2_0Unspecified,
		DataType_2_0String,
		DataType_2_0Double,
		DataType_2_0Long,
		DataType_2_0Short,
		DataType_2_0Boolean,
		DataType_2_0Empty,
		DataType_2_0Error,
		DataType_2_0Null
	}

	/// <summary>
	/// Uses the same row-set pattern, with ReadRows returning twelve out arrays after StartRow and
	/// NumToRead.
	/// </summary>
	[Guid("F3F464A2-1E31-11D5-87C2-00C04F38F9F6")]
	[ClassInterface((short)0)]
	[ComImport]
	[TypeLibType((short)16)]
	public class DimSetClass : IDimSet, DimSet
	{
		[DispId(0x60020004)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Close ();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(0x60020005)]
		public virtual extern int ReadRows ([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array Name, out System.Array UniqueName, out System.Array GUID, out System.Array Caption, out System.Array Ordinal, out System.Array Type, out System.Array NMems, out System.Array DefaultHier, out System.Array Desc);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(0x60020006)]
		public virtual extern int GetCurrentRow ();
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		public virtual extern void SetCurrentRow ([In] int RowNum);
		[DispId(0x60020008)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetInclusionMask (out System.Array Mask);
	}

	/// <summary>
	/// Keeps the DimSetClass DispIds and adds ReadRows_2 at 0x60020009. It returns the twelve
	/// ReadRows arrays plus DimensionTableName and IsShared.
	/// </summary>
	[Guid("90CEB522-25D7-4674-909E-D015682CFCD3")]
	[TypeLibType((short)16)]
	[ComImport]
	[ClassInterface((short)0)]
	public class DimSet_1_1Class : IDimSet_1_1, DimSet_1_1
	{
		[DispId(0x60020004)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Close ();
		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		public virtual extern int ReadRows ([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array Name, out System.Array UniqueName, out System.Array GUID, out System.Array Caption, out System.Array Ordinal, out System.Array Type, out System.Array NMems, out System.Array DefaultHier, out System.Array Desc);
		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		public virtual extern int GetCurrentRow ();
		[TypeLibFunc(64)]
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetCurrentRow ([In] int RowNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(0x60020008)]
		public virtual extern void GetInclusionMask (out System.Array Mask);
		[DispId(0x60020009)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		public virtual extern int ReadRows_2 ([In] int StartRow, [In] int NumToRead, out System.Array CatalogName, out System.Array SchemaName, out System.Array CubeName, out System.Array Name, out System.Array UniqueName, out System.Array GUID, out System.Array Caption, out System.Array Ordinal, out System.Array Type, out System.Array NMems, out System.Array DefaultHier, out System.Array Desc, out System.Array DimensionTableName, out System.Array IsShared);
	}

	/// <summary>
	/// Implicit numbering runs from 0 for DimTypeUnspecified to 4 for DimTypeUnknown.
	/// </summary>
	[TypeLibType((short)16)]
	[Guid("0B83F906-1D6C-11D5-87C2-00C04F38F9F6")]
	public enum DimType
	{
		DimTypeUnspecified = 0,
		DimTypeTime,
		DimTypeMeasure,
		DimTypeOther,
		DimTypeUnknown
	}

	/// <summary>
	/// The first five members match DimType (0 to 4). The rest continue from DimType_2_0Geography
	/// at 5 to DimType_2_0Education at 18.
	/// </summary>
	[Guid("A501CA92-F2C4-432D-8E7B-4D5D045F019D")]
	[TypeLibType((short)16)]
	public enum DimType_2_0
	{
		DimType_2_0Unspecified,
		DimType_2_0Time,
		DimType_2_0Measure,
		DimType_2_0Other,
		DimType_2_0Unknown,
		DimType_2_0Geography,
		DimType_2_0Inventory,
		DimType_2_0Product,
		DimType_2_0Customer,
		DimType_2_0Accounts,
		DimType_2_0HumanResources,
		DimType_2_0Utility,
		DimType_2_0Rates,
		DimType_2_0Finance,
		DimType_2_0Channel,
		DimType_2_0Promotion,
		DimType_2_0BillOfMaterial,
		DimType_2_0Analytic,
		DimType_2_0Education
	}

	/// <summary>
	/// False is 1 and True is 2, so a value must not be treated as a C# bool or a 0/1 flag; 0 is
	/// the unspecified case.
	/// </summary>
	[Guid("0B83F910-1D6C-11D5-87C2-00C04F38F9F6")]
	[TypeLibType((short)16)]
	public enum BooleanFilter
	{
		BooleanFilterUnspecified = 0,
		BooleanFilterFalse,
		BooleanFilterTrue
	}

	/// <summary>
	/// CommandFlagExecute is 0 and CommandFlagSyntaxCheck is 1.
	/// </summary>
	[TypeLibType((short)16)]
	[Guid("5935B4E4-DA17-11D5-8391-00B0D0292DCA")]
	public enum CommandFlag
	{
		CommandFlagExecute = 0,
		CommandFlagSyntaxCheck
	}

	/// <summary>
	/// FlatDataSetClass.ReadRows takes this as ReturnFormat. Each NoEmpty member is its counterpart
	/// plus 3; for example, Raw 0 pairs with RawNoEmpty 3 and RawAndFormatted 2 pairs with
	/// RawAndFormattedNoEmpty 5.
	/// </summary>
	[Guid("0B83F912-1D6C-11D5-87C2-00C04F38F9F6")]
	[TypeLibType((short)16)]
	public enum CellValueFormat
	{
		CellValueFormatRaw = 0,
		CellValueFormatFormatted,
		CellValueFormatRawAndFormatted,
		CellValueFormatRawNoEmpty,
		CellValueFormatFormattedNoEmpty,
		CellValueFormatRawAndFormattedNoEmpty
	}

	/// <summary>
	/// Unlike the other row sets, its DispIds start at 0x60020005, and its ReadRows takes a
	/// CellValueFormat before the out arrays. GetColumnInfo fills four out arrays.
	/// </summary>
	[TypeLibType((short)16)]
	[ClassInterface((short)0)]
	[ComImport]
	[Guid("F3F4648E-1E31-11D5-87C2-00C04F38F9F6")]
	public class FlatDataSetClass : IFlatDataSet, FlatDataSet
	{
		[TypeLibFunc(64)]
		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Close ();
		[DispId(0x60020006)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ReadRows ([In] int StartRow, [In] int NumToRead, [In] CellValueFormat ReturnFormat, out System.Array value, out System.Array DataType, out System.Array Missing, out System.Array Doubleval, out System.Array Stringval, out System.Array Intval);
		[TypeLibFunc(64)]
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentRow ();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(0x60020008)]
		public virtual extern void SetCurrentRow ([In] int RowNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(0x60020009)]
		public virtual extern void GetColumnInfo (out System.Array Heading, out System.Array Shortheading, out System.Array DataType, out System.Array MaxSize);
	}

	/// <summary>
	/// Has explicit values 90 and 91. Unlike the other enums here, it carries no COM attributes.
	/// </summary>
	public enum ERRORS
	{
		ClusterSessionNoAdmin = 90,
		ClusterAdministrationNotSupported = 91
	}
}
