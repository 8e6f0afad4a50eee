/*
 * Keeps DefaultStep's settings in a DataSet of four TypedTable tables: one for the workflow flags
 * and one for each page's file. The constructor creates all four tables empty. Workflow has no add
 * method, so its rows must be added through the inherited DataTable members such as NewRow and
 * Rows.Add. Each of the three file tables takes one string per row through its add method.
 */
using System;
using System.Data;
using Alvovio.CCF.Utils;

namespace Alvovio.Installer.Common
{
	/// <summary>
	/// DefaultStep's repository: the Workflow it is given (upgrade flag, product prefix) and the
	/// welcome, licence and finish page files it records for the pages.
	/// </summary>
	public class DefaultStepRepository : DataSet
	{
		private WorkflowDataTable tableWorkflow;
		private WelcomeFileDataTable tableWelcomeFile;
		private LicenseFileDataTable tableLicenseFile;
		private FinishFileDataTable tableFinishFile;

		/// <summary>
		/// The order of registration puts Workflow at Tables[0] and FinishFile at Tables[3].
		/// </summary>
		public DefaultStepRepository()
		{
			this.DataSetName = "DefaultStepRepository";
			this.tableWorkflow = new WorkflowDataTable();
			base.Tables.Add(this.tableWorkflow);
			this.tableWelcomeFile = new WelcomeFileDataTable();
			base.Tables.Add(this.tableWelcomeFile);
			this.tableLicenseFile = new LicenseFileDataTable();
			base.Tables.Add(this.tableLicenseFile);
			this.tableFinishFile = new FinishFileDataTable();
			base.Tables.Add(this.tableFinishFile);
		}

		public WorkflowDataTable Workflow { get { return this.tableWorkflow; } }
		public WelcomeFileDataTable WelcomeFile { get { return this.tableWelcomeFile; } }
		public LicenseFileDataTable LicenseFile { get { return this.tableLicenseFile; } }
		public FinishFileDataTable FinishFile { get { return this.tableFinishFile; } }

		public class WorkflowDataTable : TypedTable<WorkflowRow>
		{
			/// <summary>
			/// The column order IsUpgrade, then ProductPrefix, is the order ItemArray uses when a
			/// row is filled by position.
			/// </summary>
			public WorkflowDataTable() : base("Workflow", "IsUpgrade", typeof(bool), "ProductPrefix", typeof(string)) { }
			protected override DataTable CreateInstance() { return new WorkflowDataTable(); }
			/// <summary>
			/// NewRow goes through this override, so a row made with Workflow.NewRow() can be cast
			/// to WorkflowRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new WorkflowRow(builder); }
		}

		public class WorkflowRow : DataRow
		{
			internal WorkflowRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// Reading IsUpgrade throws InvalidCastException when the field is DBNull, so check
			/// IsIsUpgradeNull first; ProductPrefix has no such check and throws in the same way.
			/// </summary>
			public bool IsUpgrade { get { return (bool)this["IsUpgrade"]; } set { this["IsUpgrade"] = value; } }
			public string ProductPrefix { get { return (string)this["ProductPrefix"]; } set { this["ProductPrefix"] = value; } }
			/// <summary>
			/// Returns true when the field holds DBNull, as it does in a row added with NewRow and
			/// Rows.Add before IsUpgrade is set.
			/// </summary>
			public bool IsIsUpgradeNull() { return this.IsNull("IsUpgrade"); }
		}

		public class WelcomeFileDataTable : TypedTable<WelcomeFileRow>
		{
			public WelcomeFileDataTable() : base("WelcomeFile", "FileName", typeof(string)) { }
			protected override DataTable CreateInstance() { return new WelcomeFileDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new WelcomeFileRow(builder); }
			/// <summary>
			/// Each call appends a row, and nothing limits the table to one row, so a reader of
			/// index 0 gets the first file recorded.
			/// </summary>
			public WelcomeFileRow AddWelcomeFileRow(string FileName) { return AddRow(FileName); }
		}

		public class WelcomeFileRow : DataRow
		{
			internal WelcomeFileRow(DataRowBuilder rb) : base(rb) { }
			public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value; } }
		}

		public class LicenseFileDataTable : TypedTable<LicenseFileRow>
		{
			/// <summary>
			/// LicenseFile names its column FileLocation, while WelcomeFile and FinishFile use
			/// FileName, so code that reads these tables by column name has to use the matching
			/// name.
			/// </summary>
			public LicenseFileDataTable() : base("LicenseFile", "FileLocation", typeof(string)) { }
			protected override DataTable CreateInstance() { return new LicenseFileDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LicenseFileRow(builder); }
			public LicenseFileRow AddLicenseFileRow(string FileLocation) { return AddRow(FileLocation); }
		}

		public class LicenseFileRow : DataRow
		{
			internal LicenseFileRow(DataRowBuilder rb) : base(rb) { }
			public string FileLocation { get { return (string)this["FileLocation"]; } set { this["FileLocation"] = value; } }
		}

		public class FinishFileDataTable : TypedTable<FinishFileRow>
		{
			public FinishFileDataTable() : base("FinishFile", "FileName", typeof(string)) { }
			protected override DataTable CreateInstance() { return new FinishFileDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FinishFileRow(builder); }
			/// <summary>
			/// As with the other file tables, repeated calls append rows rather than replacing the
			/// first one.
			/// </summary>
			public FinishFileRow AddFinishFileRow(string FileName) { return AddRow(FileName); }
		}

		public class FinishFileRow : DataRow
		{
			internal FinishFileRow(DataRowBuilder rb) : base(rb) { }
			public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value; } }
		}
	}
}
