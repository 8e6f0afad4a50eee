/*
 * Works out which SQL Server instances can be clustered and builds the cluster resources for them.
 * Discovery runs through a SQL plugin proxy, which fills the shared static sqlPluginRepository.
 * Its results are checked, filtered to the instances that every system of the service group
 * reports, and copied with their database files into sqlWizardRepository. Monitoring rows are then
 * built on top of those copies. Existing resources of the selected service group, held in the
 * static hSQLlServiceGroup, are loaded back onto the matching instance rows. Local SQL services
 * can be started beforehand, and only the ones started here are recorded so they can be stopped
 * again afterwards.
 */
#region

using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Xml.XPath;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Management;
using Microsoft.Win32;
using Alvovio.VCS.Wizards.WizardCore;
using CCF = Alvovio.CCF.UMIFramework;
using Microsoft.VCS;
using Alvovio.Wizards.CommonPages;
using Alvovio.Text.Localization;
using Alvovio.VCS.Wizards.SQLWizard;

#endregion

namespace Alvovio.VCS.Wizards
{
    public partial class SQLWizardStep : CApplicationStep, IRepositoryInstanceProvider
    {
        /// <summary>
        /// Suffixes and folder name for the RegRep replication area, one per SQL service kind.
        /// </summary>
        const string SQLRegRepSuffix        = "MSSQL";
        const string MSSearchRegRepSuffix   = "MSSearch";
        const string DefaultRegRepFolder    = "\\RegRep\\";

        /// <summary>
        /// Database file type that marks FILESTREAM data files; the {0} in the registry key below
        /// is filled by string.Format before the key is opened.
        /// </summary>
        const string filestreamFileType             = "FILESTREAM";
        const string FilestreamRegistryKey          = @"SOFTWARE\Microsoft\Microsoft SQL Server\{0}\MSSQLServer\Filestream";
        /// <summary>
        /// WMI class path and method for the SQL Server FILESTREAM settings; EnableLevel names the
        /// argument that takes one of the two levels below.
        /// </summary>
        const string WMI_CLASS_PATH_FILESTREAM      = @"\root\Microsoft\SqlServer\ComputerManagement10:FilestreamSettings";
        const string WMI_METHOD_FILESTREAM          = "EnableFilestream";
        const string EnableLevel                    = "EnableLevel";
        const int FILESTREAM_ENABLE                 = 3;
        const int FILESTREAM_DISABLE                = 0;

        /// <summary>
        /// With NetShareEnum, 0xFFFFFFFF as the preferred maximum length asks for all of the data
        /// in one buffer, and 0 (NERR_Success) is the success return; that buffer must be released
        /// with NetApiBufferFree.
        /// </summary>
        const uint MAX_PREFERRED_LENGTH = 0xFFFFFFFF;
        const int  NERR_Success = 0;

        /// <summary>
        /// Parts used to name the SQL service group and the resources built for the auxiliary
        /// services; getServiceResourceSuffix maps service types to the last four.
        /// </summary>
        const string sqlServiceGroupNamePrefix      = "SQL";
        const string sqlServiceGroupTagName         = "SQLSG";
        const string sqlMSSearchServiceResourceNameSuffix = "MSSearch";
  	const string sqlAnalysisServiceResourceNameSuffix = "Analysis";
        const string sqlAgentServiceResourceNameSuffix = "Agent";
        const string sqlFileStreamResourceNameSuffix = "FileStream";

        /// <summary>
        /// Windows service names: a named instance runs as "MSSQL$" plus the instance name, while
        /// the default instance runs under the fixed name MSSQLSERVER.
        /// </summary>
        const string  sqlServicePrefix              = "MSSQL$";
        const string  sqlDefaultInstance            = "MSSQLSERVER";
        const string  sqlBrowserServiceName         = "SQLBrowser";

        const string welcomePageHTMLFileName = "SQLConfigWelcome.html";

        /// <summary>
        /// Monitor type strings; DB_MONITOR_TYPE is written into each new DetailMonitor row by
        /// createDetailMonitorRows.
        /// </summary>
        public const string DB_MONITOR_TYPE     = "DB_Monitor";
        public const string SQL_SCRIPT_MONITOR_TYPE  = "Script_Monitor";

        /// <summary>
        /// Table and column names of the plugin's Discover table. Each row names a system (IP), may
        /// ask for recursive discovery with an instance filter, and receives an ErrorCode.
        /// </summary>
        private const string DEFAULT_SQL_INSTANCE                 = "MSSQLSERVER";
        private const string TABLE_NAME_DISCOVER                  = "Discover";
        private const string COL_NAME_IP                          = "IP";
        private const string COL_NAME_RECURSIVE                   = "Recursive";
        private const string COL_NAME_FILTER                      = "Filter";
        private const string COL_NAME_ERROR_CODE                  = "ErrorCode";
        private const string SQL2005Version                       = "SQLServer2005";
        private const string SQL2008Version                       = "SQLServer2008";

        /// <summary>
        /// Registry locations for the master database parameters, SQL Agent and setup data; each
        /// WOW variant is the same key under Wow6432Node, where 32-bit installs on 64-bit Windows
        /// are registered.
        /// </summary>
        private const string MasterDBParamRegKey = @"SOFTWARE\Microsoft\Microsoft SQL Server\{0}\MSSQLServer\Parameters";
        private const string MasterDBParamRegKeyWOW = @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\{0}\MSSQLServer\Parameters";
        private const string SQLAgentRegKey =  @"SOFTWARE\Microsoft\Microsoft SQL Server\{0}\SQLServerAgent";
        private const string SQLAgentRegKeyWOW = @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\{0}\SQLServerAgent";
        private const string OLAPSetupRegKey =   @"SOFTWARE\Microsoft\Microsoft SQL Server\{0}\Setup";
        private const string OLAPSetupRegKeyWOW = @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\{0}\Setup";
        private const string OLAPServicesRegKey = @"SYSTEM\CurrentControlSet\Services";

