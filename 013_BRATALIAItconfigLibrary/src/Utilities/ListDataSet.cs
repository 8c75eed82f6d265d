/*
 * Builds eleven list tables, each a ListDataTable subclass with a fixed table name and one or two
 * columns, and adds all of them to the set in the constructor. Each property returns the same
 * table instance that is in Tables, so rows added through a table's typed Add...Row method show up
 * in the set. Seven tables pair a text column with a value column, and four hold text only.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace BRATALIA.Itconfig.Library.Utilities
{
	/// <summary>
	/// Typed DataSet of the lists that the pages bind their drop-downs to (server types,
	/// protocols, encryption levels and algorithms, logging levels, authentication packages).
	/// StaticMethods.GetListDataSource fills it; each table's first column is the text shown and
	/// its last the value bound.
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public class ListDataSet : DataSet
	{
		/// <summary>
		/// The fields are readonly and created with the object, so each property always returns the
		/// table the constructor registered.
		/// </summary>
		private readonly ServerTypesDataTable m_serverTypes = new ServerTypesDataTable();
		private readonly ProtocolsDataTable m_protocols = new ProtocolsDataTable();
		private readonly BridgeProtocolDataTable m_bridgeProtocol = new BridgeProtocolDataTable();
		private readonly ActualProtocolsDataTable m_actualProtocols = new ActualProtocolsDataTable();
		private readonly ActualBridgeProtocolDataTable m_actualBridgeProtocol = new ActualBridgeProtocolDataTable();
		private readonly EncryptionLevelsDataTable m_encryptionLevels = new EncryptionLevelsDataTable();
		private readonly AlgorithmsDataTable m_algorithms = new AlgorithmsDataTable();
		private readonly LoggingLevel1DataTable m_loggingLevel1 = new LoggingLevel1DataTable();
		private readonly LoggingLevel2DataTable m_loggingLevel2 = new LoggingLevel2DataTable();
		private readonly LoggingLevel3DataTable m_loggingLevel3 = new LoggingLevel3DataTable();
		private readonly AuthPackagesDataTable m_authPackages = new AuthPackagesDataTable();

		public ListDataSet()
		{
			// BeginInit and EndInit bracket the name, locale and table setup so they are applied
			// as one initialization.
			this.BeginInit();
			this.DataSetName = "ListDataSet";
			// A fixed en-US locale, not the current culture, governs culture-sensitive string
			// comparison and sorting; tables added afterwards take it unless they set their own.
			this.Locale = new CultureInfo("en-US");
			// The set rejects a duplicate table name, so the eleven fixed names passed to the base
			// constructors must stay distinct.
			this.Tables.AddRange(new DataTable[] {
				m_serverTypes, m_protocols, m_bridgeProtocol, m_actualProtocols, m_actualBridgeProtocol,
				m_encryptionLevels, m_algorithms, m_loggingLevel1, m_loggingLevel2, m_loggingLevel3,
				m_authPackages });
			this.EndInit();
		}

		public ServerTypesDataTable ServerTypes { get { return m_serverTypes; } }
		public ProtocolsDataTable Protocols { get { return m_protocols; } }
		public BridgeProtocolDataTable BridgeProtocol { get { return m_bridgeProtocol; } }
		public ActualProtocolsDataTable ActualProtocols { get { return m_actualProtocols; } }
		public ActualBridgeProtocolDataTable ActualBridgeProtocol { get { return m_actualBridgeProtocol; } }
		public EncryptionLevelsDataTable EncryptionLevels { get { return m_encryptionLevels; } }
		public AlgorithmsDataTable Algorithms { get { return m_algorithms; } }
		public LoggingLevel1DataTable LoggingLevel1 { get { return m_loggingLevel1; } }
		public LoggingLevel2DataTable LoggingLevel2 { get { return m_loggingLevel2; } }
		public LoggingLevel3DataTable LoggingLevel3 { get { return m_loggingLevel3; } }
		public AuthPackagesDataTable AuthPackages { get { return m_authPackages; } }

		/// <summary>
		/// A table of the given name and columns.
		/// </summary>
		public abstract class ListDataTable : DataTable
		{
			/// <summary>
			/// Columns are added text first, then value, so a row's values are given as (text,
			/// value). With a null valueColumn, valueType is ignored and the lone text column is
			/// both the first and the last column.
			/// </summary>
			protected ListDataTable(string tableName, string textColumn, string valueColumn, Type valueType)
				: base(tableName)
			{
				this.Columns.Add(textColumn, typeof(string));
				if (valueColumn != null)
				{
					this.Columns.Add(valueColumn, valueType);
				}
			}

			/// <summary>
			/// Rows.Add matches values to columns by position and converts each value to its
			/// column's type. Passing more values than there are columns throws.
			/// </summary>
			protected DataRow AddListRow(params object[] values)
			{
				return this.Rows.Add(values);
			}
		}

		public class ServerTypesDataTable : ListDataTable
		{
			/// <summary>
			/// Here the value column holds strings, unlike the long values of the protocol and
			/// encryption-level tables.
			/// </summary>
			public ServerTypesDataTable() : base("ServerTypes", "ServerText", "ServerGUIDValue", typeof(string)) { }
			public DataRow AddServerTypesRow(string serverText, string serverGUIDValue) { return AddListRow(serverText, serverGUIDValue); }
		}

		public class ProtocolsDataTable : ListDataTable
		{
			/// <summary>
			/// The four protocol tables share the column names ProtocolText and ProtocolValue with
			/// long values and differ only in table name.
			/// </summary>
			public ProtocolsDataTable() : base("Protocols", "ProtocolText", "ProtocolValue", typeof(long)) { }
			public DataRow AddProtocolsRow(string protocolText, long protocolValue) { return AddListRow(protocolText, protocolValue); }
		}

		public class BridgeProtocolDataTable : ListDataTable
		{
			public BridgeProtocolDataTable() : base("BridgeProtocol", "ProtocolText", "ProtocolValue", typeof(long)) { }
			public DataRow AddBridgeProtocolRow(string protocolText, long protocolValue) { return AddListRow(protocolText, protocolValue); }
		}

		public class ActualProtocolsDataTable : ListDataTable
		{
			public ActualProtocolsDataTable() : base("ActualProtocols", "ProtocolText", "ProtocolValue", typeof(long)) { }
			public DataRow AddActualProtocolsRow(string protocolText, long protocolValue) { return AddListRow(protocolText, protocolValue); }
		}

		public class ActualBridgeProtocolDataTable : ListDataTable
		{
			public ActualBridgeProtocolDataTable() : base("ActualBridgeProtocol", "ProtocolText", "ProtocolValue", typeof(long)) { }
			public DataRow AddActualBridgeProtocolRow(string protocolText, long protocolValue) { return AddListRow(protocolText, protocolValue); }
		}

		public class EncryptionLevelsDataTable : ListDataTable
		{
			public EncryptionLevelsDataTable() : base("EncryptionLevels", "LevelText", "LevelValue", typeof(long)) { }
			public DataRow AddEncryptionLevelsRow(string levelText, long levelValue) { return AddListRow(levelText, levelValue); }
		}

		public class AlgorithmsDataTable : ListDataTable
		{
			/// <summary>
			/// A null value column makes this a one-column table, as with the three logging-level
			/// tables; its Add method takes only the text.
			/// </summary>
			public AlgorithmsDataTable() : base("Algorithms", "ListText", null, null) { }
			public DataRow AddAlgorithmsRow(string listText) { return AddListRow(listText); }
		}

		public class LoggingLevel1DataTable : ListDataTable
		{
			public LoggingLevel1DataTable() : base("LoggingLevel1", "LevelText", null, null) { }
			public DataRow AddLoggingLevel1Row(string levelText) { return AddListRow(levelText); }
		}

		public class LoggingLevel2DataTable : ListDataTable
		{
			public LoggingLevel2DataTable() : base("LoggingLevel2", "LevelText", null, null) { }
			public DataRow AddLoggingLevel2Row(string levelText) { return AddListRow(levelText); }
		}

		public class LoggingLevel3DataTable : ListDataTable
		{
			public LoggingLevel3DataTable() : base("LoggingLevel3", "LevelText", null, null) { }
			public DataRow AddLoggingLevel3Row(string levelText) { return AddListRow(levelText); }
		}

		public class AuthPackagesDataTable : ListDataTable
		{
			/// <summary>
			/// Like ServerTypes, this table binds a string value rather than a number.
			/// </summary>
			public AuthPackagesDataTable() : base("AuthPackages", "PackageText", "PackageValue", typeof(string)) { }
			public DataRow AddAuthPackagesRow(string packageText, string packageValue) { return AddListRow(packageText, packageValue); }
		}
	}
}
