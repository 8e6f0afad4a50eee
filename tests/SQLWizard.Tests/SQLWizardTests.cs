/*
 * Drives the SQL wizard step end to end against the processes NodeFixture starts. Each test loads
 * the cluster and discovers instances through LoadAndDiscover, makes the page choices in the
 * repository, then calls the step's methods in the order the solution's units run them. It then
 * checks the repository, the cluster configuration file and the local registry. Each test gets a
 * new class instance, which rewrites the configuration and resets the FILESTREAM level and share
 * value, while xUnit shares one NodeFixture across the class. Tests run one at a time because they
 * share these files, registry keys and the static WizardCoreStep.stepData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using Alvovio.CCF.UMIFramework;
using Alvovio.VCS.Wizards;
using Alvovio.VCS.Wizards.WizardCore;
using CCCommonInterfaces;
using LogFrmWork;
using Microsoft.Win32;
using SQLDiscovery.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SQLWizard.Tests
{
	/// <summary>The window and context of the steps: keeps the messages shown.</summary>
	class FakeContainer : ICCGUIStepContainer, IContextInfo
	{
		/// <summary>
		/// Every message text passed to ShowMessage, in order, so tests can look for an instance or
		/// drive name in it.
		/// </summary>
		public readonly List<string> m_messages = new List<string>();
		/// <summary>
		/// Returned for every message shown; a test sets it just before the call whose question it
		/// answers, as the RegRep theory does with OK or Cancel.
		/// </summary>
		public enumMSGResults m_answer = enumMSGResults.OK;

		public void SetContext(IContextInfo objCtxt) { }
		public enumMSGResults ShowMessage(object objOwner, string strMsg, string strCaption, enumMSGFLAGS flags,
			enumMSGDEFAULTBTN defBtn, enumMSGICON icon, string strHelpLink, object objExtra)
		{
			m_messages.Add(strMsg);
			return m_answer;
		}
		public int ShowPage(IStep objStep, ArrayList arrLHSPanel) { return 0; }
		public void Finish() { }
		public void UpdateStatus(string strStatus) { }
		public void UpdateStatus(string strStatus, Bitmap bmpIcon) { }
		public void UpdateProgressStatus(string strStatus) { }
		public ILogContext GetLogObject() { return null; }
		/// <summary>
		/// Returns itself, so a step that asks its context for the window reaches this same object
		/// and its recorded messages.
		/// </summary>
		public ICCGUIStepContainer GetGuiContainer() { return this; }
		public IStep GetSolnPlugin() { return null; }
		public int GetLCID() { return 1033; }
		public object GetStepInfo(long lStepKey) { return null; }
		public void OnGUIEvent(IStep objStep, enumGUIEvent enumEvt) { }
	}

	public class SQLWizardTests : IClassFixture<NodeFixture>, IDisposable
	{
		const string FilestreamKey = @"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL10.SQL2008\MSSQLServer\Filestream";
		const string SharesKey = @"SYSTEM\CurrentControlSet\Services\LanmanServer\Shares";
		readonly FakeContainer m_gui = new FakeContainer();
		readonly string m_strConfig = Environment.GetEnvironmentVariable("VCS_CLUSTER_CONFIG");
		SQLWizardStep m_step;
		SQLWizardStepRep m_rep;

		public SQLWizardTests()
		{
			// The message box keeps its container statically, so it is set for each test to route
			// messages into this instance's list.
			UMIMessageBox.SetGuiContainer(m_gui);
			// VCS_CLUSTER_CONFIG must name a writable file; it is overwritten from the cluster.xml
			// template with @HOST@ replaced by this machine's name, so a group committed by an
			// earlier test is gone.
			File.WriteAllText(m_strConfig, File.ReadAllText(Path.Combine(NodeFixture.Bin, "..", "stubs", "ClusterEngine", "cluster.xml")).Replace("@HOST@", Environment.MachineName));
			// Level 2 is the starting value; tests that need the commit to change it lower it to 0
			// first.
			SetFilestreamLevel(2);
			// CreateSubKey opens the key, creating it if missing, and DeleteValue with false does
			// not throw when no SQL2008 share value exists.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SharesKey))
				key.DeleteValue("SQL2008", false);
		}

		// Leaves the seeded FILESTREAM state for the next test run.
		public void Dispose()
		{
			SetFilestreamLevel(2);
			// The share value a test seeded or a commit wrote is removed as well.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SharesKey))
				key.DeleteValue("SQL2008", false);
		}

		static void SetFilestreamLevel(int nLevel)
		{
			// Opens or creates the key and stores the level as a DWORD, the kind the tests later
			// read back as an int.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(FilestreamKey))
				key.SetValue("EnableLevel", nLevel, RegistryValueKind.DWord);
		}

		// What the solution's first unit does: the core reads the cluster and the group the
		// options name, the SQL step discovers the instances of the group's systems.
		void LoadAndDiscover(int nMode, string strGroup, string strVirtualName)
		{
			HCluster.Disconnect();
			WizardCoreStep core = new WizardCoreStep();
			core.SetContext(m_gui);
			m_step = new SQLWizardStep();
			m_step.SetContext(m_gui);
			m_step.OnStepLoad();
			DataSet ds = null;
			// GetDataRW hands back the step's repository through the ref argument; m_rep is what
			// every other helper reads and writes.
			m_step.GetDataRW(ref ds);
			m_rep = (SQLWizardStepRep)ds;
			// The adviser values go into the static stepData after OnStepLoad and before
			// LoadCluster and DiscoverSQLInstances; index 0 is the single row of each adviser
			// table.
			WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption = nMode;
			WizardCoreStep.stepData.OptionsAdviser[0].SelectedServiceGroup = strGroup;
			// Both addresses point at loopback, where NodeFixture's processes listen.
			WizardCoreStep.stepData.CredentialsAdviser[0].PMIP = "127.0.0.1";
			WizardCoreStep.stepData.LanmanAdviser[0].VirtualServerName = strVirtualName;
			WizardCoreStep.stepData.LanmanAdviser[0].VirtualIpAddress = "127.0.0.1";
			core.LoadCluster();
			m_step.DiscoverSQLInstances();
		}

		SQLWizardStepRep.SQLServerRow Instance(string strName)
		{
			// Single throws unless exactly one row matches the filter, so a missing or duplicated
			// instance fails the test at once.
			return m_rep.SQLServer.Select("InstanceName = '" + strName + "'").Cast<SQLWizardStepRep.SQLServerRow>().Single();
		}

		// The instance selection page's choice: SQL2008 with its FILESTREAM service.
		void SelectSQL2008()
		{
			SQLWizardStepRep.SQLServerRow row = Instance("SQL2008");
			row.IsSelected = true;
			row.IsFileStreamSelected = true;
			// The FILESTREAM row is added only when the instance has none, so an instance loaded
			// back from an existing group keeps one row.
			if (row.GetFileStreamRows().Length == 0)
				m_rep.FileStream.AddFileStreamRow(row, null, (int)DataItem.MonitorMode.NOTCONFIGURED);
			// MSSQLSERVER is discovered as SQLServer2005, so with this version chosen only SQL2008
			// is taken unless a test changes the other's version.
			m_rep.SelectedSQLVersion[0].SQLServerVersion = "SQLServer2008";
		}

		// The units after the instance selection page, as the solution orders them.
		void ConfigureAndCommit(string strRegRepPath)
		{
			ConfigureStorage();
			// Set after the storage steps and before BuildRegRepResources, which builds the
			// registry replication resource from it.
			m_rep.RegRepVolume[0].MountPoint = strRegRepPath;
			m_step.BuildRegRepResources();
			SQLWizardStepRep.SQLServerRow row = Instance("SQL2008");
			// Detail monitoring and the Orders database are switched on before
			// updateSQLResourceDMAttributes, so the committed group's DBList holds Orders.
			row.IsDetailMonitoringEnabled = true;
			foreach (SQLWizardStepRep.DBListDetailMonitorRow db in m_rep.DBListDetailMonitor.Select("DataBaseName = 'Orders'"))
				db.IsSelectedForMonitor = true;
			m_step.updateSQLResourceDMAttributes();
			m_step.UpdateDNSOptionsSettings();
			m_step.AddSQLWizardTasks();
			// Last step: the tests read the group from the configuration file and the registry
			// values only after this call.
			m_step.CommitTasks();
		}

		// Up to the registry replication page.
		void ConfigureStorage()
		{
			m_step.ValidateFilestreamShareNames();
			m_step.ValidateInstanceConfig();
			// Deep discovery fills the DataBase and DataFile rows that the file validation and
			// detail monitoring steps after it use.
			m_step.DeepDiscoverSelectedSQLInstances();
			m_step.ValidateDatabaseFiles();
			m_step.PopulateDefaultDetailMonitoringInfo();
			m_step.LoadDetailMonitoringInformation();
			m_step.ConfigureServiceGroup();
			m_step.BuildStorageResourcesForUserDataBases();
		}

		XmlElement Group(string strName)
		{
			XmlDocument doc = new XmlDocument();
			// Loaded anew on each call, so the result reflects the last commit; a group name not
			// present gives null.
			doc.Load(m_strConfig);
			return (XmlElement)doc.SelectSingleNode("/Cluster/Group[@Name='" + strName + "']");
		}

		static string Attr(XmlElement xRes, string strAttr)
		{
			XmlElement x = (XmlElement)xRes.SelectSingleNode("Attribute[@Name='" + strAttr + "']");
			// A missing attribute gives null rather than an exception, so an Assert.Equal on it
			// fails with a readable value.
			return x == null ? null : x.GetAttribute("Value");
		}

		[Fact]
		public void DiscoveryFindsTheInstancesOfTheClusterSystems()
		{
			// A new group with no group name: discovery needs only the cluster's systems.
			LoadAndDiscover(ServiceGroupMode.NEWGROUP, "", "SQLVS");

			Assert.True(m_rep.DiscoveryResultValidation[0].IsDiscoverySuccessfull);
			Assert.True(m_rep.DiscoveryResultValidation[0].IsCommonInstancesFound);
			Assert.Equal("SQLServer2005", Instance("MSSQLSERVER").SQLVersion);
			SQLWizardStepRep.SQLServerRow row = Instance("SQL2008");
			Assert.Equal("SQLServer2008", row.SQLVersion);
			Assert.Equal("MSSQL10.SQL2008", row.InstanceID);
			Assert.True(row.IsFilestreamInstalled);
			Assert.True(row.IsFilestreamEnabled);
			Assert.True(row.IsOlapInstalled);
			Assert.Equal((int)DataItem.MonitorMode.NOTCONFIGURED, row.ResourceState);
		}

		[Fact]
		public void NewGroupIsBuiltAndCommittedToTheCluster()
		{
			// Lowered to 0 so the check for 3 at the end shows the commit wrote the level.
			SetFilestreamLevel(0);
			LoadAndDiscover(ServiceGroupMode.NEWGROUP, "", "SQLVS");
			SelectSQL2008();
			m_step.ValidateFilestreamShareNames();
			// Passes because the constructor removed any SQL2008 share value.
			Assert.True(m_rep.CanGoNext[0].CanGoNextPage);
			m_step.ValidateInstanceConfig();
			m_step.DeepDiscoverSelectedSQLInstances();
			// deep discovery: the instance's databases and files
			Assert.Equal(new[] { "master", "Orders" }, m_rep.DataBase.Select("InstanceName = 'SQL2008'", "DatabaseName").Cast<SQLWizardStepRep.DataBaseRow>().Select(r => r.DatabaseName));
			Assert.Contains(m_rep.DataFile.Rows.Cast<SQLWizardStepRep.DataFileRow>(), r => r.FilePath == @"F:\SQLStream\Orders_docs" && r.Type == "FILESTREAM");

			// R: is the registry replication drive, so it shows up among the group's Mount
			// resources below.
			ConfigureAndCommit("R:");
			// the registry replication page offers the free shared drives: not G:, AppSG's
			ArrayList drives = m_step.GetAvailableSharedDrives();
			Assert.Contains("R:", drives.Cast<string>());
			Assert.DoesNotContain("G:", drives.Cast<string>());

			XmlElement xGroup = Group("SQL-SQLVS");
			Assert.NotNull(xGroup);
			XmlElement xSql = (XmlElement)xGroup.SelectSingleNode("Resource[@Type='SQLServer']");
			Assert.Equal("SQL2008", Attr(xSql, "Instance"));
			Assert.Equal("Lanman-SQLVS", Attr(xSql, "LanmanResName"));
			Assert.Equal("Orders", xSql.SelectSingleNode("Attribute[@Name='DBList']/Item/@Value").Value);
			Assert.Equal("SQLVS", Attr((XmlElement)xGroup.SelectSingleNode("Resource[@Type='Lanman']"), "VirtualName"));
			// storage: the master, data and log files' drives hang under the SQL resource
			string[] mounts = xGroup.SelectNodes("Resource[@Type='Mount']").Cast<XmlElement>().Select(x => Attr(x, "MountPath")).OrderBy(s => s).ToArray();
			// Sorted because the order of the Mount resources isn't part of the check; R: is the
			// drive chosen above.
			Assert.Equal(new[] { "C:", "F:", "L:", "R:", "S:" }, mounts);
			XmlElement xRegRep = (XmlElement)xGroup.SelectSingleNode("Resource[@Type='RegRep']");
			// The expected directory joins the group name with the RegRep resource's own Name
			// attribute, whatever name the commit gave it.
			Assert.Equal(@"\RegRep\SQL-SQLVS-" + xRegRep.GetAttribute("Name"), Attr(xRegRep, "ReplicationDirectory"));
			Assert.NotNull(xGroup.SelectSingleNode("Resource[@Type='SQLFilestream']"));
			// commit tasks: the instance's service on demand start, FILESTREAM on level 3
			Assert.All(m_rep.Tasks.Rows.Cast<SQLWizardStepRep.TasksRow>(), t => Assert.Equal("Passed", t.TaskMode));
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\MSSQL$SQL2008"))
				Assert.Equal(3, key.GetValue("Start"));
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(FilestreamKey))
				Assert.Equal(3, key.GetValue("EnableLevel"));
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SharesKey))
				Assert.Contains("SQL2008", key.GetValueNames());
		}

		[Fact]
		public void ExistingGroupIsLoadedAndUpdated()
		{
			// The first run creates SQL-SQLVS, so the second load finds it as an existing group.
			LoadAndDiscover(ServiceGroupMode.NEWGROUP, "", "SQLVS");
			SelectSQL2008();
			ConfigureAndCommit("R:");

			// Reloads in existing-group mode with a new virtual name; the selection, mode,
			// FILESTREAM choice and drive checked next are read back from the committed group.
			LoadAndDiscover(ServiceGroupMode.EXISTINGGROUP, "SQL-SQLVS", "SQLVS2");
			SQLWizardStepRep.SQLServerRow row = Instance("SQL2008");
			Assert.True(row.IsSelected);
			Assert.Equal(1, row.Mode);
			Assert.True(row.IsFileStreamSelected);
			Assert.Equal("R:", m_rep.RegRepVolume[0].MountPoint);
			// the group's detail monitoring is loaded back
			m_step.DeepDiscoverSelectedSQLInstances();
			m_step.PopulateDefaultDetailMonitoringInfo();
			m_step.LoadDetailMonitoringInformation();
			Assert.True(row.IsDetailMonitoringEnabled);
			Assert.True(((SQLWizardStepRep.DBListDetailMonitorRow)m_rep.DBListDetailMonitor.Select("DataBaseName = 'Orders'")[0]).IsSelectedForMonitor);
			// Committing again updates the same group: the virtual name changes and there is still
			// a single SQLServer resource.
			ConfigureAndCommit("R:");

			XmlElement xGroup = Group("SQL-SQLVS");
			Assert.Equal("SQLVS2", Attr((XmlElement)xGroup.SelectSingleNode("Resource[@Type='Lanman']"), "VirtualName"));
			Assert.Single(xGroup.SelectNodes("Resource[@Type='SQLServer']").Cast<XmlNode>());
		}

		// Err_30001 (OK/Cancel): Cancel keeps the registry replication page, OK goes on.
		[Theory]
		[InlineData(enumMSGResults.Cancel, false)]
		[InlineData(enumMSGResults.OK, true)]
		public void RegRepOnTheDataDriveGoesOnOnlyOnOK(enumMSGResults answer, bool bGoesOn)
		{
			LoadAndDiscover(ServiceGroupMode.NEWGROUP, "", "SQLVS");
			SelectSQL2008();
			ConfigureStorage();
			// S: holds the instance's files (it is among the mounts of the new group test), which
			// is what makes BuildRegRepResources ask.
			m_rep.RegRepVolume[0].MountPoint = "S:";
			m_gui.m_answer = answer;
			m_step.BuildRegRepResources();
			Assert.Equal(bGoesOn, m_rep.CanGoNext[0].CanGoNextPage);
		}

		// Two selected instances of one version: the first, MSSQLSERVER, uses the volume T:, which is no shared drive.
		[Fact]
		public void StorageThatFailsForAnEarlierInstanceStillStopsTheWizard()
		{
			LoadAndDiscover(ServiceGroupMode.NEWGROUP, "", "SQLVS");
			SelectSQL2008();
			SQLWizardStepRep.SQLServerRow first = Instance("MSSQLSERVER");
			// Given the selected version so both instances go through the storage steps,
			// MSSQLSERVER first.
			first.SQLVersion = "SQLServer2008";
			first.IsSelected = true;
			// A Volume row that ties MSSQLSERVER to T:.
			m_rep.Volume.Rows.Add("T:", "MSSQLSERVER");
			ConfigureStorage();
			Assert.Contains(m_gui.m_messages, m => m.Contains("MSSQLSERVER") && m.Contains("T:"));
			// SQL2008 coming later doesn't clear the failure of the first instance.
			Assert.False(m_rep.CanGoNext[0].CanGoNextPage);
		}

		[Fact]
		public void GroupOfAnotherApplicationIsRefused()
		{
			// AppSG is an existing group in the cluster configuration; loading it in
			// existing-group mode throws out of LoadAndDiscover.
			Assert.Throws<StepException>(() => LoadAndDiscover(ServiceGroupMode.EXISTINGGROUP, "AppSG", "SQLVS"));
		}

		[Fact]
		public void FilestreamShareAlreadyInUseStopsTheWizard()
		{
			// Lowered as in the new group test, so the FILESTREAM share check has work to do.
			SetFilestreamLevel(0);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SharesKey))
				key.SetValue("SQL2008", new[] { "Path=D:\\Docs" }, RegistryValueKind.MultiString);
			LoadAndDiscover(ServiceGroupMode.NEWGROUP, "", "SQLVS");
			SelectSQL2008();
			m_step.ValidateFilestreamShareNames();
			Assert.False(m_rep.CanGoNext[0].CanGoNextPage);
			Assert.Contains(m_gui.m_messages, m => m.Contains("SQL2008"));
		}

		[Fact]
		public void DatabaseFilesThatCannotBeFoundAreNotValidStorage()
		{
			LoadAndDiscover(ServiceGroupMode.NEWGROUP, "", "SQLVS");
			SelectSQL2008();
			m_step.DeepDiscoverSelectedSQLInstances();
			// Runs only the steps this check needs, without ConfigureStorage's share and instance
			// checks.
			m_step.ValidateDatabaseFiles();
			// the database files are not on this machine's disks
			Assert.False(Instance("SQL2008").IsStorageValid);
			Assert.False(m_rep.CanGoNext[0].CanGoNextPage);
		}
	}
}