        /// <summary>
        /// Service group whose resources are being read or built. addResource,
        /// createGenericServiceResource and recoverDeletedGenericServiceResource dereference it, so
        /// it must be loaded before they are called. It is static, so every SQLWizardStep object
        /// shares it.
        /// </summary>
        private static HGroup hSQLlServiceGroup = null;
        private static bool isDNSUpdateRequiredTobeSet = true;
        public static CCF::UMIMessageBox umiMsgBox = null;
        /// <summary>
        /// Wizard-side dataset of instances, databases, files and monitoring rows; the methods here
        /// read it and add or remove rows in it.
        /// </summary>
        private static SQLWizardStepRep sqlWizardRepository = null;

        /// <summary>
        /// Discovery results from the SQL plugin. discoverSQLInfo and deepDiscoverSQLInfo replace
        /// it, and the validation, filtering and copy methods read it afterwards.
        /// </summary>
        private static SQLPluginProxy.SQLRepository sqlPluginRepository = new SQLPluginProxy.SQLRepository();

        /// <summary>
        /// Systems of the selected service group. FindCommonInstances compares match counts against
        /// its Count, and IsResourceWithInstaceAlreadyConfigured passes it on to the cluster check.
        /// </summary>
        private static ArrayList serviceGroupSystemList = new ArrayList();

        ///<summary>
        /// Wrapper to call Windows function to enumerate the shared resource
        /// </summary>
        [DllImport("Netapi32.dll", EntryPoint = "NetShareEnum", CharSet = CharSet.Unicode)]
        private static extern int NetShareEnum(
             StringBuilder ServerName, int level, ref IntPtr bufPtr, uint prefmaxlen, ref int entriesread, ref int totalentries, ref int resume_handle); //

        /// <summary>
        /// Wrapper to call Windows function to free till buffer 
        /// </summary>
        [DllImport("Netapi32.dll", SetLastError = true)]
        static extern int NetApiBufferFree(IntPtr Buffer);

        /// <summary>
        /// Builds "SQL-" plus the virtual server name of the first Lanman entry, e.g. "VS1" gives
        /// "SQL-VS1". When that name is empty the machine name is appended instead, e.g.
        /// "SQL-NODE1".
        /// </summary>
        private string computeDefaulServiceGroupName()
        {
            string strLogFuncName = "computeDefaulServiceGroupName";

            string sgName = sqlServiceGroupNamePrefix + ("-") + WizardCoreStep.stepData.LanmanAdviser[0].VirtualServerName;
            if (0 >= WizardCoreStep.stepData.LanmanAdviser[0].VirtualServerName.Length)
                sgName += System.Environment.MachineName;

            GetLogObject().LogInfo(strLogFuncName, "Creating SQL Service Group: " + sgName);

            return sgName;
        }

        /// <summary>
        /// Runs a shallow discovery on every system in systemList. It takes the plugin's read-write
        /// dataset and empties it, then writes one Discover row per system before calling Discover,
        /// so results from an earlier run are not mixed in.
        /// </summary>
        public void discoverSQLInfo(ArrayList systemList)
        {
            string strLogFuncName = "discoverSQLInfo";
            GetLogObject().LogFunctionEntry(strLogFuncName);
					
            // The plugin needs the step's context set before its data is fetched or discovery is
            // started.
            CSQLPluginProxy plugin = new CSQLPluginProxy();
            CCCommonInterfaces.IContextInfo ctx = null;
            GetContext(ref ctx);
            plugin.SetContext(ctx);
            System.Data.DataSet dataSet = null;
            plugin.GetDataRW(ref dataSet);
            // The read-write dataset becomes the shared repository, so whatever Discover writes
            // into it is visible to the later methods through sqlPluginRepository.
            sqlPluginRepository = dataSet as SQLPluginProxy.SQLRepository;
            System.Data.DataTable table = sqlPluginRepository.Tables[TABLE_NAME_DISCOVER];
            table.Clear();
            sqlPluginRepository.Clear();

            // Currently we support only standalone case. Cluster case shall be supported in the near future.
            foreach (string sys in systemList)
            {
                // Only the IP column is set here, so these rows ask for discovery without the
                // recursive flag or an instance filter.
                System.Data.DataRow row = table.NewRow();
                row[COL_NAME_IP] = sys;
                table.Rows.Add(row);
            }

            plugin.Discover();
            GetLogObject().LogFunctionExit(strLogFuncName);    
        }

        /// <summary>
        /// Runs a detailed discovery of the local machine limited to the instances named in
        /// strInstances. It writes one Discover row with Recursive set to true and Filter set to
        /// that list, then calls Discover.
        /// </summary>
        private void deepDiscoverSQLInfo(string strInstances)
        {
            string strLogFuncName = "deepDiscoverSQLInfo";
            GetLogObject().LogFunctionEntry(strLogFuncName);

            // A fresh repository is assigned first, so a later read of sqlPluginRepository never
            // sees the results of an older discovery.
            sqlPluginRepository = new SQLPluginProxy.SQLRepository();
            // With an empty instance list no discovery runs and the repository stays empty.
            if (strInstances.Length > 0)
            {
                CSQLPluginProxy plugin = new CSQLPluginProxy();
                CCCommonInterfaces.IContextInfo ctx = null;
                GetContext(ref ctx);
                plugin.SetContext(ctx);
                System.Data.DataSet dataSet = null;
                plugin.GetDataRW(ref dataSet);
                sqlPluginRepository = dataSet as SQLPluginProxy.SQLRepository;
                System.Data.DataTable table = sqlPluginRepository.Tables[TABLE_NAME_DISCOVER];
                table.Clear();

                // Currently we support only standalone case. Cluster case shall be supported in the near future.
                System.Data.DataRow row = table.NewRow();
                // Deep discovery targets the local machine only, using its name as the IP value.
                row[COL_NAME_IP] = System.Environment.MachineName;
                row[COL_NAME_RECURSIVE] = true;
                row[COL_NAME_FILTER] = strInstances;
                table.Rows.Add(row);
                // AcceptChanges commits the new row, so it is marked Unchanged rather than Added
                // when Discover runs.
                sqlPluginRepository.AcceptChanges();

                plugin.Discover();
            }

            GetLogObject().LogFunctionExit(strLogFuncName);
        }

