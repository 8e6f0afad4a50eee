/*
 * Defines the code that a credentials page returns when the wizard asks to change pages, and the
 * DataSet that holds the page's state, its entered values and the value handed on to later steps.
 * Each table is a TypedTable whose columns are declared as name and type pairs, and each typed row
 * class reads its fields by column name. The constructor creates only empty tables, so
 * InitializeRepository has to run before PageResetInfo[0] is read.
 */
using System;
using System.Data;
using Alvovio.CCF.Utils;

namespace Alvovio.CCF.UMIFramework.CredentialPageFramework
{
	/// <summary>
	/// What a credentials page returns from its Back/Next handlers: OK lets the wizard move on,
	/// VETO keeps the page.
	/// </summary>
	public enum BPConfPageOpCode
	{
		BPC_CHANGEPAGE_OK = 0,
		BPC_CHANGEPAGE_VETO = -1
	}

	/// <summary>
	/// The repository of a credentials page: whether the page must be filled again (PageResetInfo),
	/// what the user entered (CredentialsInput) and that entry handed on to later steps (CredInputData).
	/// </summary>
	public class CredentialsInputPageRepository : DataSet
	{
		private PageResetInfoDataTable tablePageResetInfo;
		private CredentialsInputDataTable tableCredentialsInput;
		private CredInputDataDataTable tableCredInputData;

		/// <summary>
		/// Tables are registered in the order PageResetInfo, CredentialsInput, CredInputData, which
		/// fixes their positions in Tables.
		/// </summary>
		public CredentialsInputPageRepository()
		{
			this.DataSetName = "CredentialsInputPageRepository";
			this.tablePageResetInfo = new PageResetInfoDataTable();
			base.Tables.Add(this.tablePageResetInfo);
			this.tableCredentialsInput = new CredentialsInputDataTable();
			base.Tables.Add(this.tableCredentialsInput);
			this.tableCredInputData = new CredInputDataDataTable();
			base.Tables.Add(this.tableCredInputData);
		}

		public PageResetInfoDataTable PageResetInfo { get { return this.tablePageResetInfo; } }
		public CredentialsInputDataTable CredentialsInput { get { return this.tableCredentialsInput; } }
		public CredInputDataDataTable CredInputData { get { return this.tableCredInputData; } }

		/// <summary>
		/// Adds the PageResetInfo row the page reads by index: nothing to repopulate, nothing changed.
		/// </summary>
		public void InitializeRepository()
		{
			// Each call appends another row; PageResetInfo[0] keeps returning the first one, so
			// calling this again does not reset the flags.
			PageResetInfo.AddPageResetInfoRow(false, false);
		}

		public class PageResetInfoDataTable : TypedTable<PageResetInfoRow>
		{
			/// <summary>
			/// Two bool columns; the order RePopulatePage, then PageDataChanged, matches the
			/// arguments of AddPageResetInfoRow, which AddRow assigns by position.
			/// </summary>
			public PageResetInfoDataTable() : base("PageResetInfo", "RePopulatePage", typeof(bool), "PageDataChanged", typeof(bool)) { }
			protected override DataTable CreateInstance() { return new PageResetInfoDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PageResetInfoRow(builder); }
			public PageResetInfoRow AddPageResetInfoRow(bool RePopulatePage, bool PageDataChanged) { return AddRow(RePopulatePage, PageDataChanged); }
		}

		public class PageResetInfoRow : DataRow
		{
			internal PageResetInfoRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// These getters cast the stored object, so a DBNull field makes them throw
			/// InvalidCastException.
			/// </summary>
			public bool RePopulatePage { get { return (bool)this["RePopulatePage"]; } set { this["RePopulatePage"] = value; } }
			public bool PageDataChanged { get { return (bool)this["PageDataChanged"]; } set { this["PageDataChanged"] = value; } }
		}

		public class CredentialsInputDataTable : TypedTable<CredentialsInputRow>
		{
			/// <summary>
			/// PMPort and AuthBrokerPort are stored as strings. The column order (PMIP, PMPort,
			/// Domain, User, Password, DomainType, …) differs from the PMDetails table of the agent
			/// pack repository, so values copied between the two tables must be matched by name.
			/// </summary>
			public CredentialsInputDataTable() : base("CredentialsInput", "PMIP", typeof(string), "PMPort", typeof(string),
				"Domain", typeof(string), "User", typeof(string), "Password", typeof(string), "DomainType", typeof(string),
				"AuthBrokerIP", typeof(string), "AuthBrokerPort", typeof(string), "UseLoggedinUser", typeof(bool)) { }
			protected override DataTable CreateInstance() { return new CredentialsInputDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CredentialsInputRow(builder); }
			public CredentialsInputRow AddCredentialsInputRow(string PMIP, string PMPort, string Domain, string User, string Password,
				string DomainType, string AuthBrokerIP, string AuthBrokerPort, bool UseLoggedinUser)
			{
				// AddRow fills ItemArray by position, so this argument list must keep the column
				// order above; UseLoggedinUser comes last and is the only bool.
				return AddRow(PMIP, PMPort, Domain, User, Password, DomainType, AuthBrokerIP, AuthBrokerPort, UseLoggedinUser);
			}
		}

		public class CredentialsInputRow : DataRow
		{
			internal CredentialsInputRow(DataRowBuilder rb) : base(rb) { }
			public string PMIP { get { return (string)this["PMIP"]; } set { this["PMIP"] = value; } }
			public string PMPort { get { return (string)this["PMPort"]; } set { this["PMPort"] = value; } }
			public string Domain { get { return (string)this["Domain"]; } set { this["Domain"] = value; } }
			public string User { get { return (string)this["User"]; } set { this["User"] = value; } }
			public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }
			public string DomainType { get { return (string)this["DomainType"]; } set { this["DomainType"] = value; } }
			public string AuthBrokerIP { get { return (string)this["AuthBrokerIP"]; } set { this["AuthBrokerIP"] = value; } }
			public string AuthBrokerPort { get { return (string)this["AuthBrokerPort"]; } set { this["AuthBrokerPort"] = value; } }
			public bool UseLoggedinUser { get { return (bool)this["UseLoggedinUser"]; } set { this["UseLoggedinUser"] = value; } }
		}

		public class CredInputDataDataTable : TypedTable<CredInputDataRow>
		{
			/// <summary>
			/// The single column is typed object, so it accepts a value of any type, and only the
			/// code that writes and reads it knows what that type is.
			/// </summary>
			public CredInputDataDataTable() : base("CredInputData", "CredInput", typeof(object)) { }
			protected override DataTable CreateInstance() { return new CredInputDataDataTable(); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CredInputDataRow(builder); }
			public CredInputDataRow AddCredInputDataRow(object CredInput) { return AddRow(CredInput); }
		}

		public class CredInputDataRow : DataRow
		{
			/// <summary>
			/// This row class has no typed accessor, so the CredInput value is read as
			/// row["CredInput"] and cast by the caller.
			/// </summary>
			internal CredInputDataRow(DataRowBuilder rb) : base(rb) { }
		}
	}
}
