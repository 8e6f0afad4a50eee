using System;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Collections;
using System.Text;
using System.Data;
using CCCommonInterfaces;
using logfrmwork;
using CalneVia;
using Alvovio.CCF.Utils;

namespace Alvovio.Installer.Common
{
	/// <summary>
	/// Wizard step that records localized welcome, licence and finish pages in its repository,
	/// marks already installed solutions and options, and shows warnings for cluster node selection
	/// and option issues.
	/// </summary>
	public class DefaultStep : CStep
    {
        // Default Locale to be used if locale for language of the OS machine is not supported by the install.
        private const string defaultLocale = "enu";
        // Constants for HTML File Name
        private const string licenseFile = "LICENSE.HTM";
        private const string welcomeFileForInstall = "InstallWelcome.html";
        private const string welcomeFileForUninstall = "UnInstallWelcome.html";
        private const string finishFileForInstall = "InstallFinish.html";
        private const string finishFileForUninstall = "UnInstallFinish.html";

        private string valtarenProcessDir;
        private VALTARENRep valtarenRepository;
        private DefaultStepRepository pageRepository;

        public DefaultStep()
		{
			calneVia = new CCalneVia();
			m_dsStepRep = new DefaultStepRepository(); // From CStep Base
			pageRepository = this.m_dsStepRep as DefaultStepRepository;
			calneVia.getVALTARENProcessDir(out valtarenProcessDir);
			// Ensures the directory ends in a backslash so the locale folder name can be appended
			// directly.
			if(valtarenProcessDir.LastIndexOf('\\') != (valtarenProcessDir.Length - 1))
			{
				valtarenProcessDir = valtarenProcessDir + @"\";
			}
			
			DataSet mergedData = null;
			calneVia.GetDataRW(out mergedData);
			valtarenRepository = mergedData as VALTARENRep;
		}

		private CalneVia.CCalneVia calneVia;

		private string GetWelcomeFileName()
		{
			string sWelcomeFile = "";
			int installMode = calneVia.getInstallMode();
			if(installMode == (int)enumInstallMode.FRESH || 
				installMode == (int)enumInstallMode.MODIFY )
			{
				sWelcomeFile = welcomeFileForInstall;
			}
			else if(installMode == (int)enumInstallMode.UNINSTALL)
			{
				sWelcomeFile = welcomeFileForUninstall;
			}

			string strUpgradePrefix = "";
			// IsIsUpgradeNull is checked first because reading a null typed DataSet column throws;
			// an empty Workflow table means no upgrade prefix.
			if(this.pageRepository.Workflow.Count > 0 && !this.pageRepository.Workflow[0].IsIsUpgradeNull() && this.pageRepository.Workflow[0].IsUpgrade)
	        {
		         strUpgradePrefix = "upgrade";
	        }
			// Example: upgrade flag set, product prefix "P1" and fresh install give
			// "upgradeP1InstallWelcome.html". For a mode other than fresh, modify or uninstall the
			// base name is empty, so only the prefixes remain.
			return strUpgradePrefix + GetProductPrefix() + sWelcomeFile;
		}

		private string GetLocaleFolderName()
		{
			// Falls back to "enu" when the process directory has no folder named after the
			// three-letter Windows language name, for example "deu".
			CultureInfo culture = new CultureInfo(GetLCID());
			string strLayout = culture.ThreeLetterWindowsLanguageName;
			DirectoryInfo LayoutFolder = new DirectoryInfo(valtarenProcessDir + strLayout);
			if(!LayoutFolder.Exists)
			{
				strLayout = defaultLocale;
			}
			return strLayout;
		}
		private string GetProductPrefix()
		{
			string strProductPrefix = "";
			// An empty Workflow table yields no prefix, so unprefixed file names are used.
			if(pageRepository.Workflow.Count >0)
			{
				strProductPrefix = pageRepository.Workflow[0].ProductPrefix;
			}
			return strProductPrefix;
		}
		/// <summary>
		/// This method loads WelcomeFile table.
		/// Finish.Property file defines different names for file in different installmode. This method
		/// evaluates the installMode and calls GetWelcomeFileName() to get the name of the file.
		/// </summary>

		public void LoadWelcomeFile()
		{
			string welcomeFilePath = valtarenProcessDir + GetLocaleFolderName() + @"\" + GetWelcomeFileName();
			
			// Files might already be loaded of there is installpage then unload page.
			if(pageRepository.WelcomeFile.Count >0)
			{
				pageRepository.WelcomeFile[0].FileName = welcomeFilePath;
			}
			else
			{
				pageRepository.WelcomeFile.AddWelcomeFileRow(welcomeFilePath);
			}
		}

