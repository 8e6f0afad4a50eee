/*
 * Wizard page for the detail-monitoring settings of SQL instances. A grid lists the instances
 * marked as selected, and choosing a row hands that SQLServer row to an editor control beside it.
 * The shared wizard dataset is loaded once in the constructor and bound through a filtered
 * BindingSource. Activating the page rebinds the grid and hooks its selection handler. Back, or a
 * Next whose validation passes, unhooks the handler and unbinds the grid. On Next, each selected
 * instance with monitoring enabled is checked: DB_Monitor needs at least one chosen database, and
 * other types need a script path and a domain-qualified account whose changed password is verified
 * through Windows LogonUser.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Alvovio.VCS.Controls;
using FormContainer;
using System.Runtime.InteropServices;
namespace Alvovio.VCS.Wizards
{
    public class SQLDMConfigPage : WizardPageStep
    {
        /// <summary>
        /// Arguments for LogonUser: the default logon provider and a network logon, which is enough
        /// to check a password without an interactive session.
        /// </summary>
        private const int LOGON32_PROVIDER_DEFAULT = 0;
        private const int LOGON32_LOGON_NETWORK = 3;
        private System.ComponentModel.IContainer components;
        private DataGridView sqlInstancesDGV;
        private BindingSource sqlInstanceDGVBindingSource;
        private SQLWizardStepRep sqlWizardRepository;
        private DataGridViewImageColumn IsDMEnabledColumn;
        private DataGridViewTextBoxColumn dataGridViewInstanceNameColumn;
        /// <summary>
        /// Shows and edits the settings of whatever SQLServer row is assigned to its SQLInstance
        /// property.
        /// </summary>
        private SQLDMPage.SQLDMInputEditor sqlDMEditorControl;

        /// <summary>
        /// Windows API call. It returns true and a token handle when the user, domain and password
        /// are accepted. SetLastError keeps the failure code readable through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool LogonUser(String lpszUsername,
                                            String lpszDomain,
                                            String lpszPassword,
                                            int dwLogonType,
                                            int dwLogonProvider,
                                            out IntPtr phToken);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a narrow grid on the left, bound to the SQLServer table through the binding
        /// source, with the editor to its right. The grid is edited only from code, one whole row
        /// at a time. Its first column takes IsDetailMonitoringEnabled and gets its image from
        /// CellFormatting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sqlInstancesDGV = new System.Windows.Forms.DataGridView();
            this.IsDMEnabledColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewInstanceNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sqlInstanceDGVBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sqlDMEditorControl = new SQLDMPage.SQLDMInputEditor();
            ((System.ComponentModel.ISupportInitialize)(this.sqlInstancesDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlInstanceDGVBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // sqlInstancesDGV
            // 
            this.sqlInstancesDGV.AllowUserToAddRows = false;
            this.sqlInstancesDGV.AllowUserToDeleteRows = false;
            this.sqlInstancesDGV.AllowUserToResizeRows = false;
            this.sqlInstancesDGV.AutoGenerateColumns = false;
            this.sqlInstancesDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.sqlInstancesDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsDMEnabledColumn,
            this.dataGridViewInstanceNameColumn});
            this.sqlInstancesDGV.DataSource = this.sqlInstanceDGVBindingSource;
            this.sqlInstancesDGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.sqlInstancesDGV.EnableHeadersVisualStyles = false;
            this.sqlInstancesDGV.GridColor = System.Drawing.Color.White;
            this.sqlInstancesDGV.Location = new System.Drawing.Point(3, 0);
            this.sqlInstancesDGV.MultiSelect = false;
            this.sqlInstancesDGV.Name = "sqlInstancesDGV";
            this.sqlInstancesDGV.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.sqlInstancesDGV.RowHeadersVisible = false;
            this.sqlInstancesDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sqlInstancesDGV.Size = new System.Drawing.Size(103, 337);
            this.sqlInstancesDGV.TabIndex = 0;
            this.sqlInstancesDGV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.sqlInstancesDGV_CellFormatting);
            this.sqlInstancesDGV.SelectionChanged += new System.EventHandler(this.sqlInstancesDGV_SelectionChanged);
            // 
            // IsDMEnabledColumn
            // 
            this.IsDMEnabledColumn.DataPropertyName = "IsDetailMonitoringEnabled";
            this.IsDMEnabledColumn.HeaderText = "";
            this.IsDMEnabledColumn.Name = "IsDMEnabledColumn";
            this.IsDMEnabledColumn.Width = 20;
            // 
            // dataGridViewInstanceNameColumn
            // 
            this.dataGridViewInstanceNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewInstanceNameColumn.DataPropertyName = "InstanceName";
            this.dataGridViewInstanceNameColumn.FillWeight = 90F;
            this.dataGridViewInstanceNameColumn.HeaderText = "Instance";
            this.dataGridViewInstanceNameColumn.Name = "dataGridViewInstanceNameColumn";
            this.dataGridViewInstanceNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // sqlInstanceDGVBindingSource
            // 
            this.sqlInstanceDGVBindingSource.DataMember = "SQLServer";
            this.sqlInstanceDGVBindingSource.DataSource = typeof(SQLWizardStepRep);
            // 
            // sqlDMEditorControl
            // 
            this.sqlDMEditorControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sqlDMEditorControl.Location = new System.Drawing.Point(107, -2);
            this.sqlDMEditorControl.Name = "sqlDMEditorControl";
            this.sqlDMEditorControl.Size = new System.Drawing.Size(397, 339);
            this.sqlDMEditorControl.SQLInstance = null;
            this.sqlDMEditorControl.TabIndex = 1;
            // 
            // SQLDMConfigPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sqlDMEditorControl);
            this.Controls.Add(this.sqlInstancesDGV);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SQLDMConfigPage";
            this.Size = new System.Drawing.Size(504, 337);
            ((System.ComponentModel.ISupportInitialize)(this.sqlInstancesDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sqlInstanceDGVBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        public SQLDMConfigPage()
        {
            sqlWizardStep = new SQLWizardStep();
            DataSet ds = null;
            // GetDataRW fills ds. The "as" cast yields null if ds is not a SQLWizardStepRep.
            sqlWizardStep.GetDataRW(ref ds);
            sqlWizardRepository = ds as SQLWizardStepRep;
            // Mono's grid keeps a row selected that its rebinding has dropped when the page only
            // gets a binding context from the window; with its own, it binds here once.
            BindingContext = new BindingContext();
            InitializeComponent();
            // Replaces the design-time type with the live dataset, so the grid shows real rows.
            sqlInstanceDGVBindingSource.DataSource = sqlWizardRepository;
            // Mono's DataSource setter clears DataMember, so it is set again after it.
            sqlInstanceDGVBindingSource.DataMember = "SQLServer";
            // Only rows whose IsSelected is true appear, so the grid lists just the instances
            // chosen earlier.
            sqlInstanceDGVBindingSource.Filter = "IsSelected = True";
        }

        /// <summary>
        /// Used only in the constructor, to read the shared wizard dataset.
        /// </summary>
        private SQLWizardStep sqlWizardStep;

        private void sqlInstancesDGV_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView selDGV = sender as DataGridView;
            DataGridViewSelectedRowCollection selRows = selDGV.SelectedRows;
            if (selRows.Count > 0)
            {
                // Rows bound through the filtered view are DataRowViews. Their Row is the typed
                // SQLServerRow the editor works on.
                DataRowView curRowView = selRows[0].DataBoundItem as DataRowView;
                DataRow curDataRow = curRowView.Row;
                SQLWizardStepRep.SQLServerRow sqlInstance = curDataRow as SQLWizardStepRep.SQLServerRow;
                updateDetailMonitoringInfo(sqlInstance);
            }
            else
            {
                // If a rebind leaves nothing selected while rows exist, the first row is selected.
                // That raises this event again and fills the editor.
                if (selDGV.RowCount > 0)
                {
                    selDGV.Rows[0].Selected = true;
                }
            }
        }

        private void updateDetailMonitoringInfo(SQLWizardStepRep.SQLServerRow sqlInstance)
        {
            sqlDMEditorControl.SQLInstance = sqlInstance;
        }

        private void sqlInstancesDGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Column 0 carries a bool. It is replaced by a tick image or a blank image, and
                // FormattingApplied tells the grid not to convert the value itself.
                bool isDmEnabled = (bool)e.Value;
                if (isDmEnabled)
                {
                    e.Value = Properties.Resources.tickMark;
                }
                else
                {
                    e.Value = Properties.Resources.blank;
                }
                e.FormattingApplied = true;

            }
        }

        public override bool OnSetActive()
        {
            // Removing before adding leaves exactly one subscription, however often the page is
            // activated. Removing a handler that is not attached does nothing.
            sqlInstancesDGV.SelectionChanged -= sqlInstancesDGV_SelectionChanged;
            sqlInstancesDGV.SelectionChanged += sqlInstancesDGV_SelectionChanged;
            // Restores the binding that Next or Back removed.
            sqlInstancesDGV.DataSource = sqlInstanceDGVBindingSource;           
            return base.OnSetActive();
        }

        public override int OnWizardNext()
        {
            ErrorProvider errProv = new ErrorProvider();
            int ret = base.OnWizardNext();

            // The base result is overwritten. 0 means every check passed; 1 means one failed and
            // its message is in the status line.
            ret = validateUserInputs();
            if (ret == 0)
            {
                // Mono's grid throws when SelectionChanged selects a row while the binding is
                // cleared, so the handler is taken off first (OnSetActive puts it back).
                sqlInstancesDGV.SelectionChanged -= sqlInstancesDGV_SelectionChanged;
                // Unbinding happens only after validation succeeds, so a failed Next leaves the
                // grid and editor as they were.
                sqlInstancesDGV.DataSource = null;
            }
            return ret;
        }

        public override int OnWizardBack()
        {
            // Back unbinds without validating, so incomplete input does not keep the user on this
            // page.
            sqlInstancesDGV.SelectionChanged -= sqlInstancesDGV_SelectionChanged;
            sqlInstancesDGV.DataSource = null;
            int ret = base.OnWizardNext();
            return ret;
        }

        private int validateUserInputs()
        {
            const string methodName = "validateUserInputs";
            GetLogObject().LogFunctionEntry(methodName);
            bool ret = true;
            // Clears the status line first, so an older error does not stay visible after a
            // successful check.
            GetGuiContainer().UpdateStatus("");
            
            ret = warnUserInCaseNoInstanceIsSelectedForDetailMonitoring();
            if (ret)
            {
                // Walks the whole SQLServer table rather than the filtered view, so IsSelected is
                // tested again here. The loop stops at the first failing instance, leaving only
                // its message shown.
                foreach (SQLWizardStepRep.SQLServerRow sqlInstance in sqlWizardRepository.SQLServer.Rows)
                {
                    if (sqlInstance.IsDetailMonitoringEnabled && sqlInstance.IsSelected)
                    {
                        ret = validateDetailMonitoringInputs(sqlInstance);
                        if (!ret)
                        {
                            break;
                        }
                    }
                }
            }
            GetLogObject().LogFunctionExit(methodName);            
            if (ret)
            {
                return 0;
            }
            else
            {
                return 1;
            }

        }

        private bool validateDetailMonitoringInputs(SQLWizardStepRep.SQLServerRow sqlInstance)
        {
            const string methodName = "validateDetailMonitoringInputs";
            GetLogObject().LogFunctionEntry(methodName);
            bool retVal = true;
            ErrorProvider errProv = new ErrorProvider();
            // Only the first detail-monitor row of the instance is examined, and its Type decides
            // which checks apply.
            SQLWizardStepRep.DetailMonitorRow[] detailMonitorRows = sqlInstance.GetDetailMonitorRows();
            if (detailMonitorRows[0].Type.CompareTo("DB_Monitor") == 0)
            {
                // Single quotes in the instance name are doubled to keep the Select expression a
                // valid string literal; for example a'b becomes 'a''b'.
                string filterCriteria = string.Format("InstanceName = '{0}' AND IsSelectedForMonitor = true", sqlInstance.InstanceName.Replace("'", "''"));
                DataRow[] selDBs = sqlWizardRepository.DBListDetailMonitor.Select(filterCriteria);
                if ( selDBs.Length == 0 )
                {
                    GetGuiContainer().UpdateStatus(Messages.Err_40002_EmptyDMDatabaseList + " " + sqlInstance.InstanceName, errProv.Icon.ToBitmap());
                    retVal = false;
                }
            }
            else
            {
                // For any other type, the first SQL-file row supplies the script path and account.
                SQLWizardStepRep.SQLFileDetailMonitorRow[] sqlFileDetailMonitorRow = detailMonitorRows[0].GetSQLFileDetailMonitorRows();

                // Checks run in order (script path, user name, name format, credentials), and only
                // the first failure is reported.
                if (sqlFileDetailMonitorRow[0].ScriptPath.Length == 0)
                {
                    //Empty script path
                    GetGuiContainer().UpdateStatus(Messages.Err_40003_EmptyDMScriptPath + " " + sqlInstance.InstanceName, errProv.Icon.ToBitmap());
                    retVal = false;
                }
                else if (sqlFileDetailMonitorRow[0].UserName.Length == 0)
                {
                    //Empty user name
                    GetGuiContainer().UpdateStatus(Messages.Err_40004_EmptyDMUserName + " " + sqlInstance.InstanceName, errProv.Icon.ToBitmap());                    
                    retVal = false;

                }
                else
                {
                    string userName = "";
                    string domainName = "";
                    // The account is checked against Windows only when IsUserPassChanged is set,
                    // so an unchanged stored account is not verified again.
                    bool ok = SplitUserAndDomainName(sqlFileDetailMonitorRow[0].UserName, ref  userName, ref domainName);
                    //Invalid user name format
                    if (!ok)
                    {
                        GetGuiContainer().UpdateStatus(Messages.Err_40009_SpecifyFullQualifiedUserName + " " + sqlInstance.InstanceName, errProv.Icon.ToBitmap());                        
                        retVal = false;
                    }
                    //User input. Need to authenticate the user
                    else if (sqlFileDetailMonitorRow[0].IsUserPassChanged && authenticateUser(userName, domainName, sqlFileDetailMonitorRow[0].Password) == false)
                    {
                        //Invalid credentials
                        GetGuiContainer().UpdateStatus(Messages.Err_40010_UserAuthenticationFailed, errProv.Icon.ToBitmap());                        
                        retVal = false;
                    }
                }
            }
            GetLogObject().LogFunctionExit(methodName);
            return retVal;
        }

        private bool authenticateUser(string userName, string domainName, string password)
        {
            bool ret = false;
            IntPtr userToken = new IntPtr();
            // The result is LogonUser's own answer: true only when Windows accepts the credentials
            // for a network logon.
            ret = LogonUser(userName,
                               domainName,
                               password,
                               LOGON32_LOGON_NETWORK,
                               LOGON32_PROVIDER_DEFAULT,
                               out userToken);
            return ret;
        }

        private bool SplitUserAndDomainName(string fullUserName, ref string userName, ref string domainName)
        {
            bool ret = true;
            char[] splitCharUserDomain = { '\\' };
            char[] splitCharDomainUser = { '@' };
            string[] splitFullUserName;

            splitFullUserName = fullUserName.Split(splitCharUserDomain);
            if (splitFullUserName.Length == 2)
            {
                userName = splitFullUserName[1];
                domainName = splitFullUserName[0];
            }
            else
            {
                splitFullUserName = fullUserName.Split(splitCharDomainUser);
                if (splitFullUserName.Length == 2)
                {
                    userName = splitFullUserName[0];
                    domainName = splitFullUserName[1];
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        private bool warnUserInCaseNoInstanceIsSelectedForDetailMonitoring()
        {
            bool ret = true;
           
            return ret;
        }
    }
}
