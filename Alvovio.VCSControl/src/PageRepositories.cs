/*
 * Defines two page DataSets. BrowseVMDialogRepository has one PageAttributes table with a single
 * bool column, read and written through PageAttributesRow. UserInputPageRepository only sets its
 * name and holds no tables.
 */
using System;
using System.Data;

namespace Alvovio.VCSControl
{
    /// <summary>
    /// Repository of BrowseVMDialog: PageAttributes row 0 holds ReloadVirtualMachines.
    /// </summary>
    public class BrowseVMDialogRepository : DataSet
    {
        /// <summary>
        /// Created at declaration so the constructor can add it to Tables.
        /// </summary>
        private PageAttributesDataTable tablePageAttributes = new PageAttributesDataTable();

        public BrowseVMDialogRepository()
        {
            this.DataSetName = "BrowseVMDialogRepository";
            this.Tables.Add(tablePageAttributes);
        }

        public PageAttributesDataTable PageAttributes
        {
            get { return tablePageAttributes; }
        }

        public class PageAttributesDataTable : DataTable
        {
            public PageAttributesDataTable()
            {
                this.TableName = "PageAttributes";
                this.Columns.Add("ReloadVirtualMachines", typeof(bool));
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row a PageAttributesRow.
            /// Reading row 0 before any row has been added throws IndexOutOfRangeException.
            /// </summary>
            public PageAttributesRow this[int index]
            {
                get { return (PageAttributesRow)this.Rows[index]; }
            }

            public PageAttributesRow AddPageAttributesRow(bool ReloadVirtualMachines)
            {
                PageAttributesRow row = (PageAttributesRow)this.NewRow();
                // The single value goes by position into ReloadVirtualMachines.
                row.ItemArray = new object[] { ReloadVirtualMachines };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PageAttributesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PageAttributesRow);
            }
        }

        public class PageAttributesRow : DataRow
        {
            internal PageAttributesRow(DataRowBuilder rb) : base(rb)
            {
            }

            public bool ReloadVirtualMachines
            {
                // The column has no default, so a row whose value was never set holds DBNull, and
                // this cast then throws InvalidCastException.
                get { return (bool)this["ReloadVirtualMachines"]; }
                set { this["ReloadVirtualMachines"] = value; }
            }
        }
    }

    /// <summary>
    /// Repository of SRMInputPage; the page keeps its input in VCenterConfig's repository.
    /// </summary>
    public class UserInputPageRepository : DataSet
    {
        /// <summary>
        /// No tables are added, so this DataSet stays empty.
        /// </summary>
        public UserInputPageRepository()
        {
            this.DataSetName = "UserInputPageRepository";
        }
    }
}
