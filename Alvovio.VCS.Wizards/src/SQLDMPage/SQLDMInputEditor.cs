/*
 * Binds one SQL Server instance row and its first detail-monitor row to the editor's controls, and
 * writes each control change straight back into those rows. Assigning SQLInstance resolves the
 * rows and calls PopulateDetailMonitoringSettings to fill the controls. Setting a control's value
 * raises its change event when the value differs, so the handlers also write to the rows while the
 * editor is being filled. Both type editors share the same detail-monitor row, and only the one
 * for the selected monitoring type is shown.
 */
#region System Includes
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
#endregion System Includes

namespace Alvovio.VCS.Wizards.SQLDMPage
{
    public partial class SQLDMInputEditor : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Dataset that owns sqlInstance; null when no instance is set or the row's dataset is not
        /// a SQLWizardStepRep.
        /// </summary>
        private SQLWizardStepRep wizardRepository;
        private SQLWizardStepRep.SQLServerRow sqlInstance;
        /// <summary>
        /// First detail-monitor row of sqlInstance, or null. The interval, type and fault handlers
        /// write to it without a null check; they are reached through the inputs panel, which is
        /// disabled whenever this is null.
        /// </summary>
        private SQLWizardStepRep.DetailMonitorRow detailMonitorInfo;
      
        #endregion Member Variables

        #region Constructor
        public SQLDMInputEditor()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Properties
        
        [Category("SQL Data"),
            Description("Specify Instance which whose detail monitoring need to be configured")]
        public SQLWizardStepRep.SQLServerRow SQLInstance
        {
            get { return sqlInstance; }
            set
            {
                sqlInstance = value;

                if (sqlInstance != null)
                {
                    wizardRepository = sqlInstance.Table.DataSet as SQLWizardStepRep;

                    // Only the first related row is used; with none, the editor shows detail
                    // monitoring as off.
                    SQLWizardStepRep.DetailMonitorRow[] SQLDMRows = sqlInstance.GetDetailMonitorRows();
                    if (SQLDMRows.Length > 0)
                    {
                        detailMonitorInfo = SQLDMRows[0];
                    }
                    else
                    {
                        detailMonitorInfo = null;
                    }
                }
                else
                {
                    wizardRepository = null;
                    detailMonitorInfo = null;
                }


                PopulateDetailMonitoringSettings();
            }
        }
 
        #endregion Properties

        #region Methods

        public void PopulateDetailMonitoringSettings()
        {
            // When the box was checked, unchecking it raises configureDMCheckBox_CheckedChanged,
            // so an instance with no detail-monitor row gets IsDetailMonitoringEnabled written as
            // false.
            if ((null == sqlInstance) || (null == detailMonitorInfo))
            {
                configureDMCheckBox.Checked = false;
                dmInputsPanel.Enabled = false;
                return;
            }

            instanceNameLabel.Text = sqlInstance.InstanceName;
            
            configureDMCheckBox.Checked = sqlInstance.IsDetailMonitoringEnabled;
            // NumericUpDown throws ArgumentOutOfRangeException for a stored interval outside 1 to
            // 100000.
            detailMonitorInterval.Value = detailMonitorInfo.Interval;

            // Any type other than "Script_Monitor" selects database monitoring. If this changes
            // the button's state, its handler writes the type back, so an unrecognised value
            // becomes "DB_Monitor".
            optionDatabaseMonitoring.Checked = (detailMonitorInfo.Type.CompareTo("Script_Monitor") == 0 ? false : true);
            optionScriptBasedMonitoring.Checked = !optionDatabaseMonitoring.Checked;

            dmsqlScriptTypeEditor.DetailMonitoringInfo = detailMonitorInfo;
            dmDatabaseTypeEditor.DetailMonitoringInfo = detailMonitorInfo;

            // Visibility is set again here because the database option's handler can run before
            // the script option is updated, so the choice it made may be stale.
            dmsqlScriptTypeEditor.Visible = optionScriptBasedMonitoring.Checked;
            dmDatabaseTypeEditor.Visible = !optionScriptBasedMonitoring.Checked;

            failoverOnDMFailureCheckBox.Checked = detailMonitorInfo.FaultOnFailure;

            dmInputsPanel.Enabled = sqlInstance.IsDetailMonitoringEnabled;
        }

        private void failoverOnDMFailureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            detailMonitorInfo.FaultOnFailure = failoverOnDMFailureCheckBox.Checked;
        }

        private void configureDMCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Boolean isChecked = configureDMCheckBox.Checked;
            if (sqlInstance != null)
            {
                sqlInstance.IsDetailMonitoringEnabled = isChecked;
            }
            dmInputsPanel.Enabled = isChecked && (null != detailMonitorInfo);
        }

        private void detailMonitorInterval_ValueChanged(object sender, EventArgs e)
        {
            detailMonitorInfo.Interval = (int)detailMonitorInterval.Value;
        }

        /// <summary>
        /// Checking either radio button unchecks the other in the same panel, so this one handler
        /// runs on every switch of type.
        /// </summary>
        private void optionDatabaseMonitoring_CheckedChanged(object sender, EventArgs e)
        {
            detailMonitorInfo.Type = (optionDatabaseMonitoring.Checked ? "DB_Monitor" : "Script_Monitor");

            if (optionScriptBasedMonitoring.Checked)
            {
                dmsqlScriptTypeEditor.Visible = true;
                dmDatabaseTypeEditor.Visible = false;
            }
            else
            {
                dmsqlScriptTypeEditor.Visible = false;
                dmDatabaseTypeEditor.Visible = true;
            }
        }
        #endregion

    }
}
