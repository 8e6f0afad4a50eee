/*
 * Copies SQL Server settings from the local machine to the other systems that discovery found, and
 * keeps the SQL Agent service resource in step with the user's choice. Discovery results are rows
 * in sqlPluginRepository.Instances, one per system and instance. The localhost row for an instance
 * is the reference, and rows whose paths differ from it get registry values, and for Analysis
 * Services the msmdsrv.ini file, written over the remote registry and the administrative share.
 * The instance lists listInstancesDiffMasterDB and listInstancesDiffOLAP decide what is
 * replicated, and taskName_TaskIndex must already map each task before the replication methods
 * run.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using System.IO.Ports;

using System.ServiceProcess;
using System.Xml.Serialization;
using Alvovio.VCS.Wizards.WizardCore;
using Alvovio.Wizards.CommonPages;
using System.Windows;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using Alvovio.CCF.Utils;

namespace Alvovio.VCS.Wizards
{
	public partial class SQLWizardStep : WizardCore.CApplicationStep,IRepositoryInstanceProvider
	{
        string[] MSSQLRegRepIncludeKeys = new string[] {"MSSQLServer"
    			,"PROVIDERS"
    			,"Replication"
    			,"SQLServerAgent"
    			,"SQLServerSCP"
    	};
		string MSSQLRegRepExcludeKey = "CurrentVersion";
		string[] MSSearchRegRepIncludeKeys = new string[] { "GlobalAdminBlob"
            , "Language"
    	};

		/// <summary>
		/// The lists and maps below are state shared across the wizard step's partial class; in
		/// this file the two "Diff" lists drive replication and the two service lists record agent
		/// service names.
		/// </summary>
		ArrayList newlyAddedFilestreamInstances = new ArrayList();
		ArrayList newlyAddedFilestreamInstInModifyMode = new ArrayList();
		Dictionary<string,ArrayList> filestream_instance_EnabledSystems = new Dictionary<String,ArrayList>();
		ArrayList existingShareNames = new ArrayList();
		/// <summary>
		/// Entries line up by position with SQLServiceType values 0 to 3 (named-instance prefix,
		/// e.g. "MSSQL$" + instance), next to the matching default-instance service names in
		/// SQLDefaultServices; FileStream (4) has no entry in either array.
		/// </summary>
		String[] SQLServiceTypeSpecificPrefix = new string[] { "MSSQL$", "msftesql$", "SQLAgent$", "MSOLAP$" };
		String[] SQLDefaultServices = new string[] { "MSSQLSERVER","msftesql", "SQLSERVERAGENT", "MSSQLServerOLAPService" };
		/// <summary>
		/// DataTable filter text for selecting rows whose ErrorCode column is nonzero.
		/// </summary>
		private string strErrorCodeSearchQuery = string.Format("ErrorCode <> 0");

		/// <summary>
		/// Instance names to start or stop, filled and read by other members of the class.
		/// </summary>
		ArrayList listInstancesToStartStop = new ArrayList();
		
		ArrayList failedDiscoverInstanceList = new ArrayList();
		ArrayList sqlServicesList = new ArrayList();
		ArrayList sqlServicesListforNewNodes = new ArrayList();
		/// <summary>
		/// Keyed by instance name, holding the ID and master database data and log paths in an
		/// InstancePathDetials.
		/// </summary>
		Dictionary<string,InstancePathDetials> commonInstanceNamesWithDetails = new Dictionary<string, InstancePathDetials>();
		/// <summary>
		/// Maps each TaskName to its row index in sqlWizardRepository.Tasks; the replication
		/// methods index this map directly, so a missing entry throws KeyNotFoundException before
		/// any work starts.
		/// </summary>
		Dictionary<TaskName, int> taskName_TaskIndex = new Dictionary<TaskName, int>();

		/// <summary>
		/// Systems newly added to the service group; when non-empty, updateSQLAgentServiceResources
		/// also records the agent service in sqlServicesListforNewNodes.
		/// </summary>
		ArrayList newlyAddedSGSystemList = new ArrayList();
		/// <summary>
		/// Instance names whose master database paths differ across systems, each handled by
		/// ReplicateMasterDBRegistry.
		/// </summary>
		ArrayList listInstancesDiffMasterDB = new ArrayList();
		/// <summary>
		/// Instance names whose Analysis Services data directory differs across systems, each
		/// handled by ReplicateOlapRegistryAndFile.
		/// </summary>
		ArrayList listInstancesDiffOLAP = new ArrayList();

		/// <summary>
		/// Per-instance path record; all fields start null until filled.
		/// </summary>
		internal class InstancePathDetials
		{
			public string instanceID = null;

			public string masterDBDataPath = null;

			public string masterDBLogPath = null;
		}

		private enum RegRepType
		{
			MSSQL,
			MSSearch
		}
		private enum ResMode
		{
			None,
			Modify,
			Add
		}
		/// <summary>
		/// Managed mirror of the Win32 level-0 share info structure, whose only member is the share
		/// name; sequential Unicode layout lets it be marshalled from native share enumeration
		/// buffers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct SHARE_INFO_0
		{
			public string shi0_netname;
		}

		private enum SQLServiceType
		{
			MSSQL = 0,
			MSSearch = 1,
			Agent =2,
			Analysis=3,
			FileStream=4

		};

		private enum StorageValidationFlags
		{
			AlwaysValidate = 0,
			NeverValidate = 1,
			ValidateIfNewMount = 2 
		};

		/// <summary>
		/// Keys into taskName_TaskIndex; the values 0 to 3 are the enum's own order, not task row
		/// positions.
		/// </summary>
		private enum TaskName
		{
			ChangeServiceConfig = 0,
			FilestreamConfig,
			SystemDataPathConfig,
			AnalysisDatapathConfig
		};

		#region OLAP config

		// Return true if all the instances are similarly installed to Localhost on selected servers
		private bool validateCommonInstancesOLAPPaths(string instanceName)
		{
			string METHOD_NAME = "validateCommonInstancesOLAPPaths";
			GetLogObject().LogFunctionEntry(METHOD_NAME);
			bool retVal = true;

			
			// Finds the localhost row for this instance; the machine name is the NetBIOS name, so
			// SystemName must be stored in that form for a match.
			string localhostQuery = String.Format("SystemName='{0}' AND InstanceName='{1}' ", Environment.MachineName, instanceName);

			DataRow[] localSysRows = sqlPluginRepository.Instances.Select(localhostQuery);
			
			if (localSysRows.Length > 0)
			{
				SQLPluginProxy.SQLRepository.InstancesRow localInstanceRow = (localSysRows[0] as SQLPluginProxy.SQLRepository.InstancesRow);
				// Counts every system whose data directory equals the localhost one, localhost
				// included.
				string instQuery = String.Format("InstanceName='{0}' AND OLAPDataDirectory='{1}'", instanceName, localInstanceRow.OLAPDataDirectory);

				DataRow[] matchingInstRows = sqlPluginRepository.Instances.Select(instQuery);
				// Passes only when every selected system matched, e.g. three selected systems with
				// only two rows sharing D:\OLAP\Data gives 2 != 3 and returns false.
				if (matchingInstRows.Length == serviceGroupSystemList.Count)
				{
					retVal = true;
				}
				else
				{
					GetLogObject().LogError(METHOD_NAME, "The analysis service DB path for the instance " + instanceName + " is not identically installed on the selected systems");
					retVal = false;
				}

			}
			else
			{
				GetLogObject().LogError(METHOD_NAME, "Localhost is not included in the discovery result");
				retVal = false;
			}
			
			GetLogObject().LogFunctionExit(METHOD_NAME);
			return retVal;
		}
		#endregion OLAP config

		// This function is used to replicate the MasterDB registry setting from localhost to the other systems
		// Return true if successfully replicate the values
		public bool ReplicateMasterDBRegistry()
		{
			string METHOD_NAME = "ReplicateMasterDBRegistry";
			GetLogObject().LogFunctionEntry(METHOD_NAME);
			bool retVal = true;

			// Marks the system data path task as started; the index comes from taskName_TaskIndex,
			// so that entry must exist.
			int taskIndex = taskName_TaskIndex[TaskName.SystemDataPathConfig];
			sqlWizardRepository.Tasks[taskIndex].TaskMode = "Started";

			// Loop through each instance which needs to be modified MasterDB path
			foreach (string instanceName in listInstancesDiffMasterDB)
			{
				GetLogObject().LogInfo(METHOD_NAME, "Replicating the MasterDB registry setting for instance: " + instanceName);
				string localhostQuery = String.Format("SystemName='{0}' AND InstanceName='{1}'", System.Environment.MachineName, instanceName);
				// Expects a localhost row for each listed instance; with none, indexing element 0
				// throws and aborts the whole method.
				DataRow[] localhostRows = sqlPluginRepository.Instances.Select(localhostQuery);
				SQLPluginProxy.SQLRepository.InstancesRow localInstRow = (localhostRows[0] as SQLPluginProxy.SQLRepository.InstancesRow);
				string localInstanceId = localInstRow.InstanceID;

				// Selects systems where either the data or the log path differs; the localhost row
				// matches both paths and so is never in this set.
				string query = String.Format("InstanceName='{0}' AND (MasterDBFilePath <> '{1}' OR MasterDBLogPath <> '{2}')", instanceName, localInstRow.MasterDBFilePath, localInstRow.MasterDBLogPath);
				DataRow[] rows = sqlPluginRepository.Instances.Select(query);

				string subkeystr = String.Format(MasterDBParamRegKey, localInstanceId);
				bool bWOW6432 = false;
				// Tries the native registry view first, then the WOW6432Node layout; whichever one
				// works locally is also assumed for every remote system and for the agent key.
				RegistryKey instParameters = Registry.LocalMachine.OpenSubKey(subkeystr);
				if (instParameters == null)
				{
					subkeystr = String.Format(MasterDBParamRegKeyWOW, localInstanceId);
					instParameters = Registry.LocalMachine.OpenSubKey(subkeystr);
					if (instParameters == null)
					{
						GetLogObject().LogError(METHOD_NAME, "Could not connect to the key of the localhost : " + subkeystr);
						retVal = false;
						// A missing local key skips only this instance; remaining instances are
						// still processed and the result is false.
						continue;
					}
					else
					{
						bWOW6432 = true;
					}
				}


				string agentkeystr = "";
				if (!bWOW6432)
				{
					agentkeystr = String.Format(SQLAgentRegKey, localInstanceId);
				}
				else
				{
					agentkeystr = String.Format(SQLAgentRegKeyWOW, localInstanceId);
				}
				RegistryKey agentRegKey = Registry.LocalMachine.OpenSubKey(agentkeystr);
				if (agentRegKey == null)
				{
					GetLogObject().LogError(METHOD_NAME, "Could not connect to the key of the localhost : " + agentkeystr);
					retVal = false;
					continue;
				}

				// Each differing system is handled in its own try block, so one unreachable
				// machine does not stop the others.
				foreach (DataRow row in rows)
				{
					SQLPluginProxy.SQLRepository.InstancesRow instRow = (SQLPluginProxy.SQLRepository.InstancesRow)row;
					string remoteSys = instRow.SystemName;
					GetLogObject().LogInfo(METHOD_NAME, "Replicating the MasterDB and Agent registry setting on the remote system: " + remoteSys);
					try
					{
						//Connect to remote registry and read the MasterDB and Agent registry value from localhost
						RegistryKey remoteHKLM = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteSys);
						if (remoteHKLM == null)
						{
							GetLogObject().LogError(METHOD_NAME, "Could not connect to the remote registry HKLM of system " + remoteSys);
							retVal = false;
							continue;
						}

						// The instance ID can differ per machine; an empty lookup result falls
						// back to the localhost ID on the assumption that both installs use the
						// same ID.
						string remoteInstanceId = GetInstanceIDForInstanceName(instanceName, remoteSys);
						if (remoteInstanceId.Length == 0)
						{
							remoteInstanceId = localInstanceId;
						}

						string remoteSubkeystr = "";
						if (!bWOW6432)
						{
							remoteSubkeystr = String.Format(MasterDBParamRegKey, remoteInstanceId);
						}
						else
						{
							remoteSubkeystr = String.Format(MasterDBParamRegKeyWOW, remoteInstanceId);
						}
						// Opened writable because the values are overwritten in place.
						RegistryKey remoteInstanceParameters = remoteHKLM.OpenSubKey(remoteSubkeystr, true);
						if (remoteInstanceParameters == null)
						{
							GetLogObject().LogError(METHOD_NAME, "Could not connect to the remote registry key " + remoteSubkeystr + " on system " + remoteSys);
							retVal = false;
							continue;
						}

						// Copies the three startup argument values; each copy is independent, so a
						// failure on one still attempts the rest and may leave the remote key
						// partly updated.
						if (!CopyRegistryNameValue(instParameters, remoteInstanceParameters, "SQLArg0"))
							retVal = false;
						if (!CopyRegistryNameValue(instParameters, remoteInstanceParameters, "SQLArg1"))
							retVal = false;
						if (!CopyRegistryNameValue(instParameters, remoteInstanceParameters, "SQLArg2"))
							retVal = false;

						string remoteAgentKeyStr = "";
						if (!bWOW6432)
						{
							remoteAgentKeyStr = String.Format(SQLAgentRegKey, remoteInstanceId);
						}
						else
						{
							remoteAgentKeyStr = String.Format(SQLAgentRegKeyWOW, remoteInstanceId);
						}
						RegistryKey remoteAgentKey = remoteHKLM.OpenSubKey(remoteAgentKeyStr, true);
						if (remoteAgentKey == null)
						{
							GetLogObject().LogError(METHOD_NAME, "Could not connect to the remote registry key " + remoteAgentKeyStr + " on system " + remoteSys);
							retVal = false;
							continue;
						}

						// Agent log file and working directory are copied so the agent follows the
						// relocated instance paths.
						if (!CopyRegistryNameValue(agentRegKey, remoteAgentKey, "ErrorLogFile"))
							retVal = false;
						if (!CopyRegistryNameValue(agentRegKey, remoteAgentKey, "WorkingDirectory"))
							retVal = false;
					}
					catch (Exception ex)
					{
						GetLogObject().LogError(METHOD_NAME, "Failed to replicate the MasterDB/Agent registry setting on the remote system: " + remoteSys);
						GetLogObject().LogError(METHOD_NAME, ex.Message);
						retVal = false;
					}
				}
			}
			return retVal;
		}

		// This function is used to replicate the OLAP registry setting and ini file from localhost to the other systems
		// Return true if successfully replicate the values
		public bool ReplicateOlapRegistryAndFile()
		{
			string METHOD_NAME = "ReplicateOlapRegistryAndFile";
			GetLogObject().LogFunctionEntry(METHOD_NAME);
			bool retVal = true;

			// Marks the Analysis Services data path task as started via its mapped row index.
			int taskIndex = taskName_TaskIndex[TaskName.AnalysisDatapathConfig];
			sqlWizardRepository.Tasks[taskIndex].TaskMode = "Started";

			// Loop through each instance which needs to be modified OLAP path
			foreach (string instName in listInstancesDiffOLAP)
			{
				GetLogObject().LogInfo(METHOD_NAME, "Replicating the OLAP registry and Ini file for the instance: " + instName);
				string localhostQuery = String.Format("SystemName='{0}' AND InstanceName='{1}'", Environment.MachineName, instName);
				DataRow[] localhostRows = sqlPluginRepository.Instances.Select(localhostQuery);
				// Uses the Analysis Services instance ID, not the database engine ID, because the
				// OLAP setup key is keyed by it.
				SQLPluginProxy.SQLRepository.InstancesRow localInstRow = (localhostRows[0] as SQLPluginProxy.SQLRepository.InstancesRow);
				string localInstanceId = localInstRow.OLAPInstanceID;

				// Retreive system which is different from localhost
				string query = String.Format("InstanceName='{0}' AND OLAPDataDirectory <> '{1}'", instName, localInstRow.OLAPDataDirectory);
				DataRow[] rows = sqlPluginRepository.Instances.Select(query);

				//Read the OLAP registry of localhost
				string setupRegKey = String.Format(OLAPSetupRegKey, localInstanceId);
				bool bWOW6432 = false;
				// Same native-then-WOW6432Node lookup as for the master database keys, and the
				// chosen layout is applied to every remote system.
				RegistryKey olapKey = Registry.LocalMachine.OpenSubKey(setupRegKey);
				if (olapKey == null)
				{
					setupRegKey = String.Format(OLAPSetupRegKeyWOW, localInstanceId);
					olapKey = Registry.LocalMachine.OpenSubKey(setupRegKey);
					if (olapKey == null)
					{
						GetLogObject().LogError(METHOD_NAME, "Could not connect to the key of the localhost : " + setupRegKey);
						retVal = false;
						continue;
					}
					else
					{
						bWOW6432 = true;
					}
				}

				foreach (DataRow row in rows)
				{
					SQLPluginProxy.SQLRepository.InstancesRow instRow = (SQLPluginProxy.SQLRepository.InstancesRow)row;
					string remoteSys = instRow.SystemName;
					GetLogObject().LogInfo(METHOD_NAME, "Replicating the OLAP setting on the system: " + remoteSys);
					try
					{
						//Connect to remote registry and write the OLAP registry
						RegistryKey remoteHKLM = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteSys);
						if (remoteHKLM == null)
						{
							GetLogObject().LogError(METHOD_NAME, "Could not connect to the remote registry HKLM of system " + remoteSys);
							retVal = false;
							continue;
						}

						// Falls back to the localhost OLAP instance ID when the remote one cannot
						// be resolved.
						string remoteInstanceId = GetOLAPInstanceIDForInstanceName(instName, remoteSys);
						if (remoteInstanceId.Length == 0)
						{
							remoteInstanceId = localInstanceId;
						}

						string remoteSubkeystr = "";
						if (!bWOW6432)
						{
							remoteSubkeystr = String.Format(OLAPSetupRegKey, remoteInstanceId);
						}
						else
						{
							remoteSubkeystr = String.Format(OLAPSetupRegKeyWOW, remoteInstanceId);
						}
						RegistryKey remoteRegKey = remoteHKLM.OpenSubKey(remoteSubkeystr, true);
						if (remoteRegKey == null)
						{
							GetLogObject().LogError(METHOD_NAME, "Could not connect to the remote registry key " + remoteSubkeystr + " on system " + remoteSys);
							retVal = false;
							continue;
						}
						// Overwrite the remote installation's OLAP DataDir path with the localhost's

						if (!CopyRegistryNameValue(olapKey, remoteRegKey, "DataDir"))
							retVal = false;

						// Copy the msmdsrv.ini file from localhost to remote path = same as msmdsrv.exe especified path
						if (!CopyOLAPIniFile(remoteHKLM
							, instName
							, remoteSys))
							retVal = false;
					}
					catch (Exception ex)
					{
						GetLogObject().LogError(METHOD_NAME, "Failed to replicate the OLAP setting on the system: " + remoteSys);
						GetLogObject().LogError(METHOD_NAME, ex.Message);
						retVal = false;
					}
				}
			}
			return retVal;
		}

		// This function is used to copy the specified registry value from source Regkey to destination regkey
		// Return true if successfully copied
		private bool CopyRegistryNameValue(RegistryKey sourceRegKey, RegistryKey destRegKey, string name)
		{
			string METHOD_NAME = "CopyRegistryNameValue";
			bool retVal = true;

			try
			{
				// Reading both value and kind preserves the registry type, e.g. an expandable
				// string stays expandable on the destination.
				object value = sourceRegKey.GetValue(name);
				// A name absent from the source makes GetValueKind throw, which lands in the catch
				// and yields false without touching the destination.
				RegistryValueKind valueKind = sourceRegKey.GetValueKind(name);
				destRegKey.SetValue(name, value, valueKind);
			}
			catch (Exception ex)
			{
				retVal = false;
				GetLogObject().LogError(METHOD_NAME, "CopyRegistryNameValue Failed. SourceKey=" + sourceRegKey.Name + " DestKey=" + destRegKey.Name);
				GetLogObject().LogError(METHOD_NAME, ex.Message);
			}
			return retVal;
		}

		// This function is used to copy the OLAP ini file from localhost to remote system
		// The msmdsrv.ini file is read from the config path given to msmdsrv.exe in the localhost
		// and copied to the config path given to msmdsrv.exe in the remote system
		// Return true if successfully copied
        private bool CopyOLAPIniFile(RegistryKey remoteHKLMKey, string instanceName, string remoteSystem)
		{
            string METHOD_NAME = "CopyOLAPIniFile";
            GetLogObject().LogInfo(METHOD_NAME, "Replicating the OLAP msmdsrv.ini file on the system: " + remoteSystem);
			bool retVal = false;

			// Read the OLAP ini file Path form the msmdsrv.exe path in the localhost
			// Read OLAP registry -> HKLM\SYSTEM\CurrentControlSet\Services\MSSQLServerOLAPService1 => ImagePath
			// It contains path that looks like: "D:\Program Files\Microsoft SQL Server\MSAS10.ANAL01\OLAP\bin\msmdsrv.exe" -s "D:\Program Files\Microsoft SQL Server\MSAS10.ANAL01\OLAP\Config\" 
			String serviceName = getServiceName(instanceName, SQLServiceType.Analysis);
			// The same service key path is used locally and remotely, so the service name must be
			// identical on both machines.
			string OLAPServiceParaKey = @"SYSTEM\CurrentControlSet\Services\" + serviceName;
			RegistryKey olapPataKey = Registry.LocalMachine.OpenSubKey(OLAPServiceParaKey);

            if (olapPataKey == null)
            {
				GetLogObject().LogError(METHOD_NAME, "Could not connect to the key of the localhost : " + OLAPServiceParaKey);
            }
            else
            {

                string dataConfigDir = "";
                // A missing ImagePath gives null here and the string calls below throw; the
                // exception reaches the caller's catch rather than returning false.
                string ImagePathStr = olapPataKey.GetValue("ImagePath") as string;
                string splitter = " -s ";
                // Takes the text after the last " -s ". Tracing the sample above: the remainder is
                // the quoted Config path, and trimming quotes leaves D:\Program Files\Microsoft
                // SQL Server\MSAS10.ANAL01\OLAP\Config\.
                int splitterIndex = ImagePathStr.LastIndexOf(splitter);
                // An index of 0 means nothing precedes the switch, so it is treated as invalid
                // along with -1 (not found).
                if (splitterIndex > 0)
                {
                    string tmpstr = ImagePathStr.Substring(splitterIndex + splitter.Length);
                    dataConfigDir = tmpstr.Trim(new char[] { '\"'});
                    GetLogObject().LogInfo(METHOD_NAME, "Localhost OLAP Config Path = " + dataConfigDir);
                }
                else
                {
					GetLogObject().LogError(METHOD_NAME, "Invalid ImagePath of Localhost -> " + ImagePathStr);
                    return retVal;
                }

                // Read OLAP registry on of remote -> HKLM\SYSTEM\CurrentControlSet\Services\MSSQLServerOLAPService => ImagePath
                // It contains path that looks like: "D:\Program Files\Microsoft SQL Server\MSAS10.ANAL03\OLAP\bin\msmdsrv.exe" -s "D:\Program Files\Microsoft SQL Server\MSAS10.ANAL03\OLAP\Config\" 
                RegistryKey remoteOlapPataKey = remoteHKLMKey.OpenSubKey(OLAPServiceParaKey);
                // The remote key is opened read-only, since only ImagePath is read from it.
                if (remoteOlapPataKey == null)
                {
                    GetLogObject().LogError(METHOD_NAME, "Could not connect to the remote registry key " + OLAPServiceParaKey + " on system " + remoteSystem);
                }
                else
                {
                    string remoteValueName = "";
                    string remoteImagePathStr = remoteOlapPataKey.GetValue("ImagePath") as string;
                    int remoteSplitterIndex = remoteImagePathStr.LastIndexOf(splitter);
                    if (remoteSplitterIndex > 0)
                    {
                        string tmpstr = remoteImagePathStr.Substring(remoteSplitterIndex + splitter.Length);
                        remoteValueName = tmpstr.Trim(new char[] { '\"' });
                    }
                    else
                    {
						GetLogObject().LogError(METHOD_NAME, "Invalid ImagePath " + remoteImagePathStr + " on system " + remoteSystem);
                        return retVal;
                    }

                    // Both paths are non-empty when execution gets here; the check keeps an empty
                    // path from yielding a root-of-share target.
                    if (dataConfigDir.Length != 0 && remoteValueName.Length != 0)
                    {
                        //Copy msmdsrv.ini file to the config path of the remote system through its administrative share
                        string sourceConfigFile = dataConfigDir + "\\msmdsrv.ini";
                        // Turns a local path into an administrative share path, e.g. remote path
                        // D:\...\Config\ becomes \\SYS2\D$\...\Config\\msmdsrv.ini after replacing
                        // the colon.
                        string targetConfigFile = "\\\\" + remoteSystem + "\\" + remoteValueName + "\\msmdsrv.ini";
                        targetConfigFile = targetConfigFile.Replace(':', '$');

                        GetLogObject().LogInfo(METHOD_NAME, "Copying the following file from Localhost to the system: " + remoteSystem);
						GetLogObject().LogInfo(METHOD_NAME, sourceConfigFile + " --> " + targetConfigFile);
                        try
                        {
                            // Overwrites any existing remote ini file; only a successful copy sets
                            // the result to true.
                            File.Copy(sourceConfigFile, targetConfigFile, true);
                            retVal = true;
                        }
                        catch (Exception ex)
                        {
							GetLogObject().LogError(METHOD_NAME, "Failed to write the file: " + targetConfigFile + " on system " + remoteSystem);
                            GetLogObject().LogError(METHOD_NAME, ex.Message);
                        }
                    }
                }
            }

			return retVal;

		}

		/// <summary>
		/// Reconciles the agent service resource with the AgSelected flag: creates or recovers it
		/// when selected and absent, deletes it when deselected, brings it back from offline when
		/// kept, then resets its Lanman attributes.
		/// </summary>
		private bool updateSQLAgentServiceResources(SQLWizardStepRep.SQLServerRow sqlServerRow)
		{
			string METHOD_NAME = "updateSQLAgentServiceResources";
			GetLogObject().LogFunctionEntry(METHOD_NAME);
			bool status = true;
			HGroup group = WizardCore.WizardCoreStep.Group;
			HResource resource = null;
			SQLWizardStepRep.AgentRow[] agentRowsArray = sqlServerRow.GetAgentRows();
			// Does nothing unless an agent row exists and AgSelected has a value; the first agent
			// row is the only one handled.
			if (agentRowsArray.Length > 0 && !sqlServerRow.IsIsAgSelectedNull())
			{
			    SQLWizardStepRep.AgentRow agentRow = agentRowsArray[0];
                if (agentRow.IsResourceHandleNull() && sqlServerRow.IsAgSelected)
                {
                    GetLogObject().LogInfo(METHOD_NAME, string.Format("Adding SQL Agent service resource for instance: {0}", sqlServerRow.InstanceName));
                    // A previously deleted resource for the agent service is preferred over
                    // creating a new one.
                    resource = recoverDeletedGenericServiceResource(getServiceName(sqlServerRow, SQLServiceType.Agent));
                    if (resource == null)
                    {
                        resource = createGenericServiceResource(sqlServerRow, getServiceName(sqlServerRow, SQLServiceType.Agent), getServiceResourceSuffix
                                                                                                                                    (SQLServiceType.Agent), true);

                        // Linking needs the SQL Server resource handle; without it the new
                        // resource is not linked or stored and the method reports failure.
                        if (resource != null && !sqlServerRow.IsResourceHandleNull())
                        {
                            // The SQL Server resource is attached as a child of the agent
                            // resource, and the handle is stored on the agent row so later calls
                            // take the existing-resource branches.
                            resource.AddChild(((HResource)(sqlServerRow.ResourceHandle)));
                            agentRow.ResourceHandle = resource;
                            this.sqlServicesList.Add(getServiceName(sqlServerRow.InstanceName, SQLServiceType.Agent)); // Special add since at this point the Added/Modified/Deleted state is not tagged yet.

                        }
                        else
                        {
                            GetLogObject().LogError(METHOD_NAME, string.Format("failed to create Agent service resource for instance: {0}", sqlServerRow.InstanceName));
                            status = false;
                        }

                    }
                    else
                    {
                        // A recovered resource is stored back on the agent row, but is not added
                        // to sqlServicesList here.
                        resource.Recover();
                        agentRow.ResourceHandle = resource;
                    }
                }
                else if (!sqlServerRow.IsAgSelected && !agentRow.IsResourceHandleNull())
                {
                    GetLogObject().LogInfo(METHOD_NAME, "Deleting SQL Agent service resource for instance: " + sqlServerRow.InstanceName);
                    resource = agentRow.ResourceHandle as HResource;
                    // The handle is reset to DBNull so a later call sees the agent as absent, and
                    // the service name is dropped from both service lists.
                    group.DeleteResource((HResource)resource);
                    agentRow.ResourceHandle = DBNull.Value;
                    if (this.sqlServicesList.Contains(getServiceName(sqlServerRow.InstanceName, SQLServiceType.Agent)))
                    {
                        this.sqlServicesList.Remove(getServiceName(sqlServerRow.InstanceName, SQLServiceType.Agent));
                    }
                    if (this.sqlServicesListforNewNodes.Contains(getServiceName(sqlServerRow.InstanceName, SQLServiceType.Agent)))
                    {
                        this.sqlServicesListforNewNodes.Remove(getServiceName(sqlServerRow.InstanceName, SQLServiceType.Agent));
                    }
                }
                else if (!agentRow.IsResourceHandleNull() && sqlServerRow.IsAgSelected)
                {
                    resource = agentRow.ResourceHandle as HResource;
                    // A kept resource that is offline is recovered; any other mode is left as is.
                    if (resource.Mode == OBJECT_MODE.OFFLINE)
                    {
                        resource.Recover();
                    }
                }
                //Update Lanman Resource Name on the Agent Service Resource
                if (!agentRow.IsResourceHandleNull())
                {
                    resource = agentRow.ResourceHandle as HResource;
                    // Attributes are first reset to no virtual name, so clearing the default
                    // virtual server's Lanman name also clears it here.
                    resource[AttrNames.LANMANRESNAME] = new HAttribute("");
                    resource[AttrNames.USEVIRTUALNAME] = new HAttribute(false);
                    if (hSQLlServiceGroup.DefaultVirtualServer.LanmanResName != null && hSQLlServiceGroup.DefaultVirtualServer.LanmanResName.Length != 0)
                    {
                        resource[AttrNames.USEVIRTUALNAME] = new HAttribute(true);
                        this.GetLogObject().LogInfo("Lanman Resource Name is: ", hSQLlServiceGroup.DefaultVirtualServer.LanmanResName);
                        resource[AttrNames.LANMANRESNAME] = new HAttribute(hSQLlServiceGroup.DefaultVirtualServer.LanmanResName);
                    }
                }
                // For newly added systems the service is recorded separately only when it was not
                // already recorded in sqlServicesList during this call or earlier.
                if (newlyAddedSGSystemList.Count > 0 && !this.sqlServicesList.Contains(getServiceName(sqlServerRow.InstanceName, SQLServiceType.Agent)) && !agentRow.IsResourceHandleNull())
                {
                    this.sqlServicesListforNewNodes.Add(getServiceName(sqlServerRow.InstanceName, SQLServiceType.Agent)); // Special add since at this point the Added/Modified/Deleted state is not tagged yet.
                }
			}

            GetLogObject().LogFunctionExit(METHOD_NAME);
            return status;
        }
    }
}
