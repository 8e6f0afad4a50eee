/*
 * Builds, updates and validates the cluster service group for SQL Server instances, driven by a
 * typed repository of instance rows held in static fields. BuildServiceGroup creates, and if
 * needed renames, a base group, while UpdateServiceGroup refreshes an existing one. Both then call
 * buildSQLServiceGroupSpecificResources, which walks the instance rows of the selected SQL version
 * and creates, recovers or deletes each SQL Server resource. It then runs the Analysis, Agent,
 * MSSearch and FileStream service updates for each instance. Each row's ResourceHandle column
 * holds its live resource, and sqlServicesList and sqlServicesListforNewNodes track which service
 * names exist on known and newly added nodes. Wizard events registered in OnStepLoad keep the
 * system lists current and wipe the repository when the chosen group changes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Alvovio.CCF.UMIFramework;
using Alvovio.VCS.Wizards.WizardCore;
using Alvovio.Wrappers.VCSOne;
using Alvovio.Wizards.CommonPages;
using SQLPluginProxy;
using VCSOneUtils;
using Alvovio.VCS.Wizards.Utilities;


namespace Alvovio.VCS.Wizards
{
    public partial class SQLWizardStep : CApplicationStep, IRepositoryInstanceProvider
    {
        /// <summary>
        /// Runs once, before the type is first used, so every field it sets is static and shared by
        /// all instances of the step. Because the repository is created and initialised only here,
        /// and not once per wizard run, WizardCoreStep_OnGroupChanged has to clear its tables by
        /// hand.
        /// </summary>
        static SQLWizardStep() 
        {
            isDNSUpdateRequiredTobeSet = true;
            umiMsgBox = new UMIMessageBox(20069u);
            serviceGroupSystemList = new ArrayList();
            sqlWizardRepository = new SQLWizardStepRep();
            sqlWizardRepository.InitializeRepository();
        }
        /// <summary>
        /// Brings the Analysis service resource of one instance into line with the row's
        /// IsAnalysisSelected flag. It creates or recovers the resource when the service is
        /// selected and has no handle, deletes it when there is a handle but the service is
        /// deselected, and re-attaches a handle still in OM_NEW mode. It then refreshes the
        /// resource's Lanman attributes. It returns false only when the storage resource for the
        /// OLAP data directory can't be added; every other path, including a failed creation,
        /// leaves status true.
        /// </summary>
        private bool updateAnalysisServiceResourceState(SQLWizardStepRep.SQLServerRow sqlInstance)
        {
            string LogFunctionName = "updateAnalysisServiceResourceState";
            GetLogObject().LogFunctionEntry(LogFunctionName);

            HResource analysisServiceResource = null;
            HGroup hGrp = WizardCoreStep.Group;
            bool status = true;

            SQLWizardStepRep.AnalysisRow[] analysisRows = sqlInstance.GetAnalysisRows();
            SQLWizardStepRep.AnalysisRow analysisService = null;
            // When the instance has no Analysis row, or IsAnalysisSelected was never set, the
            // method changes nothing and returns true. Only the first Analysis row is used.
            if ((analysisRows.Length > 0) && (!sqlInstance.IsIsAnalysisSelectedNull()))
            {
                analysisService = analysisRows[0];

                if (sqlInstance.IsAnalysisSelected && analysisService.IsResourceHandleNull())
                {
                    GetLogObject().LogInfo(LogFunctionName, string.Format("Creating resource for Analysis service for instance: {0}", sqlInstance.InstanceName));

                    // A previously deleted generic service resource with the same service name is
                    // reused first, so a service that is deselected and then selected again keeps
                    // its earlier resource tree.
                    analysisServiceResource = recoverDeletedGenericServiceResource(getServiceName(sqlInstance, SQLWizardStep.SQLServiceType.Analysis)) as HResource;
                    if (analysisServiceResource == null)
                    {
                        analysisServiceResource = createGenericServiceResource(sqlInstance, getServiceName(sqlInstance, SQLWizardStep.SQLServiceType.Analysis),
                                                                                     getServiceResourceSuffix(SQLWizardStep.SQLServiceType.Analysis), true)
                                                                       as HResource;

                        if (null != analysisServiceResource)
                        {
                            analysisService.ResourceHandle = analysisServiceResource;
                            // The new service resource gets every virtual server of the SQL group
                            // as a child, not only the default one.
                            foreach (HVirtualServer virtualServer in hSQLlServiceGroup.VirtualServer.Values)
                            {
                                analysisServiceResource.AddChild(virtualServer);
                            }

                            GetLogObject().LogInfo(LogFunctionName, string.Format("Creating storage resource for Analysis service for instance: {0} with path: {1}", sqlInstance.InstanceName, sqlInstance.OlapDataDirectoryPath));
                            // The storage resource hangs under the service resource. Its failure
                            // only sets status to false; the service resource and its handle stay
                            // in place and the service name is still added to sqlServicesList
                            // below.
                            if (!addStorageResource(analysisServiceResource, sqlInstance.OlapDataDirectoryPath, false, SQLWizardStep.StorageValidationFlags.ValidateIfNewMount))
                            {
                                GetLogObject().LogError(LogFunctionName, string.Format("failed to create storage resources for analysis service with path {0} for instance {1}", sqlInstance.OlapDataDirectoryPath, sqlInstance.InstanceName));
                                status = false;
                            }

                            // The name is recorded only for a newly created resource; the
                            // recovered branch below does not add it to sqlServicesList.
                            sqlServicesList.Add(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.Analysis));
                        }
                        else
                        {
                            GetLogObject().LogError(LogFunctionName, string.Format("Analysis service Resource Creation Failed for instance: {0}", sqlInstance.InstanceName));
                        }
                    }
                    else
                    {
                        // The recovered resource is put back into the group's tree before the row
                        // takes its handle, which mirrors the way new resources are attached
                        // above.
                        hSQLlServiceGroup.RecoverResourceTree(analysisServiceResource);
                        analysisService.ResourceHandle = analysisServiceResource;
                    }
                }
                else if (!analysisService.IsResourceHandleNull() && !sqlInstance.IsAnalysisSelected)
                {
                    GetLogObject().LogInfo(LogFunctionName, string.Format("Deleting analysis service resource for instance: {0}", sqlInstance.InstanceName));
                    // Deselecting removes the link to the default virtual server before the whole
                    // tree is deleted. Setting the handle to DBNull.Value afterwards makes
                    // IsResourceHandleNull true, so a later pass takes the create branch again.
                    analysisServiceResource = analysisService.ResourceHandle as HResource;

                    analysisServiceResource.RemoveChild(WizardCoreStep.Group.DefaultVirtualServer);
                    hGrp.DeleteResourceTree(analysisServiceResource);
                    analysisService.ResourceHandle = DBNull.Value;
                    // The service name is removed from both tracking lists so that neither known
                    // nor new nodes are configured for a service that no longer exists.
                    if (sqlServicesList.Contains(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.Analysis)))
                    {
                        sqlServicesList.Remove(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.Analysis));
                    }

                    if (sqlServicesListforNewNodes.Contains(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.Analysis)))
                    {
                        sqlServicesListforNewNodes.Remove(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.Analysis));
                    }
                }
                else if (!analysisService.IsResourceHandleNull() && sqlInstance.IsAnalysisSelected)
                {
                    // A handle whose resource is still in OM_NEW mode is put back into the tree,
                    // which keeps a resource built in an earlier pass of the same session attached
                    // to the group.
                    analysisServiceResource = analysisService.ResourceHandle as HResource;
                    if (analysisServiceResource.Mode == OBJECT_MODE.OM_NEW)
                    {
                        hSQLlServiceGroup.RecoverResourceTree(analysisServiceResource);
                    }
                }

                if (!analysisService.IsResourceHandleNull())
                {
                    // The Lanman attributes are first reset to an empty name and false, and are
                    // set again only when the default virtual server has a non-empty Lanman
                    // resource name. This way a group without a Lanman resource leaves
                    // USEVIRTUALNAME false.
                    analysisServiceResource = (analysisService.ResourceHandle as HResource);
                    analysisServiceResource[AttrNames.LANMANRESNAME] = new HAttribute("");
                    analysisServiceResource[AttrNames.USEVIRTUALNAME] = new HAttribute(false);

                    if (hSQLlServiceGroup.DefaultVirtualServer.LanmanResName != null && hSQLlServiceGroup.DefaultVirtualServer.LanmanResName.Length != 0)
                    {
                        analysisServiceResource[AttrNames.USEVIRTUALNAME] = new HAttribute(true);
                        GetLogObject().LogInfo("Lanman Resource Name is: ", hSQLlServiceGroup.DefaultVirtualServer.LanmanResName);
                        analysisServiceResource[AttrNames.LANMANRESNAME] = new HAttribute(hSQLlServiceGroup.DefaultVirtualServer.LanmanResName);
                    }
                }
                // While the group is gaining systems, a live Analysis service that is not already
                // in sqlServicesList is recorded in sqlServicesListforNewNodes, so the new nodes
                // are configured for it.
                if ((newlyAddedSGSystemList.Count > 0) && (!sqlServicesList.Contains(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.Analysis))) && (!analysisService.IsResourceHandleNull()))
                {
                    sqlServicesListforNewNodes.Add(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.Analysis));
                }
                GetLogObject().LogInfo(LogFunctionName, "analysisService.IsResourceHandleNull()::" + analysisService.IsResourceHandleNull().ToString());
                GetLogObject().LogInfo(LogFunctionName, "sqlInstance.IsAnalysisSelected::" + sqlInstance.IsAnalysisSelected.ToString());
            }
            GetLogObject().LogFunctionExit(LogFunctionName);
            return status;
        }
        /// <summary>
        /// Looks up the OLAP instance ID for an instance on the local machine by passing
        /// System.Environment.MachineName as the system name.
        /// </summary>
        private string GetOLAPInstanceIDForInstanceName(string instanceName)
        {
            return GetOLAPInstanceIDForInstanceName(instanceName, System.Environment.MachineName);
        }

        /// <summary>
        /// Selects Instances rows of the plugin repository whose SystemName and InstanceName match
        /// exactly and returns the OLAPInstanceID of the first match. When there is no match it
        /// logs an error and returns an empty string, so callers have to treat "" as not found.
        /// </summary>
        private string GetOLAPInstanceIDForInstanceName(string instanceName, string systemName)
        {
            string LogFunctionName = "GetOLAPInstanceIDForInstanceName";
            GetLogObject().LogFunctionEntry(LogFunctionName);
            string OLAPInstanceID = "";
            string filterStr = string.Format("SystemName='{0}' AND InstanceName='{1}'", systemName, instanceName);

            SQLPluginProxy.SQLRepository.InstancesRow[] instanceRows = sqlPluginRepository.Instances.Select(filterStr) as SQLPluginProxy.SQLRepository.InstancesRow[];

            if (instanceRows.Length > 0)
            {
                OLAPInstanceID = instanceRows[0].OLAPInstanceID;
                this.GetLogObject().LogDbg(LogFunctionName, string.Format("OLAP Instance ID for the instance name {0} = {1} " + "on system {2}", instanceName, OLAPInstanceID, systemName));
            }
            else
            {
                this.GetLogObject().LogError(LogFunctionName, string.Format("Fetch for OLAP Instance ID for the instance name {0} is failed " + "on system : {1}", instanceName, systemName));
            }
            return OLAPInstanceID;
        }

        #region OVERRIDES

        /// <summary>
        /// Hooks the wizard core's system-added, system-removed and group-changed events to this
        /// step before base loading runs, so the system lists and the repository follow the user's
        /// choices on earlier pages.
        /// </summary>
        public override int OnStepLoad()
        {
            //Register the events
            WizardCoreStep.OnSystemAdded += new OnSystemAddedEventHandler( WizardCoreStep_OnSystemAdded );
            WizardCoreStep.OnSystemRemoved += new OnSystemRemovedEventHandler( WizardCoreStep_OnSystemRemoved );
            WizardCoreStep.OnGroupChanged += new OnGroupChangedEventHandler(WizardCoreStep_OnGroupChanged);

            return base.OnStepLoad();
        }

        //When ever the service group selection is changed, reset all the existing data stored in the adviser.
        private void WizardCoreStep_OnGroupChanged(HGroup hCurrGroup, HGroup hPrevGroup)
        {
            // Every repository table below is emptied, along with the shared system list, and the
            // DNS flag is set back to true. SQLServer is cleared last, after the tables whose rows
            // belong to its instance rows. newlyAddedSGSystemList and the service-name lists are
            // not reset here.
            serviceGroupSystemList.Clear();
            isDNSUpdateRequiredTobeSet = true;
            sqlWizardRepository.DataFile.Clear();
            sqlWizardRepository.DataBase.Clear();
            sqlWizardRepository.DBListDetailMonitor.Clear();
            sqlWizardRepository.SystemDetailMonitor.Clear();
            sqlWizardRepository.SQLFileDetailMonitor.Clear();
            sqlWizardRepository.DetailMonitor.Clear();
            sqlWizardRepository.Agent.Clear();
            sqlWizardRepository.Analysis.Clear();
            sqlWizardRepository.FileStream.Clear();
            sqlWizardRepository.MSSearch.Clear();
            sqlWizardRepository.Volume.Clear();
            sqlWizardRepository.SQLServer.Clear();
        }

        /// <summary>
        /// Removes the system from both the new-system list and the full system list. A name that
        /// is in neither list is ignored, apart from the log entry.
        /// </summary>
        void WizardCoreStep_OnSystemRemoved(string removedSystem)
        {
            string LogFunctionName = "WizardCoreStep_OnSystemRemoved";
            GetLogObject().LogFunctionEntry(LogFunctionName);
            if (newlyAddedSGSystemList.Contains(removedSystem))
            {
                newlyAddedSGSystemList.Remove(removedSystem);
            }
            if (serviceGroupSystemList.Contains(removedSystem))
            {
                serviceGroupSystemList.Remove(removedSystem);
            }
            GetLogObject().LogInfo(LogFunctionName, removedSystem + " : System Removed from the system List");
        }

        /// <summary>
        /// Records a system the user added. Every added name goes into serviceGroupSystemList
        /// without duplicates. It also goes into newlyAddedSGSystemList, but only when a SQL group
        /// is already known and the name is not in that group's SystemList. For example, with a
        /// group on nodes N1 and N2, adding N3 puts N3 in both lists, while adding N2 puts it only
        /// in serviceGroupSystemList. With no group yet, nothing counts as new.
        /// </summary>
        void WizardCoreStep_OnSystemAdded(string addedSystem)
        {
            string LogFunctionName = "WizardCoreStep_OnSystemAdded";
            GetLogObject().LogFunctionEntry(LogFunctionName);
            ArrayList existingSystemsList = new ArrayList();
            TVector<HSystem> sl = new TVector<HSystem>();
            if (hSQLlServiceGroup != null)
            {
                sl = hSQLlServiceGroup.SystemList;
                foreach (HSystem thisSystem in sl)
                {
                    existingSystemsList.Add(thisSystem.Name);
                }

                //if the system is not added to the prev SG systems list, then only newly addedSys list could be added.
                if (!existingSystemsList.Contains(addedSystem) && !newlyAddedSGSystemList.Contains(addedSystem))
                {
                    newlyAddedSGSystemList.Add(addedSystem);
                }
            }
            if (!serviceGroupSystemList.Contains(addedSystem))
            {
                serviceGroupSystemList.Add(addedSystem);
            }
            GetLogObject().LogInfo(LogFunctionName, addedSystem + " : System added to the system List");
        }

        /// <summary>
        /// Defers to the base class; IsValidApplicationGroup uses the result to decide whether the
        /// Lanman and service dependency checks apply.
        /// </summary>
        public override bool IsStartStop()
        {
            return base.IsStartStop();
        }

        /// <summary>
        /// Only writes a log entry and returns 0; no discovery work is done in this override.
        /// </summary>
        public override int OnDiscoveryComplete()
        {
            GetLogObject().LogInfo("OnDiscoveryComplete", "Discoverying SQL");
            return 0;
        }

        //Note: This method is used only incase of managing the
        // SG. Not used during creating the application
        // Validation of invalid selection of service group

        public override bool IsValidApplicationGroup(HGroup hGrp)
        {
            // Runs when an existing group is managed. The group must contain at least one SQL
            // Server resource. When IsStartStop is false, each SQL resource's Lanman resource must
            // exist in the group, and the MSSearch and Agent generic services of its instance must
            // be its parents. A non-empty Lanman name must always resolve in the group. The
            // version check runs only after these checks pass. hSQLlServiceGroup is set to hGrp
            // whether or not validation succeeds.
            string LogFunctionName = "IsValidApplicationGroup";
            GetLogObject().LogFunctionEntry(LogFunctionName);
            bool status = true;

            if (!hGrp.ResourceOfType.ContainsKey(ResTypes.SQLSERVER))
            {
                this.GetLogObject().LogError(LogFunctionName, "SQL Server resource is not exisitng in the selected service group");
                status = false;
            }
            else
            {
                TVector<HResource> allSQLResources = hGrp.ResourceOfType[ResTypes.SQLSERVER];
                foreach (HResource hSQLRes in allSQLResources)
                {
                    if ( ! IsStartStop()) // for vcs550 dependency between lanmanadviser & sqlserver resource will be set when actual sg is built. At this point appsg is not built.
                    {
                        if (!hGrp.Resource.ContainsKey((string)hSQLRes[AttrNames.LANMANRESNAME]))
                        {
                            this.GetLogObject().LogError(LogFunctionName, "Lanman resource is not existing in the selected service group");
                            status = false;
                            break;
                        }
                        string tInstanceName = (string)hSQLRes[SQLResAttribs.INSTANCE];
                        // An empty INSTANCE attribute means the default instance, so the service
                        // names are built from MSSQLSERVER.
                        if (tInstanceName.Length == 0)
                        {
                            tInstanceName = "MSSQLSERVER";
                        }

                        if (hGrp.ResourceOfType.ContainsKey(ResTypes.GENERICSERVICE))
                        {
                            TVector<HResource> serviceResources = hGrp.ResourceOfType[ResTypes.GENERICSERVICE];
                            foreach (HResource serviceResource in serviceResources)
                            {
                                // Service names are compared ignoring case. A matching MSSearch or
                                // Agent service that is not among the SQL resource's Parents fails
                                // the check.
                                if (0 == string.Compare(
                                    (string)serviceResource[AttrNames.SERVICENAME], getServiceName(tInstanceName, SQLWizardStep.SQLServiceType.MSSearch), true))
                                {
                                    if (!(hSQLRes.Parents != null && hSQLRes.Parents.Contains(serviceResource)))
                                    {
                                        this.GetLogObject().LogError(LogFunctionName, String.Format("The dependency error for resource {0} in the selected service group", serviceResource[AttrNames.SERVICENAME]));
                                        status = false;
                                        // This break leaves only the loop over service resources;
                                        // the outer loop still runs the Lanman check below for the
                                        // same SQL resource and then goes on to the next one.
                                        break;
                                    }
                                }
                                if (0 == string.Compare(
                                    (string)serviceResource[AttrNames.SERVICENAME], getServiceName(tInstanceName, SQLWizardStep.SQLServiceType.Agent), true))
                                {
                                    if (!(hSQLRes.Parents != null && hSQLRes.Parents.Contains(serviceResource)))
                                    {
                                        this.GetLogObject().LogError(LogFunctionName, String.Format("The dependency error for resource {0} in the selected service group", serviceResource[AttrNames.SERVICENAME]));
                                        status = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Unlike the check above, this one runs whatever IsStartStop returns, and it
                    // skips resources whose Lanman name is null or empty.
                    if (hSQLRes[AttrNames.LANMANRESNAME] != null && (string)hSQLRes[AttrNames.LANMANRESNAME] != "" &&
                        !hGrp.Resource.ContainsKey((string)hSQLRes[AttrNames.LANMANRESNAME]))
                    {
                        this.GetLogObject().LogError(LogFunctionName, "Lanman resource is not existing in the selected service group");
                        status = false;
                        break;
                    }
                }
            }

            if (status)
            {
                status = ValidateSQLServiceGroupVersion(hGrp);
            }
            hSQLlServiceGroup = hGrp;
            this.GetLogObject().LogFunctionExit(LogFunctionName);
            
            return status;
        }

        public override string QueryStamp()
        {
            // Returns the tag name that marks service groups handled by this step.
            return (sqlServiceGroupTagName);
        }

        /// <summary>
        /// Refreshes an existing group. The default virtual server takes its name and IP address
        /// from the first LanmanAdviser row and the OU path from the first OptionsAdviser row, and
        /// then the SQL resources are rebuilt. Failures are shown in a message box and reported
        /// through Result[0].out_IsSuccess; the method itself returns true in every path.
        /// </summary>
        public override bool UpdateServiceGroup(HGroup hGroup)
        {
            string LogFunctionName = "UpdateServiceGroup";
            GetLogObject().LogFunctionEntry(LogFunctionName);
            hSQLlServiceGroup = hGroup;
            bool status = true;
            string failedInstances = "";

            //Update VirtualName, VirtualIPAddress & OU
            hSQLlServiceGroup.DefaultVirtualServer.Update(WizardCoreStep.stepData.LanmanAdviser[0].VirtualServerName, WizardCoreStep.stepData.LanmanAdviser[0].VirtualIpAddress);
            hGroup.SetOUValuePath(WizardCoreStep.stepData.OptionsAdviser[0].OUValuePath);

            WizardCoreStep.stepData.Result[0].out_IsSuccess = true;

            try
            {
                if (!buildSQLServiceGroupSpecificResources(ref failedInstances))
                {
                    status = false;
                    umiMsgBox.ShowMessage("Err_30004_FAILED_INSTANCES", Messages.Err_30004_FAILED_INSTANCESFormat(failedInstances));
                }
            }
            catch (Exception e)
            {
                GetLogObject().LogError(LogFunctionName, string.Format("Failed to update Service group {0}", hSQLlServiceGroup.Name));
                GetLogObject().LogError(LogFunctionName, e.ToString());
                status = false;

                umiMsgBox.ShowMessage("Err_30005_UNEXPECTED_ERROR", Messages.Err_30005_UNEXPECTED_ERROR);
            }
            WizardCoreStep.stepData.Result[0].out_IsSuccess = status;
            GetLogObject().LogFunctionExit(LogFunctionName);
            return true;
        }
        /// <summary>
        /// Creates the base group under the computed default name and then builds the SQL resources
        /// into it. If an exception occurs, a group still in VCS_GM_NEW mode is removed from the
        /// cluster, so a half-built new group is not left behind. The handle is returned in every
        /// case and the outcome goes to Result[0].out_IsSuccess.
        /// </summary>
        public override HGroup BuildServiceGroup()
        {
            string LogFunctionName = "BuildServiceGroup";
            GetLogObject().LogFunctionEntry(LogFunctionName);

            GetGuiContainer().UpdateProgressStatus(Strings.StatusSQLSGCreation);

            bool status = true;
            string failedInstances = "";
            string serviceGroupName = "";
            HCluster hClus = HCluster.FromName(WizardCoreStep.stepData.CredentialsAdviser[0].PMIP);
            try
            {
                serviceGroupName = computeDefaulServiceGroupName();
                hSQLlServiceGroup = WizardCoreStep.CreateBaseServiceGroup(serviceGroupName, true);
                // The base group can come back with a different name. It is renamed to the
                // computed name only when the cluster has no group by that name yet. For example,
                // if the computed name is SQL_SG and the base group is ClusterSG1, the group
                // becomes SQL_SG when SQL_SG is free and stays ClusterSG1 when it is taken.
                if (string.Compare(serviceGroupName, hSQLlServiceGroup.Name, true) != 0)
                {
                    if (!hClus.Group.ContainsKey(serviceGroupName))
                    {
                        hSQLlServiceGroup.RenameServiceGroup(serviceGroupName);
                        WizardCoreStep.stepData.OptionsAdviser[0].SelectedServiceGroup = serviceGroupName;
                        if (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.LANMAN))
                        {
                            string lanmanResourceName = hSQLlServiceGroup.DefaultVirtualServer.LanmanResName;
                            if (hSQLlServiceGroup.Resource.ContainsKey(lanmanResourceName))
                            {
                                HResource hLanmanRes = hSQLlServiceGroup.Resource[lanmanResourceName];
                                // After the rename, the Lanman resource is renamed to "Lanman-"
                                // plus the default virtual name, so it follows the group's virtual
                                // server.
                                hLanmanRes.RenameResource("Lanman-" + hSQLlServiceGroup.DefaultVirtualServer.VirtualName);
                            }
                        }
                    }
                }

                if ((hSQLlServiceGroup == null) || buildSQLServiceGroupSpecificResources(ref failedInstances) == false)
                {
                    status = false;
                    umiMsgBox.ShowMessage("Err_30004_FAILED_INSTANCES", Messages.Err_30004_FAILED_INSTANCESFormat(failedInstances));
                }
            }
            catch (Exception e)
            {
                GetLogObject().LogError(LogFunctionName, string.Format("Failed to create Service group {0}", serviceGroupName));
                GetLogObject().LogError(LogFunctionName, e.ToString());
                status = false;

                umiMsgBox.ShowMessage("Err_30005_UNEXPECTED_ERROR", Messages.Err_30005_UNEXPECTED_ERROR);

                // Delete the Service Group created:
                if (null != hSQLlServiceGroup)
                {
                    // Only a group this call created is deleted; an existing group reused in
                    // another mode is left alone. A failure while deleting is logged and does not
                    // replace the original error.
                    if (hSQLlServiceGroup.Mode == (int) VCS_GROUP_MODE.VCS_GM_NEW)
                    {
                        try
                        {
                            if (hClus.Groups.Contains(hSQLlServiceGroup))
                            {
                                hClus.RemoveGroup(hSQLlServiceGroup.Name);
                            }
                        }
                        catch (Exception ex)
                        {
                            GetLogObject().LogError(LogFunctionName, string.Format("Failed to delete Service group {0}", serviceGroupName));
                            GetLogObject().LogError(LogFunctionName, ex.ToString());
                        }
                    }
                }
            }
            WizardCoreStep.stepData.Result[0].out_IsSuccess = status;
            return hSQLlServiceGroup;
        }
        /// <summary>
        /// Walks the SQLServer rows of the selected SQL version and settles each one by its
        /// IsSelected flag and ResourceHandle. Selected rows with no handle get a resource, either
        /// recovered or newly added. Deselected rows with a handle lose theirs, and selected rows
        /// with a handle are refreshed. A failed instance has its SQL Server resource deleted and
        /// its name added to a list that goes back through failedInstances. Resources of other SQL
        /// versions are deleted afterwards.
        /// </summary>
        private bool buildSQLServiceGroupSpecificResources(ref string failedInstances)
        {
            string LogFunctionName = "buildSQLServiceGroupSpecificResources";
            GetLogObject().LogFunctionEntry(LogFunctionName);
            bool status = true;
            HResource resource = null;

            //Fetch all the selected SQL instances:
            string sqlServerRow = string.Format("SQLVersion='{0}'", sqlWizardRepository.SelectedSQLVersion[0].SQLServerVersion);
            DataRow[]	sqlServRows = sqlWizardRepository.SQLServer.Select(sqlServerRow);

            ArrayList failedInstancesList = new ArrayList();
            foreach (DataRow dr in sqlServRows)
            {
                SQLWizardStepRep.SQLServerRow sqlInstance = dr as SQLWizardStepRep.SQLServerRow;

                if (sqlInstance.IsResourceHandleNull() && sqlInstance.IsSelected)
                {
                    GetLogObject().LogInfo(LogFunctionName, "Adding SqlServer Resource for instance: " + sqlInstance.InstanceName);

                    // An existing SQL Server resource for the instance name is reused and put back
                    // into the tree. Only when none exists is a new one added, with a blank user,
                    // password, domain, script and DB list, a monitor interval of 0 and no fault
                    // on detail-monitor failure.
                    resource = getSQLServerResourceHandle(sqlInstance.InstanceName);
                    if (null != resource)
                    {
                        hSQLlServiceGroup.RecoverResourceTree(resource);
                    }
                    else
                    {
                        resource = addResource(sqlInstance, "", ResTypes.SQLSERVER);
                        resource[AttrNames.INSTANCE] = new HAttribute(sqlInstance.InstanceName);
                        resource.AddChild(hSQLlServiceGroup.DefaultVirtualServer);

                        resource[AttrNames.LANMANRESNAME] = new HAttribute(hSQLlServiceGroup.DefaultVirtualServer.LanmanResName);

                        resource[SQLResAttribs.USERNAME] = new HAttribute("");
                        resource[SQLResAttribs.PASSWORD] = new HAttribute("");
                        resource[SQLResAttribs.DOMAIN] = new HAttribute("");
                        resource[SQLResAttribs.DETAILMONITORINTERVAL] = new HAttribute(0);
                        resource[SQLResAttribs.FAULTONDMFAILURE] = new HAttribute(false);
                        resource[SQLResAttribs.SQLFILE] = new HAttribute("");
                        TVector<string> vec = new TVector<string>();
                        resource[SQLResAttribs.DBLIST] = new HAttribute(vec);
                    }
                    if (null == resource)
                    {
                        GetLogObject().LogError(LogFunctionName, String.Format("Failed to create SQL Server Resource for instance: {0}", sqlInstance.InstanceName));
                        failedInstancesList.Add(sqlInstance.InstanceName);
                        status = false;
                        continue;
                    }
                    sqlInstance.ResourceHandle = resource;
                    // The row is marked OM_NEW so the rest of this session treats its resource as
                    // one built during the session.
                    sqlInstance.Mode = (int)OBJECT_MODE.OM_NEW;

                    // Because && short-circuits, the master database storage is added only after
                    // every other service resource succeeded. On any failure the whole SQL Server
                    // resource is deleted and the handle cleared, so the row ends as if it had
                    // never been selected.
                    if (buildOtherSQLServiceResources(sqlInstance) && addMasterDatabaseStorageDetails(sqlInstance))
                    {
                        sqlServicesList.Add(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.MSSQL));
                        GetLogObject().LogInfo(LogFunctionName, String.Format("successfully configured SQL Server hierarchy for instance: {0}",
                                                                                 sqlInstance.InstanceName));
                    }
                    else
                    {
                        GetLogObject().LogError(LogFunctionName, String.Format("Failed to create SQL Service instance herarchy for some of the services or " +
                                                                                  "some of storage resources for instance: {0}", sqlInstance.InstanceName));
                        deleteSQLServerResource(sqlInstance);
                        sqlInstance.ResourceHandle = DBNull.Value;
                        failedInstancesList.Add(sqlInstance.InstanceName);
                        status = false;
                    }
                }
                else if (sqlInstance.ResourceHandle != DBNull.Value && !sqlInstance.IsSelected)
                {
                    GetLogObject().LogInfo(LogFunctionName, "Deleting SQLServer resource for Instance: " + sqlInstance.InstanceName);

                    resource = (sqlInstance.ResourceHandle as HResource);

                    sqlInstance.IsSelected = false;
                    deleteSQLServerResource(sqlInstance);

                    sqlInstance.ResourceHandle = DBNull.Value;
                    // The MSSQL service name is removed from both tracking lists, in the same way
                    // updateAnalysisServiceResourceState does for Analysis.
                    if (sqlServicesList.Contains(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.MSSQL)))
                    {
                        sqlServicesList.Remove(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.MSSQL));
                    }

                    if (sqlServicesListforNewNodes.Contains(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.MSSQL)))
                    {
                        sqlServicesListforNewNodes.Remove(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.MSSQL));
                    }
                }
                else if (sqlInstance.ResourceHandle != DBNull.Value)
                {
                    resource = (sqlInstance.ResourceHandle as HResource);
                    // An already built instance gets the current Lanman resource name again,
                    // because the default virtual server may have changed since the resource was
                    // created.
                    resource[AttrNames.LANMANRESNAME] = new HAttribute(hSQLlServiceGroup.DefaultVirtualServer.LanmanResName);

                    if (resource.Mode == OBJECT_MODE.OM_NEW)
                    {
                        hSQLlServiceGroup.RecoverResourceTree(resource);
                    }

                    if (buildOtherSQLServiceResources(sqlInstance) && addMasterDatabaseStorageDetails(sqlInstance))
                    {
                        GetLogObject().LogInfo(LogFunctionName, String.Format("successfully configured SQL Server hierarchy for instance: {0}",
                                                                                 sqlInstance.InstanceName));
                    }
                    else
                    {
                        failedInstancesList.Add(sqlInstance.InstanceName);
                        GetLogObject().LogError(LogFunctionName, "Failed to add some of the generic service resources or storage resources for instance: " + sqlInstance.InstanceName);

                        // As in the new-instance branch, the handle is cleared here, so the row
                        // no longer points at the deleted resource afterwards.
                        deleteSQLServerResource(sqlInstance);
                        sqlInstance.ResourceHandle = DBNull.Value;
                        status = false;
                    }
                }

                // The probe wait period grows by one for each row of the selected version,
                // whatever branch the row took.
                WizardCoreStep.nProbeWaitPeriod++;

                // A failed row already had its handle cleared above, so only instances whose
                // resource survived are queued for newly added nodes.
                if (newlyAddedSGSystemList.Count > 0 && (!sqlServicesList.Contains(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.MSSQL))) && (!sqlInstance.IsResourceHandleNull()))
                {
                    sqlServicesListforNewNodes.Add(getServiceName(sqlInstance.InstanceName, SQLWizardStep.SQLServiceType.MSSQL));
                }
            }
            DeleteOtherVersionsOfSQLInstanceResources();
            // The failed instance names are handed back as one string for the error message shown
            // by the caller.
            failedInstances = ArrayListToString(failedInstancesList);
            GetLogObject().LogFunctionExit(LogFunctionName);
            return status;
        }

        // only those services are created which are selected while creating the Master instance service group
        private bool buildOtherSQLServiceResources(SQLWizardStepRep.SQLServerRow sqlServerRow)
        {
            string LogFunctionName = "buildOtherSQLServiceResources";
            GetLogObject().LogFunctionEntry(LogFunctionName);

            // All four updates run in turn, with no early exit, so the Analysis, Agent, MSSearch
            // and FileStream resources are each brought into line even when an earlier one failed.
            // The method returns true only when all four report true.
            bool analysisService = false;
            bool agentService = false;
            bool mssearchService = false;
            bool  filestreamSharePath = false;

            analysisService = updateAnalysisServiceResourceState(sqlServerRow);

            agentService = updateSQLAgentServiceResources(sqlServerRow);

            mssearchService = updateSQLMSSearchServiceResources(sqlServerRow);

            filestreamSharePath = UpdateSQLFilestreamResource(sqlServerRow);
            
            GetLogObject().LogFunctionExit(LogFunctionName);

            if (analysisService == true)
            {
                if (agentService == true)
                {
                    if (mssearchService == true)
                    {
                        return filestreamSharePath;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Derives and updates values for SQLResAttribs.DBLIST , SQLResAttribs.DETAILMONITORINTERVAL & SQLResAttribs.FAULTONDMFAILURE
        /// Derives and updates values for SQLResAttribs.SYSTEM & SQLResAttribs.SQLFILE
        /// in case of detail monitoring by SQLFile, udpates username, password & userdefinedscript path <inputs>
        /// Updates username, password & userdefinedscript path as defaults
        /// (i.e) empty values incase Detail Monitoring is disabled.
        /// </summary>
        public bool updateSQLResourceDMAttributes()
        {
            // Walks every SQLServer row, not only those of the selected version, and for each
            // selected instance first resets the detail-monitor attributes to their defaults. It
            // then fills them from the first DetailMonitor row when detail monitoring is enabled.
            // status is never changed, so the result is true.
            string LogFunctionName = "updateSQLResourceDMAttributes";
            GetLogObject().LogFunctionEntry(LogFunctionName);
            bool status = true;
            HResource sqlServerResource = null;

            foreach (SQLWizardStepRep.SQLServerRow sqlInstance in sqlWizardRepository.SQLServer)
            {
                if (sqlInstance.IsSelected)
                {
                    GetLogObject().LogInfo(LogFunctionName, "Updating SqlServer Resource Attributes for instance: " + sqlInstance.InstanceName);

                    // The handle is looked up by instance name again instead of being read from
                    // the row, so this method depends on the resource existing in the group under
                    // that instance name.
                    sqlServerResource = getSQLServerResourceHandle(sqlInstance.InstanceName);

                    bool isDetailMonitorEnabled = sqlInstance.IsDetailMonitoringEnabled;
                    sqlServerResource[SQLResAttribs.USERNAME] = new HAttribute("");
                    sqlServerResource[SQLResAttribs.DOMAIN] = new HAttribute("");
                    sqlServerResource[SQLResAttribs.DETAILMONITORINTERVAL] = new HAttribute(0);
                    sqlServerResource[SQLResAttribs.FAULTONDMFAILURE] = new HAttribute(false);
                    sqlServerResource[SQLResAttribs.SQLFILE] = new HAttribute("");
                    TVector<string> vec = new TVector<string>();
                    sqlServerResource[SQLResAttribs.DBLIST] = new HAttribute(vec);
                    bool retainPasswordFlag = false;

                    if (isDetailMonitorEnabled)
                    {
                        SQLWizardStepRep.DetailMonitorRow[] dmRow = sqlInstance.GetDetailMonitorRows();

                        // Interval and fault behaviour always come from the first DetailMonitor
                        // row of the instance. The Type column then picks database-list monitoring
                        // or script-file monitoring.
                        sqlServerResource[SQLResAttribs.DETAILMONITORINTERVAL] = new HAttribute(dmRow[0].Interval);
                        sqlServerResource[SQLResAttribs.FAULTONDMFAILURE] = new HAttribute(dmRow[0].FaultOnFailure);

                        bool isDBMonitor = dmRow[0].Type.CompareTo(DB_MONITOR_TYPE) == 0;
                        if (isDBMonitor)
                        {
                            SQLWizardStepRep.DBListDetailMonitorRow[] dbListRows = dmRow[0].GetDBListDetailMonitorRows();
                            vec = new TVector<string>();
                            // Only databases flagged IsSelectedForMonitor go into the list; an
                            // empty selection leaves an empty DBLIST.
                            foreach (SQLWizardStepRep.DBListDetailMonitorRow tRW in dbListRows)
                            {
                                if (tRW.IsSelectedForMonitor)
                                {
                                    vec.Add(tRW.DataBaseName);
                                }
                            }
                            // DATABASE LIST is anyhow set to empty while resource is created. Hence just resetting the vec variable always.
                            sqlServerResource[SQLResAttribs.DBLIST] = new HAttribute(vec);
                        }
                        else    // SQL (FILE) Monitoring(O) Type
                        {
                            // When variable is set to true, password attribute of resource is not getting updated/overidden
                            // which is a default one. this is done with intention to support post sg create case.
                            retainPasswordFlag = true;

                            SQLWizardStepRep.SQLFileDetailMonitorRow[] sqlFileRows = dmRow[0].GetSQLFileDetailMonitorRows();

                            // Here, user could have selected SQL-Authentication OR windows authentication
                            // From service group creation sql wizard page, if the redentials provided are :
                            // WINDOWS Authentication        -> DOMAIN\ABC_SQLSERVER_USER { i.e. As SQL user } 
                            // SQL AUTHENICATION             -> ABC_SQLSERVER_USER
                            // This UserName shold not be Change afterwards
                            string userName = "", domainName = "";
                            // The stored user name is split into separate USERNAME and DOMAIN
                            // attributes. The password is written only when the row says it
                            // changed; otherwise the resource keeps its current password.
                            SplitUserAndDomainName(sqlFileRows[0].UserName, ref userName, ref domainName);

                            sqlServerResource[SQLResAttribs.USERNAME] = new HAttribute(userName);
                            sqlServerResource[SQLResAttribs.DOMAIN] = new HAttribute(domainName);
                            if (sqlFileRows[0].IsUserPassChanged)
                            {
                                sqlServerResource[SQLResAttribs.PASSWORD] = new HAttribute(sqlFileRows[0].Password);
                            }
                            sqlServerResource[SQLResAttribs.SQLFILE] = new HAttribute(sqlFileRows[0].ScriptPath);
                        }
                    }
                    // The password is cleared in every case except script-file monitoring, so
                    // database-list monitoring and disabled monitoring both leave it empty.
                    if (!retainPasswordFlag)
                    {
                        sqlServerResource[SQLResAttribs.PASSWORD] = new HAttribute("");
                    }
                }
            }
            return status;
        }

        private void SplitUserAndDomainName(string fullUserName, ref string userName, ref string domainName)
        {
            char[] patternForDomain = { '\\' };
            char[] patternForUpn = { '@' };
            string[] username = fullUserName.Split(patternForDomain);
            if (username.Length == 2)
            {
                userName = username[1];
                domainName = username[0];
                return;
            }
            username = fullUserName.Split(patternForUpn);
            if (username.Length == 2)
            {
                userName = username[0];
                domainName = username[1];
                return;
            }
            userName = fullUserName;
        }

        #endregion

        #region IRepositoryInstanceProvider Members

        /// <summary>
        /// Hands back the shared static repository DataSet itself rather than a copy, so changes
        /// the caller makes to its tables are seen by this step. It returns 0.
        /// </summary>
        public override int GetDataRW(ref DataSet o_pdsStepDS)
        {
            o_pdsStepDS = sqlWizardRepository;
            return 0;
        }

        #endregion
    }
}
