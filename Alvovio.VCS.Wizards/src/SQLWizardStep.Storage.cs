/*
 * Builds and maintains the storage side of SQL Server instances inside the cluster service group
 * hSQLlServiceGroup. AddSQLRegRep chains the registry-replication helpers: it picks a parent,
 * reconciles existing REGREP resources, then finds or creates the regrep, fills in its keys,
 * releases a stale mount and attaches the current one. buildStorageResourcesForSqlInstance turns
 * the wizard's data-file and volume rows into mount storage under the SQL or filestream resource
 * through addStorageResource. sqlWizardRepository.RegRepVolume[0].MountPoint is shared state:
 * loadRegRepDrive writes it, and AddSQLRegRep and removeChildMount compare against it. Other
 * methods query drives, mount differences, MS Search service resources and filestream systems.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Security;
using System.Windows.Forms;
using System.ServiceProcess;

using Alvovio.VCS.Wizards.WizardCore;
using Alvovio.CCF.UMIFramework;
using Alvovio.CCF.Log;

namespace Alvovio.VCS.Wizards
{
    public partial class SQLWizardStep : CApplicationStep, Alvovio.Wizards.CommonPages.IRepositoryInstanceProvider
    {
        /// <summary>
        /// Chooses the regrep's parent. That is the filestream resource when
        /// GetFilestreamResourceHandle returns one, otherwise the SQL resource itself. It then
        /// finds or creates a REGREP child under that parent, refreshes its attributes and attaches
        /// storage for RegRepVolume[0].MountPoint. The ref argument is assigned only on full
        /// success. On any failure it keeps whatever the caller passed in, and the method returns
        /// false.
        /// </summary>
        public bool AddSQLRegRep(SQLWizardStepRep.SQLServerRow sqlServerRow, ref HResource hRegRepResource)
        {
            string FUNC_NAME = "AddSQLRegRep";
            GetLogObject().LogFunctionEntry(FUNC_NAME);

            HResource regRepResourceHandle = null;
            HResource parentResourceHandle = null;
            // A null result means the instance has no filestream resource, so the regrep stays
            // directly under the SQL resource and the reconciliation block below is skipped.
            HResource sqlFilestreamResourceHandle = GetFilestreamResourceHandle(sqlServerRow);
            HResource sqlResourceHandle = sqlServerRow.ResourceHandle as HResource;

            if (sqlFilestreamResourceHandle == null)
            {
                parentResourceHandle = sqlResourceHandle;
            }
            else
            {
                parentResourceHandle = sqlFilestreamResourceHandle;

                // The new vector is replaced at once by Children, which can be null when the SQL
                // resource has no children. That case is tested just below.
                TVector<HResource> childrensSQLResource = new TVector<HResource>();
                childrensSQLResource = sqlResourceHandle.Children;
                HResource existingRegrepResource = null;

                if (childrensSQLResource != null)
                {
                    foreach (HResource child in childrensSQLResource)
                    {
                        // Only the first REGREP child found under the SQL resource is considered.
                        if (child.Type == ResTypes.REGREP)
                        {
                            existingRegrepResource = child;
                            break;
                        }
                    }
                }
                TVector<HResource> childrensSQLFilestreamResource = new TVector<HResource>();
                childrensSQLFilestreamResource = sqlFilestreamResourceHandle.Children;
                HResource existingFilestreamRegrepResource = null;

                if (childrensSQLFilestreamResource != null)
                {
                    foreach (HResource child in childrensSQLFilestreamResource)
                    {
                        if (child.Type == ResTypes.REGREP)
                        {
                            existingFilestreamRegrepResource = child;
                            // An online filestream regrep is kept as is. An offline one is
                            // recovered instead of being discarded. The mode tests below read the
                            // mode after this Recover call.
                            if (existingFilestreamRegrepResource.Mode != OBJECT_MODE.OBJ_MODE_OFFLINE)
                            {
                                break;
                            }
                            //this snippet is to cleanup offline resources of wizard stray code clean up
                            existingFilestreamRegrepResource.Recover();
                            break;
                        }
                    }
                }

                // Three outcomes. If only the SQL resource has a regrep, that regrep moves under
                // the filestream resource. If both have one and the filestream one is not offline,
                // the SQL one is deleted. If neither has one, nothing happens here, and
                // isNewRegRepNeeded below reports that a new one must be created.
                if (existingFilestreamRegrepResource == null && existingRegrepResource != null)
                {
                    // move the existing regrep from the SQL resource to the filestream resource handle
                    sqlFilestreamResourceHandle.AddChild(existingRegrepResource);
                    // The regrep is added to the filestream parent before it is removed from the
                    // SQL resource, so it is attached to at least one parent throughout the move.
                    sqlResourceHandle.RemoveChild(existingRegrepResource);
                }
                else if (existingRegrepResource != null && existingFilestreamRegrepResource != null && existingFilestreamRegrepResource.Mode != OBJECT_MODE.OBJ_MODE_OFFLINE)
                {
                    // we have both existing regrep and filestream regrep is not offline. we need to delete existing regrep and its children and use the new one
                    sqlResourceHandle.RemoveChild(existingRegrepResource);
                    // The regrep's children are detached before the resource is deleted from the
                    // group, so only the regrep itself is passed to DeleteResource.
                    existingRegrepResource.RemoveAllChildren();
                    hSQLlServiceGroup.DeleteResource(existingRegrepResource);
                }
            }

            bool isSucceeded = false;

            // When the parent already has a REGREP child, isNewRegRepNeeded stores that child in
            // regRepResourceHandle and returns false, so the existing resource is reused.
            // Otherwise the handle stays null and a new one is created.
            if (isNewRegRepNeeded(parentResourceHandle, ref regRepResourceHandle))
            {
                // createRegRepResource also sets the replication directory. The new resource is
                // attached to the chosen parent only after it is known to be non-null.
                regRepResourceHandle = createRegRepResource(sqlServerRow, RegRepType.MSSQL);
                if (regRepResourceHandle == null)
                {
                    GetLogObject().LogInfo(FUNC_NAME, "failed to create Regrep resource for SQLServer Service for instance " + sqlServerRow.InstanceName);
                    return isSucceeded;
                }
                parentResourceHandle.AddChild(regRepResourceHandle);
            }
            // Include and exclude keys are rewritten for every run, whether the regrep was just
            // created or reused. This way changes to the instance ID or the system list reach
            // existing resources too.
            updateSQLRegRepAttributes(sqlServerRow, regRepResourceHandle);
            if (regRepResourceHandle == null)
            {
                GetLogObject().LogInfo(FUNC_NAME, "failed to create Regrep resource for SQLServer Service for instance " + sqlServerRow.InstanceName);
            }
            else
            {
                // The regrep is detached from its parent while removeChildMount releases the
                // storage of a mount whose path no longer matches RegRepVolume[0].MountPoint. It
                // is then re-added before the current storage is attached.
                parentResourceHandle.RemoveChild(regRepResourceHandle);
                // check if mount changed , if yes then delete the storage
                // resource oh the old mount
                removeChildMount(regRepResourceHandle);
                parentResourceHandle.AddChild(regRepResourceHandle);
                // RegRepVolume[0] must exist here. NeverValidate skips path validation. Passing
                // true writes the mount resource name into the regrep's MOUNTRESNAME attribute,
                // which IsDataPathAndRegRepPathSame later reads.
                isSucceeded = addStorageResource(regRepResourceHandle, sqlWizardRepository.RegRepVolume[0].MountPoint, true, StorageValidationFlags.NeverValidate);
                if (!isSucceeded)
                {
                    GetLogObject().LogInfo(FUNC_NAME, "failed to create storage resource for Regrep for SQLServer Service for instance " + sqlServerRow.InstanceName);
                }
                else
                {
                    // This is the only place the caller's handle is set, so a non-null result from
                    // a failed call is the caller's own earlier value.
                    hRegRepResource = regRepResourceHandle;
                    isSucceeded = true;
                }
            }
            return isSucceeded;
        }

        /// <summary>
        /// Writes two per-system attributes on the regrep for each name in serviceGroupSystemList.
        /// KEYS maps each MSSQL include key's registry location to its save location. EXCLUDEKEYS
        /// holds the single exclude key. For example, with two systems each attribute gets two
        /// entries, indexed by system name. Each entry is built from the instance ID as seen on
        /// that system.
        /// </summary>
        private void updateSQLRegRepAttributes(SQLWizardStepRep.SQLServerRow sqlServerRow, HResource hRegRep)
        {
            string FUNC_NAME = "updateSQLRegRepAttributes";

            GetLogObject().LogFunctionEntry(FUNC_NAME);

            foreach (string sysName in serviceGroupSystemList)
            {
                //Include Key
                TMap<string, string> savelocMap = new TMap<string, string>();
                string regKeyLocation = null;
                string saveKeyLocation = null;

                string instanceID = GetInstanceIDForInstanceName(sqlServerRow.InstanceName, sysName);
                // When the per-system lookup returns an empty ID, the ID stored on the wizard row
                // is used instead, so every system still gets key paths.
                if (instanceID.Length == 0)
                {
                    instanceID = sqlServerRow.InstanceID;
                }

                foreach (string regkey in MSSQLRegRepIncludeKeys)
                {
                    regKeyLocation = GetMSSQLKeyLocation(regkey, instanceID);
                    saveKeyLocation = GetSaveLocation(regkey, sqlServerRow.InstanceName);

                    // The map key is the registry location and the value is where that key is
                    // saved. Both are derived from the same include key, one through the instance
                    // ID and the other through the instance name.
                    savelocMap.Add(regKeyLocation, saveKeyLocation);
                }
                //Update MSSQL Include regkey
                HAttribute MSSQLIncludeKeyAttrib = new HAttribute (savelocMap); 
                // The value is indexed by system name, so a rerun replaces that system's entry
                // instead of adding to it.
                hRegRep[AttrNames.KEYS][sysName] =  MSSQLIncludeKeyAttrib;

                //Update MSSQL Exclude Key
                TVector<string> exlcKeys = new TVector<string>();
                // The exclude key uses GetMSSQLServerKeyLocation, while the include keys above use
                // GetMSSQLKeyLocation.
                regKeyLocation = GetMSSQLServerKeyLocation(MSSQLRegRepExcludeKey, instanceID);
                exlcKeys.Add(regKeyLocation);
                HAttribute MSSQLExcludeKeyAttrib = new HAttribute(exlcKeys); 
                hRegRep[AttrNames.EXCLUDEKEYS][sysName] = MSSQLExcludeKeyAttrib;
            }
        }

        /// <summary>
        /// Examines only the first MOUNT or MOUNTV child of the regrep. When its MOUNTPATH differs,
        /// ignoring case, from RegRepVolume[0].MountPoint, the storage registered under the old
        /// path is released from the regrep. Empty or missing children, a matching path, or
        /// unregistered old storage all leave the regrep unchanged.
        /// </summary>
        private void removeChildMount(HResource regrepResource)
        {
            string FUNC_NAME = "removeChildMount";

            GetLogObject().LogFunctionEntry(FUNC_NAME);

            HStorage stor = null;
            TVector<HResource> hRegRepChildRes = new TVector<HResource>();
            hRegRepChildRes = regrepResource.Children;
            if (hRegRepChildRes == null)
            {
                return;
            }
            if (hRegRepChildRes.Count == 0)
            {
                return;
            }
            foreach (HResource res in hRegRepChildRes)
            {
                if (res.Type == ResTypes.MOUNT || res.Type == ResTypes.MOUNTV)
                {
                    string mountPath = (string)res[AttrNames.MOUNTPATH];
                    // Example: with a child path of "e:" and a wizard choice of "E:", the
                    // comparison returns 0 and nothing is released. With a child path of "E:" and
                    // a choice of "F:", the storage registered for "E:" is released.
                    if (String.Compare(sqlWizardRepository.RegRepVolume[0].MountPoint, mountPath, true) != 0)
                    {
                        GetLogObject().LogInfo(FUNC_NAME, String.Format("Reg Rep mount has been changed from {0} to {1}", mountPath, sqlWizardRepository.RegRepVolume[0].MountPoint));
                        stor = hSQLlServiceGroup.Storage[(string)res[AttrNames.MOUNTPATH]];
                        if (stor == null)
                        {
                            break;
                        }
                        hSQLlServiceGroup.ReleaseStorage(stor, regrepResource);
                    }
                    // This break stops after the first mount child whether or not it was released,
                    // so any further mount children are never examined.
                    break;
                }
            }
        }

        /// <summary>
        /// Returns false and hands back the first REGREP child of the parent when one exists. It
        /// returns true, leaving the ref argument untouched, when the parent is null, has no
        /// children, or has no REGREP child.
        /// </summary>
        private bool isNewRegRepNeeded(HResource parentResoureHandle, ref HResource regRepResourceHandle)
        {
            string FUNC_NAME = "isNewRegRepNeeded";
            GetLogObject().LogFunctionEntry(FUNC_NAME);

            bool returnValue = true;
            TVector<HResource> childrens = new TVector<HResource>();

            if (parentResoureHandle != null)
            {
                childrens = parentResoureHandle.Children;

                if (childrens == null)
                {
                    return returnValue;
                }

                foreach(HResource child in childrens)
                {
                    if (child.Type == ResTypes.REGREP)
                    {
                        returnValue = false;
                        regRepResourceHandle = child;
                        break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Adds a REGREP resource for the instance, named with the suffix for the given regrep
        /// type, and bumps the shared probe wait counter once per created resource. Its replication
        /// directory is DefaultRegRepFolder followed by the group name, a dash and the new
        /// resource's name. For group "G" and resource "R" that gives DefaultRegRepFolder + "G-R".
        /// </summary>
        private HResource createRegRepResource(SQLWizardStepRep.SQLServerRow sqlServerRow, RegRepType regRepType)
        {
            string FUNC_NAME = "createRegRepResource";

            GetLogObject().LogFunctionEntry(FUNC_NAME);

            HResource regRepResourceHandle = addResource(sqlServerRow, GetRegRepSuffix(regRepType), ResTypes.REGREP);
            Alvovio.VCS.Wizards.WizardCore.WizardCoreStep.nProbeWaitPeriod++;
            regRepResourceHandle[AttrNames.REPLICATIONDIRECTORY] = new HAttribute(DefaultRegRepFolder + hSQLlServiceGroup.Name + "-" + regRepResourceHandle.Name);
            
            return regRepResourceHandle;
        }

        /// <summary>
        /// Returns true only when one of the regrep's MOUNT or MOUNTV children meets two
        /// conditions. It must be the mount named in the regrep's MOUNTRESNAME attribute, and it
        /// must also have the SQL resource among its parents. In that case the regrep and the SQL
        /// data share the same mount resource. A regrep without children gives false.
        /// </summary>
        public bool IsDataPathAndRegRepPathSame(SQLWizardStepRep.SQLServerRow sqlServerRow, HResource hRegRepResource)
        {
            string FUNC_NAME = "IsDataPathAndRegRepPathSame";
            GetLogObject().LogFunctionEntry(FUNC_NAME);
            
            bool retVal = false;
            HResource sqlResourceHandle = sqlServerRow.ResourceHandle as HResource;

            TVector<HResource> regRepChildrens = new TVector<HResource>();
            regRepChildrens = hRegRepResource.Children;

            if (regRepChildrens == null)
            {
                return false;
            }

            foreach (HResource regRepChild in regRepChildrens)
            {
                if (regRepChild.Type == ResTypes.MOUNT || regRepChild.Type == ResTypes.MOUNTV)
                {
                    if (((string)hRegRepResource[AttrNames.MOUNTRESNAME] == regRepChild.Name) && (regRepChild.Parents.Contains(sqlResourceHandle)))
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads the mount path of the first MOUNT or MOUNTV child of the first REGREP resource in
        /// the group into RegRepVolume[0].MountPoint. That is the value AddSQLRegRep and
        /// removeChildMount later compare against. Nothing changes when the group has no REGREP
        /// type entry or the regrep has no children.
        /// </summary>
        private void loadRegRepDrive()
        {
            if (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.REGREP))
            {
                TVector<HResource> regRepResources = (TVector<HResource>)(hSQLlServiceGroup.ResourceOfType[ResTypes.REGREP]);
                TVector<HResource> regRepChildrens = regRepResources[0].Children;
                if (regRepChildrens == null)
                {
                    return;
                }

                foreach (HResource regRepChild in regRepChildrens)
                {
                    if (regRepChild.Type == ResTypes.MOUNT || regRepChild.Type == ResTypes.MOUNTV)
                    {
                        string mountPath = (string)regRepChild[AttrNames.MOUNTPATH];
                        sqlWizardRepository.RegRepVolume[0].MountPoint = mountPath;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any REGREP resource in the group reports RES_ONLINE. It returns
        /// false when none does or when the group has no REGREP entry.
        /// </summary>
        public bool isAnyRegRepResourceOnline()
        {
            bool retVal = false;
            if (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.REGREP))
            {
                TVector<HResource> regRepResources = (TVector<HResource>)(hSQLlServiceGroup.ResourceOfType[ResTypes.REGREP]);
                foreach (HResource regRepResource in regRepResources)
                {
                    if (regRepResource.GetResourceStatus() == RESOURCE_STATUS.RES_ONLINE)
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Sorts the instance's data-file paths into two lists. Rows whose Type equals
        /// filestreamFileType, ignoring case, become filestream paths; the rest become ordinary
        /// paths. The instance's volume mount points are added to the ordinary list. Filestream
        /// storage is attached first, then ordinary storage, each with AlwaysValidate. The first
        /// failure is logged, shown to the user and stops the work. Empty lists return true.
        /// </summary>
        private bool buildStorageResourcesForSqlInstance(SQLWizardStepRep.SQLServerRow sqlServerRow)
        {
            string FUNC_NAME = "buildStorageResourcesForSqlInstance";

            GetLogObject().LogFunctionEntry(FUNC_NAME);

            bool isSucceeded = true;

            string filter = String.Format(@"InstanceName='{0}'", sqlServerRow.InstanceName);
            // Select returns only the DataFile rows whose InstanceName equals this instance's
            // name.
            DataRow[] foundRow = sqlWizardRepository.DataFile.Select(filter);

            ArrayList notFilestreamMounts = new ArrayList();
            ArrayList filestreamMounts = new ArrayList();
            foreach (DataRow editFileRow in foundRow)
            {
                SQLWizardStepRep.DataFileRow fileRow = editFileRow as SQLWizardStepRep.DataFileRow;
                GetLogObject().LogInfo(FUNC_NAME, fileRow.FilePath);
                if (String.Compare(fileRow.Type, filestreamFileType, true) == 0)
                {
                    filestreamMounts.Add(fileRow.FilePath);
                    continue;
                }
                notFilestreamMounts.Add(fileRow.FilePath);
            }
            foreach (SQLWizardStepRep.VolumeRow volumeRow in sqlServerRow.GetVolumeRows())
            {
                GetLogObject().LogInfo(FUNC_NAME, volumeRow.MountPoint);
                notFilestreamMounts.Add(volumeRow.MountPoint);
            }

            foreach (string filestreamMount in filestreamMounts)
            {
                // The filestream parent is looked up again for every path. When none exists,
                // filestream storage hangs directly under the SQL resource.
                HResource filestreamParentResource = GetFilestreamResourceHandle(sqlServerRow);
                isSucceeded = true;

                if (filestreamParentResource == null)
                {
                    isSucceeded = addStorageResource((HResource)sqlServerRow.ResourceHandle, filestreamMount, false, StorageValidationFlags.AlwaysValidate);    
                }
                else
                {
                    isSucceeded = addStorageResource(filestreamParentResource, filestreamMount, false, StorageValidationFlags.AlwaysValidate);
                }

                if (!isSucceeded)
                {
                    GetLogObject().LogError(FUNC_NAME, String.Format("Failed to create storage resource for the filestream datacontainer/volume: {0} for instance {1}", filestreamMount, sqlServerRow.InstanceName));
                    umiMsgBox.ShowMessage("Err_30010_MOUNT_FAILED_FOR_USERDB", Messages.Err_30010_MOUNT_FAILED_FOR_USERDBFormat(sqlServerRow.InstanceName, filestreamMount));
                    break;
                }
            }

            // A failure in the filestream loop leaves isSucceeded false, so none of the ordinary
            // mounts are attached.
            if (isSucceeded)
            {
                foreach (string mount in notFilestreamMounts)
                {
                    isSucceeded = true;
                    isSucceeded = addStorageResource((HResource)sqlServerRow.ResourceHandle, mount, false, StorageValidationFlags.AlwaysValidate);
                    if (!isSucceeded)
                    {
                        GetLogObject().LogError(FUNC_NAME, String.Format("Failed to create storage resource for the user databasefile/volume: {0} for instance {1}", mount, sqlServerRow.InstanceName));
                        umiMsgBox.ShowMessage("Err_30010_MOUNT_FAILED_FOR_USERDB", Messages.Err_30010_MOUNT_FAILED_FOR_USERDBFormat(sqlServerRow.InstanceName, mount));
                        break;
                    }
                }
            }
            
            GetLogObject().LogFunctionExit(FUNC_NAME);
            return isSucceeded;
        }

        /// <summary>
        /// Registers storage for a path in the group and makes its mount resource a child of the
        /// parent, adding it only once. Existing storage is recovered; missing storage is created,
        /// and the probe wait counter is bumped. Any exception is logged and turned into false.
        /// With setMountResAttrib, the parent's MOUNTRESNAME is set to the storage's mount resource
        /// name.
        /// </summary>
        private bool addStorageResource(HResource parentResource, string mountPoint, bool setMountResAttrib, StorageValidationFlags validationFlags)
        {
            string FUNC_NAME = "addStorageResource";

            GetLogObject().LogFunctionEntry(FUNC_NAME);

            bool isSucceeded = true;
            HStorage hMount = null;
            string mount = mountPoint;
            try
            {
                // Because && binds tighter than ||, validation runs for AlwaysValidate, or for
                // ValidateIfNewMount only when no storage is yet registered under the upper-cased
                // path. NeverValidate never validates. A path rejected by ValidatePath returns
                // false before anything is added.
                if ((validationFlags == StorageValidationFlags.AlwaysValidate) || (validationFlags == StorageValidationFlags.ValidateIfNewMount) && (hSQLlServiceGroup.Storage[mountPoint.ToUpper()] == null))
                {
                    // The resolved mount point is used only for logging and validation. Storage
                    // lookup and creation below use the upper-cased argument itself, so "e:\data"
                    // is registered as "E:\DATA".
                    mount = HStorage.GetMountPoint(mountPoint);
                    GetLogObject().LogInfo(FUNC_NAME, "Mount point " + mount);
                    if (!ValidatePath(mount))
                    {
                        return false;
                    }
                }
                hMount = hSQLlServiceGroup.Storage[mountPoint.ToUpper()];
                if (hMount == null)
                {
                    hMount = hSQLlServiceGroup.AddStorage(mountPoint.ToUpper());
                    Alvovio.VCS.Wizards.WizardCore.WizardCoreStep.nProbeWaitPeriod++;
                }
                else
                {
                    // Storage already registered for this path is recovered rather than added a
                    // second time.
                    hMount.Recover();
                }
                //Add the mount as a child of datafile. so when dependency
                // is established , the mount is automatically added too.
                if (setMountResAttrib)
                {
                    parentResource[AttrNames.MOUNTRESNAME] = new HAttribute(hMount.MountResName);
                }

                if (hMount != null)
                {
                    HResource mountResource = hSQLlServiceGroup.Resource[hMount.MountResName];

                    // Children can be null for a parent with no children yet. The Contains test
                    // keeps a second call for the same mount from adding a duplicate child.
                    if (parentResource.Children == null || !parentResource.Children.Contains (mountResource))
                    {
                        parentResource.AddChild(mountResource);
                    }
                }
                else
                {
                    isSucceeded = false;
                }
            }
            catch (Exception e)
            {
                GetLogObject().LogError(FUNC_NAME, "Failed to create storage resource for path/volume " + mountPoint);
                GetLogObject().LogError(FUNC_NAME, e.ToString());
                isSucceeded = false;
            }
            return isSucceeded;
        }

        private ArrayList GetAvailableDrives()
        {
            ArrayList drives = new ArrayList();
            // Each drive root has its backslashes removed, for example "C:\" becomes "C:", to
            // match the form used for shared drives.
            string[] drs = System.IO.Directory.GetLogicalDrives();

            foreach (string drLetter in drs)
            {
                drives.Add(drLetter.Replace(@"\", ""));
            }

            return drives;
        }

        /// <summary>
        /// Starts with candidate drives: local logical drives in start/stop mode, shared drives
        /// otherwise. It keeps those whose MountPath is not in use by another group on this service
        /// group's systems. Then it adds the MOUNTPATH of each MOUNT and MOUNTV resource already in
        /// this group. When the cluster cannot be resolved, no candidate is kept and only the
        /// group's own mounts are returned.
        /// </summary>
        public ArrayList GetAvailableSharedDrives()
        {
            HGroup hGroup = null;
            // The cluster is resolved from the first credentials entry, and the group name from
            // the first options entry, both held in the shared wizard step data.
            HCluster hCluster = HCluster.FromName(Alvovio.VCS.Wizards.WizardCore.WizardCoreStep.stepData.CredentialsAdviser[0].PMIP);
            TVector<string> systems = new TVector<string>();
            string groupName = Alvovio.VCS.Wizards.WizardCore.WizardCoreStep.stepData.OptionsAdviser[0].SelectedServiceGroup;
            ArrayList AvailableDrives = new ArrayList();

            ArrayList MDisks;
            if (IsStartStop())
            {
                MDisks = GetAvailableDrives();
            }
            else
            {
                MDisks = Alvovio.VCS.Wizards.WizardCore.WizardCoreStep.GetSharedDrives();
            }

            foreach (String sys in serviceGroupSystemList)
            {
                systems.Add(sys);
            }

            //Get a list of mounts which are not in use by another group.
            foreach (string drive in MDisks)
            {
                if (hCluster != null)
                {
                    if (IsStartStop())
                    {
                        // In start/stop mode the in-use check is restricted to MOUNTMONITOR
                        // resources. Otherwise all resource types are checked.
                        hGroup = hCluster.IsAttributeValueInUse("MountPath", drive, ResTypes.MOUNTMONITOR, groupName, systems);
                    }
                    else
                    {
                        hGroup = hCluster.IsAttributeValueInUse("MountPath", drive, groupName, systems);
                    }
                    // A null group means no other group uses this drive as MountPath on the listed
                    // systems, so it is offered.
                    if (hGroup == null)
                    {
                        AvailableDrives.Add(drive);
                    }
                }
            }

            //Get a list of mounts which are in this group
            if (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.MOUNT))
            {
                TVector<HResource> mountResources = (TVector<HResource>)(hSQLlServiceGroup.ResourceOfType[ResTypes.MOUNT]);
                foreach (HResource mountResource in mountResources)
                {
                    string skipDrive = (string)mountResource[AttrNames.MOUNTPATH];
                    // The group's own mounts are offered even when in use, since they belong to
                    // this group. ArrayList.Contains compares exact strings, so a path differing
                    // only in case is added again.
                    if (!AvailableDrives.Contains(skipDrive))
                    {
                        AvailableDrives.Add(skipDrive);
                    }
                }
            }

            if (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.MOUNTV))
            {
                TVector<HResource> mountVResources = (TVector<HResource>)(hSQLlServiceGroup.ResourceOfType[ResTypes.MOUNTV]);
                foreach (HResource mountVResource in mountVResources)
                {
                    string skipDrive = (string)mountVResource[AttrNames.MOUNTPATH];
                    if (!AvailableDrives.Contains(skipDrive))
                    {
                        AvailableDrives.Add(skipDrive);
                    }
                }
            }

            return AvailableDrives;
        }

        /// <summary>
        /// Accepts a path when its first character, upper-cased, equals the upper-cased first
        /// character of any available drive. For example, "f:\sql\data" matches "F:". A null path
        /// gives false. Each call queries the cluster again through GetAvailableSharedDrives.
        /// </summary>
        private bool isMountPathValid(string mountPath)
        {
            bool IsValid = false;
            ArrayList availableMountPths = GetAvailableSharedDrives();

            foreach (string availableDrive in availableMountPths)
            {
                if (mountPath != null)
                {
                    mountPath = mountPath.ToUpper();

                    if (Char.ToUpper(availableDrive[0]) == mountPath[0])
                    {
                        IsValid = true;
                        break;
                    }
                }
            }

            return IsValid;
        }

        /// <summary>
        /// Collects the mount points the wizard rows still need. For ordinary files and volumes
        /// these are resolved with GetMountPoint; for filestream files, when filestream is enabled,
        /// they are the raw paths. It then returns true when any storage under the SQL resource, or
        /// under the filestream resource when enabled, is not in that list. Example: the SQL
        /// resource holds E: and F:, but the rows now reference only E:, so F: makes the result
        /// true.
        /// </summary>
        private bool IsAnyDataBaseMountTobeMarkFordeletion(SQLWizardStepRep.SQLServerRow sqlServerRow)
        {
            bool retVal = false;

            string FUNC_NAME = "buildStorageResourcesForSqlInstance";

            GetLogObject().LogFunctionEntry(FUNC_NAME);

            string filter = String.Format(@"InstanceName='{0}'", sqlServerRow.InstanceName);
            DataRow[] foundRow = sqlWizardRepository.DataFile.Select(filter);

            ArrayList availableMounts = new ArrayList();
            ArrayList existingMounts = new ArrayList();

            bool isFSEnabled = IsSQLFilestreamEnabled(sqlServerRow.InstanceName);

            foreach (DataRow editFileRow in foundRow)
            {
                SQLWizardStepRep.DataFileRow fileRow = editFileRow as SQLWizardStepRep.DataFileRow;

                if (String.Compare(fileRow.Type, filestreamFileType, true) != 0)
                {
                    GetLogObject().LogInfo(FUNC_NAME, fileRow.FilePath);
                    availableMounts.Add(HStorage.GetMountPoint(fileRow.FilePath));
                } 
                else
                {
                    // Filestream paths are added unresolved, and only when filestream is enabled
                    // for the instance. When it is disabled they are not counted as needed at all.
                    if (isFSEnabled)
                    {
                        availableMounts.Add(fileRow.FilePath);
                    }
                }
            }

            foreach (SQLWizardStepRep.VolumeRow volumeRow in sqlServerRow.GetVolumeRows())
            {
                GetLogObject().LogInfo(FUNC_NAME, volumeRow.MountPoint);
                availableMounts.Add(HStorage.GetMountPoint(volumeRow.MountPoint));
            }

            existingMounts = GetChildStorageResources((HResource)sqlServerRow.ResourceHandle);

            ArrayList availableFilestreamStorageResources = new ArrayList();

            if (isFSEnabled)
            {
                // With filestream enabled, a filestream resource handle that
                // GetFilestreamResourceHandle cannot find gives an empty list here, because
                // GetChildStorageResources returns an empty list for a null parent.
                availableFilestreamStorageResources = GetChildStorageResources(GetFilestreamResourceHandle(sqlServerRow));
                foreach (string fsMount in availableFilestreamStorageResources)
                {
                    if (!availableMounts.Contains(fsMount))
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            foreach (string availableMount in existingMounts)
            {
                // Matching uses ArrayList.Contains, an exact string comparison between
                // storage.MountPoint and the collected paths.
                if (!availableMounts.Contains(availableMount))
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the storage mount point for each MOUNT, MOUNTV or MOUNTMONITOR child of the
        /// parent. A null parent or a parent without children gives an empty list.
        /// </summary>
        private ArrayList GetChildStorageResources(HResource parentResHandle)
        {
            string FUNC_NAME = "GetChildStorageResources";
            GetLogObject().LogFunctionEntry(FUNC_NAME);

            ArrayList childStorages = new ArrayList();

            if (parentResHandle != null)
            {
                HStorage storage = null;

                TVector<HResource> childrens = parentResHandle.Children;

                if (childrens != null)
                {
                    foreach(HResource child in childrens)
                    {
                        if (child.Type == ResTypes.MOUNT || child.Type == ResTypes.MOUNTV || child.Type == ResTypes.MOUNTMONITOR)
                        {
                            // As in deleteAllChildStorage, a MOUNTPATH that is not registered
                            // in group storage is skipped.
                            storage = hSQLlServiceGroup.Storage[(string)child[AttrNames.MOUNTPATH]];
                            if (storage != null)
                            {
                                childStorages.Add(storage.MountPoint);
                            }
                        }
                    }
                }
            }
            
            GetLogObject().LogFunctionExit(FUNC_NAME);
            return childStorages;
        }

        /// <summary>
        /// Releases from the parent every registered storage belonging to its MOUNT, MOUNTV or
        /// MOUNTMONITOR children, each looked up by MOUNTPATH. Children whose path has no
        /// registered storage are left alone. A null parent does nothing.
        /// </summary>
        private void deleteAllChildStorage(HResource parentResHandle)
        {
            string FUNC_NAME = "deleteAllChildStorage";
            GetLogObject().LogFunctionEntry(FUNC_NAME);

            if (parentResHandle != null)
            {
                HStorage storage = null;

                TVector<HResource> childrens = parentResHandle.Children;

                if (childrens != null)
                {
                    foreach (HResource child in childrens)
                    {
                        if (child.Type == ResTypes.MOUNT || child.Type == ResTypes.MOUNTV || child.Type == ResTypes.MOUNTMONITOR)
                        {
                            storage = hSQLlServiceGroup.Storage[(string)child[AttrNames.MOUNTPATH]];
                            if (storage != null)
                            {
                                hSQLlServiceGroup.ReleaseStorage(storage, parentResHandle);
                            }
                        }
                    }
                }
            }

            GetLogObject().LogFunctionExit(FUNC_NAME);
        }

        /// <summary>
        /// Runs only when the instance has an MS Search row and its selection flag is set. If
        /// selected and not yet created, the resource is recovered or created. If deselected while
        /// it exists, the resource and its REGREP children are deleted and the name is dropped from
        /// both service lists. Otherwise an offline resource is recovered. Only a failed creation
        /// makes the result false.
        /// </summary>
        private bool updateSQLMSSearchServiceResources(SQLWizardStepRep.SQLServerRow sqlServerRow)
        {
            string FUNC_NAME = "updateSQLMSSearchServiceResources";

            GetLogObject().LogFunctionEntry(FUNC_NAME);

            bool isSucceeded = true;
        
            HGroup group = Alvovio.VCS.Wizards.WizardCore.WizardCoreStep.Group;
            HResource msSearchServiceResourceHandle = null;
            SQLWizardStepRep.MSSearchRow[] msSearchRows = sqlServerRow.GetMSSearchRows();
       
            if (msSearchRows.Length > 0 && !sqlServerRow.IsIsMSSearchSelectedNull())
            {
                SQLWizardStepRep.MSSearchRow msSearchRow = msSearchRows[0];
                if (msSearchRow.IsResourceHandleNull() && sqlServerRow.IsMSSearchSelected)
                {
                    GetLogObject().LogInfo(FUNC_NAME, "Adding MS Search service resource for instance: " + sqlServerRow.InstanceName);
                    // A previously deleted service resource with this service name is recovered
                    // first, so a new resource is created only when none can be recovered.
                    msSearchServiceResourceHandle = recoverDeletedGenericServiceResource(getServiceName( sqlServerRow,SQLServiceType.MSSearch));
                    if (msSearchServiceResourceHandle == null)
                    {
                        msSearchServiceResourceHandle = createGenericServiceResource(sqlServerRow, getServiceName(sqlServerRow, SQLServiceType.MSSearch), getServiceResourceSuffix(SQLServiceType.MSSearch), false);

                        // Creation counts as failed when the SQL row has no resource handle, even
                        // if the service resource was made, because the SQL resource cannot then
                        // be linked as its child.
                        if ((msSearchServiceResourceHandle != null) && (!sqlServerRow.IsResourceHandleNull()))
                        {
                            GetLogObject().LogInfo(FUNC_NAME, "Adding MS Search service as parent resource for SQL");
                            // The SQL resource becomes a child of the MS Search resource, and only
                            // on this path is the service name added to sqlServicesList.
                            msSearchServiceResourceHandle.AddChild((HResource)sqlServerRow.ResourceHandle);
                            msSearchRow.ResourceHandle = msSearchServiceResourceHandle;
                            sqlServicesList.Add(getServiceName(sqlServerRow.InstanceName,SQLServiceType.MSSearch));
                        }
                        else
                        {
                            GetLogObject().LogError(FUNC_NAME, "Failed to Create generic service resource for MS Search for instance: " + sqlServerRow.InstanceName);
                            isSucceeded = false;
                        }
                    }
                    else
                    {
                        // A recovered resource has its whole tree recovered and its handle stored,
                        // but it is not added to sqlServicesList here.
                        hSQLlServiceGroup.RecoverResourceTree(msSearchServiceResourceHandle);
                        msSearchRow.ResourceHandle = msSearchServiceResourceHandle;
                    }
                }
                else if (!sqlServerRow.IsMSSearchSelected && !msSearchRow.IsResourceHandleNull())
                {
                    GetLogObject().LogInfo(FUNC_NAME, "Deleting MS Search service resource for instance: " + sqlServerRow.InstanceName);

                    msSearchServiceResourceHandle = msSearchRow.ResourceHandle as HResource;

                    TVector<HResource>  childrens  = new TVector<HResource>();
                    // The children are read before DeleteResource, so REGREP children can still be
                    // found and deleted afterwards.
                    childrens = msSearchServiceResourceHandle.Children;

                    group.DeleteResource(msSearchServiceResourceHandle);

                    if (childrens != null)
                    {
                        if (childrens.Count > 0)
                        {
                            foreach(HResource child in childrens)
                            {
                                if(child.Type == ResTypes.REGREP)
                                    group.DeleteResource(child);
                            }
                        }
                    }

                    // DBNull marks the typed row's handle as null, so IsResourceHandleNull is true
                    // on the next pass and the resource can be created again if re-selected.
                    msSearchRow.ResourceHandle = System.DBNull.Value;

                    if (sqlServicesList.Contains(getServiceName(sqlServerRow.InstanceName, SQLServiceType.MSSearch)))
                    {
                        sqlServicesList.Remove(getServiceName(sqlServerRow.InstanceName, SQLServiceType.MSSearch));
                    }

                    if (sqlServicesListforNewNodes.Contains(getServiceName(sqlServerRow.InstanceName, SQLServiceType.MSSearch)))
                    {
                        sqlServicesListforNewNodes.Remove(getServiceName(sqlServerRow.InstanceName, SQLServiceType.MSSearch));
                    }
                }
                else if (!msSearchRow.IsResourceHandleNull())
                {
                    msSearchServiceResourceHandle = msSearchRow.ResourceHandle as HResource;

                    if (msSearchServiceResourceHandle.Mode == OBJECT_MODE.OBJ_MODE_OFFLINE)
                        hSQLlServiceGroup.RecoverResourceTree(msSearchServiceResourceHandle);
                }
                // We need to add MSsearch in cache only when we are adding the application online on the newly added nodes
                if (newlyAddedSGSystemList.Count > 0 && !sqlServicesList.Contains(getServiceName(sqlServerRow.InstanceName, SQLServiceType.MSSearch)) && !msSearchRow.IsResourceHandleNull())
                {
                    sqlServicesListforNewNodes.Add(getServiceName(sqlServerRow.InstanceName, SQLServiceType.MSSearch));
                }
            }
            GetLogObject().LogFunctionExit(FUNC_NAME);

            return isSucceeded; 
                
        }

        /// <summary>
        /// Returns true when no Instances row for this instance has IsFTSServiceInstalled equal to
        /// 'False'. Otherwise it logs each system name from the matching rows and returns false. An
        /// instance with no rows at all also gives true.
        /// </summary>
        private bool isMSSearchinstalled(string instanceName)
        {

            string FUNC_NAME = "isMSSearchinstalled";
            GetLogObject().LogFunctionEntry(FUNC_NAME);

            bool retVal = false;
            // Formatting the bool false yields "False", so the filter compares the column against
            // the string 'False'.
            string filter = String.Format(@"InstanceName='{0}' AND IsFTSServiceInstalled='{1}'", instanceName, false);
            DataRow[] foundRow = sqlPluginRepository.Instances.Select(filter);
     
            if (foundRow.Length == 0)
            {
                 retVal = true;
            }
            else
            {
                string systemNames = "";
                SQLPluginProxy.SQLRepository.InstancesRow instanceRow;
                foreach (DataRow typedRow in foundRow)
                {
                    instanceRow = (SQLPluginProxy.SQLRepository.InstancesRow)typedRow;
                    systemNames = systemNames + instanceRow.SystemName + "  ";
                }
                GetLogObject().LogError(FUNC_NAME, "The MSSearch service for the instance  " + instanceName + "is not installed on the following system(s) " + systemNames);
                retVal = false;
            }
            GetLogObject().LogFunctionExit(FUNC_NAME);
            return retVal;
        }
        /// <summary>
        /// Returns the SystemName of each Instances row for this instance with filestream enabled,
        /// and logs those names when there are any. An empty list means filestream is enabled on no
        /// system for this instance.
        /// </summary>
        private ArrayList GetFilestreamEnabledSystemsForInstance(string instanceName)
        {
            string FUNC_NAME = "GetFilestreamEnabledSystems";
            GetLogObject().LogFunctionEntry(FUNC_NAME);

            string FileStreamSystems = "";
            ArrayList retVal = new ArrayList();

            string filter = String.Format(@"InstanceName='{0}' AND IsSQLFilestreamEnabled=true", instanceName);

            DataRow[] foundRow = sqlPluginRepository.Instances.Select(filter);
            SQLPluginProxy.SQLRepository.InstancesRow instanceRow;
            foreach (DataRow typedRow in foundRow)
            {
                instanceRow = typedRow as SQLPluginProxy.SQLRepository.InstancesRow;
                retVal.Add(instanceRow.SystemName);
                FileStreamSystems = FileStreamSystems + instanceRow.SystemName + " ";
            }

            if (FileStreamSystems.Length > 0)
            {
                GetLogObject().LogInfo(FUNC_NAME, "filestream is enabled on these systems " + FileStreamSystems);
            }

            GetLogObject().LogFunctionExit(FUNC_NAME);
            return retVal;
        }
    }
}