        /// <summary>
        /// Sets IsDeepDiscoverySuccess on every wizard instance row from the plugin's results. All
        /// rows are reset to true first, so a failure left over from an earlier call cannot stick.
        /// Then each local Instances row with a non-zero ErrorCode turns its instance to false and
        /// is added to failedDiscoverInstanceList.
        /// </summary>
        private void validateSqlDeepDiscovery()
        {
            string strLogFuncName = "validateSqlDeepDiscovery";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            //reset the deep discover success of the instances
            foreach (System.Data.DataRow row in sqlWizardRepository.SQLServer.Rows)
            {
                SQLWizardStepRep.SQLServerRow instanceRow = row as SQLWizardStepRep.SQLServerRow;
                instanceRow.IsDeepDiscoverySuccess = true;
            }

            //mark the deep discover success for instances depending on deep discovery results
            string strQuery = string.Format("SystemName = '{0}' AND {1} <> 0", System.Environment.MachineName, COL_NAME_ERROR_CODE);
            // The filter reads like "SystemName = 'NODE1' AND ErrorCode <> 0", so only failures
            // reported for this machine count.
            System.Data.DataRow[] resultRows = sqlPluginRepository.Instances.Select(strQuery);
            foreach (System.Data.DataRow row in resultRows)
            {
                this.failedDiscoverInstanceList.Add(row["InstanceName"]);
                //mark the deepdiscoverfailure
                GetLogObject().LogError(strLogFuncName, string.Format("Deep discovery failed for the instance: {0}", row["InstanceName"]));
                string strQuery1 = string.Format("InstanceName = '{0}'", row["InstanceName"]);
                // Instance names are matched exactly through a Select filter; only the first
                // matching wizard row is marked as failed.
                SQLWizardStepRep.SQLServerRow[] instanceRow = sqlWizardRepository.SQLServer.Select(strQuery1) as SQLWizardStepRep.SQLServerRow[];
                instanceRow[0].IsDeepDiscoverySuccess = false;
            }

            GetLogObject().LogFunctionExit(strLogFuncName);
        }

        /// <summary>
        /// Copies the databases and database files that the plugin found on the local machine into
        /// the DataBase and DataFile tables of sqlWizardRepository. Each copy starts with
        /// IsStorageValid true. Rows are appended, and existing DataBase or DataFile rows are not
        /// removed here.
        /// </summary>
        private void retrieveDatabaseDetails()
        {
            string strLogFuncName = "retrieveDatabaseDetails";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            string strQuery;
            strQuery = string.Format("SystemName = '{0}'", System.Environment.MachineName);
            SQLPluginProxy.SQLRepository.DatabaseRow[] tabRows =
                sqlPluginRepository.Database.Select(strQuery) as SQLPluginProxy.SQLRepository.DatabaseRow[];
            SQLPluginProxy.SQLRepository.DatabaseFilesRow[] tabFileRows =
                sqlPluginRepository.DatabaseFiles.Select(strQuery) as SQLPluginProxy.SQLRepository.DatabaseFilesRow[];

            // Each plugin Database row becomes one DataBase row keyed by instance and database
            // name; createDBListDetailMonitorRows later reads these rows by instance.
            foreach (SQLPluginProxy.SQLRepository.DatabaseRow row in tabRows)
            {
                SQLWizardStepRep.DataBaseRow newTableRow = sqlWizardRepository.DataBase.NewDataBaseRow();
                newTableRow.InstanceName = row.InstanceName;
                newTableRow.DatabaseName = row.DatabaseName;
                newTableRow.IsStorageValid = true;
                sqlWizardRepository.DataBase.AddDataBaseRow(newTableRow);
            }
            // Changes are committed after each batch so the new rows are marked Unchanged.
            sqlWizardRepository.AcceptChanges();
            GetLogObject().LogInfo(strLogFuncName, "Retrieved Database info from SQL plugin");

            // File rows carry the file path and its type, e.g. the FILESTREAM type named by
            // filestreamFileType.
            foreach(SQLPluginProxy.SQLRepository.DatabaseFilesRow row in tabFileRows)
            {
                SQLWizardStepRep.DataFileRow newFileRow = sqlWizardRepository.DataFile.NewDataFileRow();
                newFileRow.InstanceName = row.InstanceName;
                newFileRow.DatabaseName = row.DatabaseName;
                newFileRow.FilePath = row.DatabaseFileName;
                newFileRow.Type = row.DatabaseFileType;
                newFileRow.IsStorageValid = true;
                sqlWizardRepository.DataFile.AddDataFileRow(newFileRow);
            }

            sqlWizardRepository.AcceptChanges();
            GetLogObject().LogInfo(strLogFuncName, "Retrieved DatabaseFile info from SQL plugin");
            GetLogObject().LogFunctionExit(strLogFuncName);
        }

        /// <summary>
        /// Returns true when no Discover row matches strErrorCodeSearchQuery. Otherwise it returns
        /// false and sets errorNode to the failing system names, each followed by two spaces, e.g.
        /// "NODE1  NODE2  ". Each failure is also logged with its ErrorString. When there are no
        /// errors, errorNode is left as the caller passed it.
        /// </summary>
        private bool FindDiscoveryErrors(ref string errorNode)
        {
            string strLogFuncName = "FindDiscoveryErrors";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            bool bErrorFree = false;
			
            System.Data.DataRow[] errRows = sqlPluginRepository.Tables[TABLE_NAME_DISCOVER].Select(strErrorCodeSearchQuery);
            if (0 == errRows.Length)
            {
                bErrorFree = true;
            }
            else
            {
                bErrorFree = false;
                errorNode = "";
                foreach (System.Data.DataRow row in errRows)
                {
                    errorNode += row[COL_NAME_IP].ToString();
                    errorNode += "  ";
                    GetLogObject().LogError(strLogFuncName, "Discovery failed on " + row[COL_NAME_IP].ToString() + row["ErrorString"].ToString());
                }
            }
            GetLogObject().LogFunctionExit(strLogFuncName);
            return bErrorFree;
        }