		/// <summary>
		/// This method loads LicenseFile table
		/// </summary>
		
		public void LoadLicenseFile()
		{
			string     licenseFilePath;
			licenseFilePath = valtarenProcessDir + this.GetLocaleFolderName() + @"\" + this.GetProductPrefix() + licenseFile;
			if(this.pageRepository.LicenseFile.Count >0)
			{
				this.pageRepository.LicenseFile[0].FileLocation = licenseFilePath;
			}
			else
			{
				this.pageRepository.LicenseFile.AddLicenseFileRow(licenseFilePath);
			}
		}

		// Loads the finish page text to the repository
		public void LoadFinishFile()
		{	
			ResourceManager rm = new ResourceManager("Alvovio.Installer.Common.Resources", this.GetSolnPlugin().GetType().Assembly);
			// Both resource texts are read before the mode is known, so a missing key for either
			// one throws here, even when that text would not be used.
			string finishFileContentForInstall = rm.GetObject(GetProductPrefix() + "FinishForInstall").ToString();
			string finishFileContentForUninstall = rm.GetObject(GetProductPrefix() + "FinishForUninstall").ToString();

			int installMode = calneVia.getInstallMode();
			// Repair shares the install finish page here, while GetWelcomeFileName gives repair no
			// welcome file name.
			if(installMode == (int)(enumInstallMode.FRESH) || 
				installMode == (int)(enumInstallMode.REPAIR) ||
				installMode == (int)(enumInstallMode.MODIFY) )
			{
				CreateFinishHTMLFile(finishFileContentForInstall, Path.GetTempPath() + GetProductPrefix() + finishFileForInstall);
			}
			else if(installMode == (int)(enumInstallMode.UNINSTALL) )
			{
				CreateFinishHTMLFile(finishFileContentForUninstall, Path.GetTempPath() + GetProductPrefix() + finishFileForUninstall);			
			}
		}
		/// <summary>
		/// Creates the temporary html file, and loads that to repository.
		/// The content for install and uninstall mode files is in the resource file.
		/// </summary>
		/// <param name="finishPageHTMLPath">Path to the temporary file</param>
		/// <param name="finishFileContents">Contents of the Finish page</param>
		private void CreateFinishHTMLFile(string finishFileContents, string finishPageHTMLPath)
		{
			// The finish page is written as UTF-16 to the temp directory and then recorded,
			// keeping the same single-row rule as the welcome file.
			FileOperationHelper.CreateFile(finishPageHTMLPath, finishFileContents, System.Text.Encoding.Unicode);
			if(pageRepository.FinishFile.Count > 0)
			{
				pageRepository.FinishFile[0].FileName = finishPageHTMLPath;
			}
			else
			{
				pageRepository.FinishFile.AddFinishFileRow(finishPageHTMLPath);
			}
		}

