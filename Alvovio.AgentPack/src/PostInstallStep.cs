/*
 * Runs after the agent pack is installed, sharing one static configuration repository that the
 * first instance builds and that GetDataRW hands to the host. Its public actions write that
 * repository to an XML file in the temp folder, record whether a client solution's registry key
 * exists and warn if it does not, start a type-update program from a subfolder, and in add or
 * repair mode warn which installed product options would be removed. Each action logs its entry
 * and exit, and logs exceptions rather than rethrowing them.
 */
using System;
using System.Data;
using System.Text;
using CCCommonInterfaces;
using Alvovio.Installer.Logger;
using Alvovio.Installer.Common;
using Microsoft.Win32;
using System.Reflection;
using System.Diagnostics;
using CalneVia;

namespace Alvovio.AgentPack
{
	public class PostInstallStep: CStep
	{
		/// <summary>
		/// Only whether this key exists under HKLM decides the installed status; no values inside
		/// it are read.
		/// </summary>
		private const string vcsoneClientKeyName = @"SOFTWARE\Gardetec\VALTAREN\{AE48BF2D-5A63-4ee4-92DB-203562A228C9}\Solutions\rennomex.soln.vcsone.client";
		//install options repository
		private static AgentPackConfigurationRepository repository = null;
		//Constructor of PostInstallStep
		public PostInstallStep()
		{
			//check whether repository has been initialized already by custom action
			if(repository == null )
			{
				// if not, then initialize
				repository = new AgentPackConfigurationRepository();
				// The field is static, so every later instance reuses this repository and sees the
				// state that other instances set.
				repository.InitializeRepository();
			}
		}

		public override int GetDataRW(ref DataSet o_pdsStepDS)
		{
			// Hands out the shared repository object itself, so any change the caller makes
			// affects what the other methods read; 0 means success.
			o_pdsStepDS = repository;
			return 0;
		}

		//save user selected resource options
		public void SaveSelectedResourceOptions()
		{
			//entering the function
			string strFunctionName = MethodBase.GetCurrentMethod().Name;
			GetLogObject().LogFunctionEntry(strFunctionName);

			try
			{
				// If TEMP is unset, the null concatenates as empty, giving "\ResourceTypes.xml" at
				// the root of the current drive.
				string strResPath = System.Environment.GetEnvironmentVariable("TEMP")
					+ "\\ResourceTypes.xml";
				repository.WriteXml(strResPath);                
			}
			catch(Exception ex)
			{
				GetLogObject().LogError(strFunctionName, "failed to save selected install options with error: " + ex.Message);
			}
			//leaving the function
			GetLogObject().LogFunctionExit(strFunctionName);
		}

		//check if VCS client software is installed
		public void CheckVCSOneClientInstalled()
		{
			string strFunctionName = MethodBase.GetCurrentMethod().Name;
			GetLogObject().LogFunctionEntry(strFunctionName);

			try
			{
				RegistryKey hklmKey = Registry.LocalMachine;
				if( hklmKey != null )
				{
					RegistryKey vcsoneClientKey = null;
					//get registry settings for VCS Client install on this machine					
					vcsoneClientKey = hklmKey.OpenSubKey( vcsoneClientKeyName);
					if(vcsoneClientKey!= null)
					{
						//client is thought to be installed
						repository.SoftwareInfo[(int)RepConstants.SOFTWARE_INFO.VCSClient].Installed
							= (int)RepConstants.INSTALL_STATUS.INSTALLED;
					}
					else
					{
						//client not installed, show warning to user
						repository.SoftwareInfo[(int)RepConstants.SOFTWARE_INFO.VCSClient].Installed
							= (int)RepConstants.INSTALL_STATUS.NOT_INSTALLED;
						// The warning is only informational: the status is already recorded, and
						// the method returns normally.
						GetGuiContainer().ShowMessage(this, ResourceInfo.GetString("Err_1101_VCSOneNotInstalled")
							, "", enumMSGFLAGS.MSG_OK, enumMSGDEFAULTBTN.DEF_BTN1, enumMSGICON.MSGICON_WARNING, "", null);
					}
				}
			}
			catch(Exception ex)
			{
				GetLogObject().LogError(strFunctionName, "Could not check VCS One client installed: "
					+ ex.Message);			
			}

			//leaving the function
			GetLogObject().LogFunctionExit(strFunctionName);
		}