        /// <summary>
        /// Asks the cluster, reached through the PMIP address of the first credentials entry,
        /// whether another service group already uses this value for its Instance attribute. It
        /// passes the selected group and its systems along with the value. A returned group means
        /// the instance is already configured, so the result is true.
        /// </summary>
        private bool IsResourceWithInstaceAlreadyConfigured(string instanceName)
        {
            string strLogFuncName = "";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            Boolean retVal = false;
            HGroup hGroup = null;
            // HCluster.FromName may give null; in that case no check runs and the method returns
            // false.
            HCluster hCluster = HCluster.FromName(WizardCoreStep.stepData.CredentialsAdviser[0].PMIP);
            TVector<string> systemList = new TVector<string>();
            string serviceGroupName = WizardCoreStep.stepData.OptionsAdviser[0].SelectedServiceGroup;

            // Fill the systempList with servicegroup selected systems
            // in case the selected service group is not systemlist
            foreach (string system in serviceGroupSystemList)
                systemList.Add(system);

            // The below method shall do the validation
            if (hCluster != null)
                hGroup = hCluster.IsAttributeValueInUse("Instance", instanceName, serviceGroupName, systemList);

            if (hGroup != null)
            {
                GetLogObject().LogInfo(strLogFuncName, "Resource for SQL Server instance: " + instanceName + " Already configured in SG: " + hGroup.Name);
                retVal = true;
            }
            else
                retVal = false;

            GetLogObject().LogFunctionExit(strLogFuncName);
            return retVal; 
        }

        //filter out properties needed to configure-resources based on the instances which are common across all the systems in the SG

        private bool FindCommonInstances(string sqlVersion, Dictionary<string, InstancePathDetials> commonInstanceNamesWithDetails)
        {
            // Fills commonInstanceNamesWithDetails with the local instances that can be configured
            // in the service group. It returns true only when at least one qualifies, and false
            // when the local machine reports no instances or none qualify. Each entry maps the
            // instance name to its instance ID and master database data and log paths.
            string strLogFuncName = "FindCommonInstances";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            Boolean retVal = true;
            
            // The candidates come from the local machine's rows only; each is then checked against
            // the rows of all the systems.
            string strQuery = string.Format("SystemName='{0}'", System.Environment.MachineName);
            //For each instance discovered on the local system,
            //filter common instances across all the SG systems
            System.Data.DataRow[] instanceRows = sqlPluginRepository.Instances.Select(strQuery);
            if (instanceRows.Length > 0)
            {
                foreach (System.Data.DataRow instanceRow in instanceRows)
                {
                    SQLPluginProxy.SQLRepository.InstancesRow instancerow = instanceRow as SQLPluginProxy.SQLRepository.InstancesRow;
                    // This filter finds the rows for this instance name and version on every
                    // system, e.g. "InstanceName='INST1' AND SQLVersion='SQLServer2008'".
                    strQuery = string.Format("InstanceName='{0}' AND SQLVersion='{1}'", instancerow.InstanceName, sqlVersion);
                    System.Data.DataRow[] instances = sqlPluginRepository.Instances.Select(strQuery);
                    // An instance qualifies when the number of matching rows equals the number of
                    // group systems. For example, two systems that both report INST1 give 2 == 2,
                    // while INST1 on only one of them gives 1 != 2. The local version must also
                    // equal sqlVersion (case-insensitive), and no other group may already use the
                    // instance.
                    if ((instances.Length == serviceGroupSystemList.Count) && (String.Compare(instancerow.SQLVersion, sqlVersion, true) == 0) && !IsResourceWithInstaceAlreadyConfigured(instancerow.InstanceName))
                    {
                        InstancePathDetials details = new InstancePathDetials();
                        //update the instance id for right instances
                        details.instanceID = instancerow.InstanceID;
                        details.masterDBDataPath = instancerow.MasterDBFilePath;
                        details.masterDBLogPath = instancerow.MasterDBLogPath;
                        // Dictionary.Add throws if the same instance name is added twice, so each
                        // local row is expected to name a different instance.
                        commonInstanceNamesWithDetails.Add(instancerow.InstanceName, details);
                    }
                }
                // An empty result is logged as an error and turned into a false return.
                if (commonInstanceNamesWithDetails.Count == 0)
                {
                    GetLogObject().LogError(strLogFuncName, "There is no common SQL Instances installed on the selected systems");
                    retVal = false;
                }
                else
                {
                    GetLogObject().LogInfo(strLogFuncName, "Common Instances Found for the selected systems: " + commonInstanceNamesWithDetails.Count.ToString());
                    retVal = true;
                }

            }
            else
                retVal = false;

            return retVal;
        }

        /// <summary>
        /// Drops wizard instance rows whose names are missing from the discovery map. A row with no
        /// resource handle is simply removed. A row with a resource is deleted with it only while
        /// the SQL resource and its Analysis resource are offline. An online one is kept and listed
        /// one per line in onlineUncommonInstances, and the method then returns false.
        /// </summary>
        private bool filterInstances(Dictionary<string, InstancePathDetials> discoverdInstanceNames_ID_Map, ref string onlineUncommonInstances)
        {
            bool retVal = true;
            //remove the instances from the Instance tab that are not in the deep discovery results
            System.Data.DataRow[] instancerows = sqlWizardRepository.SQLServer.Select();
            // The out list is cleared up front, so it is empty whenever every row could be dealt
            // with.
            onlineUncommonInstances = "";
            if (instancerows.Length > 0)
            {
                foreach (System.Data.DataRow instancerow in instancerows)
                {
                    SQLWizardStepRep.SQLServerRow sqlsrow = instancerow as SQLWizardStepRep.SQLServerRow;
                    // Select() returns an array, so rows removed inside the loop do not disturb
                    // the iteration.
                    if (discoverdInstanceNames_ID_Map.ContainsKey(sqlsrow.InstanceName) == false)
                    {
                        if (!sqlsrow.IsResourceHandleNull())
                        {
                            //if the instance is online then block the config wizard action
                            //else allow the config wizard to delete the existing resources from tab and hadb cache
                            HResource hres = sqlsrow.ResourceHandle as HResource;
                            // An instance counts as online if either its SQL Server resource or
                            // its Analysis resource is online, and either case blocks its removal.
                            if ((hres.GetResourceStatus() == RESOURCE_STATUS.ONLINE) ||
                                (isAnalysisResourceOnline(sqlsrow)))
                            {
                                retVal = false;
                                onlineUncommonInstances += sqlsrow.InstanceName + "\n";
                            }
                            else
                            {
                                // The cluster resource is deleted before the row is removed,
                                // because the row holds the handle deleteSQLServerResource works
                                // from.
                                deleteSQLServerResource(sqlsrow);
                                sqlWizardRepository.SQLServer.RemoveSQLServerRow(sqlsrow);
                                sqlWizardRepository.AcceptChanges();
                            }
                        }
                        else
                        {
                            sqlWizardRepository.SQLServer.RemoveSQLServerRow(sqlsrow);
                            sqlWizardRepository.AcceptChanges();
                        }
                    }

                }
            }
            return retVal;
        }

