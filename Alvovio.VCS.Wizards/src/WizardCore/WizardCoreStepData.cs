/*
 * Builds a DataSet of five typed tables whose columns are declared as flat name, type and default
 * triples, and whose row classes read and write those columns by name. The constructor creates
 * every table through Add and then puts one row with default values into every table except
 * SystemList, which starts with no rows. The row classes work only because AdviserTable overrides
 * GetRowType and NewRowFromBuilder, so each NewRow call returns the matching row subclass.
 */
using System;
using System.Data;

namespace Alvovio.VCS.Wizards.WizardCore
{
	/// <summary>
	/// The advisers' data of the wizard core (the solution XML's input binds into these tables):
	/// the group options, the cluster's address, the virtual server, the systems and the result.
	/// </summary>
	public class WizardCoreStepData : DataSet
	{
		public AdviserTable<OptionsAdviserRow> OptionsAdviser;
		public AdviserTable<CredentialsAdviserRow> CredentialsAdviser;
		public AdviserTable<LanmanAdviserRow> LanmanAdviser;
		public AdviserTable<SystemListRow> SystemList;
		public AdviserTable<ResultRow> Result;

		public WizardCoreStepData()
		{
			DataSetName = "WizardCoreStepData";
			// Three triples make three columns here. ServiceGroupModeOption takes its default from
			// ServiceGroupMode.NEWGROUP, and the other two columns default to empty strings.
			OptionsAdviser = Add<OptionsAdviserRow>("OptionsAdviser", "SelectedServiceGroup", typeof(string), "", "ServiceGroupModeOption", typeof(int), ServiceGroupMode.NEWGROUP, "OUValuePath", typeof(string), "");
			CredentialsAdviser = Add<CredentialsAdviserRow>("CredentialsAdviser", "PMIP", typeof(string), "");
			LanmanAdviser = Add<LanmanAdviserRow>("LanmanAdviser", "VirtualServerName", typeof(string), "", "VirtualIpAddress", typeof(string), "");
			SystemList = Add<SystemListRow>("SystemList", "SystemName", typeof(string), "");
			// out_IsSuccess defaults to false, so a Result row that nothing writes to reads as not
			// successful.
			Result = Add<ResultRow>("Result", "out_IsSuccess", typeof(bool), false);
			// One row each, as the pages would have left them; the input fills in their values.
			OptionsAdviser.Rows.Add(OptionsAdviser.NewRow());
			CredentialsAdviser.Rows.Add(CredentialsAdviser.NewRow());
			LanmanAdviser.Rows.Add(LanmanAdviser.NewRow());
			Result.Rows.Add(Result.NewRow());
		}

		/// <summary>
		/// Reads columns in steps of three: name, Type, default. For example, ("PMIP",
		/// typeof(string), "") makes one string column named PMIP that defaults to "". A triple out
		/// of order fails its cast, and a count that is not a multiple of three indexes past the
		/// end of the array.
		/// </summary>
		private AdviserTable<T> Add<T>(string strName, params object[] columns) where T : DataRow
		{
			AdviserTable<T> table = new AdviserTable<T>(strName);
			for(int i = 0; i < columns.Length; i += 3)
			{
				DataColumn col = table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
				// NewRow applies these defaults. That is why the rows added in the constructor
				// hold values rather than DBNull, and why the row getters' casts succeed on them.
				col.DefaultValue = columns[i + 2];
			}
			// The table must be added before the constructor calls NewRow and Rows.Add on it. A
			// second table with the same name would be refused by the DataSet.
			Tables.Add(table);
			return table;
		}

		public class AdviserTable<T> : DataTable where T : DataRow
		{
			public AdviserTable(string strName) : base(strName) { }

			public int Count
			{
				get { return Rows.Count; }
			}

			/// <summary>
			/// Casts the stored row to T. An index at or past Count throws
			/// IndexOutOfRangeException.
			/// </summary>
			public T this[int index]
			{
				get { return (T)Rows[index]; }
			}

			protected override Type GetRowType()
			{
				return typeof(T);
			}

			/// <summary>
			/// NewRow ends up here, so every T must have a public constructor that takes a
			/// DataRowBuilder, or Activator throws.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return (T)Activator.CreateInstance(typeof(T), builder);
			}
		}

		public class OptionsAdviserRow : DataRow
		{
			public OptionsAdviserRow(DataRowBuilder rb) : base(rb) { }

			public string SelectedServiceGroup
			{
				get { return (string)this["SelectedServiceGroup"]; }
				set { this["SelectedServiceGroup"] = value; }
			}

			public int ServiceGroupModeOption
			{
				get { return (int)this["ServiceGroupModeOption"]; }
				set { this["ServiceGroupModeOption"] = value; }
			}

			public string OUValuePath
			{
				get { return (string)this["OUValuePath"]; }
				set { this["OUValuePath"] = value; }
			}
		}

		public class CredentialsAdviserRow : DataRow
		{
			public CredentialsAdviserRow(DataRowBuilder rb) : base(rb) { }

			public string PMIP
			{
				get { return (string)this["PMIP"]; }
				set { this["PMIP"] = value; }
			}
		}

		public class LanmanAdviserRow : DataRow
		{
			public LanmanAdviserRow(DataRowBuilder rb) : base(rb) { }

			public string VirtualServerName
			{
				get { return (string)this["VirtualServerName"]; }
				set { this["VirtualServerName"] = value; }
			}

			public string VirtualIpAddress
			{
				get { return (string)this["VirtualIpAddress"]; }
				set { this["VirtualIpAddress"] = value; }
			}
		}

		public class SystemListRow : DataRow
		{
			public SystemListRow(DataRowBuilder rb) : base(rb) { }

			public string SystemName
			{
				get { return (string)this["SystemName"]; }
				set { this["SystemName"] = value; }
			}
		}

		public class ResultRow : DataRow
		{
			public ResultRow(DataRowBuilder rb) : base(rb) { }

			public bool out_IsSuccess
			{
				get { return (bool)this["out_IsSuccess"]; }
				set { this["out_IsSuccess"] = value; }
			}
		}
	}
}