		public void LaunchTypeUpdate()
		{
			string strFunctionName = MethodBase.GetCurrentMethod().Name;
			GetLogObject().LogFunctionEntry(strFunctionName);

			try
			{
				string strDir = @"\PMTypeUpdate";
				// The executable has the running process's own name, so a host run as Setup from
				// C:\Inst starts C:\Inst\PMTypeUpdate\Setup.exe with -s
				// "C:\Inst\PMTypeUpdate\PMTypeUpdate-Solution.xml" -e 1.
				string strExe = Process.GetCurrentProcess().ProcessName + ".exe";
				//construct the file path
				string strFile64Bit = System.Environment.CurrentDirectory + strDir + @"\" + strExe;
				GetLogObject().LogInfo(strFunctionName, "64-bit CCFEngine file path is " + strFile64Bit);
				Process processClient = new Process();
				processClient.StartInfo.FileName = strFile64Bit;
				processClient.StartInfo.UseShellExecute = true;
				processClient.StartInfo.CreateNoWindow = false;
				processClient.StartInfo.WorkingDirectory = System.Environment.CurrentDirectory + strDir;
				processClient.StartInfo.Arguments = "-s \"" + System.Environment.CurrentDirectory + strDir 
					+ "\\PMTypeUpdate-Solution.xml\" -e 1";		
				// Start does not wait for the process, so no exit code is checked and failures
				// after launch go unlogged.
				processClient.Start();
			}
			catch(Exception ex)
			{
				GetLogObject().LogError(strFunctionName, "failed to launch type update wizard with error: " + ex.Message);
			}
			//leaving the function
			GetLogObject().LogFunctionExit(strFunctionName);
		}

		public void WarnUnconfigureResources()
		{
			string strFunctionName = MethodBase.GetCurrentMethod().Name;
			GetLogObject().LogFunctionEntry(strFunctionName);
			try
			{
				CalneVia.CCalneVia calneVia = new CalneVia.CCalneVia();
				DataSet dsCurrentConst = null;
				((CStep)calneVia).GetDataRW(ref dsCurrentConst);
				int nInstallMode = calneVia.getInstallMode();
				// Only add and repair modes are checked, so other modes show no warning.
				if (nInstallMode == (int)RepConstants.INSTALL_MODE.INSTALL_ADD || nInstallMode == (int)RepConstants.INSTALL_MODE.INSTALL_REPAIR)
				{
					string strExistingOptionList = "";
					if (IsExistingOptionSetToRemove(ref strExistingOptionList))
					{
						GetGuiContainer().ShowMessage(this, string.Format(ResourceInfo.GetString("Warn_01_ResourceConfigured"), strExistingOptionList), ""
						, enumMSGFLAGS.MSG_OK, enumMSGDEFAULTBTN.DEF_BTN1, enumMSGICON.MSGICON_EXCLA, "", null);
					}
				}
			}
			catch(Exception ex)
			{
				GetLogObject().LogError(strFunctionName, ex.Message);	
			}

			GetLogObject().LogFunctionExit(strFunctionName);
		}

		/// <summary>
		/// For each product option marked installed, flags it in add mode when no AddedOptions row
		/// has its ID, and always in repair mode. On an exception it logs the error and returns
		/// whatever flag was set before the failure, possibly with an empty list.
		/// </summary>
		private bool IsExistingOptionSetToRemove(ref string optionList)
		{
			bool bIsExistingOptionSetToRemove = false;
			String strFunctionName = MethodBase.GetCurrentMethod().Name;
			GetLogObject().LogFunctionEntry(strFunctionName);
			
			try
			{
				CalneVia.CCalneVia calneVia = new CalneVia.CCalneVia();
				DataSet dsCurrentConst = null;
				VALTARENRep valtarenRep = null;
				((CStep)calneVia).GetDataRW(ref dsCurrentConst);
				// If the DataSet is not a VALTARENRep, this yields null, and the loop throws into
				// the catch.
				valtarenRep = dsCurrentConst as VALTARENRep;

				StringBuilder strOptionList = new StringBuilder();
				optionList = "";
				foreach(VALTARENRep.ProdOptionsRow optionRow in valtarenRep.ProdOptions)
				{
					if (optionRow.IsInstalled)
					{
						int nInstallMode = calneVia.getInstallMode();
						if (nInstallMode == (int)RepConstants.INSTALL_MODE.INSTALL_ADD)
						{
							// Single quotes in the ID are doubled to keep the filter a valid
							// string literal, so O'X becomes OptionID = 'O''X'.
							string filter = String.Format("OptionID = '{0}'", Convert.ToString(optionRow.ID).Replace("'", "''"));
							DataRow[] foundAddedRows = valtarenRep.AddedOptions.Select(filter);
							if (foundAddedRows.Length == 0)
							{
								bIsExistingOptionSetToRemove = true;
								strOptionList.Append(optionRow.ID);
								strOptionList.Append(", ");
							}
						}
						else if (nInstallMode == (int)RepConstants.INSTALL_MODE.INSTALL_REPAIR)
						{
							bIsExistingOptionSetToRemove = true;
							strOptionList.Append(optionRow.ID);
							strOptionList.Append(", ");
						}
					}
				}
				if (bIsExistingOptionSetToRemove)
				{
					// Each flagged ID adds a trailing ", ", so "A, B, " (6 characters) is cut to
					// its first 4, "A, B".
					if (strOptionList.Length > 2)
						optionList = strOptionList.ToString().Substring(0, strOptionList.Length - 2);
				}
			}
			catch(Exception ex)
			{
				GetLogObject().LogError(strFunctionName, ex.Message);
			}

			GetLogObject().LogFunctionExit(strFunctionName);
			return bIsExistingOptionSetToRemove;
		}
	}
}