        /// <summary>
        /// Looks through the service group's generic service resources for one whose ServiceName
        /// attribute matches serviceName, ignoring case. It returns the first match, or null when
        /// none matches or the group has no generic service resources.
        /// </summary>
        private HResource recoverDeletedGenericServiceResource(string serviceName)
        {
            string strLogFuncName = "recoverDeletedGenericServiceResource";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            
            HResource hResGSvc = null;

            // ResourceOfType is keyed by resource type, so a missing key means the group has no
            // resources of that type.
            if (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.GENERICSERVICE) == true)
            {
                TVector<HResource> listResGenericSvc = hSQLlServiceGroup.ResourceOfType[ResTypes.GENERICSERVICE];
                foreach (HResource hResGenericSvc in listResGenericSvc)
                {
                    String serName = hResGenericSvc[AttrNames.SERVICENAME];
                    if (String.Compare(serName, serviceName, true) == 0)
                    {
                        hResGSvc = hResGenericSvc;
                        break;
                    }
                }
            }

            GetLogObject().LogFunctionExit(strLogFuncName);
            return hResGSvc;
        }

        /// <summary>
        /// Adds a resource of resourceType to hSQLlServiceGroup and names it from the instance
        /// display name, the optional key and the type. For example, instance INST1 with key
        /// "Agent" gives "INST1-Agent-" followed by the type name; an empty key gives "INST1-"
        /// followed by the type.
        /// </summary>
        private HResource addResource(SQLWizardStepRep.SQLServerRow sqlServerRow, string resourceKeyAttrib, string resourceType)
        {
            GetLogObject().LogFunctionEntry("AddResource");
            
            // The dash is added only to a non-empty key, so an empty key does not produce a double
            // dash.
            if (!string.IsNullOrEmpty(resourceKeyAttrib))
                resourceKeyAttrib += "-";

            HResource hResource =  hSQLlServiceGroup.AddResource(getInstanceDisplayName(sqlServerRow) + "-" + resourceKeyAttrib+resourceType, resourceType, true);
            // Every added resource raises WizardCoreStep.nProbeWaitPeriod by one, so that value
            // grows with the number of resources created.
            WizardCoreStep.nProbeWaitPeriod++;
            return hResource;
        }

        /// <summary>
        /// Creates a generic service resource named with resourceNameSuffix and sets its
        /// ServiceName. When setUseVirtualName is true, it also sets UseVirtualName and
        /// LanmanResName from the group's virtual servers.
        /// </summary>
        private HResource createGenericServiceResource(SQLWizardStepRep.SQLServerRow sqlServerRow, string serviceName, string resourceNameSuffix, bool setUseVirtualName)
        {
            GetLogObject().LogFunctionEntry("CreateGenericServiceResource");

            HResource hResGenericsvc = addResource(sqlServerRow, resourceNameSuffix, ResTypes.GENERICSERVICE);
            hResGenericsvc[AttrNames.SERVICENAME] = new HAttribute(serviceName);

            // Setting this to true to be able to track the progress of the resource.
            if (setUseVirtualName)    // SQLBrowser does not need UseVirtualName
            {
                hResGenericsvc[AttrNames.USEVIRTUALNAME] = new HAttribute(true);

                foreach (HVirtualServer hVS in hSQLlServiceGroup.VirtualServer.Values)
                {
                    GetLogObject().LogInfo("Lanman Resource Name is: " , hVS.LanmanResName);
                    // This is written once per virtual server, so with several virtual servers the
                    // last one enumerated wins.
                    hResGenericsvc[AttrNames.LANMANRESNAME] = new HAttribute(hVS.LanmanResName);
                }
            }

            return hResGenericsvc;
        }

        private HResource CreateFilestreamResource(SQLWizardStepRep.SQLServerRow sqlServerRow)
        {
            // The empty key gives a name of the form "<instance>-<type>".
            HResource hResFilestream = addResource(sqlServerRow, "", ResTypes.SQLFILESTREAM);
            hResFilestream[AttrNames.INSTANCENAME] = new HAttribute(sqlServerRow.InstanceName);
            return hResFilestream;
        }

        /// <summary>
        /// Gives the instance name, or the default MSSQL service name for an unnamed instance, with
        /// every character listed in Keywords.INVALID_CHARS_IN_OBJECT_NAMES removed. Removal works
        /// by splitting on those characters and joining the pieces back with nothing between them.
        /// </summary>
        private string getInstanceDisplayName(SQLWizardStepRep.SQLServerRow sqlServerRow)
        {
            string displayName = sqlServerRow.InstanceName;
            if (string.IsNullOrEmpty(displayName))
                displayName = SQLDefaultServices[(int)SQLServiceType.MSSQL];

            // Remove invalid characters
            string[] charsin = displayName.Split(Keywords.INVALID_CHARS_IN_OBJECT_NAMES.ToCharArray());
            // Empty pieces from adjacent invalid characters add nothing, so the result is just the
            // valid characters in their original order.
            displayName = "";
            foreach (string ch in charsin)
            {
                displayName += ch;
            }
            return displayName;
        }

