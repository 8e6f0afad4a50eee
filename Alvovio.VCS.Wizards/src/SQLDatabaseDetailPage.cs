#region Namespace Declarations
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using FormContainer;
using CCCommonInterfaces;
using System.Xml.Xsl;
using System.Xml;
using System.Data;
using System.Reflection;
using Alvovio.VCS.Wizards.Properties;
#endregion

namespace Alvovio.VCS.Wizards
{
    // SQL Wizard Page displaying the SQL Instance and Database discovery
    // result
    public class SQLDatabaseDetailPage : WizardPage
    {
        // disable warning for unused private fields, which are
        // shown as unused if GUI is opened with designer
        #pragma warning disable 0169, 0649

        #region Private Variables

        private System.ComponentModel.IContainer components;  
        // Database and SQL instance tree view
        private TreeView treeViewInstances;
        // Detail report displayed as HTML
        private WebBrowser webBrowserDatabaseDetail;

        // label to display "SQL Instances"
        private Label labelSQLInstances;
        // label to display "Detailed Database Report"
        private Label labelDatabaseDetail;
        // button to save HTML report
        private Button buttonSaveReport;
        // image list to hold number of images used in the treeview control
        private ImageList imageListTreeViewNode;
        // panel holding legend to display images used
        private Panel panelLegend;

        // pitcureBoxes and label to show what images are used in the tree view control
        private PictureBox pictureBoxBadInstance;
        private PictureBox pictureBoxCrossmark;
        private Label labelBadFile;
        private Label labelBadInstance;
        private PictureBox pictureBoxBadFile;
        private Label labelBadDatabase;
        private Panel panelWarningLegend;
        private PictureBox pictureBoxWarning;
        private Label labelDeepDiscoveryFail;

        /// <summary>
        /// This stays null until LoadPage fills it from sqlWizardStep on the first activation.
        /// </summary>
        SQLWizardStepRep sqlWizardStepRep = null;
        SQLWizardStep sqlWizardStep = new SQLWizardStep();

        #endregion

        #region Private Constants

        private const string SQLServerTableName = "SQLServer";
        private const string SQLDatabaseTableName = "DataBase";
        private const string SQLDatabaseFileTableName = "DataFile";

        /// <summary>
        /// These fixed names in the user's temp folder are overwritten every time the report is
        /// rebuilt.
        /// </summary>
        private string sqlDatabaseDetailHtmlFileName = System.IO.Path.GetTempPath() + @"SQLDatabaseDetailReport.htm";
        private string sqlDatabaseDetailXmlFileName = System.IO.Path.GetTempPath() + @"SQLDatabaseDetailReport.xml";
        private string sqlDatabaseDetailXslFileName = System.IO.Path.GetTempPath() + @"SQLDatabaseDetailReport.xsl";

        // set temporary file names for the images used in HTML report
        private string tickImageFileName = System.IO.Path.GetTempPath() + @"tick.gif";
        private string crossImageFileName = System.IO.Path.GetTempPath() + @"cross.gif";
        private string databaseImageFileName = System.IO.Path.GetTempPath() + @"database.gif";
        private string databaseErrImageFileName = System.IO.Path.GetTempPath() + @"database_error.gif";
        private string instanceImageFileName = System.IO.Path.GetTempPath() + @"SQL_server_instance.gif";
        private string instanceErrImageFileName = System.IO.Path.GetTempPath() + @"SQL_server_instance_error.gif";
        private string instanceWarningImageFileName = System.IO.Path.GetTempPath() + @"SQL_server_instance_warning.gif";

        #endregion

