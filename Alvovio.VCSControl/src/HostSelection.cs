/*
 * Declares what a host-browse dialog must offer, the chosen-system record, and the DataSet that
 * holds the hosts already selected. The dialog receives those hosts through SetSelectedSystems and
 * returns its picks through SelectedMachines. The single table is keyed on HostName, so lookups go
 * through the key and a repeated name is refused.
 */
using System;
using System.Collections;
using System.Data;

using LogFrmWork;

namespace Alvovio.Installer.Common
{
    /// <summary>
    /// A dialog that lets the user pick systems to add to a host selection.
    /// </summary>
    public interface IBrowseDialog
    {
        void ShowDialog();
        void SetLogObject(ILogContext context);
        void SetReloadVirtualMachines(bool bRreload);
        ArrayList SelectedMachines();
        void SetSelectedSystems(HostSelectionPageRepository.SelectedHostDetailsDataTable selectedHosts);
    }

    /// <summary>
    /// A system chosen in a browse dialog.
    /// </summary>
    public class HostDetails
    {
        public string hostName;
        public string vmName;
    }

    /// <summary>
    /// Repository of the host selection page: the hosts already selected, keyed by HostName.
    /// </summary>
    public class HostSelectionPageRepository : DataSet
    {
        /// <summary>
        /// Created at declaration, so the constructor only has to attach it to the DataSet.
        /// </summary>
        private SelectedHostDetailsDataTable tableSelectedHostDetails = new SelectedHostDetailsDataTable();

        public HostSelectionPageRepository()
        {
            this.DataSetName = "HostSelectionPageRepository";
            this.Tables.Add(tableSelectedHostDetails);
        }

        public SelectedHostDetailsDataTable SelectedHostDetails
        {
            get { return tableSelectedHostDetails; }
        }

        public class SelectedHostDetailsDataTable : DataTable
        {
            public SelectedHostDetailsDataTable()
            {
                this.TableName = "SelectedHostDetails";
                DataColumn columnHostName = this.Columns.Add("HostName", typeof(string));
                // Making HostName the primary key also makes it unique and non-null. Adding a
                // second row with the same name throws ConstraintException.
                this.PrimaryKey = new DataColumn[] { columnHostName };
            }

            public SelectedHostDetailsRow AddSelectedHostDetailsRow(string HostName)
            {
                SelectedHostDetailsRow row = (SelectedHostDetailsRow)this.NewRow();
                // ItemArray is positional, so the single value lands in HostName.
                row.ItemArray = new object[] { HostName };
                this.Rows.Add(row);
                return row;
            }

            public SelectedHostDetailsRow FindByHostName(string HostName)
            {
                // Find searches by the primary key and returns null when no row matches. A null
                // passes through the cast unchanged.
                return (SelectedHostDetailsRow)this.Rows.Find(new object[] { HostName });
            }

            /// <summary>
            /// Makes NewRow produce a SelectedHostDetailsRow, which the cast in
            /// AddSelectedHostDetailsRow relies on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SelectedHostDetailsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SelectedHostDetailsRow);
            }
        }

        public class SelectedHostDetailsRow : DataRow
        {
            /// <summary>
            /// Internal, so rows come only from the table's NewRow.
            /// </summary>
            internal SelectedHostDetailsRow(DataRowBuilder rb) : base(rb)
            {
            }
        }
    }
}