        /// <summary>
        /// Maps a service type to the suffix used in its resource name. Types without a case, such
        /// as the main SQL service, give null, and addResource treats null like an empty key.
        /// </summary>
        private string getServiceResourceSuffix(SQLServiceType serviceType)
        {
            string suffix=null;
            switch (serviceType)
            {
                case SQLServiceType.MSSearch:
                    suffix = sqlMSSearchServiceResourceNameSuffix;
                    break;
                case SQLServiceType.Agent:
                    suffix = sqlAgentServiceResourceNameSuffix;
                    break;
                case SQLServiceType.Analysis:
                    suffix = sqlAnalysisServiceResourceNameSuffix;
                    break;
                case SQLServiceType.FileStream:
                    suffix = sqlFileStreamResourceNameSuffix;
                    break;
            }
            return suffix;
        }

        private string getServiceName(SQLWizardStepRep.SQLServerRow sqlServerRow, SQLServiceType sqlServiceType)
        {
            return getServiceName(sqlServerRow.InstanceName, sqlServiceType);
        }


        /// <summary>
        /// Builds the Windows service name for a service type. A default instance (empty name or
        /// the default MSSQL name) uses the plain entry from SQLDefaultServices. A named instance
        /// uses the type's entry from SQLServiceTypeSpecificPrefix followed by the instance name.
        /// </summary>
        private string getServiceName(string sqlInstanceName, SQLServiceType sqlServiceType)
        {
            string serviceName=null;
            string[] prefix=SQLServiceTypeSpecificPrefix;
            string instanceName="";

            if (isDefaultInstanceRow(sqlInstanceName))
                prefix = SQLDefaultServices;
            else
                instanceName = sqlInstanceName;
        
            // The enum value of the service type is the index into whichever prefix array was
            // chosen, so both arrays must follow the SQLServiceType order.
            serviceName = prefix[(int)sqlServiceType] + instanceName;
            return serviceName;
        }

        /// <summary>
        /// An instance counts as the default one when its name is null or empty, or equals the
        /// default MSSQL service name ignoring case.
        /// </summary>
        private bool isDefaultInstanceRow(string instanceName)
        {
            bool isDefInstanceRow = false;
            if (string.IsNullOrEmpty(instanceName) || string.Compare(instanceName, SQLDefaultServices[(int)SQLServiceType.MSSQL], true) == 0)
                isDefInstanceRow = true;

            return isDefInstanceRow;
        }
        
        /// <summary>
        /// Makes sure each wizard instance has one DetailMonitor row, together with its database
        /// list rows and one SQL file row. Only the missing parts are created, so calling it again
        /// does not add duplicates.
        /// </summary>
        private void createDefaultDetailMonitoringInfo()
        {
            string strLogFuncName = "createDefaultDetailMonitoringInfo";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            
            foreach (SQLWizardStepRep.SQLServerRow instanceRow in sqlWizardRepository.SQLServer.Rows)
            {
                SQLWizardStepRep.DetailMonitorRow[] detailRows = instanceRow.GetDetailMonitorRows();
                SQLWizardStepRep.DetailMonitorRow detailRow = null;
                // When several DetailMonitor rows already exist, only the first is used.
                if (detailRows.Length <= 0)
                    detailRow = createDetailMonitorRows(instanceRow);
                else
                    detailRow = detailRows[0];

                // The database list is built only when the monitor row has none. It is built from
                // the DataBase table, so retrieveDatabaseDetails must have filled that table first
                // or the list stays empty.
                SQLWizardStepRep.DBListDetailMonitorRow[] dbListRows = detailRow.GetDBListDetailMonitorRows();
                if (dbListRows.Length <= 0)
                    createDBListDetailMonitorRows(detailRow);

                SQLWizardStepRep.SQLFileDetailMonitorRow[] sqlFileRows = detailRow.GetSQLFileDetailMonitorRows();
                if (sqlFileRows.Length <= 0)
                    createSQLFileDetailMonitorRow(detailRow);
           }
            GetLogObject().LogFunctionExit(strLogFuncName);
        }

        /// <summary>
        /// Adds one SQL file monitor row with empty strings and default flags, linked to the given
        /// monitor row.
        /// </summary>
        private void createSQLFileDetailMonitorRow(SQLWizardStepRep.DetailMonitorRow dmInfoRow)
        {
             sqlWizardRepository.SQLFileDetailMonitor.AddSQLFileDetailMonitorRow(dmInfoRow, "", "",
                                                                  true, "", false);
        }

        /// <summary>
        /// Adds one database list entry per DataBase row of the monitor row's instance, each with
        /// the flag set to false.
        /// </summary>
        private void createDBListDetailMonitorRows(SQLWizardStepRep.DetailMonitorRow dmInfoRow)
        {
            System.Data.DataRow[] dbInfo = sqlWizardRepository.DataBase.Select(string.Format("InstanceName = '{0}'", dmInfoRow.InstanceName));

            foreach (System.Data.DataRow dbRow in dbInfo)
            {
                SQLWizardStepRep.DataBaseRow db = (SQLWizardStepRep.DataBaseRow)dbRow;            
                sqlWizardRepository.DBListDetailMonitor.AddDBListDetailMonitorRow(dmInfoRow, db.DatabaseName,
                                                                                    false);
            }
        }

        /// <summary>
        /// Creates the DetailMonitor row of type DB_MONITOR_TYPE for an instance, with a 5 second
        /// interval and the flag set to false. It also turns off detail monitoring on the instance
        /// row.
        /// </summary>
        private SQLWizardStepRep.DetailMonitorRow createDetailMonitorRows(SQLWizardStepRep.SQLServerRow sqlInstance)
        {
            sqlInstance.IsDetailMonitoringEnabled = false;  //Set it to true whenever DBMonitoring is configured for this Instance
            SQLWizardStepRep.DetailMonitorRow dmInfoRow = sqlWizardRepository.DetailMonitor.AddDetailMonitorRow(
                                        SQLWizardStep.DB_MONITOR_TYPE, 
                                        sqlInstance,
                                        5,  //Default value to fetch dblist is 5 seconds  
                                        false);
            
            return dmInfoRow;
        }


