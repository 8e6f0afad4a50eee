/*
 * Tests the wizard's pages one at a time without the window container: each page gets
 * FakeContainer as its context, and rows added to the repository set up what it shows. Reflection
 * reaches the pages' private controls and handlers, so a test can fill fields, check tree nodes or
 * click buttons and then call OnSetActive and OnWizardNext as the container would. OnWizardNext
 * returns 0 to go on and a non-zero value, -1 in most checks, to keep the page. The reason appears
 * as a status line or a message, compared against the text in the step's resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Alvovio.CCF.UMIFramework;
using Alvovio.VCS.Wizards;
using Alvovio.VCS.Wizards.WizardCore;
using CCCommonInterfaces;
using LogFrmWork;
using Xunit;

namespace SQLWizardPages.Tests
{
	/// <summary>The window the pages report to: keeps the status lines and the messages asked.</summary>
	class FakeContainer : ICCGUIStepContainer, IContextInfo
	{
		/// <summary>
		/// Every status line a page writes through either UpdateStatus overload; the newest is
		/// last, which the detail monitoring tests read.
		/// </summary>
		public readonly List<string> m_status = new List<string>();
		public readonly List<string> m_messages = new List<string>();
		/// <summary>
		/// Yes by default, so a question asked on Next goes on unless a test answers No.
		/// </summary>
		public enumMSGResults m_answer = enumMSGResults.Yes;

		public void SetContext(IContextInfo objCtxt) { }
		public enumMSGResults ShowMessage(object objOwner, string strMsg, string strCaption, enumMSGFLAGS flags,
			enumMSGDEFAULTBTN defBtn, enumMSGICON icon, string strHelpLink, object objExtra)
		{
			m_messages.Add(strMsg);
			return m_answer;
		}
		public int ShowPage(IStep objStep, ArrayList arrLHSPanel) { return 0; }
		public void Finish() { }
		public void UpdateStatus(string strStatus) { m_status.Add(strStatus); }
		public void UpdateStatus(string strStatus, Bitmap bmpIcon) { m_status.Add(strStatus); }
		public void UpdateProgressStatus(string strStatus) { }

		public ILogContext GetLogObject() { return null; }
		public ICCGUIStepContainer GetGuiContainer() { return this; }
		public IStep GetSolnPlugin() { return null; }
		public int GetLCID() { return 1033; }
		public object GetStepInfo(long lStepKey) { return null; }
		public void OnGUIEvent(IStep objStep, enumGUIEvent enumEvt) { }
	}

	public class SQLWizardPagesTests : IDisposable
	{
		/// <summary>
		/// Message texts come from the step's own assembly, so the assertions match the text shown
		/// whatever its wording.
		/// </summary>
		static readonly ResourceManager s_messages = new ResourceManager("Alvovio.VCS.Wizards.Messages", typeof(SQLWizardStep).Assembly);
		readonly FakeContainer m_gui = new FakeContainer();
		readonly SQLWizardStepRep m_rep;
		/// <summary>
		/// A real window for the detail monitoring page, which must be shown for its layout;
		/// disposed after each test.
		/// </summary>
		readonly Form m_frm = new Form();

		public SQLWizardPagesTests()
		{
			// The message box keeps its container statically, so it is set for each test.
			UMIMessageBox.SetGuiContainer(m_gui);
			DataSet ds = null;
			new SQLWizardStep().GetDataRW(ref ds);
			m_rep = (SQLWizardStepRep)ds;
			// Each test starts from the same repository; the tests read rows such as
			// SelectedSQLVersion[0] and RegRepVolume[0] without adding them.
			m_rep.Clear();
			m_rep.InitializeRepository();
			// stepData is static and one test sets a virtual server name, so both values are reset
			// here.
			WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption = ServiceGroupMode.NEWGROUP;
			WizardCoreStep.stepData.LanmanAdviser[0].VirtualServerName = "";
		}

		public void Dispose()
		{
			m_frm.Dispose();
		}

		static string Msg(string strName)
		{
			// Looked up in the current UI culture; a name the resources lack gives null.
			return s_messages.GetString(strName);
		}

		SQLWizardStepRep.SQLServerRow AddInstance(string strName, string strVersion, bool bSelected)
		{
			SQLWizardStepRep.SQLServerRow row = (SQLWizardStepRep.SQLServerRow)m_rep.SQLServer.NewRow();
			foreach(DataColumn col in m_rep.SQLServer.Columns)
			{
				if(col.DataType == typeof(bool))
					row[col] = false;
			}
			row.InstanceName = strName;
			row["SQLVersion"] = strVersion;
			row.ResourceState = (int)DataItem.MonitorMode.NOTCONFIGURED;
			row.IsSelected = bSelected;
			// Marked as deeply discovered with valid storage, so the row passes those checks
			// unless a test clears one.
			row.IsDeepDiscoverySuccess = true;
			row.IsStorageValid = true;
			m_rep.SQLServer.Rows.Add(row);
			return row;
		}

		static T Field<T>(object obj, string strName)
		{
			// Finds only private instance fields declared on the runtime type; for any other name
			// GetField returns null and the call throws NullReferenceException.
			return (T)obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
		}

		static void Raise(object obj, string strHandler, EventArgs e)
		{
			// Calls a private handler directly with a null sender and the test's args, so the test
			// can read back what the handler set, such as Cancel.
			obj.GetType().GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { null, e });
		}

		T NewPage<T>() where T : FormContainer.WizardPageStep, new()
		{
			T page = new T();
			// The context is set before any use so the page's status lines and messages reach
			// m_gui.
			page.SetContext(m_gui);
			return page;
		}

		[Fact]
		public void InstanceSelection_ListsTheVersionsInstancesAndSelectsThem()
		{
			AddInstance("INST1", "SQLServer2008", false).IsOlapInstalled = true;
			AddInstance("INST2", "SQLServer2008", false);
			SQLInstanceSelectionPage page = NewPage<SQLInstanceSelectionPage>();

			page.OnSetActive();
			TreeView tree = Field<TreeView>(page, "instanceListTreeView");
			// Nodes follow the order rows were added, and the version shown becomes the selected
			// one.
			Assert.Equal(new[] { "INST1", "INST2" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
			Assert.Equal("SQLServer2008", m_rep.SelectedSQLVersion[0].SQLServerVersion);
			// every service shown has its row, also the ones left unchecked
			Assert.Single(m_rep.SQLServer[0].GetAgentRows());
			Assert.Single(m_rep.SQLServer[0].GetAnalysisRows());

			// Checking a service node sets that service's flag on the row; checking the instance
			// node sets IsSelected.
			tree.Nodes["INST1"].Nodes["Analysis"].Checked = true;
			Assert.True(m_rep.SQLServer[0].IsAnalysisSelected);
			tree.Nodes["INST1"].Checked = true;
			Assert.True(m_rep.SQLServer[0].IsSelected);
			Assert.Equal(0, page.OnWizardNext());
		}

		[Fact]
		public void InstanceSelection_NextWithoutInstanceStays()
		{
			AddInstance("INST1", "SQLServer2005", false);
			SQLInstanceSelectionPage page = NewPage<SQLInstanceSelectionPage>();
			page.OnSetActive();

			// -1 keeps the page, and the reason goes to the status line rather than a message box.
			Assert.Equal(-1, page.OnWizardNext());
			Assert.Contains(Msg("Err_40005_EmptyInstanceSelection"), m_gui.m_status);
		}

		[Fact]
		public void InstanceSelection_OneAnalysisServiceOnAVirtualServer()
		{
			// A virtual server name is what makes the page allow Analysis on one instance only.
			WizardCoreStep.stepData.LanmanAdviser[0].VirtualServerName = "SQLVS";
			SQLWizardStepRep.SQLServerRow row1 = AddInstance("INST1", "SQLServer2008", true);
			row1.IsOlapInstalled = true;
			row1.IsAnalysisSelected = true;
			AddInstance("INST2", "SQLServer2008", true).IsOlapInstalled = true;
			SQLInstanceSelectionPage page = NewPage<SQLInstanceSelectionPage>();
			page.OnSetActive();
			TreeNode node2 = Field<TreeView>(page, "instanceListTreeView").Nodes["INST2"].Nodes["Analysis"];

			// the user's check of a second Analysis service is refused, naming the first
			TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(node2, false, TreeViewAction.ByMouse);
			// ByMouse marks the check as the user's; the handler sets Cancel and names INST1,
			// whose Analysis is already selected.
			Raise(page, "instanceListTreeView_BeforeCheck", e);
			Assert.True(e.Cancel);
			// The {0} placeholder is filled with INST1 to match the formatted text; index 0 as
			// this is the first message.
			Assert.Contains(Msg("Err_40011_MultipleOlapSelectedError").Replace("{0}", "INST1"), m_gui.m_messages[0]);

			// two already selected: Next asks, and No keeps the page
			m_rep.SQLServer[1].IsAnalysisSelected = true;
			// Shown again so the page reloads both Analysis selections from the rows.
			page.OnSetActive();
			m_gui.m_answer = enumMSGResults.No;
			Assert.Equal(-1, page.OnWizardNext());
			// Index 1: the refusal above is message 0.
			Assert.Contains(Msg("Warn_40012_MultipleOlapSelectedWarning"), m_gui.m_messages[1]);
			m_gui.m_answer = enumMSGResults.Yes;
			Assert.Equal(0, page.OnWizardNext());
		}

		// Add SQL Instance keeps the instance: a discovered one is updated, a new one is added.
		[Fact]
		public void InstancePage_KeepsTheAddedInstancesWithTheirServicesAndVolumes()
		{
			AddInstance("INST1", "SQLServer2008", false);
			SQLInstancePage page = NewPage<SQLInstancePage>();
			page.OnSetActive();
			foreach (string strName in new[] { "INST1", "INST2" })
			{
				// AddVolume_Click puts the volume in the page's list before button1_Click keeps
				// the instance, giving each instance its own volume row.
				Field<TextBox>(page, "InstanceName").Text = strName;
				Field<TextBox>(page, "InstanceID").Text = "MSSQL10." + strName;
				Field<CheckBox>(page, "AgentServiceCheck").Checked = strName == "INST2";
				Field<TextBox>(page, "VolumeName").Text = strName == "INST1" ? "S:" : "T:";
				Raise(page, "AddVolume_Click", EventArgs.Empty);
				Raise(page, "button1_Click", EventArgs.Empty);
			}

			// INST1 was already a row, so it is updated in place; only INST2 is new, giving two
			// rows in this order.
			Assert.Equal(new[] { "INST1", "INST2" }, m_rep.SQLServer.Rows.Cast<SQLWizardStepRep.SQLServerRow>().Select(r => r.InstanceName));
			Assert.All(m_rep.SQLServer.Rows.Cast<SQLWizardStepRep.SQLServerRow>(), r => Assert.True(r.IsSelected));
			Assert.Equal("MSSQL10.INST2", m_rep.SQLServer[1].InstanceID);
			Assert.Equal(new[] { false, true }, new[] { m_rep.SQLServer[0].IsAgSelected, m_rep.SQLServer[1].IsAgSelected });
			Assert.Equal("S:", Assert.Single(m_rep.SQLServer[0].GetVolumeRows()).MountPoint);
			Assert.Equal("T:", Assert.Single(m_rep.SQLServer[1].GetVolumeRows()).MountPoint);
		}

		[Fact]
		public void DatabaseDetail_ReportHasASectionForEachTreeNode()
		{
			AddInstance("INST1", "SQLServer2008", true).IsStorageValid = false;
			AddInstance("INST2", "SQLServer2008", false);
			// Sales (true) and O'Brien (false) get different icons below; the apostrophe exercises
			// quoting in the report.
			m_rep.DataBase.Rows.Add("INST1", "Sales", true);
			m_rep.DataBase.Rows.Add("INST1", "O'Brien", false);
			SQLDatabaseDetailGUIStep step = new SQLDatabaseDetailGUIStep();
			step.SetContext(m_gui);
			FormContainer.WizardPage page = step.GetPage();
			page.SetStep(step);

			page.OnSetActive();
			TreeView tree = Field<TreeView>(page, "treeViewInstances");
			TreeNode inst = tree.Nodes["INST1"];
			// INST2 isn't selected, so INST1 is the only node.
			Assert.Equal(1, tree.Nodes.Count);
			Assert.Equal(3, inst.ImageIndex);
			Assert.Equal(new[] { 0, 1 }, new[] { inst.Nodes["Sales"].ImageIndex, inst.Nodes["O'Brien"].ImageIndex });
			// OnSetActive writes the report into the temp folder; each node's FullPath must appear
			// there as an element id.
			string strHtml = File.ReadAllText(Path.Combine(Path.GetTempPath(), "SQLDatabaseDetailReport.htm"));
			foreach(TreeNode node in new[] { inst, inst.Nodes[0], inst.Nodes[1] })
				Assert.Contains("id=\"" + node.FullPath.Replace("'", "&#39;") + "\"", strHtml.Replace("'", "&#39;"));
			// an instance off shared storage: the legend, not the "click Next" status
			Assert.DoesNotContain(Msg("Info_40001_ClickNextDatabaseDetailPage"), m_gui.m_status);
		}

		[Fact]
		public void RegRep_OffersTheFreeSharedDrivesAndKeepsThePath()
		{
			// a new group on the cluster stand-in ($VCS_CLUSTER_CONFIG, where AppSG uses G:)
			WizardCoreStep.stepData.CredentialsAdviser[0].PMIP = "127.0.0.1";
			SQLWizardStep step = new SQLWizardStep();
			step.SetContext(m_gui);
			step.OnStepLoad();
			// The cluster is loaded and the group configured first, so the page knows which shared
			// drives another group already uses.
			step.LoadCluster();
			step.ConfigureServiceGroup();
			RegRepPage page = NewPage<RegRepPage>();

			page.OnSetActive();
			ComboBox combo = Field<ComboBox>(page, "regRepFolderPath");
			Assert.Contains("F:", combo.Items.Cast<string>());
			Assert.DoesNotContain("G:", combo.Items.Cast<string>());
			combo.SelectedItem = "F:";
			// Next keeps the chosen drive in RegRepVolume.
			Assert.Equal(0, page.OnWizardNext());
			Assert.Equal("F:", m_rep.RegRepVolume[0].MountPoint);

			// With nothing chosen, Next stays and names the empty path on the status line.
			combo.SelectedIndex = -1;
			Assert.Equal(-1, page.OnWizardNext());
			Assert.Contains(Msg("Err_40006_EmptyReplicationPath"), m_gui.m_status);
		}

		SQLDMConfigPage NewDMPage(string strType, out SQLWizardStepRep.SQLFileDetailMonitorRow rowScript)
		{
			SQLWizardStepRep.SQLServerRow row = AddInstance("INST1", "SQLServer2008", true);
			row.IsDetailMonitoringEnabled = true;
			// A detail monitor row of the requested type, one unselected database and an empty
			// script row make Next fail until a test fills them.
			m_rep.DetailMonitor.Rows.Add(strType, "INST1", 5, false);
			m_rep.DBListDetailMonitor.Rows.Add("INST1", "Sales", false);
			// Rows.Add returns the new row, cast to its typed class so tests can fill the script
			// fields the page checks on Next.
			rowScript = (SQLWizardStepRep.SQLFileDetailMonitorRow)m_rep.SQLFileDetailMonitor.Rows.Add("INST1", "", "", false, "", false);
			SQLDMConfigPage page = NewPage<SQLDMConfigPage>();
			// the container shows the page in its window
			m_frm.Controls.Add(page);
			// Showing the window creates the controls' handles and lays them out, which the bounds
			// check needs.
			m_frm.Show();
			page.OnSetActive();
			return page;
		}

		[Fact]
		public void DetailMonitoring_DatabaseModeNeedsADatabase()
		{
			SQLWizardStepRep.SQLFileDetailMonitorRow rowScript;
			SQLDMConfigPage page = NewDMPage("DB_Monitor", out rowScript);
			// the grid lists the selected instance and hands it to the editor
			Alvovio.VCS.Wizards.SQLDMPage.SQLDMInputEditor editor = Field<Alvovio.VCS.Wizards.SQLDMPage.SQLDMInputEditor>(page, "sqlDMEditorControl");
			// Same object, not an equal one: the editor holds the repository's own row.
			Assert.Same(m_rep.SQLServer[0], editor.SQLInstance);
			// the editor shows whole, down to the fault check box (Tahoma as env.sh substitutes it)
			CheckBox fault = Field<CheckBox>(editor, "failoverOnDMFailureCheckBox");
			// The check box's bounds go from its parent to screen to editor coordinates; the test
			// holds only if the whole box lies inside the editor's client area.
			Assert.True(editor.ClientRectangle.Contains(editor.RectangleToClient(fault.Parent.RectangleToScreen(fault.Bounds))));

			Assert.NotEqual(0, page.OnWizardNext());
			// StartsWith, because more text may follow the message on that status line.
			Assert.StartsWith(Msg("Err_40002_EmptyDMDatabaseList"), m_gui.m_status[m_gui.m_status.Count - 1]);
			// Selecting the single database is enough for Next to go on.
			m_rep.DBListDetailMonitor[0].IsSelectedForMonitor = true;
			Assert.Equal(0, page.OnWizardNext());
		}

		[Fact]
		public void DetailMonitoring_ScriptModeNeedsAUserThatCanSignIn()
		{
			SQLWizardStepRep.SQLFileDetailMonitorRow rowScript;
			SQLDMConfigPage page = NewDMPage("Script_Monitor", out rowScript);
			rowScript.ScriptPath = "/opt/check.sql";

			// With a script path but no user name, the first check to fail is the empty user name.
			Assert.NotEqual(0, page.OnWizardNext());
			Assert.StartsWith(Msg("Err_40004_EmptyDMUserName"), m_gui.m_status[m_gui.m_status.Count - 1]);

			// A name without a domain part fails the fully qualified check.
			rowScript.UserName = "pmadmin";
			Assert.NotEqual(0, page.OnWizardNext());
			Assert.StartsWith(Msg("Err_40009_SpecifyFullQualifiedUserName"), m_gui.m_status[m_gui.m_status.Count - 1]);

			// A domain-qualified name with a wrong password, marked as changed, fails
			// authentication.
			rowScript.UserName = "EXAMPLEDOM01\\pmadmin";
			rowScript.Password = "wrong";
			rowScript.IsUserPassChanged = true;
			Assert.NotEqual(0, page.OnWizardNext());
			Assert.Equal(Msg("Err_40010_UserAuthenticationFailed"), m_gui.m_status[m_gui.m_status.Count - 1]);

			// With a password the authentication accepts, Next goes on.
			rowScript.Password = "pm-secret";
			Assert.Equal(0, page.OnWizardNext());
		}
	}
}
