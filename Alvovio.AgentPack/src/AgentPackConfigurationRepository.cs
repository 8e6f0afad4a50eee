/*
 * Holds the agent pack's settings in a DataSet of five tables, each built on TypedTable, so every
 * table declares its columns once as name and type pairs and returns its rows as typed row
 * classes. The constructor creates and registers every table, so the typed properties and the
 * DataSet's Tables collection refer to the same objects. A new repository has no rows at all, so
 * InitializeRepository must run before any code reads SoftwareInfo or Validate by index.
 */
using System;
using System.Data;
using Alvovio.CCF.Utils;
using Alvovio.AgentPack;

namespace Alvovio
{
	/// <summary>
	/// The agent pack's repository: shared by the installer's PostInstallStep (which writes it to
	/// %TEMP%\ResourceTypes.xml) and the type update wizard (which reads that file back).
	/// </summary>
	public class AgentPackConfigurationRepository : DataSet
	{
		private SoftwareInfoDataTable tableSoftwareInfo;
		private ValidateDataTable tableValidate;
		private PMDetailsDataTable tablePMDetails;
		private ResourceTypeInfoDataTable tableResourceTypeInfo;
		private ImplementationTasksDataTable tableImplementationTasks;

		/// <summary>
		/// Tables are added in a fixed order, so Tables[0] is SoftwareInfo and Tables[4] is
		/// ImplementationTasks, and code that reaches a table by position depends on this order.
		/// </summary>
		public AgentPackConfigurationRepository()
		{
			// The DataSet name becomes the root element name in the XML that WriteXml produces.
			this.DataSetName = "AgentPackConfigurationRepository";
			this.tableSoftwareInfo = new SoftwareInfoDataTable();
			base.Tables.Add(this.tableSoftwareInfo);
			this.tableValidate = new ValidateDataTable();
			base.Tables.Add(this.tableValidate);
			this.tablePMDetails = new PMDetailsDataTable();
			base.Tables.Add(this.tablePMDetails);
			this.tableResourceTypeInfo = new ResourceTypeInfoDataTable();
			base.Tables.Add(this.tableResourceTypeInfo);
			this.tableImplementationTasks = new ImplementationTasksDataTable();
			base.Tables.Add(this.tableImplementationTasks);
		}

		public SoftwareInfoDataTable SoftwareInfo { get { return this.tableSoftwareInfo; } }
		public ValidateDataTable Validate { get { return this.tableValidate; } }
		public PMDetailsDataTable PMDetails { get { return this.tablePMDetails; } }
		public ResourceTypeInfoDataTable ResourceTypeInfo { get { return this.tableResourceTypeInfo; } }
		public ImplementationTasksDataTable ImplementationTasks { get { return this.tableImplementationTasks; } }

		/// <summary>
		/// Adds the rows read by index: one SoftwareInfo row per RepConstants.SOFTWARE_INFO
		/// value (not installed) and the Validate row (input not valid).
		/// </summary>
		public void InitializeRepository()
		{
			// Enum.GetValues returns the values sorted, and one row is appended for each value, so
			// a row's index equals its enum value as long as the values run 0, 1, 2 without gaps;
			// with only VCSClient = 0, the loop adds one row, read as SoftwareInfo[0].
			foreach (int nSoftware in Enum.GetValues(typeof(RepConstants.SOFTWARE_INFO)))
			{
				// The Installed column is typed int, so the status is cast first; NOT_INSTALLED
				// gives 0.
				SoftwareInfo.AddSoftwareInfoRow((int)RepConstants.INSTALL_STATUS.NOT_INSTALLED);
			}
			// A second call appends a second SoftwareInfo row and a second Validate row rather
			// than resetting the first ones, and index 0 still returns the rows from the first
			// call.
			Validate.AddValidateRow(false);
		}

		/// <summary>
		/// Delegates to InitializeRepository, so a caller of either name gets the same rows.
		/// </summary>
		public void InitializeRepoistory()
		{
			InitializeRepository();
		}

		public class SoftwareInfoDataTable : TypedTable<SoftwareInfoRow>
		{
			/// <summary>
			/// The arguments after the table name are pairs of column name and type, so this table
			/// has the single int column Installed.
			/// </summary>
			public SoftwareInfoDataTable() : base("SoftwareInfo", "Installed", typeof(int)) { }
			/// <summary>
			/// DataTable.Clone and Copy create the new table through CreateInstance, so a copy
			/// stays a SoftwareInfoDataTable.
			/// </summary>
			protected override DataTable CreateInstance() { return new SoftwareInfoDataTable(); }
			/// <summary>
			/// NewRow builds rows through this override; TypedTable.AddRow casts the new row to
			/// SoftwareInfoRow and would throw InvalidCastException if a plain DataRow came back.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SoftwareInfoRow(builder); }
			public SoftwareInfoRow AddSoftwareInfoRow(int Installed) { return AddRow(Installed); }
		}

		public class SoftwareInfoRow : DataRow
		{
			internal SoftwareInfoRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// The getter casts the stored object, so a DBNull in this field makes it throw
			/// InvalidCastException.
			/// </summary>
			public int Installed { get { return (int)this["Installed"]; } set { this["Installed"] = value; } }
		}