        // There is no issues to start a service multiple time
        // However to avoid unnecessary check of service status and abort the operation
        // we use the Stop WaitforStatus.
        private void startService(string serviceName)
        {
            // startService starts the named service only when its status is Stopped, then waits up
            // to 10 seconds for Running. Services in any other state are left alone. A timeout or
            // any other failure inside the try is logged and not rethrown.
            string strLogFunctionName = "startService";

            ServiceController controller = new ServiceController(serviceName);

            if (ServiceControllerStatus.Stopped == controller.Status)
            {
                TimeSpan timeout = TimeSpan.FromSeconds(10);
                try
                {
                    controller.Start();
                    GetLogObject().LogInfo(strLogFunctionName, string.Format("Starting service {0}", serviceName));
                    controller.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    GetLogObject().LogInfo(strLogFunctionName, string.Format("Started service {0}", controller.ServiceName));
                }
                catch (System.ServiceProcess.TimeoutException te)
                {
                    GetLogObject().LogError(strLogFunctionName, string.Format("Timeout! Failed to start service {0}", controller.ServiceName));
                    GetLogObject().LogError(strLogFunctionName, string.Format("Exception: {0}", te.Message));
                }
                catch (Exception e)
                {
                    GetLogObject().LogError(strLogFunctionName, string.Format("Exception thrown while attempting to start service {0}", serviceName));
                    GetLogObject().LogError(strLogFunctionName, string.Format("Exception: {0}", e.Message));
                }
            }
        }

        /// <summary>
        /// Starts the stopped SQL Server services for the given instance names. Every service found
        /// stopped is recorded in listInstancesToStartStop, so stopInstances can later stop exactly
        /// those services. All starts are issued first and the waits come afterwards, so the
        /// services come up in parallel.
        /// </summary>
        private void startInstances(ArrayList instancesForDiscover)
        {
            string strLogFunctionName = "startInstances";
            GetLogObject().LogFunctionEntry(strLogFunctionName);

            // The list is cleared first, so it only holds the services that were stopped on this
            // call.
            listInstancesToStartStop.Clear();

            ArrayList controllerList = new ArrayList();

            foreach (string instanceOrError in instancesForDiscover)
            {
                string serviceName = null;
                // Ordinal, case-sensitive compare: "MSSQLSERVER" maps to itself, and any other
                // name such as INST1 maps to "MSSQL$INST1".
                if (string.Compare(instanceOrError, DEFAULT_SQL_INSTANCE) == 0)
                {
                    serviceName = DEFAULT_SQL_INSTANCE;
                }
                else
                {
                    serviceName = sqlServicePrefix;
                    serviceName += instanceOrError;
                }

                ServiceController controller = new ServiceController(serviceName);

                if (ServiceControllerStatus.Stopped == controller.Status)
                {
                    // The name is recorded before Start is tried, so a service whose start throws
                    // is still in the list.
                    listInstancesToStartStop.Add(serviceName);

                    try
                    {
                        controller.Start();
                        controllerList.Add(controller);
                        GetLogObject().LogInfo(strLogFunctionName, string.Format("Starting service {0}", serviceName));
                    }
                    catch (Exception e)
                    {
                        GetLogObject().LogError(strLogFunctionName, string.Format("Exception thrown while attempting to start service {0}", serviceName));
                        GetLogObject().LogError(strLogFunctionName, string.Format("Exception: {0}", e.Message));
                    }
                }
            }

            // Allowing additional 30 sec for all the requested services to start-up
            // We are observing starting of SQL services takes around 25 sec to start.
            TimeSpan timeout = TimeSpan.FromSeconds(30);

            // Each wait may take up to 30 seconds. Since the services were already started
            // together, later waits usually return sooner. Only timeouts are caught here.
            foreach (ServiceController controller in controllerList)
            {
                try
                {
                    controller.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    GetLogObject().LogInfo(strLogFunctionName, string.Format("Started service {0}", controller.ServiceName));
                }
                catch (System.ServiceProcess.TimeoutException te)
                {
                    GetLogObject().LogError(strLogFunctionName, string.Format("Timeout! Failed to start service {0}", controller.ServiceName));
                    GetLogObject().LogError(strLogFunctionName, string.Format("Exception: {0}", te.Message));
                }
            }
            controllerList.Clear();
            GetLogObject().LogFunctionExit(strLogFunctionName);
        }

        /// <summary>
        /// Stops every service recorded in listInstancesToStartStop, whatever the argument holds.
        /// All stop requests are issued first, then each service gets up to 20 seconds to reach
        /// Stopped. The list is cleared at the end, so a second call does nothing.
        /// </summary>
        private void stopInstances(ArrayList instancesForDiscover)
        {
            string strLogFunctionName = "stopInstances";
            GetLogObject().LogFunctionEntry(strLogFunctionName);

            ArrayList controllerList = new ArrayList();

            foreach (Object o in listInstancesToStartStop)
            {
                string serviceName = o as string;

                try
                {
                    ServiceController controller = new ServiceController(serviceName);
                    controllerList.Add(controller);
                    // The controller is added to the list before Stop is called, so a service
                    // whose Stop throws is still waited on and gets its own timeout entry in the
                    // log.
                    controller.Stop();
                    GetLogObject().LogInfo(strLogFunctionName, string.Format("Stopping service {0}", serviceName));
                }
                catch (Exception e)
                {
                    GetLogObject().LogError(strLogFunctionName, string.Format("Exception thrown while attempting to stop service {0}", serviceName));
                    GetLogObject().LogError(strLogFunctionName, string.Format("Exception: {0}", e.Message));
                }
            }

            // Allowing additional 20 sec for all the requested services to stop
            TimeSpan timeout = TimeSpan.FromSeconds(20);

            foreach (ServiceController controller in controllerList)
            {
                try
                {
                    controller.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    GetLogObject().LogInfo(strLogFunctionName, string.Format("Stopped service {0}", controller.ServiceName));
                }
                catch (System.ServiceProcess.TimeoutException te)
                {
                    GetLogObject().LogError(strLogFunctionName, string.Format("Timeout! Failed to stop service {0}", controller.ServiceName));
                    GetLogObject().LogError(strLogFunctionName, string.Format("Exception is: {0}", te.Message));

                }
            }
            controllerList.Clear();
            listInstancesToStartStop.Clear();
            GetLogObject().LogFunctionExit(strLogFunctionName);    
        }
        
