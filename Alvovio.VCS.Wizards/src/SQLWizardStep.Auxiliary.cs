/*
 * Moves SQL Server state between the service group's resource objects and the wizard's typed
 * dataset rows, in both directions. The load methods walk the group's resources of one type and
 * match each to an instance row by service or instance name, with an empty instance name standing
 * for the default instance MSSQLSERVER. They then create or refresh that row's child row with the
 * resource handle and status. The validation methods compare the plugin's discovered instances
 * with the group's systems to find instances that are missing on some systems or differ in
 * version, and report through message boxes. The delete and RegRep methods change the group
 * itself: they remove resource trees, clear stale handles, and build registry-replication
 * resources with per-system key maps and storage.
 */
namespace Alvovio.VCS.Wizards 
{
	using System;
	using System.Collections;
	using System.Data;
	using System.IO;
	using System.ServiceProcess;

    using Alvovio.Wizards.CommonPages;
    using Alvovio.VCS.Wizards.WizardCore;
	using Alvovio.CCF.UMIFramework;
	using Alvovio.CCF.Utils;

	using CCCommonInterfaces;

    public partial class SQLWizardStep : CApplicationStep, IRepositoryInstanceProvider
	{
		#region Auxiliary Methods

		//load SQL specific generic service resources
		private void loadSQLServerGenericServiceResources(SQLWizardStepRep.SQLServerRow instanceRow)
		{
			string strMethodName = "loadSQLServerGenericServiceResources";
            this.GetLogObject().LogFunctionEntry(strMethodName);
            // ResourceOfType is keyed by resource type, so the lookup is guarded; a group with no
            // GENERICSERVICE entries only logs and leaves every row unchanged.
            if (!hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.GENERICSERVICE))
                this.GetLogObject().LogInfo(strMethodName, "There were no generic service resources are configured in the ServiceGroup");
            else
            {
                TVector<HResource> gscVector = hSQLlServiceGroup.ResourceOfType[ResTypes.GENERICSERVICE];
                string serviceName = "";
                // Each generic service resource is matched by its SERVICENAME attribute against
                // the names getServiceName derives for this instance's MS-Search, Agent and
                // Analysis services. A resource that matches none of the three is skipped.
                foreach (HResource gsc in gscVector)
                {
                    serviceName = (string)gsc[AttrNames.SERVICENAME];
                    // The comparisons ignore case and are tried in order (MS-Search, then Agent,
                    // then Analysis), so the first match decides which row the resource feeds.
                    if (string.Compare(serviceName, this.getServiceName(instanceRow, SQLServiceType.MSSearch), true) == 0)
                    {
                        this.GetLogObject().LogInfo(strMethodName, "Loading MS-Search service Resource for instance: " + instanceRow.InstanceName);
                        instanceRow.IsMSSearchSelected = true;
                        SQLWizardStepRep.MSSearchRow[] rows = instanceRow.GetMSSearchRows();
                        // A new child row is added only when the instance has none; otherwise the
                        // first row is refreshed with the current handle and status. Calling the
                        // load again therefore updates that row instead of adding a second one.
                        if (rows.Length == 0)
                        {
                            // The resource status enum is stored as an int in the dataset column;
                            // the same cast is used for every service kind below.
                            sqlWizardRepository.MSSearch.AddMSSearchRow(instanceRow, gsc, (int)gsc.GetResourceStatus());
                        }
                        else
                        {
                            rows[0].ResourceHandle = gsc;
                            rows[0].ResourceState = (int)gsc.GetResourceStatus();
                        }
                    }
                    else if (string.Compare(serviceName, this.getServiceName(instanceRow, SQLServiceType.Agent), true) == 0)
                    {
                        this.GetLogObject().LogInfo(strMethodName, "Loading Agent service resource for instance: " + instanceRow.InstanceName);
                        instanceRow.IsAgSelected = true;
                        SQLWizardStepRep.AgentRow[] rows = instanceRow.GetAgentRows();
                        if (rows.Length == 0)
                        {
                            // Same add-or-refresh pattern as MS-Search, applied to the instance's
                            // Agent rows.
                            sqlWizardRepository.Agent.AddAgentRow(instanceRow, gsc, (int)gsc.GetResourceStatus());
                        }
                        else
                        {
                            rows[0].ResourceHandle = gsc;
                            rows[0].ResourceState = (int)gsc.GetResourceStatus();
                        }
                    }
                    else if (string.Compare(serviceName, this.getServiceName(instanceRow, SQLServiceType.Analysis), true) == 0)
                    {
                        this.GetLogObject().LogInfo(strMethodName, "Loading Analysis service resource for instance: " + instanceRow.InstanceName);
                        instanceRow.IsAnalysisSelected = true;
                        SQLWizardStepRep.AnalysisRow[] rows = instanceRow.GetAnalysisRows();
                        if (rows.Length == 0)
                        {
                            // Same add-or-refresh pattern, applied to the instance's Analysis
                            // rows.
                            sqlWizardRepository.Analysis.AddAnalysisRow(instanceRow, gsc, (int)gsc.GetResourceStatus());
                        }
                        else
                        {
                            rows[0].ResourceHandle = gsc;
                            rows[0].ResourceState = (int)gsc.GetResourceStatus();
                        }
                    }
                }
            }
            this.GetLogObject().LogFunctionExit(strMethodName);
		}

