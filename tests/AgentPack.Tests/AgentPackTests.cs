using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Alvovio;
using Alvovio.CCF.Controls;
using Alvovio.CCF.UMIFramework;
using Alvovio.CCF.UMIFramework.CredentialPageFramework;
using Alvovio.VCS.AgentPack;
using CCCommonInterfaces;
using LogFrmWork;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AgentPack.Tests
{
	// Stands in for the engine and its container: records the messages the steps show.
	public class RecordingContainer : IContextInfo, ICCGUIStepContainer
	{
		/// <summary>
		/// Holds the text of each ShowMessage call, in order. xUnit builds a new test class
		/// instance for each test, so the list starts empty every time, which the Single and Empty
		/// asserts rely on.
		/// </summary>
		public readonly List<string> Messages = new List<string>();
		public ILogContext GetLogObject() { return new CLogContext(null, 0); }
		public ICCGUIStepContainer GetGuiContainer() { return this; }
		public IStep GetSolnPlugin() { return null; }
		public int GetLCID() { return 1033; }
		public object GetStepInfo(long lStepKey) { return null; }
		public void OnGUIEvent(IStep objStep, enumGUIEvent enumEvt) { }
		public void SetContext(IContextInfo objCtxt) { }
		/// <summary>
		/// Always answers OK, so any prompt a step shows goes on as if accepted; only the text is
		/// kept.
		/// </summary>
		public enumMSGResults ShowMessage(object objOwner, string strMsg, string strCaption, enumMSGFLAGS flags,
			enumMSGDEFAULTBTN defBtn, enumMSGICON icon, string strHelpLink, object objExtra)
		{
			Messages.Add(strMsg);
			return enumMSGResults.OK;
		}
		/// <summary>
		/// Returns 0 and shows nothing, so a step that asks for its page goes straight on.
		/// </summary>
		public int ShowPage(IStep objStep, ArrayList arrLHSPanel) { return 0; }
		public void Finish() { }
		public void UpdateStatus(string strStatus) { }
		public void UpdateStatus(string strStatus, Bitmap bmpIcon) { }
		public void UpdateProgressStatus(string strStatus) { }
	}

	public class AgentPackTests : IDisposable
	{
		private readonly RecordingContainer m_objContainer = new RecordingContainer();
		/// <summary>
		/// A Guid in "N" format (32 hex digits, no hyphens) keeps each test's folder apart.
		/// </summary>
		private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "agentpack-tests-" + Guid.NewGuid().ToString("N"));

		public AgentPackTests()
		{
			// Registers the recorder, so the messages the page and the step show reach Messages;
			// the asserts on message text depend on this.
			UMIMessageBox.SetGuiContainer(m_objContainer);
			// The management server of 127.0.0.1 is up (its state folder exists); others are down.
			Directory.CreateDirectory(Path.Combine(m_strDir, "server", "127.0.0.1"));
			// Process-wide, so child engines started later inherit it unless their start info
			// overrides it.
			Environment.SetEnvironmentVariable("XPRTL_SERVER_DIR", Path.Combine(m_strDir, "server"));
		}

		public void Dispose()
		{
			// Recursive delete: this also removes server state and any types uploaded into it.
			Directory.Delete(m_strDir, true);
		}

		/// <summary>
		/// The credentials control is the page's first control. The password is always "P@ssw0rd",
		/// the one ValidatePMInputs accepts below.
		/// </summary>
		private static CredentialsInputPage NewPage(string strIP, int iPort, bool bLoggedIn, string strUser)
		{
			CredentialsInputPage objPage = new CredentialsInputPage();
			UserCredentialsControl objCtrl = (UserCredentialsControl)objPage.Controls[0];
			objCtrl.PMIP = strIP;
			objCtrl.PMPort = iPort;
			objCtrl.IsLoggedInUser = bLoggedIn;
			objCtrl.UserName = strUser;
			objCtrl.Password = "P@ssw0rd";
			return objPage;
		}

		/// <summary>
		/// Each row is one bad input with a fragment of the single message it must cause. For
		/// example, port 0 gives "Invalid Product Management Server Port", and an empty IP gives
		/// the cluster message.
		/// </summary>
		[Theory]
		[InlineData("", 14151, true, "Administrator", "Cluster operations are not permitted")]
		[InlineData("300.1.1", 14151, true, "Administrator", "valid IPV4 Address")]
		[InlineData("0.0.0.0", 14151, true, "Administrator", "valid IPV4 Address")]
		[InlineData("127.0.0.1", 0, true, "Administrator", "Invalid Product Management Server Port")]
		[InlineData("127.0.0.1", 14151, false, "", "User name or username")]
		public void CredentialsPage_BadInput_VetoesNext(string strIP, int iPort, bool bLoggedIn, string strUser, string strMessage)
		{
			CredentialsInputPage objPage = NewPage(strIP, iPort, bLoggedIn, strUser);

			// A veto keeps the wizard on the page.
			Assert.Equal((int)BPConfPageOpCode.BPC_CHANGEPAGE_VETO, objPage.OnWizardNext());
			// Assert.Single fails on zero messages or on more than one, so exactly one check must
			// fire.
			Assert.Contains(strMessage, Assert.Single(m_objContainer.Messages));
			DataSet ds = null;
			objPage.GetDataRW(ref ds);
			// A vetoed Next must leave CredentialsInput with no row.
			Assert.Equal(0, ((CredentialsInputPageRepository)ds).CredentialsInput.Count);
		}

		[Fact]
		public void CredentialsPage_Next_SavesCredentials()
		{
			CredentialsInputPage objPage = NewPage("127.0.0.1", 14151, false, "Administrator");

			Assert.Equal((int)BPConfPageOpCode.BPC_CHANGEPAGE_OK, objPage.OnWizardNext());
			DataSet ds = null;
			objPage.GetDataRW(ref ds);
			CredentialsInputPageRepository objRep = (CredentialsInputPageRepository)ds;
			CredentialsInputPageRepository.CredentialsInputRow row = objRep.CredentialsInput[0];
			// The page stores the port as the string "14151". It also fills the domain, the domain
			// type and the remaining columns that NewPage never set. The values are in the table's
			// column order.
			Assert.Equal(new object[] { "127.0.0.1", "14151", "EXAMPLEDOM01", "Administrator", "P@ssw0rd", "nt", "127.0.0.1", "14159", false },
				row.ItemArray);
			// A successful Next also flags the page data as changed and writes one CredInputData
			// row, without showing any message.
			Assert.True(objRep.PageResetInfo[0].PageDataChanged);
			Assert.Equal(1, objRep.CredInputData.Count);
			Assert.Empty(m_objContainer.Messages);
		}

		[Fact]
		public void CredentialsPage_OnSetActive_ShowsBoundCredentialsOnce()
		{
			CredentialsInputPage objPage = new CredentialsInputPage();
			DataSet ds = null;
			objPage.GetDataRW(ref ds);
			CredentialsInputPageRepository objRep = (CredentialsInputPageRepository)ds;
			// The bound row uses port 14152 and domain type "nis", so the assert below can tell
			// copied values from the control's defaults.
			objRep.CredentialsInput.AddCredentialsInputRow("127.0.0.1", "14152", "DOM2", "pmadmin", "pm-secret", "nis", "127.0.0.1", "14159", false);
			objRep.PageResetInfo[0].RePopulatePage = true;

			// With RePopulatePage set, OnSetActive copies the bound row into the control.
			objPage.OnSetActive();

			UserCredentialsControl objCtrl = (UserCredentialsControl)objPage.Controls[0];
			// The port comes back as the int 14152 and IsLoggedInUser as false, the last value of
			// the row.
			Assert.Equal(new object[] { "127.0.0.1", 14152, false, "pmadmin", "pm-secret", "DOM2", "nis" },
				new object[] { objCtrl.PMIP, objCtrl.PMPort, objCtrl.IsLoggedInUser, objCtrl.UserName, objCtrl.Password, objCtrl.DomainName, objCtrl.DomainType });
			// The flag is cleared after the copy.
			Assert.False(objRep.PageResetInfo[0].RePopulatePage);
		}

		// The step as the engine makes it: by assembly and class name, with its context.
		private IStep NewConfigurationStep(string strPMIP, string strUser, string strPassword)
		{
			// Activator.CreateInstance with an assembly and a type name returns an ObjectHandle;
			// Unwrap gives the step itself.
			IStep objStep = (IStep)Activator.CreateInstance("Alvovio.VCS.AgentPack", "Alvovio.VCS.AgentPack.AgentpackConfiguration").Unwrap();
			// The context is set before OnStepLoad, as the engine does.
			objStep.SetContext(m_objContainer);
			objStep.OnStepLoad();
			AgentPackConfigurationRepository objRep = Repository(objStep);
			// PMDetails is cleared first, so the step sees only this one row. The IP fills both of
			// the row's first two columns, and the port is 14159.
			objRep.PMDetails.Clear();
			objRep.PMDetails.AddPMDetailsRow(strPMIP, strPMIP, "14159", strUser, strPassword, "EXAMPLEDOM01", "nt");
			return objStep;
		}

		private static AgentPackConfigurationRepository Repository(IStep objStep)
		{
			DataSet ds = null;
			objStep.GetDataRW(ref ds);
			return (AgentPackConfigurationRepository)ds;
		}

		/// <summary>
		/// Finds the public parameterless overload by name. A missing name gives null and so a
		/// NullReferenceException. An exception thrown by the step comes wrapped in
		/// TargetInvocationException.
		/// </summary>
		private static void Invoke(IStep objStep, string strStepName)
		{
			objStep.GetType().GetMethod(strStepName, Type.EmptyTypes).Invoke(objStep, null);
		}

		[Theory]
		[InlineData("127.0.0.1", "P@ssw0rd", true, null)]
		[InlineData("127.0.0.1", "wrong", false, "Unable to connect to the product management server")]
		[InlineData("127.0.0.2", "P@ssw0rd", false, "Service on Product Management Server is down")]
		public void ValidatePMInputs_ValidOnlyWhenSignedInAndServerAnswers(string strPMIP, string strPassword, bool bValid, string strMessage)
		{
			IStep objStep = NewConfigurationStep(strPMIP, "Administrator", strPassword);

			Invoke(objStep, "ValidatePMInputs");

			Assert.Equal(bValid, Repository(objStep).Validate[0].Is_PM_Input_Valid);
			if(strMessage == null)
			{
				Assert.Empty(m_objContainer.Messages);
			}
			else
			{
				Assert.Contains(strMessage, Assert.Single(m_objContainer.Messages));
			}
		}

		[Fact]
		public void UpdateType_MarksNewExistingAndFailedTypes()
		{
			// The installer's saved types: A and B have definition files, B is already on the
			// server, C has no definition file.
			string strOldTemp = Environment.GetEnvironmentVariable("TEMP");
			// TEMP and the current directory are changed below and must be restored in finally.
			string strOldDir = Environment.CurrentDirectory;
			// This is the server-side type folder of 127.0.0.1. B.xml is put there first, so B
			// counts as already present.
			string strServerTypes = Path.Combine(m_strDir, "server", "127.0.0.1", "types");
			Directory.CreateDirectory(strServerTypes);
			File.WriteAllText(Path.Combine(strServerTypes, "B.xml"), "<type name='B'/>");
			File.WriteAllText(Path.Combine(m_strDir, "A.xml"), "<type name='A'/>");
			File.WriteAllText(Path.Combine(m_strDir, "B.xml"), "<type name='B'/>");
			AgentPackConfigurationRepository objSaved = new AgentPackConfigurationRepository();
			foreach(string strType in new string[] { "A", "B", "C" })
			{
				// C gets no definition file in m_strDir, so its upload must fail.
				objSaved.ResourceTypeInfo.AddResourceTypeInfoRow(strType);
			}
			try
			{
				Environment.SetEnvironmentVariable("TEMP", m_strDir);
				// The current directory is m_strDir, which holds A.xml and B.xml.
				Environment.CurrentDirectory = m_strDir;
				objSaved.WriteXml(m_strDir + "\\ResourceTypes.xml");
				IStep objStep = NewConfigurationStep("127.0.0.1", "Administrator", "P@ssw0rd");

				// The order matters: validation first, then the saved types are loaded, tasks are
				// made from them, and UpdateType runs those tasks.
				foreach(string strStepName in new string[] { "ValidatePMInputs", "LoadResourceTypeInfo", "PopulateUpdateTypeTasks", "UpdateType" })
				{
					Invoke(objStep, strStepName);
				}

				AgentPackConfigurationRepository objRep = Repository(objStep);
				// One task per saved type, in the order A, B, C.
				Assert.Equal(3, objRep.ImplementationTasks.Count);
				Assert.Equal(new string[] { "Passed", "Passed", "Failed" },
					new string[] { objRep.ImplementationTasks[0].TaskMode, objRep.ImplementationTasks[1].TaskMode, objRep.ImplementationTasks[2].TaskMode });
				Assert.Contains("was added", objRep.ImplementationTasks[0].TaskStatus);
				Assert.Contains("already exists", objRep.ImplementationTasks[1].TaskStatus);
				Assert.Contains("Failed to add resource type C", objRep.ImplementationTasks[2].TaskStatus);
				// A's definition is copied to the server unchanged.
				Assert.Equal("<type name='A'/>", File.ReadAllText(Path.Combine(strServerTypes, "A.xml")));
			}
			finally
			{
				Environment.CurrentDirectory = strOldDir;
				Environment.SetEnvironmentVariable("TEMP", strOldTemp);
			}
		}

		// The solution as the installer starts it (from bin/PMTypeUpdate, silent, with the sample
		// input, its password changed for the refused row): the page's credentials go into
		// PMDetails, and only a user the server signs in goes on past Is_PM_Input_Valid to the upload.
		[Theory]
		[InlineData("P@ssw0rd", new string[] { "Apache.xml", "NFS.xml" })]
		[InlineData("wrong", new string[0])]
		public void TypeUpdateSolution_UploadsTypesOnlyForValidCredentials(string strPassword, string[] arrUploaded)
		{
			// The engine is run from bin/PMTypeUpdate, where the solution, the sample input and
			// the type files lie.
			string strRun = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PMTypeUpdate");
			string strInput = Path.Combine(m_strDir, "Input.xml");
			// With "P@ssw0rd" the input stays as shipped. "wrong" makes the server refuse the
			// sign-in.
			File.WriteAllText(strInput, File.ReadAllText(Path.Combine(strRun, "PMTypeUpdate-Input.xml")).Replace("P@ssw0rd", strPassword));
			AgentPackConfigurationRepository objSaved = new AgentPackConfigurationRepository();
			objSaved.ResourceTypeInfo.AddResourceTypeInfoRow("Apache");
			objSaved.ResourceTypeInfo.AddResourceTypeInfoRow("NFS");
			objSaved.WriteXml(Path.Combine(m_strDir, "ResourceTypes.xml"));
			ProcessStartInfo psi = new ProcessStartInfo("mono",
				"CommonCnfgMain.exe -s PMTypeUpdate-Solution.xml -e 1 -q -i " + strInput);
			psi.WorkingDirectory = strRun;
			psi.UseShellExecute = false;
			// Both TEMP and TMPDIR point the child at m_strDir. That is where it finds
			// ResourceTypes.xml and where PMTypeUpdate.log is read from below.
			psi.EnvironmentVariables["TEMP"] = psi.EnvironmentVariables["TMPDIR"] = m_strDir;
			psi.EnvironmentVariables["XPRTL_SERVER_DIR"] = Path.Combine(m_strDir, "server");
			using(Process p = Process.Start(psi))
			{
				// Kills the engine after 60 s, so a hung run fails instead of blocking the test
				// run.
				if(!p.WaitForExit(60000))
				{
					p.Kill();
					Assert.Fail("engine did not end");
				}
			}

			string strTypes = Path.Combine(m_strDir, "server", "127.0.0.1", "types");
			foreach(string strType in arrUploaded)
			{
				Assert.Equal(File.ReadAllText(Path.Combine(strRun, strType)), File.ReadAllText(Path.Combine(strTypes, strType)));
			}
			// On a refused run the types folder may not exist at all, which counts as 0 files.
			Assert.Equal(arrUploaded.Length, Directory.Exists(strTypes) ? Directory.GetFiles(strTypes).Length : 0);
			string strLog = File.ReadAllText(Path.Combine(m_strDir, "PMTypeUpdate.log"));
			// Splitting on a phrase gives one more piece than its matches. For example, two
			// successes give 3 pieces, and 3 − 1 = 2.
			Assert.Equal(arrUploaded.Length, strLog.Split(new string[] { "pm script succeeded" }, StringSplitOptions.None).Length - 1);
			// the last unit dumps the step's repository: each type's task and its result
			Assert.Equal(arrUploaded.Length, strLog.Split(new string[] { "<TaskMode>Passed</TaskMode>" }, StringSplitOptions.None).Length - 1);
			// Refused credentials end the run at the filter: the units after it do not run.
			Assert.Equal(arrUploaded.Length > 0, strLog.Contains("LoadResourceTypeInfo"));
		}

		// Without the SFMH install key the wizard still starts: the page is shown and the sign-in
		// check refuses the server with Err_1030.
		[Fact]
		public void TypeUpdateSolution_WithoutSFMHRefusesTheServerOnThePage()
		{
			ProcessStartInfo psi = new ProcessStartInfo("mono",
				"CommonCnfgMain.exe -s PMTypeUpdate-Solution.xml -e 1 -q -i PMTypeUpdate-Input.xml");
			psi.WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PMTypeUpdate");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.EnvironmentVariables["TEMP"] = psi.EnvironmentVariables["TMPDIR"] = m_strDir;
			// MONO_REGISTRY_PATH points at a folder that is never created, so the engine sees an
			// empty registry.
			psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(m_strDir, "registry");
			using(Process p = Process.Start(psi))
			{
				// Standard output is read to the end before WaitForExit. Waiting first could stall
				// the child once the pipe fills.
				string strOut = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.Contains("Page: Product Management Server credentials", strOut);
				Assert.Contains("V-0-20073-1030", strOut);
			}
		}
	}
}