        /// <summary>
        /// Sets hSQLlServiceGroup to the cluster group named by the selected service group. When no
        /// group has that name, the previous value is left as it was.
        /// </summary>
        private void loadServiceGroup()
        {
            string strLogFuncName = "loadServiceGroup";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            string serviceGroupName = WizardCoreStep.stepData.OptionsAdviser[0].SelectedServiceGroup;
            if (WizardCoreStep.m_hClus.Group.ContainsKey(serviceGroupName))
            {
                hSQLlServiceGroup = WizardCoreStep.m_hClus.Group[serviceGroupName];
            }
        GetLogObject().LogFunctionExit(strLogFuncName);
        }

        //
        // This function will self-adjust based on the discoveries.
        // e.g. AgentService may not exist if SQLExpress is chosen
        // 
        private void loadSQLServerServiceGroupResources()
        {
            // Binds the existing SQL Server resources of the selected service group to the
            // wizard's instance rows. No group is loaded when a new group is being created or the
            // system list is being used. Otherwise each SQL resource is matched by instance name:
            // a matching row gets the handle, and an unmatched resource gets a new row in Modify
            // mode. The rows still at Mode 0 at the end become New.
            string strLogFuncName = "loadSQLServerServiceGroupResources";
            GetLogObject().LogFunctionEntry(strLogFuncName);
            if (WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption == (int)WizardCoreStep.GROUPMODE.NEW_CREATE ||
                WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption == (int)WizardCoreStep.GROUPMODE.USE_SYSTEMLIST)
            {
                // These modes start without existing resources, so the shared group handle is
                // cleared.
                hSQLlServiceGroup = null;
            }
            else
            {
                loadServiceGroup();

                if (hSQLlServiceGroup == null)
                {
                    GetLogObject().LogInfo(strLogFuncName, "Failed to get the SQL Service group");
                }
                else if (hSQLlServiceGroup.ResourceOfType.ContainsKey(ResTypes.SQLSERVER) == false)
                {
                    GetLogObject().LogInfo(strLogFuncName, "There were no SQL Server resources existing in the Selected Service Group");
                }
                else
                {
                    TVector<HResource> listResSQLSvr = hSQLlServiceGroup.ResourceOfType[ResTypes.SQLSERVER];
                    foreach (HResource hResSQLSvr in listResSQLSvr)
                    {
                        // If the instance is not specified, HA Manager rejects the creation of resource.
                        // All Flavors of SQL Server are configured to Default Instance
                        // Hence if the instance is absent in tab file, assume default instance
                        string instanceName = hResSQLSvr[AttrNames.INSTANCE];
                        // A resource with an empty Instance attribute is treated as the default
                        // instance MSSQLSERVER.
                        if (instanceName.Length == 0)
                            instanceName = DEFAULT_SQL_INSTANCE;

                        string strQuery = string.Format("InstanceName = '{0}'", instanceName);
                        System.Data.DataRow[] rowSQLServers = sqlWizardRepository.SQLServer.Select(strQuery);
                        if (rowSQLServers.Length > 0)
                        {
                            SQLWizardStepRep.SQLServerRow sqlServerRowI = rowSQLServers[0] as SQLWizardStepRep.SQLServerRow;
                            // A matched row is bound to the resource, marked selected and given
                            // its current status. A Mode of 0 is set to 1, so the final loop does
                            // not mark the row as New.
                            sqlServerRowI.ResourceHandle = hResSQLSvr;
                            sqlServerRowI.IsSelected = true;
                            sqlServerRowI.ResourceState = (int)hResSQLSvr.GetResourceStatus();
                            // Insert - Modify option has already been set when the
                            // DTS resource was read during system discovery stage
                            if (sqlServerRowI.Mode == 0)
                                sqlServerRowI.Mode = 1;

                            // The generic service and Filestream resources are loaded only after
                            // the row holds the SQL resource handle.
                            loadSQLServerGenericServiceResources(sqlServerRowI);
                            loadSQLFilestreamResources(sqlServerRowI);
                        }
                        else
                        {
                            // The new row is filled with SQL2005Version and probed values for
                            // MSSearch and Filestream. Filestream installation is checked by
                            // instance ID, while its enabled state is checked by instance name.
                            SQLWizardStepRep.SQLServerRow sqlServerRowN = sqlWizardRepository.SQLServer.AddSQLServerRow(
                                instanceName,
                                hResSQLSvr,
                                "",         // SQLVersion
                                true,   // Selected
                                false,   // IsStorageValid
                                false,  // IsPlatformSupported
                                false,  // IsServiceAccountValid
                                false,  // IsMssDTCRequired
                                1,      // Mode: Modify
                                (int)hResSQLSvr.GetResourceStatus(), // ResourceState
                                false, // ServicesOnline
                                "",    // DefaultServiceAccount
                                "",    // SQLServerServiceName
                                "",    // SQLServerAgentServiceName
                                false, // FailOverDTC
                                false, // FailOveriSCSI1
                                isMSSearchinstalled(instanceName),
                                true,
                                SQL2005Version,
                                IsSQLFilestreamInstalled(GetInstanceIDForInstanceName(instanceName)),
                                IsSQLFilestreamEnabled(instanceName));

                            loadSQLServerGenericServiceResources(sqlServerRowN);
                            loadSQLFilestreamResources(sqlServerRowN);
                        }
                    }

                    // loadRegRepDrive runs after the resource loop, once the existing SQL
                    // resources have been bound to their rows.
                    loadRegRepDrive();

                    // For those Rows in the dataset that are not present in the configuration,
                    // this marks them as a new resource
                    foreach (SQLWizardStepRep.SQLServerRow sqlServerRow in sqlWizardRepository.SQLServer.Rows)
                    {
                        // Rows still at Mode 0 had no resource in the group, so they are marked
                        // for creation as new resources.
                        if (sqlServerRow.Mode == 0)
                            sqlServerRow.Mode = (int)ModeValues.New;
                    }
                }
            }
            GetLogObject().LogFunctionExit(strLogFuncName);
        }

    }
}