		public class ValidateDataTable : TypedTable<ValidateRow>
		{
			public ValidateDataTable() : base("Validate", "Is_PM_Input_Valid", typeof(bool)) { }
			protected override DataTable CreateInstance() { return new ValidateDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ValidateRow(builder); }
			public ValidateRow AddValidateRow(bool Is_PM_Input_Valid) { return AddRow(Is_PM_Input_Valid); }
		}

		public class ValidateRow : DataRow
		{
			internal ValidateRow(DataRowBuilder rb) : base(rb) { }
			public bool Is_PM_Input_Valid { get { return (bool)this["Is_PM_Input_Valid"]; } set { this["Is_PM_Input_Valid"] = value; } }
		}

		public class PMDetailsDataTable : TypedTable<PMDetailsRow>
		{
			/// <summary>
			/// Seven string columns in this order; AddPMDetailsRow passes its arguments in the same
			/// order, so the two lists must change together.
			/// </summary>
			public PMDetailsDataTable() : base("PMDetails", "PMIP", typeof(string), "AuthBrokerIP", typeof(string),
				"AuthBrokerPort", typeof(string), "User", typeof(string), "Password", typeof(string),
				"Domain", typeof(string), "DomainType", typeof(string)) { }
			protected override DataTable CreateInstance() { return new PMDetailsDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PMDetailsRow(builder); }
			public PMDetailsRow AddPMDetailsRow(string PMIP, string AuthBrokerIP, string AuthBrokerPort, string User,
				string Password, string Domain, string DomainType)
			{
				// AddRow assigns ItemArray by position, so the order of the arguments, not their
				// names, decides which column gets each value.
				return AddRow(PMIP, AuthBrokerIP, AuthBrokerPort, User, Password, Domain, DomainType);
			}
		}

		public class PMDetailsRow : DataRow
		{
			internal PMDetailsRow(DataRowBuilder rb) : base(rb) { }
			public string PMIP { get { return (string)this["PMIP"]; } set { this["PMIP"] = value; } }
			public string AuthBrokerIP { get { return (string)this["AuthBrokerIP"]; } set { this["AuthBrokerIP"] = value; } }
			public string AuthBrokerPort { get { return (string)this["AuthBrokerPort"]; } set { this["AuthBrokerPort"] = value; } }
			public string User { get { return (string)this["User"]; } set { this["User"] = value; } }
			public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }
			public string Domain { get { return (string)this["Domain"]; } set { this["Domain"] = value; } }
			public string DomainType { get { return (string)this["DomainType"]; } set { this["DomainType"] = value; } }
		}

		public class ResourceTypeInfoDataTable : TypedTable<ResourceTypeInfoRow>
		{
			/// <summary>
			/// This table has one string column, and InitializeRepository adds no rows to it, so it
			/// stays empty until AddResourceTypeInfoRow is called.
			/// </summary>
			public ResourceTypeInfoDataTable() : base("ResourceTypeInfo", "ResourceTypeName", typeof(string)) { }
			protected override DataTable CreateInstance() { return new ResourceTypeInfoDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ResourceTypeInfoRow(builder); }
			public ResourceTypeInfoRow AddResourceTypeInfoRow(string ResourceTypeName) { return AddRow(ResourceTypeName); }
		}

		public class ResourceTypeInfoRow : DataRow
		{
			internal ResourceTypeInfoRow(DataRowBuilder rb) : base(rb) { }
			public string ResourceTypeName { get { return (string)this["ResourceTypeName"]; } set { this["ResourceTypeName"] = value; } }
		}

		public class ImplementationTasksDataTable : TypedTable<ImplementationTasksRow>
		{
			/// <summary>
			/// Five string columns; TaskType, TaskName and TaskDetails have no typed accessor on
			/// ImplementationTasksRow and are read by column name through the DataRow indexer.
			/// </summary>
			public ImplementationTasksDataTable() : base("ImplementationTasks", "TaskType", typeof(string),
				"TaskName", typeof(string), "TaskMode", typeof(string), "TaskStatus", typeof(string),
				"TaskDetails", typeof(string)) { }
			protected override DataTable CreateInstance() { return new ImplementationTasksDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ImplementationTasksRow(builder); }
			public ImplementationTasksRow AddImplementationTasksRow(string TaskType, string TaskName, string TaskMode,
				string TaskStatus, string TaskDetails)
			{
				return AddRow(TaskType, TaskName, TaskMode, TaskStatus, TaskDetails);
			}
		}

		public class ImplementationTasksRow : DataRow
		{
			internal ImplementationTasksRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// Like the other accessors, these cast the stored value, so a DBNull field makes the
			/// getter throw InvalidCastException.
			/// </summary>
			public string TaskMode { get { return (string)this["TaskMode"]; } set { this["TaskMode"] = value; } }
			public string TaskStatus { get { return (string)this["TaskStatus"]; } set { this["TaskStatus"] = value; } }
		}
	}
}