		//load SQL file stream specific resources
        private void loadSQLFilestreamResources(SQLWizardStepRep.SQLServerRow instanceRow)
        {
            string strMethodName = "loadSQLFilestreamResources";
            this.GetLogObject().LogFunctionEntry(strMethodName);
            if (!hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.SQLFILESTREAM))
                this.GetLogObject().LogInfo(strMethodName, "There were no filestream resources are configured in the ServiceGroup");
            else
            {
                string instanceName;
                // Filestream resources are matched by their INSTANCENAME attribute rather than by
                // a service name, unlike the generic service resources above.
                TVector<HResource> fileStreamVector = hSQLlServiceGroup.ResourceOfType[ResTypes.SQLFILESTREAM];
                foreach (HResource fileStream in fileStreamVector)
                {
                    instanceName = (string)fileStream[AttrNames.INSTANCENAME];
                    if (instanceName.Length <= 0) //an empty instance name stands for the default instance
                        instanceName = "MSSQLSERVER";
                    // The match ignores case. For example, a resource whose instance name is empty
                    // becomes MSSQLSERVER and matches a row named mssqlserver.
                    if (string.Compare(instanceName, instanceRow.InstanceName, true) == 0)
                    {
                        this.GetLogObject().LogInfo(strMethodName, "Loading SQL Filestream Resource for instance: " + instanceRow.InstanceName);
                        instanceRow.IsFileStreamSelected = true;
                        SQLWizardStepRep.FileStreamRow[] rows = instanceRow.GetFileStreamRows();
                        if (rows.Length == 0)
                        {
                            sqlWizardRepository.FileStream.AddFileStreamRow(instanceRow, fileStream, (int)fileStream.GetResourceStatus());
                        }
                        else
                        {
                            rows[0].ResourceHandle = fileStream;
                            rows[0].ResourceState = (int)fileStream.GetResourceStatus();
                        }
                        // Only the first matching filestream resource is loaded; any later
                        // resource for the same instance is never read.
                        break;
                    }
                }
            }
            this.GetLogObject().LogFunctionExit(strMethodName);
        }

		//to get Detail monitoring information
        private void updateDetailMonitoringInformation()
        {
            string strMethodName = "updateDetailMonitoringInformation";
            this.GetLogObject().LogFunctionEntry(strMethodName);
            // Every SQL Server row is visited, but only rows whose ResourceHandle column is not
            // null are read from the group.
            foreach (SQLWizardStepRep.SQLServerRow instanceRow in sqlWizardRepository.SQLServer.Rows)
            {
                this.GetLogObject().LogInfo(strMethodName, "Loading detail monitoring information for instance: " + instanceRow.InstanceName);
                if (!instanceRow.IsResourceHandleNull())
                {
                    HResource sqlServerResource = instanceRow.ResourceHandle as HResource;
                    // The interval attribute drives everything below. For example,
                    // DETAILMONITORINTERVAL 5 enables monitoring with Interval 5, while 0 or a
                    // negative value only logs that monitoring is off.
                    HAttribute dmInterval = sqlServerResource[SQLResAttribs.DETAILMONITORINTERVAL];
                    int intInterval = (int)dmInterval;
                    if (intInterval > 0)
                    {
                        this.GetLogObject().LogInfo(strMethodName, string.Format("Detail monitoring is enabled for the instance: {0} with interval: {1}", instanceRow.InstanceName, intInterval.ToString()));
                        instanceRow.IsDetailMonitoringEnabled = true;
                        // The instance must already have a detail monitor row, because index 0 is
                        // written without a length check; only that first row is filled.
                        SQLWizardStepRep.DetailMonitorRow[] dmRows = instanceRow.GetDetailMonitorRows();
                        dmRows[0].Interval = intInterval;
                        dmRows[0].FaultOnFailure = (bool)sqlServerResource[SQLResAttribs.FAULTONDMFAILURE];
                        // Type starts as script monitoring and is overwritten with database
                        // monitoring below when DBLIST is not empty. A resource with both a SQL
                        // file and a database list therefore ends up typed as database monitoring,
                        // while still keeping the script fields.
                        dmRows[0].Type = SQL_SCRIPT_MONITOR_TYPE;
                        SQLWizardStepRep.SQLFileDetailMonitorRow[] sqlFileMonitorRows = dmRows[0].GetSQLFileDetailMonitorRows();
                        string _strFileName = (string)sqlServerResource[SQLResAttribs.SQLFILE];
                        // The script user, path and password are copied only when the SQLFILE
                        // attribute is non-empty, and they go into the first SQL file monitor row.
                        if (_strFileName.Length != 0)
                        {
                            this.GetLogObject().LogInfo(strMethodName, "option ScriptBased Monitoring");
                            string domain = (string)sqlServerResource[SQLResAttribs.DOMAIN];
                            string username = "";
                            if (domain != null && domain.Length > 0)
                                username = (string)sqlServerResource[SQLResAttribs.DOMAIN] + "\\";
                            username += (string)sqlServerResource[SQLResAttribs.USERNAME];

                            sqlFileMonitorRows[0].UserName = username;
                            sqlFileMonitorRows[0].ScriptPath = _strFileName;
                            sqlFileMonitorRows[0].Password = (string)sqlServerResource[SQLResAttribs.PASSWORD];
                        }

                        // Each listed database is marked for monitoring; an empty list leaves Type
                        // as script monitoring.
                        TVector<string> dbListArray = (TVector<string>)sqlServerResource[SQLResAttribs.DBLIST];
                        if (dbListArray.Count > 0)
                        {
                            this.GetLogObject().LogInfo(strMethodName, "option Database Monitoring");
                            dmRows[0].Type = DB_MONITOR_TYPE;
                            SQLWizardStepRep.DBListDetailMonitorRow[] dblistrows = dmRows[0].GetDBListDetailMonitorRows();
                            foreach (string dbName in dbListArray)
                            {
                                // Apostrophes in the database name are doubled so that the
                                // DataTable filter expression parses. For example, a database
                                // named a'b is searched as 'a''b'.
                                DataRow[] rows = sqlWizardRepository.DBListDetailMonitor.Select(string.Format("InstanceName='{0}' AND DataBaseName='{1}'", instanceRow.InstanceName, dbName.Replace("'", "''")));
                                // An existing row for this instance and database is flagged as
                                // selected. Otherwise a new row linked to the first detail monitor
                                // row is added, already selected.
                                if (rows.Length > 0)
                                {
                                    SQLWizardStepRep.DBListDetailMonitorRow dblistrow = rows[0] as SQLWizardStepRep.DBListDetailMonitorRow;
                                    dblistrow.IsSelectedForMonitor = true;
                                }
                                else
                                    sqlWizardRepository.DBListDetailMonitor.AddDBListDetailMonitorRow(dmRows[0], dbName, true);
                            }
                        }
                    }
                    else
                        this.GetLogObject().LogInfo(strMethodName, string.Format("Detail monitoring is not enabled for the instance: {0} ", instanceRow.InstanceName));
                }
            }
        }

		// Populate Master database details
		private void PopulateMasterDatabaseDetails(string instanceName)
		{
			// The instance must already have a SQLServer row, because the first match is used
			// without a length check.
			DataRow[] rows = sqlWizardRepository.SQLServer.Select(string.Format("InstanceName='{0}'", instanceName));
			SQLWizardStepRep.SQLServerRow sqlServerRow = rows[0] as SQLWizardStepRep.SQLServerRow;
			// Adds a master database row plus ROWS and LOG data file rows, built from the master
			// data and log paths stored on the instance row; all three are flagged true.
			sqlWizardRepository.DataBase.AddDataBaseRow(sqlServerRow.InstanceName, "master", true);
			sqlWizardRepository.DataFile.AddDataFileRow(sqlServerRow.InstanceName, "", sqlServerRow.MasterDBDataPath, "ROWS", "master", true); 
			sqlWizardRepository.DataFile.AddDataFileRow(sqlServerRow.InstanceName,"", sqlServerRow.MasterDBLogPath, "LOG", "master", true); 
		}

		// determine if the sql instance needs discovery
		// yes = in Clone, and in Edit while the SQL resource is online
		private bool isDiscoverRequired(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
		{
			// A CLONE row always returns true whatever its status, an EDIT row returns true only
			// when its resource reports ONLINE, and any other mode returns false.
			bool discoverySwitch = false;
			HResource sqlResource = sqlInstanceRow.ResourceHandle as HResource;
		
			if (sqlInstanceRow.Mode == Convert.ToInt32(CWizardType.enumWIZARDMODE.CLONE))
			{
				discoverySwitch = true;
			} 
			else if(sqlInstanceRow.Mode == Convert.ToInt32(CWizardType.enumWIZARDMODE.EDIT))
            {
                // In EDIT mode the row's handle must hold an HResource, because its status is read
                // without a null check.
                if (sqlResource.GetResourceStatus() == RESOURCE_STATUS.ONLINE)
                { 
					discoverySwitch = true;
				}
            }
			return discoverySwitch;
		}

		/// <summary>
		/// Joins the strings with ", " and then trims trailing spaces and commas. For example,
		/// ["A","B"] builds "A, B, " and returns "A, B", and an empty list returns "". TrimEnd
		/// removes any mix of those two characters, so a last item that itself ends in a space or
		/// comma loses them as well.
		/// </summary>
		public string ArrayListToString(ArrayList arrayList)
		{
			string output = "";
			char [] split = new char[]{' ',','};

			foreach (string instance in arrayList)
			{
				output += instance;
				output += ", ";
			}
			output = output.TrimEnd(split);
			return output;
		}

        /// <summary>
        /// Returns the first SQLSERVER resource in the step's group whose INSTANCE attribute
        /// matches the given name, ignoring case. An empty attribute counts as MSSQLSERVER. The
        /// result is null when the group is null, has no SQL Server resources, or has no match.
        /// </summary>
        private HResource getSQLServerResourceHandle(string instanceName)
        {
            HResource hRes = null;
            if ((hSQLlServiceGroup != null) &&
                (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.SQLSERVER)))
            {
                // get all sql server resources
                TVector<HResource> sqlResourcesVector = hSQLlServiceGroup.ResourceOfType[ResTypes.SQLSERVER];

                // get instance from resource
                string sqlInstanceName;
                foreach (HResource sqlResource in sqlResourcesVector)
                {
                    sqlInstanceName = (string)sqlResource[AttrNames.INSTANCE];
                    if (sqlInstanceName.Length == 0)
                        sqlInstanceName = "MSSQLSERVER";

                    if (string.Compare(sqlInstanceName, instanceName, true) == 0)
                    {
                        hRes = sqlResource;
                        break;
                    }
                }
            }
            return hRes;
        }

		// Adds storage resources for the master database data and log paths
		private bool addMasterDatabaseStorageDetails(SQLWizardStepRep.SQLServerRow sqlServerInstanceRow)
        {
			string strMethodName = "addMasterDatabaseStorageDetails";
			this.GetLogObject().LogFunctionEntry(strMethodName);
			bool success = false;
			HResource modifiedResource = sqlServerInstanceRow.ResourceHandle as HResource;
			// The data path is tried first, and the log path only if that succeeded. Success is
			// true only when both calls return true; a failed data path skips the log path, and
			// only one error is logged.
			if (!addStorageResource(modifiedResource, sqlServerInstanceRow.MasterDBDataPath, false, StorageValidationFlags.ValidateIfNewMount))
			{
				this.GetLogObject().LogError(strMethodName, string.Format("Failed to create storage resource for master database with datapath: {0} for instance: {1} ", sqlServerInstanceRow.MasterDBDataPath, sqlServerInstanceRow.InstanceName)); 
			}
			else if (!addStorageResource(modifiedResource, sqlServerInstanceRow.MasterDBLogPath, false, StorageValidationFlags.ValidateIfNewMount))
			{
				this.GetLogObject().LogError(strMethodName, string.Format("Failed to create storage resource for master database with logpath: {0} for instance: {1} ", sqlServerInstanceRow.MasterDBLogPath, sqlServerInstanceRow.InstanceName)); 
			}
			else
			{
				success = true;
			}
			this.GetLogObject().LogFunctionExit(strMethodName);
			return success;
        }

		// Delete SQL Server resource from the service group
		private void deleteSQLServerResource(SQLWizardStepRep.SQLServerRow sqlServerRow)
		{
			string strMethodName = "deleteSQLServerResource";
			this.GetLogObject().LogFunctionEntry(strMethodName);

			// The group is taken from the core step, not from hSQLlServiceGroup; the parent list
			// starts empty and is replaced by the resource's parents below.
			HGroup hGrp = WizardCoreStep.Group;
			TVector<HResource> sqlParentResVector = new TVector<HResource>();
			
			// sql resource
			HResource hRes = sqlServerRow.ResourceHandle as HResource;
			if (hRes != null)
			{
				// The group's default virtual server is unlinked first, so it is no longer a child
				// of the SQL resource when that resource's tree is deleted below.
				hRes.RemoveChild(WizardCoreStep.Group.DefaultVirtualServer);
                sqlServerRow.IsFileStreamSelected = false; //must reset to false so that the filestream resource gets deleted
                UpdateSQLFilestreamResource(sqlServerRow);
				
				// When the SQL resource has parents, each parent's whole tree is deleted, and the
				// Agent and MS-Search rows then have their handles cleared. When it has no
				// parents, only the SQL resource's own tree is deleted.
				sqlParentResVector = hRes.Parents;
				if(sqlParentResVector != null)
				{
					foreach (HResource parentRes in sqlParentResVector)
					{
						this.GetLogObject().LogInfo(strMethodName, "Deleting the SQL Parent resource: " + parentRes.Name);
						hGrp.DeleteResourceTree( parentRes );
					}
                    clearSQLOtherServicesHandles(sqlServerRow);
				}
				else
				{
					// delete the SQL instance from group
					this.GetLogObject().LogInfo(strMethodName, "Deleting the SQL resource: " + hRes.Name);
					hGrp.DeleteResourceTree( hRes );
                }

                // The Analysis flag is cleared before updateAnalysisServiceResourceState runs, the
                // same flag-then-update order used for filestream above.
                sqlServerRow.IsAnalysisSelected = false;
                updateAnalysisServiceResourceState(sqlServerRow);
                // DBNull, not null, marks an empty handle in a typed dataset column, which is what
                // IsResourceHandleNull tests for.
                sqlServerRow.ResourceHandle = System.DBNull.Value; // Remove ref of deleted resource
			}

			this.GetLogObject().LogFunctionExit(strMethodName);
		}

        /// <summary>
        /// Clears the handle and the selection flag of the instance's first Agent row and first
        /// MS-Search row. Analysis and filestream state are reset by deleteSQLServerResource
        /// itself.
        /// </summary>
        private void clearSQLOtherServicesHandles(SQLWizardStepRep.SQLServerRow sqlServerRow)
        {
            string strMethodName = "clearSQLOtherServicesHandles";
            this.GetLogObject().LogFunctionEntry(strMethodName);
            
            //Agent Service
            SQLWizardStepRep.AgentRow[] agentRows = sqlServerRow.GetAgentRows();
            if (agentRows.Length > 0)
            {
                agentRows[0].ResourceHandle = System.DBNull.Value;
                sqlServerRow.IsAgSelected = false;
            }

            //MS-Search Service
            SQLWizardStepRep.MSSearchRow[] msSearchRows = sqlServerRow.GetMSSearchRows();
            if (msSearchRows.Length > 0)
            {
                sqlServerRow.IsMSSearchSelected = false;
                msSearchRows[0].ResourceHandle = System.DBNull.Value;
            }
            this.GetLogObject().LogFunctionExit(strMethodName);
        }

		// Delete all the sql server resources and mount instance from dataset
		private void DeleteOtherVersionsOfSQLInstanceResources()
		{
			string strMethodName = "DeleteOtherVersionsOfSQLInstanceResources";
			this.GetLogObject().LogFunctionEntry(strMethodName);
			// Picks every SQLServer row whose version differs from the one in SelectedSQLVersion.
			// That value must already be set, for example by ValidateSQLServiceGroupVersion after
			// a successful check.
			string sortCriteria = string.Format("SQLVersion<>'{0}'",sqlWizardRepository.SelectedSQLVersion[0].SQLServerVersion);
			DataRow[] otherVersionRows = sqlWizardRepository.SQLServer.Select(sortCriteria);
			SQLWizardStepRep.SQLServerRow otherVersionRow;
            foreach (DataRow row in otherVersionRows)
            {
                otherVersionRow = row as SQLWizardStepRep.SQLServerRow;
                // Every selection flag is cleared on each other-version row, whether or not it has
                // a resource.
                otherVersionRow.IsSelected = false;
                otherVersionRow.IsFileStreamSelected = false;
                otherVersionRow.IsAnalysisSelected = false;
                otherVersionRow.IsAgSelected = false;
                otherVersionRow.IsMSSearchSelected = false;
                // Rows that hold a resource handle have their resources deleted from the group.
                // They are then removed from the SQL service list and from the list of newly added
                // filestream instances.
                if (otherVersionRow.ResourceHandle != System.DBNull.Value)
                {
                    this.GetLogObject().LogInfo(strMethodName, "Deleting SQLServer resource for Instance: " + otherVersionRow.InstanceName);
                    HResource hRes = otherVersionRow.ResourceHandle as HResource;
                    deleteSQLServerResource(otherVersionRow);
                    otherVersionRow.ResourceHandle = System.DBNull.Value;
                    otherVersionRow.IsSelected = false;
                    // Contains is checked before Remove, so an instance missing from either list
                    // is simply left alone.
                    if (sqlServicesList.Contains(this.getServiceName(otherVersionRow.InstanceName, SQLWizardStep.SQLServiceType.MSSQL)))
                        sqlServicesList.Remove(this.getServiceName(otherVersionRow.InstanceName, SQLWizardStep.SQLServiceType.MSSQL));
                    if (newlyAddedFilestreamInstances.Contains(otherVersionRow.InstanceName))
                        newlyAddedFilestreamInstances.Remove(otherVersionRow.InstanceName);
                }
                else if (otherVersionRow.IsSelected) //new instance
                {
                    otherVersionRow.ResourceHandle = System.DBNull.Value; //just to make sure.
                    otherVersionRow.IsSelected = false;
                }
            }
			this.GetLogObject().LogFunctionExit(strMethodName);
		}

        private string GetInstanceIDForInstanceName(string instanceName)
        {
            // Uses the local machine name as the system to search.
            return GetInstanceIDForInstanceName(instanceName, System.Environment.MachineName);
        }

        private string GetInstanceIDForInstanceName(string instanceName, string systemName)
        {
            // The system and instance are folded into the method name, so every log entry shows
            // which lookup it belongs to.
            string strMethodName = "GetInstanceIDForInstanceName: " + systemName + " : " + instanceName;
            this.GetLogObject().LogFunctionEntry(strMethodName);
            string instanceID = "";
            // Returns the InstanceID of the first discovered plugin row for this system and
            // instance. When there is none, it logs an error and returns an empty string, which
            // callers test by length.
            string rowScope = string.Format("SystemName='{0}' AND InstanceName='{1}'",systemName, instanceName);
            SQLPluginProxy.SQLRepository.InstancesRow[] rows = sqlPluginRepository.Instances.Select(rowScope) as SQLPluginProxy.SQLRepository.InstancesRow[];
            if (rows.Length > 0)
            {
                instanceID = rows[0].InstanceID;
                this.GetLogObject().LogDbg(strMethodName, string.Format("Instance id for the instance name {0} = {1} on system {2}", instanceName, instanceID,systemName));
            }
            else
                this.GetLogObject().LogError(strMethodName, string.Format("Fetch for Instance id for the instance name {0} is failed on system : {1}",instanceName,systemName));
            return instanceID;
        }

        private bool IsSQLInstanceInstalledOnAllSystems(string sqlVersion,string instanceName)
        {
            string strMethodName = "IsSQLInstanceInstalledOnAllSystems";
            this.GetLogObject().LogFunctionEntry(strMethodName);

            bool bRetVal = true;
            // The instance passes only when the number of discovered rows with this name and
            // version equals the number of systems in the group. For example, three systems need
            // three rows, so two rows fail. It also fails when
            // IsResourceWithInstaceAlreadyConfigured returns true.
            string rowScope = string.Format("InstanceName='{0}' AND SQLVersion='{1}'", instanceName, sqlVersion);
            DataRow[] instanceNameRows = sqlPluginRepository.Instances.Select(rowScope);
            if (instanceNameRows.Length != serviceGroupSystemList.Count)
                bRetVal = false;
            else if (IsResourceWithInstaceAlreadyConfigured(instanceName))
                bRetVal = false;
            
            this.GetLogObject().LogFunctionExit(strMethodName);
            return bRetVal;
        }

        private bool GetUnCommonSQLInstances(string sqlVersion, ref ArrayList unCommonSQLInstanceList)
        {
            string strMethodName = "GetUnCommonSQLInstances";
            this.GetLogObject().LogFunctionEntry(strMethodName);

            bool bRetValue = true;
			string rowScope;
            
            // The caller's list is cleared first, so after the call it holds only this call's
            // findings.
            unCommonSQLInstanceList.Clear();

            ArrayList sqlInstances = new ArrayList();
            // Candidates come from the group's SQL Server resources, so an instance discovered on
            // the systems but not configured in the group is never checked.
            sqlInstances = GetSQLInstancesInServiceGroup(hSQLlServiceGroup);
            if (sqlInstances.Count > 0)
            {
                foreach (string sqlInstance in sqlInstances)
                {
                    rowScope = string.Format("InstanceName='{0}' AND SQLVersion='{1}'",sqlInstance,sqlVersion);
                    DataRow[] instanceNameRows = sqlPluginRepository.Instances.Select(rowScope);
                    // Uses the same row-count and already-configured test as
                    // IsSQLInstanceInstalledOnAllSystems, and collects the instances that fail it.
                    if (instanceNameRows.Length != serviceGroupSystemList.Count || IsResourceWithInstaceAlreadyConfigured(sqlInstance))
                        unCommonSQLInstanceList.Add(sqlInstance);
                }

                // Returns true only when at least one uncommon instance was found; it returns
                // false when none were found or the group has no SQL instances.
                if (unCommonSQLInstanceList.Count == 0)
                {
                    this.GetLogObject().LogInfo(strMethodName, "There is no uncommon SQL Instances installed on the selected systems");
                    bRetValue = false;
                }
                else
                {
                    this.GetLogObject().LogError(strMethodName, "UnCommon Instances Found for the selected systems: " + ArrayListToString(unCommonSQLInstanceList));
                    bRetValue = true;
                }
            }
            else
                bRetValue = false;

            return bRetValue;
        }

        private bool GetUncommonOnlineSQLServerResourcePresentinSG(string sqlVersion,ref ArrayList unCommonOnlineInstances)
        {
            string strMethodName = "GetUncommonOnlineSQLServerResourcePresentinSG";
            this.GetLogObject().LogFunctionEntry(strMethodName);

            bool bRetValue = false;
            // Only rows of the requested version whose resource is online are tested. Each one not
            // installed on all systems is appended to the caller's list, which is not cleared, and
            // any append makes the result true.
            SQLWizardStepRep.SQLServerRow[] sqlInstances = sqlWizardRepository.SQLServer.Select(string.Format("SQLVersion='{0}'", sqlVersion)) as SQLWizardStepRep.SQLServerRow[];
            foreach (SQLWizardStepRep.SQLServerRow instance in sqlInstances)
            {
                if (isSQLResourceOnline(instance))
                {
                    if (!IsSQLInstanceInstalledOnAllSystems(sqlVersion, instance.InstanceName))
                    {
                        unCommonOnlineInstances.Add(instance.InstanceName);
                        bRetValue = true;
                    }
                }
            }
            if (bRetValue)
                this.GetLogObject().LogError(strMethodName, string.Format("SQL server service is not installed on all the selected systems and is online in the current selected servicegroup for these instances {0} for editing ", ArrayListToString(unCommonOnlineInstances)));
            return bRetValue;
        }

        private bool isSQLResourceOnline(SQLWizardStepRep.SQLServerRow sqlInstanceRow)
        {
            string strMethodName = "isSQLResourceOnline";
            this.GetLogObject().LogFunctionEntry(strMethodName);
            bool bRetValue = false;
            // The row is looked up again by instance name and the first match's handle is used.
            // The result is false when there is no row, when the handle is not an HResource, or
            // when its status is not ONLINE.
            SQLWizardStepRep.SQLServerRow[] sqlInstances = sqlWizardRepository.SQLServer.Select(string.Format("InstanceName='{0}'",sqlInstanceRow.InstanceName)) as SQLWizardStepRep.SQLServerRow[];
            if (sqlInstances.Length > 0)
            {
                HResource sqlResource = sqlInstances[0].ResourceHandle as HResource;
                if ((sqlResource != null) && (sqlResource.GetResourceStatus() == RESOURCE_STATUS.ONLINE))
                {
                    bRetValue = true;
                    this.GetLogObject().LogInfo(strMethodName, string.Format("SQL Server service resource {0} is online for instance {1}.", sqlResource.Name, sqlInstanceRow.InstanceName));
                }
            }
            this.GetLogObject().LogFunctionExit(strMethodName);
            return bRetValue;
        }

        private bool ValidateCommonSQLInstances(string sqlVersion)
        {
            //common instances are only validated while editing a service group
            if (WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption != (int)CWizardType.enumWIZARDMODE.EDIT)
                return true;

            // returns false when an uncommon online instance is present or the user declines to delete uncommon offline instances
            bool retValue = true;
            ArrayList invalidOnlineInstances = new ArrayList();
            ArrayList offlineUnCommonInstances = new ArrayList();
            DataRow[] sqlInstances = sqlWizardRepository.SQLServer.Select(string.Format("SQLVersion='{0}'", sqlVersion));
            // Online uncommon instances are checked first and block the step with an error.
            // Offline uncommon instances are offered for deletion only when none are online.
            if (GetUncommonOnlineSQLServerResourcePresentinSG(sqlVersion, ref invalidOnlineInstances))
            {
                umiMsgBox.ShowMessage("Err_30011_UNCOMMON_ONLINE_INSTANCE_PRESENT",Messages.Err_30011_UNCOMMON_ONLINE_INSTANCE_PRESENTFormat(ArrayListToString(invalidOnlineInstances)));
                retValue = false;            
            }
            else if (GetUnCommonSQLInstances(sqlVersion, ref offlineUnCommonInstances))
            {
                // The second button is the default, so accepting the default (No) returns false.
                // Yes keeps the result true; the deletion itself is not done here.
                if (umiMsgBox.ShowMessage("Warn_30013_DEL_OFFLINE_INST_WARNING", Messages.Warn_30013_DEL_OFFLINE_INST_WARNINGFormat(ArrayListToString(offlineUnCommonInstances)), (CCCommonInterfaces.enumMSGFLAGS.YESNO | CCCommonInterfaces.enumMSGFLAGS.WARNING), CCCommonInterfaces.enumMSGDEFAULTBTN.BUTTON2) ==  CCCommonInterfaces.enumMSGResults.NO)
                          retValue = false;
            }
            return retValue;
        }

		
		//validate SQL version in the selected SG
		private bool ValidateSQLServiceGroupVersion(HGroup sqlServiceGroup)
		{
			string strMethodName = "ValidateSQLServiceGroupVersion";
			this.GetLogObject().LogFunctionEntry(strMethodName);

			string currentVersion = "";
			bool validSQLServiceGroupVersion = true;
            ArrayList localHostname = new ArrayList();
            ArrayList instanceList = new ArrayList();

            localHostname.Add(System.Environment.MachineName);
            // Discovery runs before the error check and before the plugin Instances lookups below.
            this.discoverSQLInfo(localHostname); // Do it only for localhost 
            instanceList = GetSQLInstancesInServiceGroup(sqlServiceGroup); // Get current SQL instance resources in the service group
            this.GetLogObject().LogInfo(strMethodName, "SQL Discovery completed");

            string rowScope;
            SQLPluginProxy.SQLRepository.InstancesRow[] tmpRows = null;

            string discoveryError = "";
            // A discovery failure is shown to the user with its error text and makes the group
            // invalid before any instance is examined.
            bool discoverySuccess = FindDiscoveryErrors(ref discoveryError);
            if (!discoverySuccess)
            {
                umiMsgBox.ShowMessage("Err_30002_SQL_DISCOVER_FAILED",Messages.Err_30002_SQL_DISCOVER_FAILEDFormat(discoveryError));
                validSQLServiceGroupVersion = false;
            }
            else if (instanceList == null || instanceList.Count <= 0)
            {
                this.GetLogObject().LogError(strMethodName, "No SQL Instances are configured in the current servicegroup");
                validSQLServiceGroupVersion = false;
            }
            else
            {
                // The first configured instance fixes the reference version. If the plugin has no
                // row for it, the group is invalid.
                this.GetLogObject().LogInfo(strMethodName, "Selecting the version for the instance name " + instanceList[0]);
                tmpRows = sqlPluginRepository.Instances.Select(string.Format("InstanceName='{0}'", instanceList[0])) as SQLPluginProxy.SQLRepository.InstancesRow[];
                if (tmpRows.Length <= 0)
                {
                    this.GetLogObject().LogError(strMethodName, "No instances discovered for the localhost through plugin");
                    validSQLServiceGroupVersion = false;
                }
                else 
                {
                    // Step 1: Find the version of first instance in the list
                    currentVersion = tmpRows[0].SQLVersion;
                    // Every configured instance needs a discovered row with the same version as
                    // the first, compared ignoring case. For example, versions A, A, B stop at the
                    // third instance, and a missing row stops the loop at once. The first instance
                    // is compared against itself on the first pass.
                    foreach (string instance in instanceList)
                    {
                        tmpRows = null;
                        rowScope = string.Format("InstanceName='{0}'", instance);
                        tmpRows = sqlPluginRepository.Instances.Select(rowScope) as SQLPluginProxy.SQLRepository.InstancesRow[];
                        if (tmpRows.Length <= 0)
                        {
                            validSQLServiceGroupVersion = false;
                            break; // Invalid
                        }
                        string sqlVersion = tmpRows[0].SQLVersion;
                        this.GetLogObject().LogInfo(strMethodName, string.Format("SQL Version for the instance {0} is {1}", instance,sqlVersion));
                        if (String.Compare(currentVersion, sqlVersion, true) != 0)
                        {
                            this.GetLogObject().LogError(strMethodName, "There is different versions of SQL Server instance resource is configured in the current SG");
                            validSQLServiceGroupVersion = false;
                            break; // Invalid
                        }
                        else
                            currentVersion = sqlVersion;
                    }
                }
            }

			// Only a valid group overwrites the selected version; on failure the previously stored
			// version stays.
			if(validSQLServiceGroupVersion)
            {
                sqlWizardRepository.SelectedSQLVersion[0].SQLServerVersion = currentVersion;
            this.GetLogObject().LogInfo(strMethodName, "Selected service group SQL version : " + currentVersion);
			}

			this.GetLogObject().LogFunctionExit(strMethodName);

			return validSQLServiceGroupVersion;
		}

		//This method returns instance names of the SQL services from the ServiceGroup resources table
		private ArrayList GetSQLInstancesInServiceGroup(HGroup hSQLGrp)
		{
			string strMethodName = "GetSQLInstancesInServiceGroup";
			this.GetLogObject().LogFunctionEntry(strMethodName);

			ArrayList instances = new ArrayList();

            // A null group, or a group with no SQL Server resources, gives an empty list.
            // validateSQLServiceGroupVersion treats that as "no instances".
            if (hSQLGrp == null || !hSQLGrp.ResourceOfType.ContainsKey(ResTypes.SQLSERVER))
                return instances;

            TVector<HResource> sqlResourcesVector = hSQLGrp.ResourceOfType[ResTypes.SQLSERVER];
            string instanceName;
			// Names follow the order of the group's resource vector. An empty INSTANCE attribute
			// becomes MSSQLSERVER, and duplicate names are kept.
			foreach(HResource sqlInstance in sqlResourcesVector)
			{
				instanceName = (string) sqlInstance[AttrNames.INSTANCE];
				if (instanceName.Length == 0)
					instanceName = "MSSQLSERVER"; // Just in case !!!!
				instances.Add(instanceName);
			}
			this.GetLogObject().LogFunctionExit(strMethodName);
			return instances;
		}

		private string GetSaveLocation(string keyName, string instanceName)
		{
			// Builds the saved-file name from group, instance and key. For example, group SG1,
			// instance INST and key K give "SaveRestoreFile:SG1-INST-K.reg". hSQLlServiceGroup
			// must be set.
			return @"SaveRestoreFile:" + hSQLlServiceGroup.Name + @"-" + instanceName + @"-" + keyName + @".reg";
		}

		private string GetMSSQLKeyLocation(string keyName, string instanceID)
		{
            // The key sits directly under the instance ID. For example, ID "X" and key "K" give
            // HKLM\SOFTWARE\...\Microsoft SQL Server\X\K.
            return @"HKLM\SOFTWARE\Microsoft\Microsoft SQL Server\" + instanceID + "\\" + keyName;
		}

		private string GetMSSearchKeyLocation(string keyName, string instanceID)
		{
            // Same as the SQL key, with an extra MSSearch level between the instance ID and the
            // key name.
            return @"HKLM\SOFTWARE\Microsoft\Microsoft SQL Server\" + instanceID + "\\MSSearch\\" + keyName;
		}

		private string GetMSSQLServerKeyLocation(string keyName, string instanceID)
		{
            // Same as the SQL key, with an extra MSSQLServer level between the instance ID and the
            // key name.
            return @"HKLM\SOFTWARE\Microsoft\Microsoft SQL Server\" + instanceID + "\\MSSQLServer\\" + keyName;
		}

		private string GetRegRepSuffix(RegRepType regRepType)
		{
			string output = null;
			// The MSSearch type gets the literal "MSSearch"; every other RegRep type gets
			// SQLRegRepSuffix.
			if (regRepType == RegRepType.MSSearch)
				output = "MSSearch";
			else
				output = SQLRegRepSuffix;
			return output;
		}

		public bool AddMSSearchRegRep(SQLWizardStepRep.SQLServerRow sqlServerRow)
		{
			const string strMethodName = "AddMSSearchRegRep";
			this.GetLogObject().LogFunctionEntry(strMethodName);

			bool status = false;
			HResource hRegRep = null;
			HResource hParentSQLServerRes = null;
			SQLWizardStepRep.MSSearchRow[] msSearchRows = sqlServerRow.GetMSSearchRows();
			// Unless the instance has an MS-Search row with a handle, the method returns false and
			// does nothing. That MS-Search resource becomes the parent of the RegRep resource.
			if (msSearchRows.Length != 0 && !msSearchRows[0].IsResourceHandleNull())
			{
				hParentSQLServerRes = msSearchRows[0].ResourceHandle as HResource;
				
				// create and link regrep resource
				if (isNewRegRepNeeded(hParentSQLServerRes, ref hRegRep))
				{	
					// isNewRegRepNeeded may hand back an existing RegRep through the ref argument.
					// Only when it returns true is a new one created here and linked as a child of
					// the MS-Search resource.
					hRegRep = createRegRepResource(sqlServerRow,RegRepType.MSSearch);

					// check
					if(hRegRep == null)
					{
						this.GetLogObject().LogInfo(strMethodName, string.Format("failed to create Regrep resource for MSSearch Service for instance {0}", sqlServerRow.InstanceName));
						return false;
					}
					this.GetLogObject().LogInfo(strMethodName, string.Format("Successfully created Regrep resource for MSSearch Service for instance {0}", sqlServerRow.InstanceName));
					hParentSQLServerRes.AddChild(hRegRep);
				}

                // the registry key list is always recreated
                updateMSSearchRegRepAttributes(sqlServerRow, hRegRep);

				if(hRegRep == null)
				{					
					this.GetLogObject().LogInfo(strMethodName, string.Format("failed to create Regrep resource for MS-Search Service for instance {0}", sqlServerRow.InstanceName));
				}
				else
				{
					// create and link storage resource
					hParentSQLServerRes.RemoveChild(hRegRep);
					removeChildMount(hRegRep);
					hParentSQLServerRes.AddChild(hRegRep);
					status = addStorageResource(hRegRep, sqlWizardRepository.RegRepVolume[0].MountPoint, true, StorageValidationFlags.NeverValidate);

					if(!status)
					{
						this.GetLogObject().LogInfo(strMethodName, string.Format("failed to create storage resource for Regrep for MSSearch Service for instance {0}", sqlServerRow.InstanceName));
					}
					else
					{
						status = true;
					}
				}
			}
			return status;
		}

		// Sets the MSSearch registry keys of the RegRep resource for each system of the service group
		private void updateMSSearchRegRepAttributes(SQLWizardStepRep.SQLServerRow sqlServerRow, HResource hRegRep)
		{
			string strMethodName = "updateMSSearchRegRepAttributes";
			this.GetLogObject().LogFunctionEntry(strMethodName);

            TMap<string,string> regRepList;
			string keyName;
            string keyData;
			string modifiedName;

			// One key map is built per system in the group. The instance ID is looked up for that
			// system and falls back to the row's own InstanceID when discovery has none.
			foreach (string ESXNode in serviceGroupSystemList)
			{
                regRepList = new TMap<string,string>();
                keyData = null;
                keyName = null;

                modifiedName = GetInstanceIDForInstanceName(sqlServerRow.InstanceName,ESXNode);
                if (modifiedName.Length == 0) //provide default 
                    modifiedName = sqlServerRow.InstanceID;

                foreach (string regRepIncludeKey in MSSearchRegRepIncludeKeys)
                {
                    // For example, on a system where the ID resolves to "X", key K of instance
                    // INST maps the path ending \X\MSSearch\K to
                    // "SaveRestoreFile:<group>-INST-K.reg".
                    keyName = GetMSSearchKeyLocation(regRepIncludeKey, modifiedName);
                    keyData = GetSaveLocation(regRepIncludeKey, sqlServerRow.InstanceName);
                    regRepList.Add(keyName, keyData);
                }
                // Each system gets its own freshly built map, stored in the KEYS attribute under
                // that system's name.
                hRegRep[AttrNames.KEYS][ESXNode] = new HAttribute(regRepList);
			}
		}

		#endregion

	}
}