		/// <summary>
		/// This method checks if there is any product installed on the local machine.
		/// This method should only be called if the workflow for the product supports 
		/// Modify/Repair/Uninstall
		/// </summary>
		public void ModifyModeDiscovery()
		{

			// Any exception from discovery is logged and swallowed, so the wizard continues
			// without discovery results.
			string methodName = MethodBase.GetCurrentMethod().Name;
			GetLogObject().LogFunctionEntry(methodName);
			try
			{
				string nodeName = System.Net.Dns.GetHostName();
				// The node is always described to discoverNode as a member of WORKGROUP.
				string domainName = "WORKGROUP"; 
				string errorMessage = null;
				string warningMessage = null;
				string servicePackInstalled = null;
				string buildNumber = null;

				ArrayList productInstalled = null;
				ArrayList productDeployed  = null;

				GetGuiContainer().UpdateStatus(Strings.DiscoveryProgressStatus);
				calneVia.discoverNode(nodeName, domainName, out errorMessage, out warningMessage, 
					out productInstalled, out productDeployed, out servicePackInstalled, out buildNumber);
				DataSet mergedData = null;
				calneVia.GetDataRW(out mergedData);
			}
			catch(Exception e)
			{
				GetLogObject().LogError(methodName, e.Message);
			}

			GetLogObject().LogFunctionExit(methodName);

		}
		/// <summary>
		/// This method will be called as Pre Component step.This will called right after 
		/// the host machine discovery is made.
		/// This function changes VALTARENRep dataset. Options are marked as installed.
		/// </summary>
		public void PreOptionSelection()
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			GetLogObject().LogFunctionEntry(methodName);
			try
			{ 
				// Uses a fresh proxy and a fresh copy of the data rather than the fields set in
				// the constructor.
				CalneVia.CCalneVia calneVia = new CCalneVia();
				DataSet mergedData = null;
				calneVia.GetDataRW(out mergedData);
				CalneVia.VALTARENRep valtarenRepository = mergedData as CalneVia.VALTARENRep;
				
				// Following check needs to be done for each parent solution.
				
				for(int i =0;i<valtarenRepository.ProdSolutions.Count;i++)
				{
					CalneVia.VALTARENRep.ProdSolutionsRow prodSoln = valtarenRepository.ProdSolutions[i];
					StringBuilder clausePart2 = new StringBuilder();
					foreach (CalneVia.VALTARENRep.ProdParentSolutionsRow prodParentSln in prodSoln.GetProdParentSolutionsRows())
					{
						clausePart2.Append(",'");
						clausePart2.Append(prodParentSln.ID);
						clausePart2.Append("'");
					}

					//                  Finding those host solutions, which were child solutions of this prodSolution for which qualified.
					string parentClause =@"SolutionID IN ('" + prodSoln.ID + @"'" + clausePart2 + @")";
					DataRow[] HostfilteredSolns = valtarenRepository.HostSolutions.Select(parentClause);
					if (HostfilteredSolns.Length > 0)
					{ 
						prodSoln.IsInstalled = true; 
						string solutionIDClause = "SolutionID = '" + prodSoln.ID + "'";
						DataRow[] filteredProdOptions = valtarenRepository.ProdOptions.Select(solutionIDClause);
						// Options are marked installed only inside an installed solution and only
						// when the host reports the same option ID.
						foreach(DataRow prodOptionRow in filteredProdOptions )
						{
							CalneVia.VALTARENRep.ProdOptionsRow prodOption = prodOptionRow as CalneVia.VALTARENRep.ProdOptionsRow;
							string optionClause = "OptionID = '" + prodOption.ID + "'";
							DataRow[] hostOptions = valtarenRepository.HostOptions.Select(optionClause);
							if (hostOptions.Length > 0)
							{
								prodOption.IsInstalled = true;
							}
						}
					}
				}
				
			}
			catch(Exception e)
			{
				GetLogObject().LogError(methodName, e.Message);
			}
			GetLogObject().LogFunctionExit(methodName);
		}
		/// <summary>
		/// Shows an information message, with no way to cancel, when not every cluster node is
		/// selected.
		/// </summary>
		public void WarnIfNotAllClusterNodesSelected()
		{
			if(!calneVia.allClusterNodesSelected())
			{
				GetGuiContainer().ShowMessage(this, Alvovio.Installer.Common.Strings.Warn_NotAllClusterNodesSelected, "", enumMSGFLAGS.MSG_OK, enumMSGDEFAULTBTN.MSG_DEFAULT_BTN1,
					enumMSGICON.MSG_ICON_INFORMATION, "", null);
			}
		}
		public void DisplayOptionSpecificWarningMessages()
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			GetLogObject().LogFunctionEntry(methodName);
			try
			{
				DataSet mergedData = null;
				CalneVia.VALTARENRep valtarenRepository = null;
				calneVia.GetDataRW(out mergedData);
				valtarenRepository = mergedData as CalneVia.VALTARENRep;
				bool isUpgrade = false;
				DataRow[] hostInfoRow;
				// The Select call is guarded because filtering on IsUpgrade throws when the
				// HostInfo table has no columns.
				if(valtarenRepository.HostInfo.Columns.Count >0)
				{
					hostInfoRow = valtarenRepository.HostInfo.Select("IsUpgrade = 'true'");
					if(hostInfoRow.Length >0)
					{
						isUpgrade = true;
					}

				}
				int installMode =calneVia.getInstallMode();
				// A fresh install over an upgradable host is reported as an upgrade, so that the
				// upgrade warnings are requested.
				if(installMode == (int)enumInstallMode.FRESH )
				{
					if(isUpgrade)
					{
						installMode = (int)enumInstallMode.UPGRADE;
					}
				}
				string messageStr = "";
				calneVia.getOptionSpecificWarningMessages(installMode, out messageStr);
				// A message is shown only when at least one warning is returned.
				if(messageStr.Length >0)
				{
					GetGuiContainer().ShowMessage(this, messageStr, "", enumMSGFLAGS.MSG_OK, enumMSGDEFAULTBTN.MSG_DEFAULT_BTN1,
						enumMSGICON.MSG_ICON_INFORMATION, "", null);
				}
			}
			catch(Exception e)
			{
				GetLogObject().LogError(methodName, e.Message);
			}
			GetLogObject().LogFunctionExit(methodName);
		}

    }
}
