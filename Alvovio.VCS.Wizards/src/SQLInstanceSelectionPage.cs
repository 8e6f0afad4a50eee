/*
 * Presents a wizard page where the user picks SQL Server instances and, under each one, the
 * SQLAgent, MSSearch, Analysis and FILESTREAM services to include in a service group. When the
 * page becomes active, it loads the shared SQLWizardStepRep data set once and fills a version
 * combo from the versions found in its SQLServer table. It then builds a checkable tree of that
 * version's instances from the rows' selection flags and resource states. Tree check events write
 * each choice back into the rows and create default service rows, while BeforeCheck stops user
 * unchecks of online services and limits Analysis selections for SQL Server 2008 on a virtual
 * server. OnWizardNext keeps the user on the page when no instance is checked, and changing the
 * version reloads the tree and clears the selection flags on rows of other versions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using CCCommonInterfaces;
using Alvovio.VCS.Controls;
using FormContainer;
using Alvovio.VCS.Wizards.WizardCore;

namespace Alvovio.VCS.Wizards
{
    /// <summary>
    /// Wizard page step whose state lives in the sqlWizardStepRep rows; the tree is only a view
    /// that is rebuilt from those rows on each activation and each version change.
    /// </summary>
    public class SQLInstanceSelectionPage : WizardPageStep
    {
        /// <summary>
        /// Each of these names serves as the child node's key, its visible text and the value that
        /// selectService and the check handlers compare against, so renaming one changes all three
        /// roles at once.
        /// </summary>
        private const string agentTreeNodeName = "SQLAgent";
        private const string searchTreeNodeName = "MSSearch";
        private const string analysisTreeNodeName = "Analysis";
        private const string filestreamTreeNodeName = "FILESTREAM";

        /// <summary>
        /// Internal version strings stored in the SQLVersion column and in SelectedSQLVersion; they
        /// are placed inside DataTable filter expressions, so they must equal the stored values
        /// exactly.
        /// </summary>
        private const string SQLServerVersion2005 = "SQLServer2005";
        private const string SQLServerVersion2008 = "SQLServer2008";

        private IContainer components;
        private CheckBox selectAll;
        private Label label1;
        private ImageList instanceStateImageList;
        private CustomTreeView instanceListTreeView;
        private ComboBox selectSQLVersionComboBox;
        private Label selectSQLVersionLabel;
        private Label labelResOnline;
        private PictureBox pictureBoxResOnline;
        private Label labelResOffline;
        private PictureBox pictureBoxResOffline;
        private Label labelNotConfig;
        private PictureBox pictureBoxNotConfig;

        private bool isPageLoaded;
        /// <summary>
        /// Fetched from sqlWizardStep on the first OnSetActive and kept for later activations, so
        /// selections written here are still there when the user leaves the page and comes back.
        /// </summary>
        private SQLWizardStepRep sqlWizardStepRep;
        /// <summary>
        /// Count of Analysis services treated as selected. It is rebuilt from the rows on each tree
        /// fill, raised and lowered in BeforeCheck, and compared with 0 and 1 by the single-OLAP
        /// rule.
        /// </summary>
        private int olapSelectCount;

        /// <summary>
        /// Parallel arrays: the display name at index i belongs to the internal string at the same
        /// index, so both lookup methods depend on the two arrays keeping the same order and
        /// length.
        /// </summary>
        string[] sqlDisplayVersion = { "SQL Server 2005", "SQL Server 2008" };
        string[] sqlVersion = { SQLServerVersion2005, SQLServerVersion2008 };

        /// <summary>
        /// The ordinals 0 and 1 are used as indexes into sqlDisplayVersion, so the member order
        /// must match the arrays.
        /// </summary>
        enum SQLVersion
        {
            SQLServer2005,
            SQLServer2008
        }

        /// <summary>
        /// Supplies the data set through GetDataRW and the helpers for filestream checks and list
        /// formatting used by the check handlers.
        /// </summary>
        SQLWizardStep sqlWizardStep = new SQLWizardStep();
        /// <summary>
        /// Internal version string for the combo choice made at activation; it is empty when the
        /// combo text matches no display name.
        /// </summary>
        string currentSelectedVersion = "";

        /// <summary>
        /// Names of instances with a counted Analysis selection, listed in the multiple-OLAP error
        /// message; Contains checks keep each name at most once.
        /// </summary>
        ArrayList selectedOlapInstanceList = new ArrayList();

        public SQLInstanceSelectionPage()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Disposes the designer container, which owns the image list, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The image list built here supplies node images by the rows'
        /// ResourceState integers, and the tree's AfterCheck, AfterSelect and BeforeCheck handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SQLInstanceSelectionPage));
            this.selectAll = new CheckBox();
            this.label1 = new Label();
            this.instanceStateImageList = new ImageList(this.components);
            this.instanceListTreeView = new CustomTreeView();
            this.selectSQLVersionComboBox = new ComboBox();
            this.selectSQLVersionLabel = new Label();
            this.labelResOnline = new Label();
            this.pictureBoxResOnline = new PictureBox();
            this.labelResOffline = new Label();
            this.pictureBoxResOffline = new PictureBox();
            this.labelNotConfig = new Label();
            this.pictureBoxNotConfig = new PictureBox();
            ((ISupportInitialize)(this.pictureBoxResOnline)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxResOffline)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxNotConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // selectAll
            // 
            this.selectAll.AutoSize = true;
            this.selectAll.Location = new Point(3, 40);
            this.selectAll.Name = "selectAll";
            this.selectAll.Size = new Size(116, 17);
            this.selectAll.TabIndex = 1;
            this.selectAll.Text = "Select all instances";
            this.selectAll.UseVisualStyleBackColor = true;
            this.selectAll.CheckedChanged += new EventHandler(this.selectAll_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(0, 1);
            this.label1.Name = "label1";
            this.label1.Size = new Size(502, 36);
            this.label1.TabIndex = 3;
            this.label1.Text = "Only those SQL Server instances and corresponding services that are installed on all the selected systems and are not part of another service group are displayed.";
            // 
            // instanceStateImageList
            // 
            this.instanceStateImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("instanceStateImageList.ImageStream")));
            this.instanceStateImageList.TransparentColor = Color.Transparent;
            this.instanceStateImageList.Images.SetKeyName(0, "res-offline-16.gif");
            this.instanceStateImageList.Images.SetKeyName(1, "res-offline-16.gif");
            this.instanceStateImageList.Images.SetKeyName(2, "res-online-16.gif");
            this.instanceStateImageList.Images.SetKeyName(3, "res_not_configured_16.gif");
            // 
            // instanceListTreeView
            // 
            this.instanceListTreeView.CheckBoxes = true;
            this.instanceListTreeView.Location = new Point(3, 63);
            this.instanceListTreeView.Name = "instanceListTreeView";
            this.instanceListTreeView.ShowNodeToolTips = true;
            this.instanceListTreeView.Size = new Size(497, 227);
            this.instanceListTreeView.TabIndex = 0;
            this.instanceListTreeView.AfterCheck += new TreeViewEventHandler(this.instanceListTreeView_AfterCheck);
            this.instanceListTreeView.AfterSelect += new TreeViewEventHandler(this.instanceListTreeView_AfterSelect);
            this.instanceListTreeView.BeforeCheck += new TreeViewCancelEventHandler(this.instanceListTreeView_BeforeCheck);
            // 
            // selectSQLVersionComboBox
            // 
            this.selectSQLVersionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.selectSQLVersionComboBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.selectSQLVersionComboBox.FormattingEnabled = true;
            this.selectSQLVersionComboBox.Location = new Point(326, 40);
            this.selectSQLVersionComboBox.Name = "selectSQLVersionComboBox";
            this.selectSQLVersionComboBox.Size = new Size(174, 21);
            this.selectSQLVersionComboBox.TabIndex = 4;
            this.selectSQLVersionComboBox.SelectedIndexChanged += new EventHandler(this.selectSQLVersionComboBox_SelectedIndexChanged);
            // 
            // selectSQLVersionLabel
            // 
            this.selectSQLVersionLabel.AutoSize = true;
            this.selectSQLVersionLabel.Location = new Point(187, 43);
            this.selectSQLVersionLabel.Name = "selectSQLVersionLabel";
            this.selectSQLVersionLabel.Size = new Size(139, 13);
            this.selectSQLVersionLabel.TabIndex = 5;
            this.selectSQLVersionLabel.Text = "Configure service group for";
            // 
            // labelResOnline
            // 
            this.labelResOnline.AutoSize = true;
            this.labelResOnline.Location = new Point(20, 301);
            this.labelResOnline.Name = "labelResOnline";
            this.labelResOnline.Size = new Size(93, 13);
            this.labelResOnline.TabIndex = 7;
            this.labelResOnline.Text = "Resource is online";
            // 
            // pictureBoxResOnline
            // 
            this.pictureBoxResOnline.Image = Properties.Resources.res_online;
            this.pictureBoxResOnline.Location = new Point(3, 296);
            this.pictureBoxResOnline.Name = "pictureBoxResOnline";
            this.pictureBoxResOnline.Size = new Size(16, 18);
            this.pictureBoxResOnline.TabIndex = 6;
            this.pictureBoxResOnline.TabStop = false;
            // 
            // labelResOffline
            // 
            this.labelResOffline.AutoSize = true;
            this.labelResOffline.Location = new Point(154, 301);
            this.labelResOffline.Name = "labelResOffline";
            this.labelResOffline.Size = new Size(95, 13);
            this.labelResOffline.TabIndex = 9;
            this.labelResOffline.Text = "Resource is offline";
            // 
            // pictureBoxResOffline
            // 
            this.pictureBoxResOffline.Image = Properties.Resources.res_offline;
            this.pictureBoxResOffline.Location = new Point(138, 298);
            this.pictureBoxResOffline.Name = "pictureBoxResOffline";
            this.pictureBoxResOffline.Size = new Size(16, 18);
            this.pictureBoxResOffline.TabIndex = 8;
            this.pictureBoxResOffline.TabStop = false;
            // 
            // labelNotConfig
            // 
            this.labelNotConfig.AutoSize = true;
            this.labelNotConfig.Location = new Point(290, 301);
            this.labelNotConfig.Name = "labelNotConfig";
            this.labelNotConfig.Size = new Size(135, 13);
            this.labelNotConfig.TabIndex = 11;
            this.labelNotConfig.Text = "Resource is not configured";
            // 
            // pictureBoxNotConfig
            // 
            this.pictureBoxNotConfig.Image = Properties.Resources.res_not_configured_16;
            this.pictureBoxNotConfig.Location = new Point(273, 299);
            this.pictureBoxNotConfig.Name = "pictureBoxNotConfig";
            this.pictureBoxNotConfig.Size = new Size(16, 18);
            this.pictureBoxNotConfig.TabIndex = 10;
            this.pictureBoxNotConfig.TabStop = false;
            // 
            // SQLInstanceSelectionPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelNotConfig);
            this.Controls.Add(this.pictureBoxNotConfig);
            this.Controls.Add(this.labelResOffline);
            this.Controls.Add(this.pictureBoxResOffline);
            this.Controls.Add(this.labelResOnline);
            this.Controls.Add(this.pictureBoxResOnline);
            this.Controls.Add(this.selectSQLVersionLabel);
            this.Controls.Add(this.selectSQLVersionComboBox);
            this.Controls.Add(this.instanceListTreeView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.selectAll);
            this.Name = "SQLInstanceSelectionPage";
            this.Size = new Size(503, 320);
            ((ISupportInitialize)(this.pictureBoxResOnline)).EndInit();
            ((ISupportInitialize)(this.pictureBoxResOffline)).EndInit();
            ((ISupportInitialize)(this.pictureBoxNotConfig)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs every time the page is shown. The data set is fetched only on the first call, but
        /// the combo and the tree are rebuilt from the rows each time, so flags written by earlier
        /// check events come back as checked nodes.
        /// </summary>
        public override bool OnSetActive()
        {
            GetLogObject().LogFunctionEntry(_FUNCTION_NAME_());
            if (sqlWizardStepRep == null)
            {
                // GetDataRW fills this by reference; if the result is not a SQLWizardStepRep, the
                // as-cast leaves the field null and the later SelectedSQLVersion access throws.
                DataSet sqlWizardStepRepCopy = null;
                sqlWizardStep.GetDataRW(ref sqlWizardStepRepCopy);
                sqlWizardStepRep = sqlWizardStepRepCopy as SQLWizardStepRep;
            }

            GetGuiContainer().UpdateProgressStatus("");

            // Populate the combo box with correct SQL Server versions selected from the config file
            selectSQLVersionComboBox.Items.Clear();
            // Setting Text on this DropDownList combo selects the matching item, which can raise
            // SelectedIndexChanged and fill the tree before the explicit fill below.
            PopulateSQLVersionCombo();

            // Runs after the combo is filled so that, in edit mode, the saved version overrides
            // whatever default the fill chose.
            HideSelectVersionComboInEditMode();

            // Set the 'current selected version' field
            currentSelectedVersion = GetSQLVersion(selectSQLVersionComboBox.Text);

            // Save the selected SQL Version in case of going back or upgrade configurations
            sqlWizardStepRep.SelectedSQLVersion[0].SQLServerVersion = currentSelectedVersion;

            // Populate the SQL Instances for the selected version
            PopulateSQLInstances(currentSelectedVersion);

            if (!isPageLoaded)
            {
                isPageLoaded = true;
            }

            GetLogObject().LogFunctionExit(_FUNCTION_NAME_());
            return base.OnSetActive();
        }

        
        /// <summary>
        /// In edit mode the version is fixed: the combo shows the display name of the saved version
        /// and is disabled. In any other mode it is re-enabled, so a disabled state left by an
        /// earlier edit-mode activation does not carry over.
        /// </summary>
        private void HideSelectVersionComboInEditMode()
        {
            if (WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption == (int)Options.ServiceGroupMode.Edit)
            {
                this.selectSQLVersionComboBox.Text = GetSQLDisplayVersion(sqlWizardStepRep.SelectedSQLVersion[0].SQLServerVersion);
                this.selectSQLVersionComboBox.Enabled = false;
                return;
            }

            this.selectSQLVersionComboBox.Enabled = true;
        }

        /// <summary>
        /// Maps a display name to its internal version by case-insensitive lookup in the parallel
        /// arrays. For example, "sql server 2008" matches index 1 and returns "SQLServer2008"; an
        /// empty or unmatched name returns "".
        /// </summary>
        private string GetSQLVersion(string sqlDispVersion)
        {
            string sqlVer = "";

            for (int i = 0; i < sqlDisplayVersion.Length; i++)
            {
                if (string.Compare(sqlDisplayVersion[i], sqlDispVersion, true) == 0)
                {
                    sqlVer = sqlVersion[i];
                    break;
                }
            }

            return sqlVer;
        }

        /// <summary>
        /// Inverse of GetSQLVersion: "SQLServer2005" returns "SQL Server 2005", and an unknown or
        /// empty internal string returns "", which gives the combo a text that matches no item.
        /// </summary>
        private string GetSQLDisplayVersion(string sqlInternalVersion)
        {
            string sqlDispVersion = "";

            for (int i = 0; i < sqlVersion.Length; i++)
            {
                if (string.Compare(sqlVersion[i], sqlInternalVersion, true) == 0)
                {
                    sqlDispVersion = sqlDisplayVersion[i];
                    break;
                }
            }

            return sqlDispVersion;
        }

        /// <summary>
        /// Offers only the versions that have rows in the SQLServer table and picks the initial
        /// text. It returns true only when both versions are present.
        /// </summary>
        private bool PopulateSQLVersionCombo()
        {
            bool isVerSelected = false;

            string sqlVersionFilterExpr2k5 = string.Format("SQLVersion='{0}'", SQLServerVersion2005);
            string sqlVersionFilterExpr2k8 = string.Format("SQLVersion='{0}'", SQLServerVersion2008);

            DataRow[] filterRowsSQL2k5 = this.sqlWizardStepRep.SQLServer.Select(sqlVersionFilterExpr2k5);
            DataRow[] filterRowsSQL2k8 = this.sqlWizardStepRep.SQLServer.Select(sqlVersionFilterExpr2k8);
            
            // With both versions present, the saved SelectedSQLVersion wins, and an empty saved
            // value falls back to SQL Server 2005.
            if (filterRowsSQL2k5.Length > 0 && filterRowsSQL2k8.Length > 0)
            {
                isVerSelected = true;
                this.selectSQLVersionComboBox.Items.Add(sqlDisplayVersion[(int)SQLVersion.SQLServer2005]);
                this.selectSQLVersionComboBox.Items.Add(sqlDisplayVersion[(int)SQLVersion.SQLServer2008]);

                if (sqlWizardStepRep.SelectedSQLVersion[0].SQLServerVersion.Length <= 0)
                {
                    this.selectSQLVersionComboBox.Text = sqlDisplayVersion[(int)SQLVersion.SQLServer2005];
                }
                else
                {
                    this.selectSQLVersionComboBox.Text = GetSQLDisplayVersion(sqlWizardStepRep.SelectedSQLVersion[0].SQLServerVersion);
                }
            }
            else if (filterRowsSQL2k5.Length > 0)
            {
                // With only one version present, it becomes the single item and is chosen
                // directly, whatever version was saved before.
                this.selectSQLVersionComboBox.Items.Add(sqlDisplayVersion[(int)SQLVersion.SQLServer2005]);
                this.selectSQLVersionComboBox.SelectedText = sqlDisplayVersion[(int)SQLVersion.SQLServer2005];
                this.selectSQLVersionComboBox.Text = sqlDisplayVersion[(int)SQLVersion.SQLServer2005];
            }
            else if (filterRowsSQL2k8.Length > 0)
            {
                this.selectSQLVersionComboBox.Items.Add(sqlDisplayVersion[(int)SQLVersion.SQLServer2008]);
                this.selectSQLVersionComboBox.SelectedText = sqlDisplayVersion[(int)SQLVersion.SQLServer2008];
                this.selectSQLVersionComboBox.Text = sqlDisplayVersion[(int)SQLVersion.SQLServer2008];
            }

            // When neither version has rows, no branch runs and the combo stays empty, so the
            // caller reads an empty text and gets an empty version string.
            return isVerSelected;
        }

        /// <summary>
        /// Checks the page before leaving it. It returns the base result, or -1 to keep the wizard
        /// on this page.
        /// </summary>
        public override int OnWizardNext()
        {
            GetLogObject().LogFunctionEntry(_FUNCTION_NAME_());

            // Call the Base class method for Validations
            int returnStatus = base.OnWizardNext();

            // The ErrorProvider is created only to supply its icon for the status-bar message.
            ErrorProvider error = new ErrorProvider();
            ArrayList selectedServerEntries = new ArrayList();
            // Collects the names of checked instance nodes; only the count is used here.
            GetSelectedInstances(selectedServerEntries);

            // Check if any SQL Server Instance is selected
            if (selectedServerEntries.Count == 0)
            {
                // If no instances are selected, don't go to next page.
                GetGuiContainer().UpdateStatus(Messages.Err_40005_EmptyInstanceSelection, error.Icon.ToBitmap());
                // -1 keeps the wizard on this page; processing continues, so the OLAP prompt below
                // can still appear.
                returnStatus = -1;
            }
            
            // More than one selected Analysis service passes only after the user confirms, and
            // only when SQL Server 2008 is chosen and a virtual server name is set; answering No
            // keeps the user on the page.
            if(olapSelectCount > 1)
            {
                if (string.Compare(sqlWizardStepRep.SelectedSQLVersion[0].SQLServerVersion, SQLServerVersion2008, true) == 0)
                {
                    if (WizardCoreStep.stepData.LanmanAdviser[0].VirtualServerName.Length != 0)
                    {
                        if (SQLWizardStep.umiMsgBox.ShowMessage("Warn_40012_MultipleOlapSelectedWarning", Messages.Warn_40012_MultipleOlapSelectedWarning, enumMSGFLAGS.MB_YESNO, enumMSGDEFAULTBTN.MSG_BTN2) == enumMSGResults.MSG_ID_NO)
                        {
                            returnStatus = -1;
                        }
                    }
                }
            }

            GetLogObject().LogFunctionExit(_FUNCTION_NAME_());

            return returnStatus;
        }

        /// <summary>
        /// Rebuilds the tree for one internal version from the SQLServer rows, restoring each
        /// node's check state from the row flags and resetting the OLAP count to the Analysis
        /// selections found.
        /// </summary>
        private void PopulateSQLInstances(string sqlVersion)
        {
            // Initialise the OLAP select count
            olapSelectCount = 0;
            GetLogObject().LogFunctionEntry(_FUNCTION_NAME_());

            // First, clear the existing nodes and begin update
            this.instanceListTreeView.Nodes.Clear();
            // BeginUpdate suspends repainting while nodes are added; the matching EndUpdate
            // follows the loop.
            this.instanceListTreeView.BeginUpdate();

            // Get the rows to be populated based on the sql version
            string sqlVersionFilterExpr = string.Format("SQLVersion='{0}'", sqlVersion);
            // Equality filter on the SQLVersion column. An empty version string matches only rows
            // whose version is empty, so an empty combo normally gives an empty tree.
            DataRow[] filterRows = this.sqlWizardStepRep.SQLServer.Select(sqlVersionFilterExpr);

            // The image indexes given to nodes below are the rows' ResourceState integers, looked
            // up in this list.
            this.instanceListTreeView.ImageList = this.instanceStateImageList;
            // Populate the SQL Instances depending upon the sqlDataSet rows' values.
            foreach (DataRow instanceRow in filterRows)
            {
                // Cast to the typed row so its named columns and child-row getters can be used.
                SQLWizardStepRep.SQLServerRow sqlInstanceRow = instanceRow as SQLWizardStepRep.SQLServerRow;

                // Add the node to the TreeView
                TreeNode instanceNode = this.instanceListTreeView.Nodes.Add(sqlInstanceRow.InstanceName, sqlInstanceRow.InstanceName, sqlInstanceRow.ResourceState, sqlInstanceRow.ResourceState);
                // The Tag carries the row, so the check handlers can reach it from a root node, or
                // from a service node through Parent.
                instanceNode.Tag = sqlInstanceRow;

                // The agent child is added for every instance; its image is the agent row's state,
                // or NOTCONFIGURED when no agent row exists yet.
                this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Nodes.Add(agentTreeNodeName, agentTreeNodeName, getsqlAgentResourceState(sqlInstanceRow), getsqlAgentResourceState(sqlInstanceRow));
                // Setting Checked in code raises BeforeCheck with a non-user action, so the
                // user-only rules there are skipped, and AfterCheck writes the same flag back to
                // the row.
                this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Nodes[agentTreeNodeName].Checked = sqlInstanceRow.IsAgSelected;

                //Add MSSearch Node only if MSSearch has been installed
                if (sqlInstanceRow.IsMSSearchInstalled == true)
                {
                    this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Nodes.Add(searchTreeNodeName, searchTreeNodeName, getMSSearchResourceState(sqlInstanceRow), getMSSearchResourceState(sqlInstanceRow));
                    this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Nodes[searchTreeNodeName].Checked = sqlInstanceRow.IsMSSearchSelected;
                }

                //Add Analysis Node only if OLAP has been installed
                if (sqlInstanceRow.IsOlapInstalled == true)
                {
                    this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Nodes.Add(analysisTreeNodeName, analysisTreeNodeName, getAnalysisResourceState(sqlInstanceRow), getAnalysisResourceState(sqlInstanceRow));
                    this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Nodes[analysisTreeNodeName].Checked = sqlInstanceRow.IsAnalysisSelected;
                    //check for olap instance selection
                    if (sqlInstanceRow.IsAnalysisSelected)
                    {
                        // Counting here rebuilds olapSelectCount from the saved flags, so a
                        // refilled tree starts from the Analysis selections already stored in the
                        // rows.
                        olapSelectCount++;
                        if (!selectedOlapInstanceList.Contains(sqlInstanceRow.InstanceName))
                            selectedOlapInstanceList.Add(sqlInstanceRow.InstanceName);
                    }
                }

                //Add Filestream Node only if Filestream has been enabled
                if (sqlInstanceRow.IsFilestreamInstalled == true)
                {
                    this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Nodes.Add(filestreamTreeNodeName, filestreamTreeNodeName, getFilestreamResourceState(sqlInstanceRow), getFilestreamResourceState(sqlInstanceRow));
                    this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Nodes[filestreamTreeNodeName].Checked = sqlInstanceRow.IsFileStreamSelected;
                }

                // Mono raises no AfterCheck when Checked is set to the value it already has, so the
                // flags and default rows of the services are written here on both.
                foreach (TreeNode serviceNode in instanceNode.Nodes)
                    selectService(sqlInstanceRow, serviceNode.Text, serviceNode.Checked);

                // Checking the root raises AfterCheck, which calls selectInstance, expands the
                // node and recomputes Select all; the explicit Expand keeps the node open in any
                // case.
                if (sqlInstanceRow.IsSelected == true)
                {
                    this.instanceListTreeView.Nodes[sqlInstanceRow.InstanceName].Checked = true;
                    instanceNode.Expand();
                }

            }
            // Set Select All checkbox
            this.selectAll.Checked = isAllChecked();

            // Finally, end update
            this.instanceListTreeView.EndUpdate();

            GetLogObject().LogFunctionExit(_FUNCTION_NAME_());
        }

        /// <summary>
        /// Returns the state of the first Analysis child row, or NOTCONFIGURED when the instance
        /// has no Analysis row yet. The other three getters follow the same rule for their own
        /// tables.
        /// </summary>
        int getAnalysisResourceState(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            int resourceState = (int)DataItem.MonitorMode.NOTCONFIGURED;

            SQLWizardStepRep.AnalysisRow[] serviceRows;
            serviceRows = sqlInstanceRow.GetAnalysisRows();
            if (serviceRows.Length > 0)
            {
                resourceState = serviceRows[0].ResourceState;
            }

            return resourceState;
        }

        /// <summary>
        /// Same rule for FileStream rows; the result is used both as the node image and in the
        /// online checks that refuse unchecks.
        /// </summary>
        int getFilestreamResourceState(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            int resourceState = (int)DataItem.MonitorMode.NOTCONFIGURED;

            SQLWizardStepRep.FileStreamRow[] serviceRows;
            serviceRows = sqlInstanceRow.GetFileStreamRows();
            if (serviceRows.Length > 0)
            {
                resourceState = serviceRows[0].ResourceState;
            }

            return resourceState;
        }

        /// <summary>
        /// Same rule for MSSearch rows.
        /// </summary>
        int getMSSearchResourceState(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            int resourceState = (int)DataItem.MonitorMode.NOTCONFIGURED;

            SQLWizardStepRep.MSSearchRow[] serviceRows;
            serviceRows = sqlInstanceRow.GetMSSearchRows();
            if (serviceRows.Length > 0)
            {
                resourceState = serviceRows[0].ResourceState;
            }

            return resourceState;
        }

        /// <summary>
        /// Same rule for Agent rows; the agent node is always shown, so this runs for every
        /// instance.
        /// </summary>
        int getsqlAgentResourceState(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            int resourceState = (int)DataItem.MonitorMode.NOTCONFIGURED;

            SQLWizardStepRep.AgentRow[] serviceRows;
            serviceRows = sqlInstanceRow.GetAgentRows();
            if (serviceRows.Length > 0)
            {
                resourceState = serviceRows[0].ResourceState;
            }

            return resourceState;
        }

        /// <summary>
        /// Adds the key (InstanceName) of each checked root node to the list when the list is not
        /// null. It returns true only if every root is checked, which includes an empty tree.
        /// </summary>
        bool GetSelectedInstances(ArrayList selectedInstances)
        {
            GetLogObject().LogFunctionEntry(_FUNCTION_NAME_());

            bool isAllSelected = true;

            foreach (TreeNode root in this.instanceListTreeView.Nodes)
            {
                if (!root.Checked)
                    isAllSelected = false;
                else if (selectedInstances != null)
                    selectedInstances.Add(root.Name);
            }

            GetLogObject().LogFunctionExit(_FUNCTION_NAME_());

            return isAllSelected;
        }


        /// <summary>
        /// Stops at the first unchecked root. An empty tree counts as all checked, so Select all
        /// becomes checked when no instance is listed.
        /// </summary>
        bool isAllChecked()
        {
            bool allSelected = true;

            foreach (TreeNode root in this.instanceListTreeView.Nodes)
            {
                if (root.Checked != true)
                {
                    allSelected = false;
                    break;
                }
            }

            return allSelected;
        }

        /// <summary>
        /// Adds an Analysis row with a null value and NOTCONFIGURED state only when the instance
        /// has none, so repeated selections never add duplicates. It also runs on unselect, so each
        /// service listed in the tree ends up with a row.
        /// </summary>
        void addDefaultAnalysisRow(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            SQLWizardStepRep.AnalysisRow[] serviceRows;
            serviceRows = sqlInstanceRow.GetAnalysisRows();
            if (serviceRows.Length == 0)
            {
                sqlWizardStepRep.Analysis.AddAnalysisRow(sqlInstanceRow, null, (int)DataItem.MonitorMode.NOTCONFIGURED);
            }
        }

        /// <summary>
        /// Same guard for the MSSearch table.
        /// </summary>
        void addDefaultMSSearchRow(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            SQLWizardStepRep.MSSearchRow[] serviceRows;
            serviceRows = sqlInstanceRow.GetMSSearchRows();
            if (serviceRows.Length == 0)
            {
                sqlWizardStepRep.MSSearch.AddMSSearchRow(sqlInstanceRow, null, (int)DataItem.MonitorMode.NOTCONFIGURED);
            }
        }

        /// <summary>
        /// Same guard for the Agent table.
        /// </summary>
        void addDefaultAgentRow(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            SQLWizardStepRep.AgentRow[] serviceRows;
            serviceRows = sqlInstanceRow.GetAgentRows();
            if (serviceRows.Length == 0)
            {
                sqlWizardStepRep.Agent.AddAgentRow(sqlInstanceRow, null, (int)DataItem.MonitorMode.NOTCONFIGURED);
            }
        }

        /// <summary>
        /// Same guard for the FileStream table.
        /// </summary>
        void addDefaultFilestreamRow(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            SQLWizardStepRep.FileStreamRow[] serviceRows;
            serviceRows = sqlInstanceRow.GetFileStreamRows();
            if (serviceRows.Length == 0)
            {
                sqlWizardStepRep.FileStream.AddFileStreamRow(sqlInstanceRow, null, (int)DataItem.MonitorMode.NOTCONFIGURED);
            }
        }

        /// <summary>
        /// Writes the instance flag and, when filestream is enabled for the instance, makes the
        /// FILESTREAM choice follow the instance. Setting that node's Checked raises its check
        /// events, which call selectService again with the same value.
        /// </summary>
        void selectInstance(SQLWizardStepRep.SQLServerRow sqlInstanceRow, bool selectionState, TreeNode instanceNode)
        {
            sqlInstanceRow.IsSelected = selectionState;
            if (this.sqlWizardStep.IsSQLFilestreamEnabled(sqlInstanceRow.InstanceName))
            {
                selectService(sqlInstanceRow, filestreamTreeNodeName, selectionState);
                instanceNode.Nodes[filestreamTreeNodeName].Checked = selectionState;
            }
        }

        /// <summary>
        /// Routes a service node's text to the matching flag on the instance row and makes sure the
        /// service row exists. The match is case-insensitive, and text matching none of the four
        /// names changes nothing.
        /// </summary>
        void selectService(SQLWizardStepRep.SQLServerRow sqlInstanceRow, string serviceName, bool selectState)
        {
            if (string.Compare(serviceName, analysisTreeNodeName, true) == 0)
            {
                sqlInstanceRow.IsAnalysisSelected = selectState;
                // add a row.
                addDefaultAnalysisRow(sqlInstanceRow);
            }
            else if (string.Compare(serviceName, agentTreeNodeName, true) == 0)
            {
                sqlInstanceRow.IsAgSelected = selectState;
                // add a row.
                addDefaultAgentRow(sqlInstanceRow);
            }
            else if (string.Compare(serviceName, searchTreeNodeName, true) == 0)
            {
                sqlInstanceRow.IsMSSearchSelected = selectState;
                // add a row.
                addDefaultMSSearchRow(sqlInstanceRow);
            }
            else if (string.Compare(serviceName, filestreamTreeNodeName, true) == 0)
            {
                sqlInstanceRow.IsFileStreamSelected = selectState;
                // add a row.
                addDefaultFilestreamRow(sqlInstanceRow);
            }
        }

        // * NOTE:  SQL FILESTREAM does not appear in the Treeview if it is not enabled ****************************
        // **********************************************************************************************************
        #region "EVENTS"
        private void instanceListTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Root nodes carry the SQLServerRow in Tag; service nodes reach it through Parent.
            if (e.Node.Parent == null)
            {
                // Root node.
                SQLWizardStepRep.SQLServerRow sqlInstanceRow = (SQLWizardStepRep.SQLServerRow)(e.Node.Tag);
                // selectInstance may check or uncheck the FILESTREAM child, which re-enters this
                // handler for that child.
                selectInstance(sqlInstanceRow, e.Node.Checked, e.Node);
                if (e.Node.Checked == true)
                {
                    e.Node.Expand();
                }
                else
                {
                    e.Node.Collapse();
                }

                // Update Select all flag
                this.selectAll.Checked = isAllChecked();
            }
            else
            {
                // leave node.
                SQLWizardStepRep.SQLServerRow sqlInstanceRow = (SQLWizardStepRep.SQLServerRow)(e.Node.Parent.Tag);
                // The node text is the service name, which selectService maps to the right flag
                // and table.
                selectService(sqlInstanceRow, e.Node.Text, e.Node.Checked);
            }

        }
        /// <summary>
        /// Runs before every check change, whether from the user or from code. Most rules apply
        /// only when Action is ByMouse or ByKeyboard, so check changes made by this page's own code
        /// pass through them.
        /// </summary>
        private void instanceListTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Update status
            GetGuiContainer().UpdateStatus("");

            //cancel parent when you uncheck child node but allow checking child node if parent is already checked. - The order is important.
            if (e.Node.Parent != null && e.Node.Checked == false)
            {
                // When the user checks a service, its instance is checked first, which raises the
                // root's events and selects the instance. This happens before the Analysis rule
                // below, so if that rule cancels, the instance stays checked with Analysis
                // unchecked.
                if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
                {
                    e.Node.Parent.Checked = true;
                }

            }

            // * NOTE:  ********* HERE IS WHERE WE FILTER NON-CHECKABLE ENTITIES ************************  
            //Nested if loops to filter the following conditions:
            //  Unpopulated parent nodes to cancel
            //  Unselectable child nodes to cancel
            //  Process the remaining exceptions with a messagebox explaining the reason for being disallowed
            //  Allow the remaining actions and do nothing (Allows the treeview to handle the code)

            // If the node being checked is the Parent node i.e. TARGET\\INSTANCE etc.
            if (e.Node.Parent == null)
            {
                // If we are checking the parent node but it's not ticked, do nothing as we do not uncheck the parent node.
                if (e.Node.Checked)
                {
                    // The user is unchecking an instance. It is refused when the instance or its
                    // Analysis service is online; otherwise every child is cleared first.
                    if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
                    {
                        // Get the SQLInstance Row
                        SQLWizardStepRep.SQLServerRow sqlInstanceRow = (SQLWizardStepRep.SQLServerRow)(e.Node.Tag);

                        //If the parent node cannot be unchecked, must cancel the process, revert and give update status
                        if (sqlInstanceRow.ResourceState == (int)DataItem.MonitorMode.ONLINE || getAnalysisResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE)
                        {
                            // Cancelling keeps the instance and its services checked, and the
                            // status bar explains why.
                            e.Cancel = true;
                            e.Node.Checked = e.Node.Checked;
                            GetGuiContainer().UpdateStatus(Messages.Info_40008_OnlineServiceUncheckStatus);
                        }
                        else
                        {
                            //Since we are processing the uncheck of the parent node, uncheck all of the child nodes
                            foreach (TreeNode childNode in this.instanceListTreeView.Nodes[e.Node.Text].Nodes)
                            {
                                // Children are unchecked in code, so their own BeforeCheck skips
                                // the user-only Analysis branch; the OLAP count and list are
                                // adjusted here instead.
                                if (childNode.Text == analysisTreeNodeName && childNode.Checked == true)
                                {
                                    olapSelectCount--;
                                    selectedOlapInstanceList.Remove(sqlInstanceRow.InstanceName);
                                }
                                // Each change raises AfterCheck for the child, which clears the
                                // matching flag in the row.
                                childNode.Checked = false;
                            }
                        }
                    }
                }
            }

            // If the node being checked is NOT the Parent node i.e. anything else
            if (e.Node.Parent != null)
            {
                // If we are checking the or unchecking an existing check, lets find out which one
                if (e.Node.Checked == false && e.Node.Text == analysisTreeNodeName)    //Check the Analysis node prior to the check being made
                {
                    // Analysis is about to be checked by the user. The limit applies only to SQL
                    // Server 2008 with a virtual server name set: with one counted selection
                    // already, the check is cancelled and the error lists the names in
                    // selectedOlapInstanceList; otherwise the new selection is counted.
                    if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
                    {
                        // Get the SQLInstance Row
                        SQLWizardStepRep.SQLServerRow sqlInstanceRow = (SQLWizardStepRep.SQLServerRow)(e.Node.Parent.Tag);

                        //Check for version selection
                        if (string.Compare(sqlWizardStepRep.SelectedSQLVersion[0].SQLServerVersion, SQLServerVersion2008, true) == 0)
                        {
                            //Check if the given instance is part of virtual server
                            if (WizardCoreStep.stepData.LanmanAdviser[0].VirtualServerName.Length != 0)
                            {
                                //if already one OLAP selected, show the error and cancel the check
                                if (olapSelectCount > 0)
                                {
                                    e.Cancel = true;
                                    SQLWizardStep.umiMsgBox.ShowMessage("Err_40011_MultipleOlapSelectedError",Messages.Err_40011_MultipleOlapSelectedErrorFormat(sqlWizardStep.ArrayListToString(selectedOlapInstanceList)));
                                }
                                else
                                {
                                    olapSelectCount++;
                                    if (!selectedOlapInstanceList.Contains(sqlInstanceRow.InstanceName))
                                        selectedOlapInstanceList.Add(sqlInstanceRow.InstanceName);
                                }
                            }
                        }
                    }
                }
                else if (e.Node.Checked == true)    //Check the node once checked has been estalished to be TRUE
                {
                    // The user is unchecking a service. An online service cannot be unchecked, and
                    // the status bar says why.
                    if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
                    {
                        // Get the SQLInstance Row
                        SQLWizardStepRep.SQLServerRow sqlInstanceRow = (SQLWizardStepRep.SQLServerRow)(e.Node.Parent.Tag);
                        //nested if loops to check TREEVIEW CHILD NODES ******************************************************
                        // Nested if loops to differentiate between service nodes - all child nodes
                        if (e.Node.Text == analysisTreeNodeName)
                        {
                            // if the node is Analysis, check if it's online
                            if (getAnalysisResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE)
                            {
                                // cancel the check
                                e.Cancel = true;
                                e.Node.Checked = e.Node.Checked;
                                // Update status bar with message to advise why it is disallowed, allow the next step in the parent if loop and import processing
                                GetGuiContainer().UpdateStatus(Messages.Info_40008_OnlineServiceUncheckStatus);
                            }
                            else
                            {
                                // Decrement max parameter
                                olapSelectCount--;
                                // The count drops for every allowed Analysis uncheck, whatever the
                                // version or virtual-server setting; the name is removed only if
                                // it was listed.
                                if (selectedOlapInstanceList.Contains(sqlInstanceRow.InstanceName))
                                    selectedOlapInstanceList.Remove(sqlInstanceRow.InstanceName);
                            }
                        }
                        else if (e.Node.Text == agentTreeNodeName)
                        {
                            // The agent follows the same online rule, based on the first agent
                            // row's state.
                            if (getsqlAgentResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE)
                            {
                                // cancel the check
                                e.Cancel = true;
                                e.Node.Checked = e.Node.Checked;
                                // Update status bar with message to advise why it is disallowed, allow the next step in the parent if loop and import processing
                                GetGuiContainer().UpdateStatus(Messages.Info_40008_OnlineServiceUncheckStatus);
                            }
                        }
                        else if (e.Node.Text == searchTreeNodeName)
                        {
                            // MSSearch follows the same online rule.
                            if (getMSSearchResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE)
                            {
                                // cancel the check
                                e.Cancel = true;
                                e.Node.Checked = e.Node.Checked;
                                // Update status bar with message to advise why it is disallowed, allow the next step in the parent if loop and import processing
                                GetGuiContainer().UpdateStatus(Messages.Info_40008_OnlineServiceUncheckStatus);
                            }
                        }
                        else if (e.Node.Text == filestreamTreeNodeName)
                        {
                            // if the node is FileStream, check if it's online or filestream has been enabled.
                            if (getFilestreamResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE
                                || (e.Node.Checked && this.sqlWizardStep.IsSQLFilestreamEnabled(sqlInstanceRow.InstanceName)))
                            {
                                // Disallow the uncheck only while the instance is selected
                                if (sqlInstanceRow.IsSelected)
                                {
                                    // cancel the check
                                    e.Cancel = true;
                                    // Reached when the filestream resource is online or filestream
                                    // is enabled for the instance (Checked is already true in this
                                    // branch), and only while the instance itself is selected.
                                    e.Node.Checked = e.Node.Checked;
                                    // Update status bar with message to advise why it is disallowed, allow the next step in the parent if loop and import processing
                                    GetGuiContainer().UpdateStatus(Messages.Info_40007_EnabledFilestreamUncheckStatus);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only the checked state does anything. Every root is checked, and each root's AfterCheck
        /// selects that instance and recomputes this box; unchecking Select all leaves the
        /// instances as they are.
        /// </summary>
        private void selectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.selectAll.Checked == true)
            {
                foreach (TreeNode root in this.instanceListTreeView.Nodes)
                {
                    root.Checked = true;
                }
            }
        }

        /// <summary>
        /// Returns the name of the calling method from stack frame 1, used to label the log entry
        /// and exit lines.
        /// </summary>
        public string _FUNCTION_NAME_()
        {
            StackTrace stackTrace = new StackTrace();
            return stackTrace.GetFrame(1).GetMethod().Name;
        }

        /// <summary>
        /// When the user selects a node whose check cannot be cleared, it shows the same
        /// explanations as BeforeCheck without changing any check state.
        /// </summary>
        private void instanceListTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            GetGuiContainer().UpdateStatus("");
            // If the node being checked is the Parent node i.e. TARGET\\INSTANCE etc.
            if (e.Node.Parent == null)
            {
                // If we are selecting the parent node but not ticking it
                if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
                {
                    // Get the SQLInstance Row
                    SQLWizardStepRep.SQLServerRow sqlInstanceRow = (SQLWizardStepRep.SQLServerRow)(e.Node.Tag);
                    // If the parent node cannot be unchecked, give update status
                    if (sqlInstanceRow.ResourceState == (int)DataItem.MonitorMode.ONLINE || getAnalysisResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE)
                    {
                        // The instance, or its Analysis service, being online is the same
                        // condition that makes BeforeCheck refuse the instance uncheck.
                        GetGuiContainer().UpdateStatus(Messages.Info_40008_OnlineServiceUncheckStatus);
                    }
                }
            }

            // For a service node, the message depends only on that service's own state, as in
            // BeforeCheck.
            if (e.Node.Parent != null)
            {
                // If we are checking the or unchecking an existing check, lets find out which one
                if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
                {
                    // Get the SQLInstance Row
                    SQLWizardStepRep.SQLServerRow sqlInstanceRow = (SQLWizardStepRep.SQLServerRow)(e.Node.Parent.Tag);

                    // Nested if loops to differentiate between each child node
                    if (e.Node.Text == analysisTreeNodeName)
                    {
                        // if the node is Analysis, check if it's online
                        if (getAnalysisResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE)
                        {

                            GetGuiContainer().UpdateStatus(Messages.Info_40008_OnlineServiceUncheckStatus);
                        }
                    }
                    else if (e.Node.Text == agentTreeNodeName)
                    {
                        // if the node is SQL Agent, check if it's online
                        if (getsqlAgentResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE)
                        {
                            GetGuiContainer().UpdateStatus(Messages.Info_40008_OnlineServiceUncheckStatus);
                        }
                    }
                    else if (e.Node.Text == searchTreeNodeName)
                    {
                        // if the node is MS Search, check if it's online
                        if (getMSSearchResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE)
                        {
                            GetGuiContainer().UpdateStatus(Messages.Info_40008_OnlineServiceUncheckStatus);
                        }
                    }
                    else if (e.Node.Text == filestreamTreeNodeName)
                    {
                        // if the node is FileStream, check if it's online or filestream has been enabled.
                        if (getFilestreamResourceState(sqlInstanceRow) == (int)DataItem.MonitorMode.ONLINE
                            || (e.Node.Checked && this.sqlWizardStep.IsSQLFilestreamEnabled(sqlInstanceRow.InstanceName)))
                        {
                            // Show the status only while the instance is selected
                            if (sqlInstanceRow.IsSelected)
                            {
                                // Update status bar with message to advise why it is disallowed, allow the next step in the parent if loop and import processing
                                GetGuiContainer().UpdateStatus(Messages.Info_40007_EnabledFilestreamUncheckStatus);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the tree for the chosen version and then stores that version. The fill reads
        /// flags only from the new version's rows, and the last step clears flags on every row of
        /// the other version, so switching back shows those instances unselected.
        /// </summary>
        private void selectSQLVersionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Populate the SQL Instances for the selected version
            PopulateSQLInstances(GetSQLVersion(selectSQLVersionComboBox.Text));

            // Save the selected SQL Version for later use
            sqlWizardStepRep.SelectedSQLVersion[0].SQLServerVersion = GetSQLVersion(selectSQLVersionComboBox.Text);

            UnselectOtherVersionsOfSQLInstances(GetSQLVersion(selectSQLVersionComboBox.Text));
        }


        /// <summary>
        /// The SQLVersion&lt;&gt;'X' filter picks every row of another version. Clearing the
        /// instance flag and the four service flags keeps selections within one version, while the
        /// child service rows, olapSelectCount and the OLAP name list are left unchanged.
        /// </summary>
        private void UnselectOtherVersionsOfSQLInstances(string selectedSQLVersion)
        {
            string sqlVersionFilterExpr = string.Format("SQLVersion<>'{0}'", selectedSQLVersion);
            DataRow[] filterRows = this.sqlWizardStepRep.SQLServer.Select(sqlVersionFilterExpr);

            foreach (DataRow instanceRow in filterRows)
            {
                SQLWizardStepRep.SQLServerRow sqlInstanceRow = instanceRow as SQLWizardStepRep.SQLServerRow;
                sqlInstanceRow.IsSelected = false;
                sqlInstanceRow.IsAnalysisSelected = false;
                sqlInstanceRow.IsMSSearchSelected = false;
                sqlInstanceRow.IsFileStreamSelected = false;
                sqlInstanceRow.IsAgSelected = false;
            }
        }
    }
}
