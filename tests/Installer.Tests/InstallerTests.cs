using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using Alvovio;
using Alvovio.AgentPack;
using Alvovio.Installer.Common;
using CalneVia;
using CCCommonInterfaces;
using LogFrmWork;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Installer.Tests
{
	// Records what the steps show.
	class RecordingContainer : ICCGUIStepContainer
	{
		public List<string> Messages = new List<string>();
		/// <summary>
		/// Collects the texts of all three status overloads alike, so a test cannot tell which one
		/// was called.
		/// </summary>
		public List<string> Status = new List<string>();
		public void SetContext(IContextInfo objCtxt) { }
		/// <summary>
		/// Always OK, so confirmations go ahead and only the message text is checked.
		/// </summary>
		public enumMSGResults ShowMessage(object objOwner, string strMsg, string strCaption, enumMSGFLAGS flags,
			enumMSGDEFAULTBTN defBtn, enumMSGICON icon, string strHelpLink, object objExtra)
		{
			Messages.Add(strMsg);
			return enumMSGResults.OK;
		}
		public int ShowPage(IStep objStep, ArrayList arrLHSPanel) { return 0; }
		public void Finish() { }
		public void UpdateStatus(string strStatus) { Status.Add(strStatus); }
		public void UpdateStatus(string strStatus, Bitmap bmpIcon) { Status.Add(strStatus); }
		public void UpdateProgressStatus(string strStatus) { Status.Add(strStatus); }
	}

	// The engine's side of a step: log, container and the solution plug-in (the step itself).
	class TestContext : IContextInfo
	{
		/// <summary>
		/// Each Step call builds a new context, so every test starts with empty lists.
		/// </summary>
		public RecordingContainer Container = new RecordingContainer();
		/// <summary>
		/// Step sets this to the step itself; GetSolnPlugin returns it.
		/// </summary>
		public IStep Plugin;
		public ILogContext GetLogObject() { return new CLogContext(null, 0); }
		public ICCGUIStepContainer GetGuiContainer() { return Container; }
		public IStep GetSolnPlugin() { return Plugin; }
		public int GetLCID() { return 1033; }
		public object GetStepInfo(long lStepKey) { return null; }
		public void OnGUIEvent(IStep objStep, enumGUIEvent enumEvt) { }
	}

	public class InstallerTests
	{
		/// <summary>
		/// The registry key CheckVCSOneClientInstalled looks for. ClientInstalledFromRegistry
		/// deletes it for the missing case.
		/// </summary>
		const string ClientKey = @"SOFTWARE\Gardetec\VALTAREN\{AE48BF2D-5A63-4ee4-92DB-203562A228C9}\Solutions\rennomex.soln.vcsone.client";
		/// <summary>
		/// The trailing '/' is trimmed, so expected paths built as s_strBin + @"\enu\..." have no
		/// "/\" in them.
		/// </summary>
		static readonly string s_strBin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
		/// <summary>
		/// The process id keeps concurrent test runs apart. Every test of this class shares the
		/// folder.
		/// </summary>
		static readonly string s_strCoreDir = Path.Combine(Path.GetTempPath(), "installer-tests-" + Process.GetCurrentProcess().Id);
		/// <summary>
		/// Discovery records this host name in HostInfo, as the asserts expect.
		/// </summary>
		static readonly string s_strHost = System.Net.Dns.GetHostName();

		static InstallerTests()
		{
			// the core stand-in reads this catalogue once (first CCalneVia) and the state on each call
			Directory.CreateDirectory(s_strCoreDir);
			File.Copy(Path.Combine(s_strBin, "InstallerTests", "catalogue.txt"), Path.Combine(s_strCoreDir, "catalogue.txt"), true);
			Environment.SetEnvironmentVariable("CALNEVIA_DIR", s_strCoreDir);
		}

		static void State(params string[] arrLines)
		{
			// Replaces the whole state file. The lines are joined with "\n" and end with one, and
			// the fields inside a line are tab-separated as the tests write them.
			File.WriteAllText(Path.Combine(s_strCoreDir, "state.txt"), string.Join("\n", arrLines) + "\n");
		}

		// The shared installer data, emptied of hosts and choices, in the given mode.
		static VALTARENRep Rep(enumInstallMode mode)
		{
			// The dataset is shared, so clearing it here removes the hosts and choices an earlier
			// test left behind.
			DataSet ds;
			new CCalneVia().GetDataRW(out ds);
			VALTARENRep rep = (VALTARENRep)ds;
			rep.HostOptions.Clear();
			rep.HostSolutions.Clear();
			rep.LicenseKeyInfo.Clear();
			rep.HostInfo.Clear();
			rep.AddedOptions.Clear();
			rep.InstallMode.Clear();
			// A single InstallMode row holds the given mode.
			rep.InstallMode.AddInstallModeRow((int)mode);
			// Clears every IsInstalled flag, so only discovery or the test itself sets them again.
			foreach (VALTARENRep.ProdSolutionsRow row in rep.ProdSolutions) row.IsInstalled = false;
			foreach (VALTARENRep.ProdOptionsRow row in rep.ProdOptions) row.IsInstalled = false;
			return rep;
		}

		/// <summary>
		/// The step gets a new context whose plug-in is the step; the context comes back through
		/// ctx so its container can be read.
		/// </summary>
		static T Step<T>(out TestContext ctx) where T : CStep, new()
		{
			T step = new T();
			ctx = new TestContext();
			ctx.Plugin = step;
			step.SetContext(ctx);
			return step;
		}

		static DefaultStepRepository PageRep(DefaultStep step, string strPrefix, bool bUpgrade)
		{
			DataSet ds = null;
			step.GetDataRW(ref ds);
			DefaultStepRepository rep = (DefaultStepRepository)ds;
			if (strPrefix != null)
			{
				// The row holds the upgrade flag and the file prefix. A null prefix leaves
				// Workflow empty, which EmptyWorkflowGivesUnprefixedLicenseAndWelcome uses.
				rep.Workflow.Rows.Add(bUpgrade, strPrefix);
			}
			return rep;
		}

		/// <summary>
		/// The welcome name is the prefix plus the mode's page name, with "upgrade" in front when
		/// the workflow says so. For example, FRESH with upgrade gives
		/// upgradeAgentPackInstallWelcome.html, and UNINSTALL gives the UnInstall pages.
		/// </summary>
		[Theory]
		[InlineData(enumInstallMode.FRESH, false, "AgentPackInstallWelcome.html", "AgentPackInstallFinish.html", "is installed")]
		[InlineData(enumInstallMode.FRESH, true, "upgradeAgentPackInstallWelcome.html", "AgentPackInstallFinish.html", "is installed")]
		[InlineData(enumInstallMode.UNINSTALL, false, "AgentPackUnInstallWelcome.html", "AgentPackUnInstallFinish.html", "is uninstalled")]
		public void PageFilesFollowModeAndWorkflow(enumInstallMode mode, bool bUpgrade, string strWelcome, string strFinish, string strText)
		{
			Rep(mode);
			TestContext ctx;
			DefaultStep step = Step<DefaultStep>(out ctx);
			DefaultStepRepository rep = PageRep(step, "AgentPack", bUpgrade);
			string strFinishPath = Path.GetTempPath() + strFinish;
			// The old finish file is deleted, so the text read below must come from this run's
			// LoadFinishFile.
			File.Delete(strFinishPath);

			step.LoadWelcomeFile();
			step.LoadLicenseFile();
			step.LoadFinishFile();

			// The expected paths are joined with backslashes.
			Assert.Equal(s_strBin + @"\enu\" + strWelcome, rep.WelcomeFile[0].FileName);
			Assert.Equal(s_strBin + @"\enu\AgentPackLICENSE.HTM", rep.LicenseFile[0].FileLocation);
			Assert.Equal(strFinishPath, rep.FinishFile[0].FileName);
			// The finish file is read as UTF-16 (Encoding.Unicode) and must contain the mode's
			// wording.
			Assert.Contains("Agent Pack " + strText, File.ReadAllText(strFinishPath, Encoding.Unicode));
		}

		[Fact]
		public void EmptyWorkflowGivesUnprefixedLicenseAndWelcome()
		{
			Rep(enumInstallMode.FRESH);
			TestContext ctx;
			DefaultStep step = Step<DefaultStep>(out ctx);
			DefaultStepRepository rep = PageRep(step, null, false);

			step.LoadLicenseFile();
			step.LoadWelcomeFile();

			// With no Workflow row, the license and welcome names carry no prefix.
			Assert.Equal(s_strBin + @"\enu\LICENSE.HTM", rep.LicenseFile[0].FileLocation);
			Assert.Equal(s_strBin + @"\enu\InstallWelcome.html", rep.WelcomeFile[0].FileName);
		}

		[Fact]
		public void DiscoveryMarksInstalledSolutionsAndOptions()
		{
			// The state has an install folder, version 1.0, solution A and option A.1 of A.
			State("installdir\t/opt/T", "version\t1.0", "solution\tA", "option\tA\tA.1");
			VALTARENRep rep = Rep(enumInstallMode.MODIFY);
			TestContext ctx;
			DefaultStep step = Step<DefaultStep>(out ctx);

			step.ModifyModeDiscovery();
			step.PreOptionSelection();

			// Exactly one status update, the discovery text.
			Assert.Equal(Strings_DiscoveryProgressStatus, Assert.Single(ctx.Container.Status));
			// One host row for this machine in domain WORKGROUP.
			VALTARENRep.HostInfoRow host = Assert.Single(rep.HostInfo.Select("HostName = '" + s_strHost + "' AND Domain = 'WORKGROUP'")) as VALTARENRep.HostInfoRow;
			Assert.Equal("/opt/T", host.InstallDir);
			Assert.True(host.IsUpgrade);
			Assert.Equal("A", Assert.Single(host.GetHostSolutionsRows()).SolutionID);
			// B counts through its parent A; C, whose parent X is not on the host, stays uninstalled
			Assert.Equal(new[] { "A", "B" }, Installed(rep.ProdSolutions));
			Assert.Equal(new[] { "A.1" }, Installed(rep.ProdOptions));
		}

		static string Strings_DiscoveryProgressStatus = "Discovering the products installed on this system...";

		/// <summary>
		/// Sorting by ID makes the compared arrays independent of table order.
		/// </summary>
		static string[] Installed(DataTable table)
		{
			List<string> ids = new List<string>();
			foreach (DataRow row in table.Select("IsInstalled = true", "ID"))
			{
				ids.Add((string)row["ID"]);
			}
			return ids.ToArray();
		}

		[Theory]
		[InlineData("nodeb", true)]
		[InlineData(null, false)]
		public void ClusterWarningWhenANodeIsNotSelected(string strOtherNode, bool bWarned)
		{
			// With no other node, the only cluster node is this host, so every node is selected
			// and no warning comes. "nodeb" adds a node that is not selected.
			State("solution\tA", "clusternode\t" + (strOtherNode ?? s_strHost));
			Rep(enumInstallMode.MODIFY);
			TestContext ctx;
			DefaultStep step = Step<DefaultStep>(out ctx);

			step.ModifyModeDiscovery();
			step.WarnIfNotAllClusterNodesSelected();

			Assert.Equal(bWarned, ctx.Container.Messages.Contains(
				"Not all nodes of the cluster are selected. Install the same options on every node of the cluster."));
		}

		[Theory]
		[InlineData("1.0", "A1 stops during the upgrade.")]
		[InlineData("2.0", null)]
		public void FreshInstallOverOlderVersionGivesUpgradeWarnings(string strVersion, string strWarning)
		{
			// Over version 1.0 the option's upgrade warning is shown. Over 2.0 nothing is shown.
			State("version\t" + strVersion, "solution\tA", "option\tA\tA.1");
			Rep(enumInstallMode.FRESH);
			TestContext ctx;
			DefaultStep step = Step<DefaultStep>(out ctx);

			step.ModifyModeDiscovery();
			step.DisplayOptionSpecificWarningMessages();

			// Compares the whole message list, so any extra message also fails the test.
			Assert.Equal(strWarning == null ? new string[0] : new[] { strWarning }, ctx.Container.Messages.ToArray());
		}

		[Fact]
		public void SelectedResourceTypesAreSavedForTheTypeUpdateWizard()
		{
			string strTemp = Path.Combine(s_strCoreDir, "temp");
			Directory.CreateDirectory(strTemp);
			// TEMP points at the test folder, where SaveSelectedResourceOptions writes
			// ResourceTypes.xml.
			Environment.SetEnvironmentVariable("TEMP", strTemp);
			TestContext ctx;
			PostInstallStep step = Step<PostInstallStep>(out ctx);
			DataSet ds = null;
			step.GetDataRW(ref ds);
			AgentPackConfigurationRepository rep = (AgentPackConfigurationRepository)ds;
			rep.ResourceTypeInfo.Clear();
			rep.ResourceTypeInfo.AddResourceTypeInfoRow("Apache");

			step.SaveSelectedResourceOptions();

			AgentPackConfigurationRepository read = new AgentPackConfigurationRepository();
			// A new repository reads the file back, so the assert checks what was written, not the
			// step's own data.
			read.ReadXml(Path.Combine(strTemp, "ResourceTypes.xml"));
			Assert.Equal("Apache", read.ResourceTypeInfo[0].ResourceTypeName);
		}

		[Theory]
		[InlineData(true, RepConstants.INSTALL_STATUS.INSTALLED)]
		[InlineData(false, RepConstants.INSTALL_STATUS.NOT_INSTALLED)]
		public void ClientInstalledFromRegistry(bool bKey, RepConstants.INSTALL_STATUS status)
		{
			if (!bKey)
			{
				// With throwOnMissingSubKey false, deleting an absent key is no error.
				Registry.LocalMachine.DeleteSubKeyTree(ClientKey, false);
			}
			try
			{
				TestContext ctx;
				PostInstallStep step = Step<PostInstallStep>(out ctx);
				DataSet ds = null;
				step.GetDataRW(ref ds);

				step.CheckVCSOneClientInstalled();

				Assert.Equal((int)status, ((AgentPackConfigurationRepository)ds).SoftwareInfo[(int)RepConstants.SOFTWARE_INFO.VCSClient].Installed);
				// A missing key gives exactly one "client is not installed" message; a present key
				// gives none.
				Assert.Equal(bKey ? 0 : 1, ctx.Container.Messages.FindAll(m => m.StartsWith("The client is not installed")).Count);
			}
			finally
			{
				// Runs in both cases. CreateSubKey opens the key if it exists, and Close releases
				// the handle.
				Registry.LocalMachine.CreateSubKey(ClientKey).Close();
			}
		}

		[Fact]
		public void TypeUpdateWizardIsStartedOnItsSolution()
		{
			string strDir = Path.Combine(s_strCoreDir, "launch");
			string strExe = Path.Combine(strDir, "PMTypeUpdate", Process.GetCurrentProcess().ProcessName + ".exe");
			Directory.CreateDirectory(Path.GetDirectoryName(strExe));
			File.WriteAllText(strExe, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/args.txt\"\n");
			// chmod +x lets the script be started as a program.
			Process.Start("chmod", "+x " + strExe).WaitForExit();
			string strOldDir = Environment.CurrentDirectory;
			// LaunchTypeUpdate runs from launch, and the expected arguments below contain that
			// folder.
			Environment.CurrentDirectory = strDir;
			try
			{
				TestContext ctx;
				Step<PostInstallStep>(out ctx).LaunchTypeUpdate();
			}
			finally
			{
				Environment.CurrentDirectory = strOldDir;
			}
			string strArgs = Path.Combine(strDir, "PMTypeUpdate", "args.txt");
			// The launch does not wait for the program, so this polls up to 100 × 100 ms = 10 s
			// for args.txt.
			for (int i = 0; i < 100 && !File.Exists(strArgs); i++) Thread.Sleep(100);
			Assert.Equal("-s " + strDir + @"\PMTypeUpdate\PMTypeUpdate-Solution.xml -e 1", File.ReadAllText(strArgs).Trim());
		}

		[Theory]
		[InlineData(enumInstallMode.MODIFY, "A.1")]
		[InlineData(enumInstallMode.REPAIR, "A.1, A.2")]
		[InlineData(enumInstallMode.FRESH, null)]
		public void ConfiguredResourcesWarningInAddAndRepair(enumInstallMode mode, string strOptions)
		{
			VALTARENRep rep = Rep(mode);
			foreach (VALTARENRep.ProdOptionsRow row in rep.ProdOptions)
			{
				// Every option whose ID starts with "A." counts as installed.
				row.IsInstalled = row.ID.StartsWith("A.");
			}
			// A.2 is also marked as added.
			rep.AddedOptions.AddAddedOptionsRow("A.2");
			TestContext ctx;
			PostInstallStep step = Step<PostInstallStep>(out ctx);

			step.WarnUnconfigureResources();

			// MODIFY names only A.1, leaving out the added A.2. REPAIR names both, and FRESH shows
			// no message.
			Assert.Equal(strOptions == null ? new string[0] : new[] { "Resources of these options may be configured: " + strOptions
				+ ". Unconfigure them before the options are removed." }, ctx.Container.Messages.ToArray());
		}

		[Fact]
		public void ModifyRunOfTheInstallerSolution()
		{
			// the start command of the README, silent, on the shipped catalogue and a state file
			string strDir = Path.Combine(s_strCoreDir, "engine");
			Directory.CreateDirectory(strDir);
			// This run uses the catalogue from ../stubs/calnevia, not the test catalogue.
			File.Copy(Path.Combine(s_strBin, "..", "stubs", "calnevia", "catalogue.txt"), Path.Combine(strDir, "catalogue.txt"), true);
			// The host has the agent pack solution with its apache option, and a cluster node
			// nodeb that this run does not select.
			File.WriteAllText(Path.Combine(strDir, "state.txt"), "solution\trennomex.soln.vcsone.agentpack\n"
				+ "option\trennomex.soln.vcsone.agentpack\trennomex.opt.agent.apache\nclusternode\tnodeb\n");
			// -e 2 starts at unit 2; -q runs silent.
			ProcessStartInfo psi = new ProcessStartInfo("mono", "CommonCnfgMain.exe -s Installer-Solution.xml -e 2 -q");
			psi.WorkingDirectory = s_strBin;
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			// Only the child engine uses this folder; this process keeps its own CALNEVIA_DIR.
			psi.EnvironmentVariables["CALNEVIA_DIR"] = strDir;
			string strOut;
			using (Process p = Process.Start(psi))
			{
				// Reads all output before WaitForExit, so a full pipe cannot stall the child.
				strOut = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
			}
			// Both warnings of a modify run reach standard output, and the run still ends with
			// code 0.
			Assert.Contains("Resources of these options may be configured: rennomex.opt.agent.apache.", strOut);
			Assert.Contains("Not all nodes of the cluster are selected.", strOut);
		}
	}
}