        #region Constructor
        // Constructor
        public SQLDatabaseDetailPage()
        {
            InitializeComponent();

            // initialize image list, indices are hardcoded in HTML report
            // do not change the order
            imageListTreeViewNode.Images.Add(Alvovio.VCS.Wizards.Properties.Resources.database, Color.White);
            // The order of these Add calls sets image indices 0 to 4, which ShowInstances passes
            // to Nodes.Add. They are 0 valid database, 1 database not on shared storage, 2 valid
            // instance, 3 instance not on shared storage, 4 instance whose deep discovery failed.
            imageListTreeViewNode.Images.Add(Alvovio.VCS.Wizards.Properties.Resources.database_error, Color.White);
            imageListTreeViewNode.Images.Add(Alvovio.VCS.Wizards.Properties.Resources.SQL_server_instance, Color.White);
            imageListTreeViewNode.Images.Add(Alvovio.VCS.Wizards.Properties.Resources.SQL_server_instance_error, Color.White);
            imageListTreeViewNode.Images.Add(Alvovio.VCS.Wizards.Properties.Resources.SQL_server_instance_warning, Color.White);
        }

        #endregion

        #region Public/Protected Methods

        // overloaded dispose method
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the image list created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method overrides the base class method to perform page-specific
        /// work necessary when this page becomes active.
        /// </summary>
        /// <returns>
        /// Returns the result of the base class implementation.
        /// </returns>
        public override bool OnSetActive()
        {
            // log entry
            ((IStep)GetStep()).GetLogObject().LogFunctionEntry(System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // load page with result
            LoadPage();

            // log exit
            ((IStep)GetStep()).GetLogObject().LogFunctionExit(System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return base.OnSetActive();
        }

        /// <summary>
        /// This method overides the base method, which is invoked when the user presses
        /// "Next" button on the page.
        /// </summary>
        /// <returns>
        /// Returns the result of the base class implementation.
        /// </returns>
        public override int OnWizardNext()
        {
            return base.OnWizardNext();
        }

        #endregion

        #region Component Initialization

        // create and lay out the controls of the page
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            treeViewInstances = new TreeView();
            imageListTreeViewNode = new ImageList(components);
            webBrowserDatabaseDetail = new WebBrowser();
            labelSQLInstances = new Label();
            labelDatabaseDetail = new Label();
            buttonSaveReport = new Button();
            panelLegend = new Panel();
            pictureBoxBadFile = new PictureBox();
            labelBadDatabase = new Label();
            labelBadFile = new Label();
            labelBadInstance = new Label();
            pictureBoxCrossmark = new PictureBox();
            pictureBoxBadInstance = new PictureBox();
            panelWarningLegend = new Panel();
            labelDeepDiscoveryFail = new Label();
            pictureBoxWarning = new PictureBox();
            panelLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBadFile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCrossmark).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBadInstance).BeginInit();
            panelWarningLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxWarning).BeginInit();
            SuspendLayout();
            // 
            // treeViewInstances
            // 
            treeViewInstances.BorderStyle = BorderStyle.FixedSingle;
            treeViewInstances.ImageIndex = 0;
            treeViewInstances.ImageList = imageListTreeViewNode;
            treeViewInstances.Location = new Point(2, 18);
            treeViewInstances.Name = "treeViewInstances";
            treeViewInstances.SelectedImageIndex = 0;
            treeViewInstances.Size = new Size(138, 234);
            treeViewInstances.TabIndex = 0;
            treeViewInstances.AfterSelect += new TreeViewEventHandler(treeViewInstances_AfterSelect);
            // 
            // imageListTreeViewNode
            // 
            imageListTreeViewNode.ColorDepth = ColorDepth.Depth16Bit;
            imageListTreeViewNode.ImageSize = new Size(16, 16);
            imageListTreeViewNode.TransparentColor = Color.Transparent;
            // 
            // webBrowserDatabaseDetail
            // 
            webBrowserDatabaseDetail.AllowWebBrowserDrop = false;
            webBrowserDatabaseDetail.IsWebBrowserContextMenuEnabled = false;
            webBrowserDatabaseDetail.Location = new Point(143, 18);
            webBrowserDatabaseDetail.MinimumSize = new Size(20, 20);
            webBrowserDatabaseDetail.Name = "webBrowserDatabaseDetail";
            webBrowserDatabaseDetail.Size = new Size(352, 234);
            webBrowserDatabaseDetail.TabIndex = 1;
            webBrowserDatabaseDetail.WebBrowserShortcutsEnabled = false;
            // 
            // labelSQLInstances
            // 
            labelSQLInstances.AutoSize = true;
            labelSQLInstances.Location = new Point(-1, 3);
            labelSQLInstances.Name = "labelSQLInstances";
            labelSQLInstances.Size = new Size(76, 13);
            labelSQLInstances.TabIndex = 2;
            labelSQLInstances.Text = "SQL Instances";
            // 
            // labelDatabaseDetail
            // 
            labelDatabaseDetail.AutoSize = true;
            labelDatabaseDetail.Location = new Point(140, 3);
            labelDatabaseDetail.Name = "labelDatabaseDetail";
            labelDatabaseDetail.Size = new Size(233, 13);
            labelDatabaseDetail.TabIndex = 3;
            labelDatabaseDetail.Text = "Detailed Database Report for all SQL Instances";
            // 
            // buttonSaveReport
            // 
            buttonSaveReport.Location = new Point(407, 255);
            buttonSaveReport.Name = "buttonSaveReport";
            buttonSaveReport.Size = new Size(89, 23);
            buttonSaveReport.TabIndex = 5;
            buttonSaveReport.Text = "&Save Report...";
            buttonSaveReport.UseVisualStyleBackColor = true;
            buttonSaveReport.Click += new EventHandler(buttonSaveReport_Click);
            // 
            // panelLegend
            // 
            panelLegend.Controls.Add(pictureBoxBadFile);
            panelLegend.Controls.Add(labelBadDatabase);
            panelLegend.Controls.Add(labelBadFile);
            panelLegend.Controls.Add(labelBadInstance);
            panelLegend.Controls.Add(pictureBoxCrossmark);
            panelLegend.Controls.Add(pictureBoxBadInstance);
            panelLegend.Location = new Point(4, 277);
            panelLegend.Name = "panelLegend";
            panelLegend.Size = new Size(496, 60);
            panelLegend.TabIndex = 6;
            panelLegend.Visible = false;
            // 
            // pictureBoxBadFile
            // 
            pictureBoxBadFile.Image = Resources.crossMark;
            pictureBoxBadFile.Location = new Point(3, 41);
            pictureBoxBadFile.Name = "pictureBoxBadFile";
            pictureBoxBadFile.Size = new Size(16, 15);
            pictureBoxBadFile.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxBadFile.TabIndex = 5;
            pictureBoxBadFile.TabStop = false;
            // 
            // labelBadDatabase
            // 
            labelBadDatabase.AutoSize = true;
            labelBadDatabase.Location = new Point(23, 23);
            labelBadDatabase.Name = "labelBadDatabase";
            labelBadDatabase.Size = new Size(375, 13);
            labelBadDatabase.TabIndex = 4;
            labelBadDatabase.Text = "Some Database or Log Files of the SQL Database are not on shared storage.";
            // 
            // labelBadFile
            // 
            labelBadFile.AutoSize = true;
            labelBadFile.Location = new Point(23, 42);
            labelBadFile.Name = "labelBadFile";
            labelBadFile.Size = new Size(250, 13);
            labelBadFile.TabIndex = 3;
            labelBadFile.Text = "The Database or Log File is not on shared storage.";
            // 
            // labelBadInstance
            // 
            labelBadInstance.AutoSize = true;
            labelBadInstance.Location = new Point(23, 3);
            labelBadInstance.Name = "labelBadInstance";
            labelBadInstance.Size = new Size(406, 13);
            labelBadInstance.TabIndex = 2;
            labelBadInstance.Text = "Some Database or Log Files of the SQL Server Instance are not on shared storage.";
            // 
            // pictureBoxCrossmark
            // 
            pictureBoxCrossmark.Image = Resources.database_error;
            pictureBoxCrossmark.Location = new Point(3, 22);
            pictureBoxCrossmark.Name = "pictureBoxCrossmark";
            pictureBoxCrossmark.Size = new Size(16, 18);
            pictureBoxCrossmark.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxCrossmark.TabIndex = 1;
            pictureBoxCrossmark.TabStop = false;
            // 
            // pictureBoxBadInstance
            // 
            pictureBoxBadInstance.Image = Resources.SQL_server_instance_error;
            pictureBoxBadInstance.InitialImage = null;
            pictureBoxBadInstance.Location = new Point(3, 1);
            pictureBoxBadInstance.Name = "pictureBoxBadInstance";
            pictureBoxBadInstance.Size = new Size(16, 18);
            pictureBoxBadInstance.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxBadInstance.TabIndex = 0;
            pictureBoxBadInstance.TabStop = false;
            // 
            // panelWarningLegend
            // 
            panelWarningLegend.Controls.Add(labelDeepDiscoveryFail);
            panelWarningLegend.Controls.Add(pictureBoxWarning);
            panelWarningLegend.Location = new Point(4, 258);
            panelWarningLegend.Name = "panelWarningLegend";
            panelWarningLegend.Size = new Size(369, 19);
            panelWarningLegend.TabIndex = 7;
            panelWarningLegend.Visible = false;
            // 
            // labelDeepDiscoveryFail
            // 
            labelDeepDiscoveryFail.AutoSize = true;
            labelDeepDiscoveryFail.Location = new Point(23, 3);
            labelDeepDiscoveryFail.Name = "labelDeepDiscoveryFail";
            labelDeepDiscoveryFail.Size = new Size(296, 13);
            labelDeepDiscoveryFail.TabIndex = 1;
            labelDeepDiscoveryFail.Text = "User Database discovery failed for the SQL Server instance.";
            // 
            // pictureBoxWarning
            // 
            pictureBoxWarning.Image = Resources.SQL_server_instance_warning;
            pictureBoxWarning.Location = new Point(3, 0);
            pictureBoxWarning.Name = "pictureBoxWarning";
            pictureBoxWarning.Size = new Size(16, 18);
            pictureBoxWarning.TabIndex = 0;
            pictureBoxWarning.TabStop = false;
            // 
            // SQLDatabaseDetailPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelWarningLegend);
            Controls.Add(buttonSaveReport);
            Controls.Add(labelDatabaseDetail);
            Controls.Add(labelSQLInstances);
            Controls.Add(webBrowserDatabaseDetail);
            Controls.Add(treeViewInstances);
            Controls.Add(panelLegend);
            Name = "SQLDatabaseDetailPage";
            Size = new Size(500, 337);
            panelLegend.ResumeLayout(false);
            panelLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBadFile).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCrossmark).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBadInstance).EndInit();
            panelWarningLegend.ResumeLayout(false);
            panelWarningLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxWarning).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Private Methods

        // called when page loads, to display
        // discovery result
        private void LoadPage()
        {
            // log entry
            ((IStep)GetStep()).GetLogObject().LogFunctionEntry(System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // The discovery dataset is fetched only on the first activation. Later activations of
            // the page reuse the cached one, so the tree and report are rebuilt from the same data
            // each time.
            if (null == sqlWizardStepRep)
            {
                DataSet ds = null;
                // get back the dataset for discovering result
                sqlWizardStep.GetDataRW(ref ds);
                // cast DataSet to derived class
                sqlWizardStepRep = ds as SQLWizardStepRep;
            }

            // The report is created and navigated before the tree is filled. Selecting a node in
            // ShowInstances raises AfterSelect, which looks up an element in the browser document.
            ShowHtmlDetailReport();

            ShowInstances();

            // This runs last so the legend and status text reflect the same rows the tree was
            // built from.
            SetLegendOrFootnote(); 
            
            // log exit
            ((IStep)GetStep()).GetLogObject().LogFunctionExit(System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        // display tree view of discovered instances and databases
        private void ShowInstances()
        {
            // log entry
            ((IStep)GetStep()).GetLogObject().LogFunctionEntry(System.Reflection.MethodInfo.GetCurrentMethod().Name);

            try
            {
                
                TreeNode NodeToSelect = null;
                bool isSelected = false;

                // clear existing tree view node
                treeViewInstances.Nodes.Clear();

                // iterate through all discovererd SQL server instance one by one
                // and add them as nodes of the tree
                if (sqlWizardStepRep.SQLServer.Rows.Count > 0)
                {
                    foreach (DataRow sqlServerRow in sqlWizardStepRep.SQLServer.Rows)
                    {
                        SQLWizardStepRep.SQLServerRow objSQLServerRow = sqlServerRow as SQLWizardStepRep.SQLServerRow;

                        TreeNode instanceNode = null;

                        // Instances the user did not select get no node, and their databases are
                        // skipped with them.
                        if (objSQLServerRow.IsSelected)
                        {
                            if (objSQLServerRow.IsDeepDiscoverySuccess)
                            {
                                if (objSQLServerRow.IsStorageValid)
                                {
                                    // SQL instance is valid, add it with right bitmap index, "2"
                                    instanceNode = treeViewInstances.Nodes.Add(objSQLServerRow.InstanceName,
                                        objSQLServerRow.InstanceName, 2, 2);
                                    ((IStep)GetStep()).GetLogObject().LogInfo(System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                        String.Format("Added valid instance {0}", objSQLServerRow.InstanceName));
                                }
                                else
                                {
                                    // SQL instance is NOT valid, add it with right bitmap index, "3"
                                    instanceNode = treeViewInstances.Nodes.Add(objSQLServerRow.InstanceName,
                                        objSQLServerRow.InstanceName, 3, 3);
                                    ((IStep)GetStep()).GetLogObject().LogInfo(System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                        String.Format("Added invalid instance {0}", objSQLServerRow.InstanceName));
                                }
                            }
                            else
                            {
                                // Deep Discovery has failed for the SQL instance, display a warning.
                                instanceNode = treeViewInstances.Nodes.Add(objSQLServerRow.InstanceName,
                                    objSQLServerRow.InstanceName, 4, 4);
                                ((IStep)GetStep()).GetLogObject().LogInfo(System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                    String.Format("Added valid instance {0} where discovery failed",
                                    objSQLServerRow.InstanceName));
                            }

                            // Only the first added instance is remembered, so the first selected
                            // instance becomes the initially selected node.
                            if (!isSelected)
                            {
                                NodeToSelect = instanceNode;
                                isSelected = true;
                            }

                            // filter all databases for the instance
                            string filter = string.Format("InstanceName = '{0}'",
                                (objSQLServerRow.InstanceName ?? string.Empty).Replace("'", "''"));
                            ((IStep)GetStep()).GetLogObject().LogInfo(System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                        String.Format("Filter is {0}", filter));

                            // The instance name is wrapped in single quotes with embedded quotes
                            // doubled. For example, O'Brien becomes InstanceName = 'O''Brien', so
                            // an apostrophe in a name does not break the filter expression.
                            DataRow[] databaseRows = sqlWizardStepRep.DataBase.Select(filter);

                            // if any database for the instance
                            // add as tree view child node and use proper bitmap
                            // according to validity
                            if (null != databaseRows && databaseRows.Length > 0)
                            {
                                // This cast relies on Select on the typed table returning an array
                                // of the typed row class. Otherwise the result is null and the
                                // loop below throws, and the catch block only logs the error.
                                SQLWizardStepRep.DataBaseRow[] databaseRowValues = databaseRows as SQLWizardStepRep.DataBaseRow[];

                                foreach (SQLWizardStepRep.DataBaseRow databaseRow in databaseRowValues)
                                {
                                    if (databaseRow.IsStorageValid)
                                    {
                                        instanceNode.Nodes.Add(databaseRow.DatabaseName, databaseRow.DatabaseName, 0, 0);
                                        ((IStep)GetStep()).GetLogObject().LogInfo(System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                            String.Format("Added valid database {0} to instance {1}", databaseRow.DatabaseName,
                                            objSQLServerRow.InstanceName));
                                    }
                                    else
                                    {
                                        instanceNode.Nodes.Add(databaseRow.DatabaseName, databaseRow.DatabaseName, 1, 1);
                                        ((IStep)GetStep()).GetLogObject().LogInfo(System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                            String.Format("Added invalid database {0} to instance {1}", databaseRow.DatabaseName,
                                            objSQLServerRow.InstanceName));
                                    }
                                }
                            }
                        }
                    }
                }

                // expand all nodes
                treeViewInstances.ExpandAll();

                // select the 1st node
                if ((isSelected) && (null != NodeToSelect))
                {
                    // Setting SelectedNode raises AfterSelect, which scrolls the report to that
                    // instance's section.
                    treeViewInstances.SelectedNode = NodeToSelect;
                }
            }
            catch (SystemException e)
            {
                ((IStep)GetStep()).GetLogObject().LogError(System.Reflection.MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            // log exit
            ((IStep)GetStep()).GetLogObject().LogFunctionExit(System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        // display legend if any discovered instances or database
        // are in-valid, also show warning footnote if deep
        // discovery fails for any instance
        private void SetLegendOrFootnote()
        {
            // log entry
            ((IStep)GetStep()).GetLogObject().LogFunctionEntry(System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // whether any SQL instance (selected and) in-valid
            bool inValidSQLInstanceFound = false;
            // whether deep discovery failed for any SQL instance (selected)
            bool deepDiscoveryFailedForSQLInstance = false;

            foreach (SQLWizardStepRep.SQLServerRow sqlServerRow in sqlWizardStepRep.SQLServer.Rows)
            {
                // iterate through all SQL instances
                // and see whether any is in-valid
                // or deep dscovery failed for any instance
                if ((!sqlServerRow.IsStorageValid) && (sqlServerRow.IsSelected))
                {
                    inValidSQLInstanceFound = true;
                }

                // The warning footnote is decided independently of the legend, so both can be
                // visible at once.
                if ((!sqlServerRow.IsDeepDiscoverySuccess) && (sqlServerRow.IsSelected))
                {
                    deepDiscoveryFailedForSQLInstance = true;
                }
            }

            // The legend is shown only when some selected instance is not on shared storage. The
            // "click next" status is set only when it is hidden.
            if (inValidSQLInstanceFound)
            {
                // display legend if any discovered instances or database
                // are in-valid
                panelLegend.Visible = true;
            }
            else
            {
                // hide the legend if all discovered instances or database
                // are valid
                panelLegend.Visible = false;
                // show information to 'click next'
                ((IStep)GetStep()).GetGuiContainer().UpdateStatus(Messages.Info_40001_ClickNextDatabaseDetailPage);
            }

            // show warning, if Deep Discovery fails for any SQL instance
            panelWarningLegend.Visible = deepDiscoveryFailedForSQLInstance;

            // log exit
            ((IStep)GetStep()).GetLogObject().LogFunctionExit(System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        // display detailed report in HTML
        private void ShowHtmlDetailReport()
        {
            // log entry
            ((IStep)GetStep()).GetLogObject().LogFunctionEntry(System.Reflection.MethodInfo.GetCurrentMethod().Name);

            try
            {
                CreateHtmlDetailReport();

                // If CreateHtmlDetailReport logged an exception, the HTML file may not exist here,
                // and the browser shows whatever it gets for a missing file.
                webBrowserDatabaseDetail.Navigate(sqlDatabaseDetailHtmlFileName);
            }
            catch (ObjectDisposedException e)
            {
                ((IStep)GetStep()).GetLogObject().LogError(System.Reflection.MethodInfo.GetCurrentMethod().Name, e.Message);
            }
            catch (InvalidOperationException e)
            {
                ((IStep)GetStep()).GetLogObject().LogError(System.Reflection.MethodInfo.GetCurrentMethod().Name, e.Message);
            }

            // log exit
            ((IStep)GetStep()).GetLogObject().LogFunctionExit(System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        // converts Xml to Html
        // then create temporary Html file
        // to display detailed discovery resutl
        private void CreateHtmlDetailReport()
        {
            // log entry
            ((IStep)GetStep()).GetLogObject().LogFunctionEntry(System.Reflection.MethodInfo.GetCurrentMethod().Name);

            try
            {
                // delete existing file to ensure that new result is shown
                if (File.Exists(sqlDatabaseDetailHtmlFileName))
                {
                    // Removing the old HTML first means a failed transform leaves no file.
                    // Navigate then cannot show a report from an earlier discovery.
                    File.Delete(sqlDatabaseDetailHtmlFileName);
                }

                // save the inmemory dataset to file
                sqlWizardStepRep.WriteXml(sqlDatabaseDetailXmlFileName);

                // write the xslt file embedded as resource
                StreamWriter sw = new StreamWriter(new FileStream(sqlDatabaseDetailXslFileName, FileMode.Create));
                // The stylesheet resource is written to disk because Load is given a file path. It
                // is closed before Load so its content is flushed.
                sw.Write(Resources.SQLDatabaseDetailReport);
                sw.Close();

                // compile style sheet
                XslCompiledTransform objXslt = new XslCompiledTransform(true);

                // load style sheet
                objXslt.Load(sqlDatabaseDetailXslFileName);

                // transform and save Xml + Xslt to Html file
                objXslt.Transform(sqlDatabaseDetailXmlFileName, sqlDatabaseDetailHtmlFileName);

                // delete temp files used
                File.Delete(sqlDatabaseDetailXmlFileName);
                // Only the intermediate XML and XSL files are removed. The HTML file stays because
                // the browser control displays it from the temp folder.
                File.Delete(sqlDatabaseDetailXslFileName);

                // save images to temporary files for being used in Html
                Resources.tickMark.Save(tickImageFileName);
                // The images are written into the same temp folder as the HTML file under fixed
                // names, so the displayed report can find them beside it.
                Resources.crossMark.Save(crossImageFileName);
                Resources.database.Save(databaseImageFileName);
                Resources.database_error.Save(databaseErrImageFileName);
                Resources.SQL_server_instance.Save(instanceImageFileName);
                Resources.SQL_server_instance_error.Save(instanceErrImageFileName);
                Resources.SQL_server_instance_warning.Save(instanceWarningImageFileName);
            }
            catch (Exception e)
            {
                ((IStep)GetStep()).GetLogObject().LogError(System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    String.Format("Exception occurred of type {0}: {1}", e.ToString(), e.Message));
            }

            // log exit
            ((IStep)GetStep()).GetLogObject().LogFunctionExit(System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        // save report as HTML
        // called when Save button is clicked
        private void buttonSaveReport_Click(object sender, EventArgs e)
        {
            // The Save As dialog saves the document currently loaded in the browser, which is the
            // generated HTML report.
            webBrowserDatabaseDetail.ShowSaveAsDialog();
        }

        // called when node of tree view is selected
        // by user
        private void treeViewInstances_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // HTML element to detect instance/database section in HTML report
            HtmlElement htmlElement = null;

            // scroll to the instance/database section in HTML report
            if (webBrowserDatabaseDetail.Document != null)
            {
                htmlElement = webBrowserDatabaseDetail.Document.GetElementById(e.Node.FullPath);
            }

            // GetElementById returns null when no element has this id, for example while the
            // document is still loading. In that case nothing scrolls.
            if (null != htmlElement)
            {
                htmlElement.ScrollIntoView(true);
            }
        }
        #endregion
    }
}
