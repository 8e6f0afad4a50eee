/*
 * Configures SQL Server FILESTREAM for the instances chosen in the wizard and checks whether
 * Analysis Services (OLAP) can be kept selected. On the filestream side,
 * UpdateSQLFilestreamResource creates, recovers or deletes filestream resources and fills
 * newlyAddedFilestreamInstances and newlyAddedFilestreamInstInModifyMode. ConfigureFilestream
 * later reads those two lists: it sets level 0 through WMI on other systems, sets level 3 on the
 * local machine, reads the level back from the registry and records the result in the
 * FilestreamConfig task row. Share-name validation first fills existingShareNames through
 * NetShareEnum, then compares each pending share name against it and can block the next page. On
 * the OLAP side, the code compares each system's OLAP data directory in the plugin repository and
 * looks for an analysis service already used in another service group, then either blocks the
 * page, warns, or unselects analysis in the wizard repository.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Alvovio.CCF;
using Alvovio.CCF.UMIFramework;
using Alvovio.VCS.Wizards.WizardCore;
using Alvovio.VCS.Wizards;
using Alvovio.Wizards.CommonPages;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using Alvovio.Win32.PortObj;
using CommonApp.Modules.DataLoader;
using Alvovio.CCF.Log;
using SQLPluginProxy;
using VCSHelper;

namespace Alvovio.VCS.Wizards
{
    public partial class SQLWizardStep : CApplicationStep , IRepositoryInstanceProvider
    {
        #region SQLWizardStep Functions
        #region Filestream Configuration

        #region Filestream Enabling
        /// <summary>
        /// Runs two passes over instance lists that UpdateSQLFilestreamResource must already have
        /// filled. A failure on one instance sets success to false, but the loop goes on with the
        /// remaining instances. The task row moves from Started to Passed or Failed.
        /// </summary>
        public void ConfigureFilestream()
        {
            string functionName = "ConfigureFilestream";
            GetLogObject().LogFunctionEntry(functionName);
            bool success = true;
            // DisableFilestreamOnRemoteSystems uses the same task row to show per-system progress
            // text while this method runs.
            int taskIndex = taskName_TaskIndex[TaskName.FilestreamConfig];
            sqlWizardRepository.Tasks[taskIndex].TaskMode = "Started";
            foreach (string instanceName in newlyAddedFilestreamInstances)
            {
                // The first matching wizard row supplies the instance ID, which is used for the
                // share-name lookup, and the flag that says whether filestream is already enabled.
                string whereClause = string.Format("InstanceName='{0}'", instanceName);
                SQLWizardStepRep.SQLServerRow[] sqlServerRows = sqlWizardRepository.SQLServer.Select(whereClause) as SQLWizardStepRep.SQLServerRow[];
                ArrayList systemList = GetFilestreamEnabledSystemsForInstance(instanceName);
                // disable the filestream on all remote systems
                if (systemList != null && systemList.Count > 0)
                {
                    if (sqlServerRows.Length >= 0)
                    {
                        // The whole list is passed on; the callee skips the local machine, so only
                        // the other systems get level 0.
                        if (!DisableFilestreamOnRemoteSystems(systemList, instanceName, sqlServerRows[0].InstanceID))
                        {
                            success = false;
                        }
                    }
                    else
                    {
                        GetLogObject().LogError(functionName, "failed to get the instance id for the instance name " + instanceName);
                    }
                }

                // The local machine is enabled only when the row does not already mark filestream
                // as enabled, and always at level 3.
                if (!sqlServerRows[0].IsFilestreamEnabled)
                {
                    // The share name comes from the local registry key for this instance ID, or is
                    // the instance name when that key is absent.
                    if (!EnableSQLFilestream(Environment.MachineName, instanceName, getFilestreamShareName(instanceName, sqlServerRows[0].InstanceID), 3))
                    {
                        GetLogObject().LogError(functionName, "Wizard failed to enable sql filestream on this system with level 3 for instance "+instanceName);
                        GetLogObject().LogInfo(functionName, string.Format("Please enable the SQL FIlestream for instance {0} on this system using the SQL Configuration manager", instanceName));
                        success = false;
                    }
                    else if (!VerifyFilestreamEnabled(instanceName, 3))
                    {
                        GetLogObject().LogError(functionName, "Wizard failed to enable  sql filestream with enable level 3 on this system for instance " + instanceName);
                        GetLogObject().LogInfo(functionName, string.Format("Please enable the SQL FIlestream for instance {0} on this system using the SQL Configuration manager", instanceName));
                        GetLogObject().LogInfo(functionName, "Ensure that the filestream share name does not contain any special characters and the system name can be resolved using netbios");
                        GetLogObject().LogInfo(functionName, "Ensure that the same share name does not exist on this system");
                        success = false;
                    }
                }
            }

            // code for disabling the filestream configuration on any remote systems
            foreach (string instanceName in newlyAddedFilestreamInstInModifyMode)
            {
                string whereClause = string.Format("InstanceName='{0}'", instanceName);
                SQLWizardStepRep.SQLServerRow[] sqlServerRows = sqlWizardRepository.SQLServer.Select(whereClause) as SQLWizardStepRep.SQLServerRow[];
                ArrayList systemList = GetFilestreamEnabledSystemsForInstance(instanceName);
                ArrayList systemsToRemove = new ArrayList();
                // Example: filestream is enabled on NODE1 and NODE2, and the new systems are NODE2
                // and NODE3; only NODE2 goes into systemsToRemove.
                foreach (string systemName in newlyAddedSGSystemList)
                {
                    if (systemList.Contains(systemName))
                    {
                        systemsToRemove.Add(systemName);
                    }
                }
                // disable the filestream on all remote systems
                if (systemsToRemove != null && systemsToRemove.Count > 0)
                {
                    if (sqlServerRows.Length >= 0)
                    {
                        if (!DisableFilestreamOnRemoteSystems(systemsToRemove, instanceName, sqlServerRows[0].InstanceID))
                        {
                            success = false;
                        }
                    }
                    else
                    {
                        GetLogObject().LogError(functionName, "failed to get the instance id for the instance name " + instanceName);
                    }
                }
            }

            // The task outcome combines both passes; any single failure marks the whole task as
            // failed.
            if (success)
            {
                sqlWizardRepository.Tasks[taskIndex].TaskMode = "Passed";
                sqlWizardRepository.Tasks[taskIndex].TaskStatus = Strings.TaskSucceeded;
            }
            else
            {
                sqlWizardRepository.Tasks[taskIndex].TaskMode = "Failed";
                sqlWizardRepository.Tasks[taskIndex].TaskStatus = Strings.changeFilestreamConfigTaskFailed;
            }

            GetLogObject().LogFunctionExit(functionName);
        }

        /// <summary>
        /// Sets level 0 through WMI on each listed system except the local one, and updates the
        /// task status text before each call so progress is visible. The method keeps going after a
        /// failure and returns false if any call failed. An empty list returns true.
        /// </summary>
        private bool DisableFilestreamOnRemoteSystems(ArrayList systemList, string instanceName, string instanceID)
        {
            string functionName = "DisableFilestreamOnRemoteSystems";
            GetLogObject().LogFunctionEntry(functionName);
            bool success = true;
            int taskIndex = taskName_TaskIndex[TaskName.FilestreamConfig];
            foreach (string systemName in systemList)
            {
                // The comparison ignores case. The local machine is left alone because
                // ConfigureFilestream enables it separately at level 3.
                if (string.Compare(systemName, Environment.MachineName, true) != 0)
                {
                    sqlWizardRepository.Tasks[taskIndex].TaskStatus = string.Format(Strings.changeFilestreamConfigTask, systemName, instanceName);
                    if (!EnableSQLFilestream(systemName, instanceName, getFilestreamShareName(instanceName, instanceID), 0))
                    {
                        success = false;
                        GetLogObject().LogError(functionName, string.Format("Filestream configuration failed on {0} for instance {1}", systemName, instanceName));
                    }
                }
            }
            GetLogObject().LogFunctionExit(functionName);
            return success;
        }

        /// <summary>
        /// Binds to the filestream WMI class on the named machine and enumerates its instances. On
        /// each object whose InstanceName matches without regard to case, it invokes the
        /// configuration method with the level and the share name. It returns true if at least one
        /// matching object was invoked without an exception. It returns false when no object
        /// matches or when connecting or invoking throws; the exception is logged, not rethrown.
        /// This file calls it with level 0 to disable and level 3 to enable.
        /// </summary>
        public bool EnableSQLFilestream(string systemName, string instanceName, string shareName, int enableLevel)
        {
            string functionName = "EnableSQLFilestream";
            GetLogObject().LogFunctionEntry(functionName);
            bool success = false;
            // The machine is addressed by a UNC-style prefix, for example "\\NODE2" followed by
            // the class path constant, so a remote system is reached through WMI over the network.
            string classPath = @"\\" + systemName + WMI_CLASS_PATH_FILESTREAM;
            GetLogObject().LogInfo(functionName, string.Format("Filestream class path for instance {0} is {1}", instanceName, classPath));
            try
            {
                ManagementClass managementClass = new ManagementClass(classPath);
                ManagementObjectCollection moc = managementClass.GetInstances();
                foreach (ManagementObject managementObject in moc)
                {
                    string currentInstanceName = managementObject["InstanceName"] as string;
                    if (string.Compare(currentInstanceName, instanceName, true) == 0)
                    {
                        GetLogObject().LogInfo(functionName, "Enabling the filestream with level " + enableLevel.ToString());
                        object[] args = new object[2];
                        args[0] = enableLevel;
                        args[1] = shareName;
                        // The argument order, level first and share name second, must match the
                        // parameter order of the WMI method.
                        object result = managementObject.InvokeMethod(WMI_METHOD_FILESTREAM, args);
                        success = true;
                        GetLogObject().LogInfo(functionName, "Invoke method on filestream results : " + result.ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                GetLogObject().LogError(functionName, exc.ToString());
                GetLogObject().LogError(functionName, string.Format("Enable filestream on the system {0} failed with the message {1} for instance {2}", systemName, exc.Message, instanceName));
            }
            GetLogObject().LogFunctionExit(functionName);
            return success;
        }

        /// <summary>
        /// Returns true when the filestream registry key built from the instance ID exists under
        /// HKEY_LOCAL_MACHINE on this machine. Any exception while opening the key yields false.
        /// </summary>
        private bool IsSQLFilestreamInstalled(string instanceID)
        {
            string functionName = "IsSQLFilestreamInstalled";
            GetLogObject().LogFunctionEntry(functionName);
            bool success = false;
            string registryKey = string.Format(FilestreamRegistryKey, instanceID);
            try
            {
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(registryKey);
                if (regkey != null)
                {
                    success = true;
                }
            }
            catch (Exception exc)
            {
                GetLogObject().LogError(functionName, exc.Message);
                GetLogObject().LogError(functionName, exc.ToString());
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Any level above 0 counts as enabled. A missing key or a failed read also returns 0, so
        /// those cases count as disabled too.
        /// </summary>
        public bool IsSQLFilestreamEnabled(string instanceName)
        {
            return GetFilestreamEnableLevelOnLocalSystem(instanceName) > 0;
        }

        /// <summary>
        /// Starts with the instance name as a default and replaces it with the ShareName value from
        /// the local registry key when that key exists. If the key exists but has no ShareName
        /// value, the result is null, not the instance name. Exceptions are logged and leave the
        /// default in place.
        /// </summary>
        private string getFilestreamShareName(string instanceName, string instanceID)
        {
            string functionName = "getFilestreamShareName";
            GetLogObject().LogFunctionEntry(functionName);
            string shareName = instanceName;
            string registryKey = string.Format(FilestreamRegistryKey, instanceID);
            try
            {
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(registryKey);
                if (regkey != null)
                {
                    shareName = regkey.GetValue("ShareName") as string;
                    GetLogObject().LogInfo(functionName, string.Format("The filestream share name for instance {0} is {1}", shareName, instanceName));
                }
            }
            catch (Exception exc)
            {
                GetLogObject().LogError(functionName, exc.Message);
                GetLogObject().LogError(functionName, exc.ToString());
            }
            GetLogObject().LogFunctionExit(functionName);
            return shareName;
        }
        #endregion Filestream Enabling

        /// <summary>
        /// Brings the filestream resource in line with the row's IsFileStreamSelected flag, in one
        /// of three cases. If the flag is set and there is no handle, it recovers or creates the
        /// resource, attaches it under the SQL Server resource and records the instance as newly
        /// added. If the flag is cleared and a handle exists, it deletes the resource subtree,
        /// clears the handle and removes the instance from both lists. If the flag is set and a
        /// handle exists, it only recovers an offline resource. It returns false only when creation
        /// fails.
        /// </summary>
        private bool UpdateSQLFilestreamResource(SQLWizardStepRep.SQLServerRow sqlServerInstanceRow)
        {
            string functionName = "UpdateSQLFilestreamResource";
            GetLogObject().LogFunctionEntry(functionName);
            bool success = true;
            HGroup hSG = Group;
            HResource hResFS = null;
            SQLWizardStepRep.FileStreamRow[] fileStreamRow = sqlServerInstanceRow.GetFileStreamRows();
            HResource hParentRes = null;
            // Nothing happens when there is no FileStream child row or the selection flag is
            // DBNull; reading a DBNull column through the typed property would throw.
            if ( (fileStreamRow.Length > 0) && (!sqlServerInstanceRow.IsIsFileStreamSelectedNull()) )
            {
                hParentRes = (HResource)sqlServerInstanceRow.ResourceHandle;
                if (fileStreamRow[0].IsResourceHandleNull() && sqlServerInstanceRow.IsFileStreamSelected)
                {
                    // need to create a new resource
                    GetLogObject().LogInfo(functionName, string.Format("Adding SQL Filestream resource for instance: {0}", sqlServerInstanceRow.InstanceName));
                    // The instance is recorded before recovery or creation is attempted, so it is
                    // listed even when creation then fails.
                    newlyAddedFilestreamInstances.Add(sqlServerInstanceRow.InstanceName);
                    // Looks first in the service group's per-type resource map for an existing
                    // filestream resource with this instance name, so one is reused before a new
                    // one is made.
                    hResFS = RecoverDeletedFilestreamResource(sqlServerInstanceRow.InstanceName);
                    if (hResFS == null)
                    {
                        hResFS = CreateFilestreamResource(sqlServerInstanceRow);
                        // A new resource is attached only when the SQL Server row has its own
                        // resource handle; otherwise the step counts as failed.
                        if (hResFS != null && !sqlServerInstanceRow.IsResourceHandleNull() )
                        {
                            hParentRes.AddChild(hResFS);
                            fileStreamRow[0].ResourceHandle = hResFS;
                        }
                        else
                        {
                            GetLogObject().LogError(functionName, string.Format("failed to create Filestream resource for instance: {0}", sqlServerInstanceRow.InstanceName));
                            success = false;
                        }
                    }
                    else
                    {
                        // already resource is present just recover the newly created resource
                        hSQLlServiceGroup.RecoverResourceTree(hResFS);
                        // The handle is stored first so that later passes take the
                        // selected-with-handle case.
                        fileStreamRow[0].ResourceHandle = hResFS;
                        // Only the first filestream-type child decides the outcome. If it is
                        // offline, it is recovered and the resource is not added again. If it is
                        // not offline, the loop stops and the resource is still added as a child.
                        // If there is no such child, the resource is added.
                        TVector<HResource> tResChildren = hParentRes.Children;
                        bool addResourceAsChild = true;
                        foreach (HResource hResChildRes in tResChildren)
                        {
                            if (hResChildRes.Type == ResTypes.SQLFILESTREAM)
                            {
                                if (
                                        hResChildRes.Mode == OBJECT_MODE.OBJ_MODE_OFFLINE
                                   )
                                {
                                    hResChildRes.Recover();
                                    addResourceAsChild = false;
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        if (addResourceAsChild)
                        {
                            hParentRes.AddChild(hResFS);
                        }
                    }
                }
                else if (!sqlServerInstanceRow.IsFileStreamSelected && !fileStreamRow[0].IsResourceHandleNull())
                {
                    GetLogObject().LogInfo(functionName, "Deleting SQL Filestream resource for instance: " + sqlServerInstanceRow.InstanceName);
                    // The stored handle and the row's own resource handle identify the subtree
                    // that DeleteChildTree removes from the group.
                    hResFS = fileStreamRow[0].ResourceHandle as HResource;
                    hSG.DeleteChildTree(hResFS, (HResource)sqlServerInstanceRow.ResourceHandle);
                    // Setting DBNull makes IsResourceHandleNull true, so the create branch runs
                    // again if the user selects filestream for this instance once more.
                    fileStreamRow[0].ResourceHandle = DBNull.Value;
                    //This object could be there in add or modify mode only
                    if (newlyAddedFilestreamInstances.Contains(sqlServerInstanceRow.InstanceName))
                    {
                        newlyAddedFilestreamInstances.Remove(sqlServerInstanceRow.InstanceName);
                    }
                    if (newlyAddedFilestreamInstInModifyMode.Contains(sqlServerInstanceRow.InstanceName))
                    {
                        newlyAddedFilestreamInstInModifyMode.Remove(sqlServerInstanceRow.InstanceName);
                    }
                }
                else if (!fileStreamRow[0].IsResourceHandleNull() && sqlServerInstanceRow.IsFileStreamSelected )
                {
                    // A handle that does not cast to HResource becomes null here, and reading Mode
                    // on it would throw.
                    hResFS = fileStreamRow[0].ResourceHandle as HResource;
                    if (hResFS.Mode == OBJECT_MODE.OBJ_MODE_OFFLINE)
                    {
                        hSQLlServiceGroup.RecoverResourceTree(hResFS);
                    }
                }
                // This runs after whichever case applied above. Example: systems were added to the
                // service group, and INST1 kept an existing filestream resource without being
                // newly added, so INST1 goes into the modify-mode list. ConfigureFilestream then
                // turns filestream off for INST1 on those new systems.
                if (newlyAddedSGSystemList.Count > 0 && !newlyAddedFilestreamInstances.Contains(sqlServerInstanceRow.InstanceName))
                {
                    if (!fileStreamRow[0].IsResourceHandleNull())
                    {
                        newlyAddedFilestreamInstInModifyMode.Add(sqlServerInstanceRow.InstanceName);
                    }
                }
            }
            GetLogObject().LogFunctionExit(functionName);
            return success;
        }

        /// <summary>
        /// Returns the first filestream-type resource whose INSTANCENAME matches without regard to
        /// case. It returns null when the group has no resource of that type or none matches.
        /// </summary>
        private HResource RecoverDeletedFilestreamResource(string instanceName)
        {
            string functionName = "RecoverDeletedFilestreamResource";
            GetLogObject().LogFunctionEntry(functionName);
            HResource hRes = null;
            if (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.SQLFILESTREAM))
            {
                TVector<HResource> tResourceHandles = hSQLlServiceGroup.ResourceOfType[ResTypes.SQLFILESTREAM];
                foreach (HResource hResFilestream in tResourceHandles)
                {
                    string instName = (string)hResFilestream[AttrNames.INSTANCENAME];
                    if (instName.Length <= 0)
                    {
                        // An empty instance name stands for the default instance, so it is
                        // compared as MSSQLSERVER.
                        instName = "MSSQLSERVER";
                    }
                    if (string.Compare(instName, instanceName, true) == 0)
                    {
                        hRes = hResFilestream;
                        break;
                    }
                }
            }
            return hRes;
        }

        /// <summary>
        /// Returns the stored filestream handle only when the row's flag is set and the first
        /// FileStream row holds a handle; otherwise it returns null. The method assumes at least
        /// one FileStream row exists whenever the flag is set.
        /// </summary>
        private HResource GetFilestreamResourceHandle(SQLWizardStepRep.SQLServerRow sqlServerRow)
        {
            HResource resHandle = null;
            if (!sqlServerRow.IsIsFileStreamSelectedNull() && sqlServerRow.IsFileStreamSelected)
            {
                SQLWizardStepRep.FileStreamRow[] fsRows = sqlServerRow.GetFileStreamRows();
                if (!fsRows[0].IsResourceHandleNull())
                {
                    resHandle = fsRows[0].ResourceHandle as HResource;
                }
            }
            return resHandle;
        }
        #region Verification routines

        /// <summary>
        /// Reads the EnableLevel value from the local HKEY_LOCAL_MACHINE filestream key for the
        /// instance's ID. It returns 0 when the key is missing. Any exception also gives 0 after
        /// logging, for example unboxing a missing (null) value or a value that is not stored as an
        /// int.
        /// </summary>
        private int GetFilestreamEnableLevelOnLocalSystem(string instanceName)
        {
            const string functionName = "GetFilestreamEnableLevelOnLocalSystem";
            GetLogObject().LogFunctionEntry(functionName);
            int retVal = (int)0;
            try
            {
                GetLogObject().LogInfo(functionName, "Retrieving filestream enable level on local system for instance: " + instanceName);
                string instanceID = GetInstanceIDForInstanceName(instanceName);
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(string.Format(FilestreamRegistryKey, instanceID));
                if (regkey != null)
                {
                    object key = regkey.GetValue(EnableLevel);
                    retVal = (int)key;
                    GetLogObject().LogInfo(functionName,string.Format( "Filestream settings are enabled for instance {0} with enable level {1}", instanceName, retVal.ToString()));
                }
                else
                {
                    GetLogObject().LogError(functionName, "Failed to connect to filestream settings");
                    GetLogObject().LogFunctionExit(functionName);
                }
            }
            catch (Exception exc)
            {
                GetLogObject().LogError(functionName,exc.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Requires an exact match. For example, asking for level 3 when the registry holds 2
        /// returns false, even though 2 still counts as enabled.
        /// </summary>
        private bool VerifyFilestreamEnabled(string instanceName, int enableLevel)
        {
            const string functionName = "VerifyFilestreamEnabled";
            GetLogObject().LogFunctionEntry(functionName);
            bool success = true;
            int currentEnableLevel = GetFilestreamEnableLevelOnLocalSystem(instanceName);
            if (enableLevel != currentEnableLevel)
            {
                success = false;
                GetLogObject().LogInfo(functionName,"enable level verification failure");
            }
            GetLogObject().LogFunctionExit(functionName);
            return success;
        }

        /// <summary>
        /// Clears the page block first, then refreshes existingShareNames, then validates. The
        /// refresh must come before the validation because the validation reads that list. If any
        /// instance is flagged, an error naming the instances is shown and the wizard cannot move
        /// to the next page.
        /// </summary>
        public void ValidateFilestreamShareNames()
        {
            string functionName = "VerifyFilestreamEnabled";
            GetLogObject().LogFunctionEntry(functionName);
            sqlWizardRepository.CanGoNext[0].CanGoNextPage = true;
            // The returned list is not needed here because the method updates the shared field in
            // place.
            GetNetSharesOnSystem();
            string instanceNamesWithInvalidShareNames = ValidateFileStreamFileshareNames();
            if(instanceNamesWithInvalidShareNames.Length > 0)
            {
                umiMsgBox.ShowMessage("Err_30014_INVALID_FILESTREAM_SHARES", Messages.Err_30014_INVALID_FILESTREAM_SHARESFormat(instanceNamesWithInvalidShareNames));
                sqlWizardRepository.CanGoNext[0].CanGoNextPage = false;
            }
            GetLogObject().LogFunctionExit(functionName);
        }

        /// <summary>
        /// Checks only rows that are selected with filestream chosen and not yet enabled locally,
        /// since enabling those will create a share. A share name is flagged if it already exists
        /// on this machine or contains '$'. For example, "SQLFS$" is flagged. The flagged instance
        /// names are joined into one string for the message.
        /// </summary>
        private string ValidateFileStreamFileshareNames()
        {
            string functionName = "VerifyFilestreamEnabled";
            GetLogObject().LogFunctionEntry(functionName);
            ArrayList instanceNamesWithDuplicateShareNames = new ArrayList();
            string whereClause = "IsSelected=true AND IsFileStreamSelected=true";
            SQLWizardStepRep.SQLServerRow[] rows = sqlWizardRepository.SQLServer.Select(whereClause) as SQLWizardStepRep.SQLServerRow[];
            foreach (SQLWizardStepRep.SQLServerRow row in rows)
            {
                if (!IsSQLFilestreamEnabled(row.InstanceName))
                {
                    string shareName = getFilestreamShareName(row.InstanceName, row.InstanceID);
                    // The existing-share check comes first, so an instance whose name both exists
                    // and contains '$' is logged and listed only once.
                    if (existingShareNames.Contains(shareName))
                    {
                        GetLogObject().LogError(functionName, string.Format("The share name {0} already existing on this system for instance {1}", shareName, row.InstanceName));
                        instanceNamesWithDuplicateShareNames.Add(row.InstanceName);
                    }
                    else if (shareName != null && shareName.IndexOf('$') >= 0)
                    {
                        GetLogObject().LogError(functionName, string.Format("The share name {0} Contains an invalid character for instance {1}", shareName, row.InstanceName));
                        instanceNamesWithDuplicateShareNames.Add(row.InstanceName);
                    }
                }
            }
            GetLogObject().LogFunctionExit(functionName);
            return ArrayListToString(instanceNamesWithDuplicateShareNames);
        }

        /// <summary>
        /// Enumerates the local machine's shares at information level 0, asking for all entries in
        /// one buffer. On success it replaces existingShareNames with the share names. On a nonzero
        /// status it logs the error and leaves the previous contents of the list unchanged.
        /// </summary>
        private ArrayList GetNetSharesOnSystem()
        {
            const string functionName = "GetNetSharesOnSystem";
            GetLogObject().LogFunctionEntry(functionName);
            int structSize = Marshal.SizeOf(typeof(SHARE_INFO_0));
            int entriesRead = 0;
            int totalEntriesRead = 0;
            int resumeHandle = 0;
            IntPtr shareInfo = IntPtr.Zero;
            StringBuilder sbServerName = new StringBuilder(Environment.MachineName);
            // Level 0 selects the SHARE_INFO_0 layout, which must match the struct size used to
            // step through the buffer.
            int success = NetShareEnum(sbServerName, 0, ref shareInfo, MAX_PREFERRED_LENGTH, ref entriesRead, ref totalEntriesRead, ref resumeHandle);
            if (success == 0)
            {
                existingShareNames.Clear();
                IntPtr iter = shareInfo;
                for (int i = 0; i < entriesRead; i++)
                {
                    SHARE_INFO_0 shareInformation = (SHARE_INFO_0)Marshal.PtrToStructure(iter, typeof(SHARE_INFO_0));
                    existingShareNames.Add(shareInformation.shi0_netname);
                    // The address is advanced through a 64-bit integer so pointer arithmetic is
                    // correct on both 32-bit and 64-bit processes.
                    iter = new IntPtr(iter.ToInt64() + structSize);
                }
                // PtrToStructure has already copied each name into a managed string, so the
                // unmanaged buffer that NetShareEnum allocated can be freed here.
                NetApiBufferFree(shareInfo);
            }
            else
            {
                GetLogObject().LogError(functionName, "Failed to enumerate the existing shares on the local system");
            }
            GetLogObject().LogFunctionExit(functionName);
            return existingShareNames;
        }

        #endregion

        #endregion Filestream Configuration

        #region SQL OLAP Configuration

        /// <summary>
        /// Returns whether OLAP counts as installed on every selected system for this instance and
        /// version. Through the ref parameter it also returns the local machine's OLAP data
        /// directory from the plugin repository. The path is left unchanged when there is no row
        /// for this machine. The local lookup filters by instance name only, not by version.
        /// </summary>
        private bool getOlapInstallationDetails(string instanceName, string sqlVersion, ref string olapDataDirectoryPath)
        {
            string functionName = "GetOlapInstallationDetails";
            GetLogObject().LogFunctionEntry(functionName);
            bool isOLAPInstalled = IsOlapInstalledOnAllSelectedSystems(instanceName, sqlVersion);
            string whereClause = string.Format("SystemName='{0}' AND InstanceName='{1}'", Environment.MachineName, instanceName);
            DataRow[] sqlServerRow = sqlPluginRepository.Instances.Select(whereClause);
            if ( sqlServerRow.Length > 0)
            {
                SQLRepository.InstancesRow dataRow = sqlServerRow[0] as SQLRepository.InstancesRow;
                olapDataDirectoryPath = dataRow.OLAPDataDirectory;
                GetLogObject().LogInfo(functionName, "OLAPDataDirectory in Localhost = " + olapDataDirectoryPath);
            }
            GetLogObject().LogFunctionExit(functionName);
            return isOLAPInstalled;
        }

        /// <summary>
        /// Returns false when the instance's analysis service is already configured in another
        /// service group. Otherwise it returns false as soon as any repository row for this name
        /// and version has a null or empty OLAP data directory. For example, a directory on NODE1
        /// and an empty one on NODE2 gives false. When no rows match, the result is true.
        /// </summary>
        private bool IsOlapInstalledOnAllSelectedSystems(string instanceName, string sqlVersion)
        {
            string functionName = "IsOlapInstalledOnAllSelectedSystems";
            GetLogObject().LogFunctionEntry(functionName);
            string whereClause = string.Format("InstanceName='{0}' AND SQLVersion='{1}'", instanceName, sqlVersion);
            bool isOLAPInstalled = true;
            DataRow[] sqlServerRow = sqlPluginRepository.Instances.Select(whereClause);

            if (IsAnlaysisInstanceConfiguredInOtherSG(instanceName))
            {
                isOLAPInstalled = false;
            }
            else
            {
                foreach (DataRow dataRow in sqlServerRow)
                {
                    SQLRepository.InstancesRow instRow = dataRow as SQLRepository.InstancesRow;
                    if (instRow.IsOLAPDataDirectoryNull() || instRow.OLAPDataDirectory.Length==0)
                    {
                        isOLAPInstalled = false;
                        GetLogObject().LogInfo(functionName, "OLAP is not installed on system: " + instRow.SystemName + " for instace " + instanceName);
                        break;
                    }
                }
            }
            GetLogObject().LogFunctionExit(functionName);
            return isOLAPInstalled;
        }

        /// <summary>
        /// Resolves the cluster from the address held by the credentials adviser and asks whether
        /// the analysis service name for this instance is already used as a SERVICENAME attribute
        /// value. The selected service group name and the search system list are passed with the
        /// query. It returns true when a group is returned, and false when the cluster cannot be
        /// resolved.
        /// </summary>
        private bool IsAnlaysisInstanceConfiguredInOtherSG(string instanceName)
        {
            bool retVal = false;
            string functionName = "IsAnlaysisInstanceConfiguredInOtherSG";
            GetLogObject().LogFunctionEntry(functionName);
            HGroup hGrpCnfgrdWithAnalysisRes = null;
            HCluster hCluster = HCluster.FromName(stepData.CredentialsAdviser[0].PMIP);
            //Assigning SystemList as it could have come from CCF Wizard in case of upgrade 
            //or wizard system list option for new installation
            TVector<string> tSearchSysList = new TVector<string>();
            string sgName = stepData.OptionsAdviser[0].SelectedServiceGroup;
            // The system list is copied into a TVector because that is the type the cluster query
            // takes.
            foreach (string sysName in serviceGroupSystemList)
            {
                tSearchSysList.Add(sysName);
            }
            if (hCluster != null)
            {
                hGrpCnfgrdWithAnalysisRes = hCluster.IsAttributeValueInUse(AttrNames.SERVICENAME, getServiceName(instanceName, SQLServiceType.Analysis), sgName, tSearchSysList);
            }
            if (hGrpCnfgrdWithAnalysisRes != null)
            {
                GetLogObject().LogInfo(functionName, "Resource for SQL analysis Server instance: " + instanceName + " Already configured in SG: " + hGrpCnfgrdWithAnalysisRes.Name);
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            GetLogObject().LogFunctionExit(functionName);
            return retVal;
        }

        /// <summary>
        /// Relies on the ResourceState stored in the first Analysis row, not on a live query. It
        /// returns true only when that row holds an HResource and the stored state equals online.
        /// </summary>
        private bool isAnalysisResourceOnline(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            string functionName = "isAnalysisResourceOnline";
            GetLogObject().LogFunctionEntry(functionName);
            bool retVal = false;
            SQLWizardStepRep.AnalysisRow[] analysisRow = sqlInstanceRow.GetAnalysisRows();
            if (analysisRow.Length > 0)
            {
                HResource hResAnalysis = analysisRow[0].ResourceHandle as HResource;
                if ((hResAnalysis != null) && (analysisRow[0].ResourceState == (int)OBJECT_STATE.OBJ_STATE_ONLINE))
                {
                    retVal = true;
                    GetLogObject().LogInfo(functionName, string.Format("SQL Server Analysis service resource {0} is online for instance {1}.", hResAnalysis.Name, sqlInstanceRow.InstanceName));
                }
            }
            GetLogObject().LogFunctionExit(functionName);
            return retVal;
        }

        /// <summary>
        /// Clears the caller's list, then collects each instance of this SQL version whose OLAP is
        /// not on every system and whose analysis resource is recorded as online. It returns true
        /// when at least one instance was found.
        /// </summary>
        private bool GetOnlineUncommonOLAPInstanceList(string sqlVersion, ref ArrayList onlineUnCommonOLAPInstances)
        {
            string functionName = "GetOnlineUncommonOLAPInstanceList";
            GetLogObject().LogFunctionEntry(functionName);
            bool success = false;
            onlineUnCommonOLAPInstances.Clear();
            SQLWizardStepRep.SQLServerRow[] sqlInstanceRows = sqlWizardRepository.SQLServer.Select(string.Format("SQLVersion='{0}'",sqlVersion)) as SQLWizardStepRep.SQLServerRow[];
            foreach (SQLWizardStepRep.SQLServerRow sqlInstanceRow in sqlInstanceRows)
            {
                if (!IsOlapInstalledOnAllSelectedSystems(sqlInstanceRow.InstanceName, sqlVersion) &&
                    isAnalysisResourceOnline(sqlInstanceRow))
                {
                    onlineUnCommonOLAPInstances.Add(sqlInstanceRow.InstanceName);
                    success = true;
                }
            }
            if (success)
            {
                GetLogObject().LogError(functionName, string.Format("Analysis server service is not installed on all the selected systems and is online in the current selected servicegroup for these instances {0} for editing ", ArrayListToString(onlineUnCommonOLAPInstances)));
            }
            GetLogObject().LogFunctionExit(functionName);
            return success;
        }

        /// <summary>
        /// Like the online variant, but an existing analysis resource handle is enough, whatever
        /// its state. The online instances are therefore a subset of these.
        /// </summary>
        private bool GetUncommonOLAPInstanceList(string sqlVersion, ref ArrayList unCommonOLAPInstances)
        {
            string functionName = "GetUncommonOLAPInstanceList";
            GetLogObject().LogFunctionEntry(functionName);
            bool success = false;
            unCommonOLAPInstances.Clear();
            SQLWizardStepRep.SQLServerRow[] sqlInstanceRows = sqlWizardRepository.SQLServer.Select(string.Format("SQLVersion='{0}'", sqlVersion)) as SQLWizardStepRep.SQLServerRow[];
            foreach (SQLWizardStepRep.SQLServerRow sqlInstanceRow in sqlInstanceRows)
            {
                SQLWizardStepRep.AnalysisRow[] analysisRow = sqlInstanceRow.GetAnalysisRows();
                if (analysisRow.Length > 0 && !analysisRow[0].IsResourceHandleNull() && !IsOlapInstalledOnAllSelectedSystems(sqlInstanceRow.InstanceName, sqlVersion))
                {
                    unCommonOLAPInstances.Add(sqlInstanceRow.InstanceName);
                    success = true;
                }
            }
            if (success)
            {
                GetLogObject().LogError(functionName, string.Format("Analysis server service is not installed for these instances {0}", ArrayListToString(unCommonOLAPInstances)));
            }
            GetLogObject().LogFunctionExit(functionName);
            return success;
        }

        /// <summary>
        /// Clears both the analysis selection and the OLAP-installed flag on the first row matching
        /// each uncommon instance's name and version. The boolean result of the list call is not
        /// needed, because an empty list simply skips the loop.
        /// </summary>
        private void filterOLAPInstances(string sqlVersion)
        {
            string functionName="filterOLAPInstances";
            GetLogObject().LogFunctionEntry(functionName);
            ArrayList uncommonOLAPInstances = new ArrayList();
            GetUncommonOLAPInstanceList(sqlVersion, ref uncommonOLAPInstances);
            foreach (string olapInstance in uncommonOLAPInstances)
            {
                SQLWizardStepRep.SQLServerRow[] sqlInstanceRows = sqlWizardRepository.SQLServer.Select(string.Format("InstanceName='{0}' AND SQLVersion='{1}'", olapInstance, sqlVersion)) as SQLWizardStepRep.SQLServerRow[];
                if (sqlInstanceRows.Length > 0)
                {
                    sqlInstanceRows[0].IsAnalysisSelected = false;
                    sqlInstanceRows[0].IsOlapInstalled = false;
                }
            }
            GetLogObject().LogFunctionExit(functionName);
            return;
        }

        /// <summary>
        /// Checks only when ServiceGroupModeOption is 1; every other mode passes at once. If any
        /// analysis resource is online without OLAP on every system, an error is shown and the step
        /// fails. Otherwise, offline cases bring up an Abort/Retry/Ignore warning with the second
        /// button as the default. Abort fails the step, and Retry or Ignore both unselect analysis
        /// for the listed instances.
        /// </summary>
        private bool ValidateOLAPConfiguration(string sqlVersion)
        {
            if (stepData.OptionsAdviser[0].ServiceGroupModeOption != 1)
            {
                return true;
            }
            ArrayList analysisServiceNotOnAllSysInstances = new ArrayList();
            bool success = true;
            if (GetOnlineUncommonOLAPInstanceList(sqlVersion, ref analysisServiceNotOnAllSysInstances))
            {
                umiMsgBox.ShowMessage("Err_30017_UNCOMMON_OLAP_ONLINE_INSTANCES", Messages.Err_30017_UNCOMMON_OLAP_ONLINE_INSTANCESFormat(ArrayListToString(analysisServiceNotOnAllSysInstances)));
                success = false;
            }
            else
            if (GetUncommonOLAPInstanceList(sqlVersion, ref analysisServiceNotOnAllSysInstances))
            {
                if (umiMsgBox.ShowMessage("Warn_30018_UNCOMMON_OLAP_OFFLINE_INSTANCES", Messages.Warn_30018_UNCOMMON_OLAP_OFFLINE_INSTANCESFormat(ArrayListToString(analysisServiceNotOnAllSysInstances)), CCCommonInterfaces.enumMSGFLAGS.ABORT_RETRY_IGNORE | CCCommonInterfaces.enumMSGFLAGS.WARN_ICON, CCCommonInterfaces.enumMSGDEFAULTBTN.DEFAULT_2ND_BUTTON) == CCCommonInterfaces.enumMSGResults.IDABORT)
                {
                    success = false;
                }
                else
                {
                    UnselectAnalysisServerServiceFromRep(analysisServiceNotOnAllSysInstances);
                }
            }
            return success;
        }

        /// <summary>
        /// Matches rows by instance name only, not version. When several rows share a name, only
        /// the first one returned is changed, and names with no matching row are skipped.
        /// </summary>
        private void UnselectAnalysisServerServiceFromRep(ArrayList analysisInstances)
        {
            foreach (string instName in analysisInstances)
            {
                string whereClause = string.Format("InstanceName='{0}'", instName);
                SQLWizardStepRep.SQLServerRow[] servRow = sqlWizardRepository.SQLServer.Select(whereClause) as SQLWizardStepRep.SQLServerRow[];
                if (servRow.Length > 0)
                {
                    servRow[0].IsAnalysisSelected = false;
                }
            }
        }
        #endregion

        #endregion SQLWizardStep Functions
    }

}
