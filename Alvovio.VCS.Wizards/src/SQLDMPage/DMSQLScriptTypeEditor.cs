/*
 * Edits the script path and run-as credentials of the SQL-file row that belongs to a
 * detail-monitor row. Assigning DetailMonitoringInfo picks that row and fills the text boxes.
 * After that, the browse button, the user picker and the text change handlers write each edit
 * straight back to the row. The isUserPassChangedByUser flag tells user edits apart from the
 * programmatic fill, so only user edits set IsUserPassChanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Alvovio.Wrappers;
using System.ComponentModel;
using DotNetNameSpace = System.Xml.Serialization;

namespace Alvovio.VCS.Wizards.SQLDMPage
{
    public partial class DMSQLScriptTypeEditor : UserControl
    {
        SQLWizardStepRep wizardRepository;
        SQLWizardStepRep.SQLFileDetailMonitorRow sqlDetailMonitorInfo;

        SQLWizardStepRep.DetailMonitorRow detailMonitoringInfo;

        /// <summary>
        /// This is true except while PopulateDetailMonitoringSettings sets the text boxes; the
        /// TextChanged handlers check it before marking credentials as changed.
        /// </summary>
        bool isUserPassChangedByUser = true;

        [Description("Specify Instance which whose detail monitoring need to be configured")]
        [Category("Detail Monitoring Type")]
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
                    wizardRepository = detailMonitoringInfo.Table.DataSet as SQLWizardStepRep;

                    SQLWizardStepRep.SQLFileDetailMonitorRow[] sqlFileDetailMonitorInfo = detailMonitoringInfo.GetSQLFileDetailMonitorRows();
                    // Only the first SQL-file row is edited, and an empty array makes this index
                    // throw IndexOutOfRangeException.
                    sqlDetailMonitorInfo = sqlFileDetailMonitorInfo[0];
                }
                else
                {
                    wizardRepository = null;
                    // Both are reset so no state from a previously assigned row remains.
                    sqlDetailMonitorInfo = null;
                }
                PopulateDetailMonitoringSettings();
            }
        }

        public DMSQLScriptTypeEditor()
        {
            InitializeComponent();
        }

        private void PopulateDetailMonitoringSettings()
        {
            if (detailMonitoringInfo == null)
            {
                return;
            }

            // Setting Text below raises TextChanged, which copies the values back into the row;
            // with the flag off, that echo leaves IsUserPassChanged untouched.
            isUserPassChangedByUser = false;
            scriptPathTextBox.Text = sqlDetailMonitorInfo.ScriptPath;

            userNameTextBox.Text = sqlDetailMonitorInfo.UserName;
            passwordTextBox.Text = sqlDetailMonitorInfo.Password;
            isUserPassChangedByUser = true;
        }

        //browse SQL script path based on option file dialog
        private void browseScript_Click(object sender, EventArgs e)
        {
            // The dialog opens in the bin\SQLServer folder under the path held in the VCSONE_HOME
            // environment variable.
            string sqlScriptRootPath =  Environment.GetEnvironmentVariable("VCSONE_HOME") + "\\bin\\SQLServer"; 

            sqlScriptopenFileDialog.InitialDirectory = sqlScriptRootPath;

            if (sqlScriptopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                scriptPathTextBox.Text = sqlScriptopenFileDialog.FileName;
                // The path is written only when the dialog returns OK; cancelling leaves the
                // stored path unchanged.
                sqlDetailMonitorInfo.ScriptPath = scriptPathTextBox.Text;
            }
        }

        private string GetUserName(string ADsPath)
        {
            string removeString = "WinNT://";
            if (ADsPath == null)
            {
                return "";
            }
            string temp = "";
            ADsPath = ADsPath.Replace(removeString, "");
            temp = ADsPath.Replace("/", "\\");
            return temp;
        }

        private void selectUserButton_Click(object sender, EventArgs e)
        {
            // use DSWrapper to get userName
            DSObjectPickerDialog userNameSelector = new DSObjectPickerDialog();

            // Setting the scope properties so that the picker starts here, uses the WinNT provider and shows users by default
            userNameSelector.flScope = DSOP_SCOPE_FLAG.DSOP_SCOPE_FLAG_DEFAULT_FILTER_USERS |
                            DSOP_SCOPE_FLAG.DSOP_SCOPE_FLAG_STARTING_SCOPE |
                            DSOP_SCOPE_FLAG.DSOP_SCOPE_FLAG_WANT_PROVIDER_WINNT;

            // Setting the Type of entities that will be allowed for the picker to select.
            userNameSelector.flType = DSOP_SCOPE_TYPE.DSOP_SCOPE_TYPE_ENTERPRISE_DOMAIN |
                            DSOP_SCOPE_TYPE.DSOP_SCOPE_TYPE_GLOBAL_CATALOG;

            userNameSelector.FilterFlags_UpLevel_flBothModes = DSOP_FILTER.DSOP_FILTER_USERS;
            userNameSelector.FilterFlags_flDownLevel = DSOP_DOWNLEVEL_FILTER.DSOP_DOWNLEVEL_FILTER_USERS;
            // ADsPath is read once the dialog returns, and an empty name from GetUserName leaves
            // the stored user untouched.
            userNameSelector.InvokeDialog(this.Parent.Parent.Handle);
            string userName = GetUserName(userNameSelector.ADsPath);
            if (!string.IsNullOrEmpty(userName))
            {
                userNameTextBox.Text = userName;
                // These writes also cover picking the name already shown, because TextChanged does
                // not fire when the text stays the same, so IsUserPassChanged is still set.
                sqlDetailMonitorInfo.UserName = userNameTextBox.Text;

                sqlDetailMonitorInfo.IsUserPassChanged = true;
            }
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            // The password is stored on every change, including the programmatic fill; only the
            // flag marks it as a user edit.
            sqlDetailMonitorInfo.Password = passwordTextBox.Text;
            if (isUserPassChangedByUser)
            {
                sqlDetailMonitorInfo.IsUserPassChanged = true;
            }
        }

        private void userNameTextBox_TextChanged(object sender, EventArgs e)
        {
            sqlDetailMonitorInfo.UserName = userNameTextBox.Text;
            if (isUserPassChangedByUser)
            {
                sqlDetailMonitorInfo.IsUserPassChanged = true;
            }
        }
    }
}
