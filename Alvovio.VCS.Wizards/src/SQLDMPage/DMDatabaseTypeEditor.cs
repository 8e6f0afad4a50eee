/*
 * Shows the database rows of a detail-monitor row as a checked list and writes each check or
 * uncheck straight back to that row's IsSelectedForMonitor flag. Assigning DetailMonitoringInfo
 * rebuilds the list, and the ItemCheck handler then keeps the rows in step with the boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DotNetNameSpace = System.Xml.Serialization;
using Alvovio.Wrappers;

namespace Alvovio.VCS.Wizards.SQLDMPage
{
    /// <summary>
    /// <para>This is a user editor for SQL Database type detailed monitor settings. </para>
    /// </summary>
    public partial class DMDatabaseTypeEditor : UserControl
    {
        SQLWizardStepRep.DetailMonitorRow detailMonitoringInfo;
        SQLWizardStepRep wizardRepository;

        [Category("Detail Monitoring Type")]
        [Description("Specify Instance which whose detail monitoring need to be configured")]
        public SQLWizardStepRep.DetailMonitorRow DetailMonitoringInfo
        {
            get
            {
                return detailMonitoringInfo;
            }
            set
            {
                detailMonitoringInfo = value;

                if (detailMonitoringInfo != null)
                {
                    // The row's owning DataSet is cast with as, so this stays null when the table
                    // does not belong to a SQLWizardStepRep.
                    wizardRepository = detailMonitoringInfo.Table.DataSet as SQLWizardStepRep;
                }

                PopulateDetailMonitoringSettings();
            }
        }


        public DMDatabaseTypeEditor()
        {
            InitializeComponent();
        }

        private void PopulateDetailMonitoringSettings()
        {
            if (detailMonitoringInfo == null)
            {
                return;
            }

            // Clearing first makes a new assignment replace the previous list instead of appending
            // to it.
            databaseListBox.Items.Clear();

            SQLWizardStepRep.DBListDetailMonitorRow[] DBistDetailMonitorRows = detailMonitoringInfo.GetDBListDetailMonitorRows();

            foreach (SQLWizardStepRep.DBListDetailMonitorRow dbListDetailMonitorDataRow in DBistDetailMonitorRows)
            {
                // Each item wraps its row so the ItemCheck handler can reach it, and starts
                // checked when the row is already selected.
                databaseListBox.Items.Add(new DetailMonitorRowItem(dbListDetailMonitorDataRow), dbListDetailMonitorDataRow.IsSelectedForMonitor);
            }
        }

        private void databaseListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            DetailMonitorRowItem detailMonitorRowItem = databaseListBox.Items[e.Index] as DetailMonitorRowItem;

            // ItemCheck fires before the box changes, so the new state is read from e.NewValue;
            // Indeterminate counts as unchecked.
            detailMonitorRowItem.detailMonitorRow.IsSelectedForMonitor = (e.NewValue == CheckState.Checked)? true: false;
        }
    }
}
