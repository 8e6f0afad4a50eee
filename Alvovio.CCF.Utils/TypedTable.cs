using System;
using System.Collections;
using System.Data;

namespace Alvovio.CCF.Utils
{
	/// <summary>
	/// Base of the hand-written typed tables of the repositories: columns are added by name and
	/// type; rows are read by index and enumerated.
	/// </summary>
	public abstract class TypedTable<TRow> : DataTable, IEnumerable where TRow : DataRow
	{
		protected TypedTable(string strName, params object[] arrColumns)
		{
			this.TableName = strName;
			for (int i = 0; i < arrColumns.Length; i += 2)
			{
				base.Columns.Add((string)arrColumns[i], (Type)arrColumns[i + 1]);
			}
		}

		public int Count { get { return this.Rows.Count; } }

		public TRow this[int index] { get { return (TRow)this.Rows[index]; } }

		protected TRow AddRow(params object[] arrValues)
		{
			TRow row = (TRow)this.NewRow();
			row.ItemArray = arrValues;
			this.Rows.Add(row);
			return row;
		}

		public IEnumerator GetEnumerator()
		{
			return this.Rows.GetEnumerator();
		}

		protected override Type GetRowType()
		{
			return typeof(TRow);
		}
	}
}
