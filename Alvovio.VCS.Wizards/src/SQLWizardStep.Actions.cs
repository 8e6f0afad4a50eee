/*
 * Drives the SQL Server steps of a service-group wizard: first-level discovery of instances across
 * the selected systems, deep discovery of their databases, checks that database files sit on
 * shared storage, building of storage and registry-replication resources, and the commit-time
 * configuration tasks. Most methods read and write the shared sqlWizardRepository dataset and
 * report their outcome in CanGoNext[0].CanGoNextPage. Discovery data moves from
 * sqlPluginRepository and the plugin discovery calls into the SQLServer, DataBase and DataFile
 * tables, and later steps read the IsSelected and IsStorageValid flags set there. Lists such as
 * failedDiscoverInstanceList, listInstancesDiffMasterDB and listInstancesDiffOLAP carry results
 * from one step to a later one, so the steps depend on running in wizard order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.ServiceProcess;

using Alvovio.CCF.CmdHelper;
using Alvovio.CCF.Batch;
using Alvovio.VCS.Wizards.WizardCore;
using Alvovio.CCF.UMIFramework;
using Alvovio.Wizards.CommonPages;
using System.Data;
using Alvovio.CCF;

namespace Alvovio.VCS.Wizards
{
		public partial class SQLWizardStep : CApplicationStep, IRepositoryInstanceProvider
		{
				#region DiscoverSQLInstances
							/// <summary>
							/// Runs first-level discovery on the service-group systems and fills
							/// the SQLServer table with the instances common to them. It then
							/// records in DiscoveryResultValidation[0] whether discovery succeeded
							/// and whether a usable common instance exists. Errors are shown to the
							/// user from here, and the method returns nothing.
							/// </summary>
							public void DiscoverSQLInstances()
							{
								string  strFunctionName = "DiscoverSQLInstances" ;
								GetLogObject().LogFunctionEntry(strFunctionName);
									// Stays false unless FindDiscoveryErrors reports success. It
									// is written to IsDiscoverySuccessfull at the end.
									bool retValue = false;
									// Final value for IsCommonInstancesFound. It becomes true only
									// through one of the SQLServer row checks below, so a failed
									// discovery leaves it false.
									bool bUiInstanceIsCommon = false;
									// Filled by FindDiscoveryErrors through its ref parameter and
									// used only to build the failure message.
									string strDiscoveryErrors = null;
									
									// Clear the common instance name, because when we goback and click next , we are adding 
									// the data and we are getting then error row has been added error
									commonInstanceNamesWithDetails.Clear();

									// Update the progress bar
									base.GetGuiContainer().UpdateProgressStatus(Strings.StatusMessageSQLDiscoveryInProgress);
	
	GetLogObject().LogInfo( strFunctionName, "Started SQL Discovery" );
									// Discovery covers every system in serviceGroupSystemList
									// before the results are checked and copied into the wizard
									// repository.
									discoverSQLInfo(serviceGroupSystemList);
									
	GetLogObject().LogInfo( strFunctionName, "SQL Discovery completed" );
	
									// Checks done if Discovery is successfull and if Common instances are found on all nodes or operation is being done on the existing service group
									retValue = FindDiscoveryErrors(ref strDiscoveryErrors);	
       								// After the discovery is done, we have filled all the information about the sql selected version
       								// from the plugin into the sql.xsd table and we have to do one more level of validation to make surer
       								// that we have all the versions common across all the nodes. So we have to pick all the common instance
       								// from each version and we have to come up with one common list. So that i am populating all the to the
       								// sqlversion tables from the sql.xsd table
									if (!retValue)
                                   	{
										//display batch error
										umiMsgBox.ShowMessage("Err_30002_SQL_DISCOVER_FAILED", Messages.Err_30002_SQL_DISCOVER_FAILEDFormat( strDiscoveryErrors));
									}
									else
									{
										// Both known versions are populated whichever one is
										// selected, so the SQLServer table can hold rows for each.
										// Instances common under either version accumulate in
										// commonInstanceNamesWithDetails, which the later
										// filterInstances call receives.
										PopulateSQLStepRepository(SQL2005Version);
										PopulateSQLStepRepository(SQL2008Version);
										
										loadSQLServerServiceGroupResources();
                                        // With more than one system, the common-instance check
                                        // runs for the selected version only. A single system
                                        // skips it, because && short-circuits, and goes straight
                                        // to filtering. When the check fails, the whole else block
                                        // is skipped, so the flag stays false and no message is
                                        // shown from this method.
                                        if ((serviceGroupSystemList.Count > 1) && (!ValidateCommonSQLInstances(sqlWizardRepository.SelectedSQLVersion[0].SQLServerVersion)))
                                        {
                                            bUiInstanceIsCommon = false;
                                        }
                                                else
                                                {
                                                    string sDiscoveryErrors = "";
                                                    // filterInstances works on the accumulated common
                                                    // list. Its sDiscoveryErrors text is not read
                                                    // afterwards. A false result lowers the flag, yet
                                                    // the SQLServer checks below still run and decide
                                                    // its final value.
                                                    if (!filterInstances(commonInstanceNamesWithDetails, ref sDiscoveryErrors))
                                                    {

                                                        bUiInstanceIsCommon = false;
                                                    }

                                                    // The flag is computed from the rows now in the
                                                    // SQLServer table, so it reflects what
                                                    // PopulateSQLStepRepository added or updated.
                                                    if (sqlWizardRepository != null)
                                                    {
                                                        // In LOCALONLY mode only rows of the selected
                                                        // version count, while in any other mode any row is
                                                        // enough. Example: rows exist only for
                                                        // SQL2008Version while SQL2005Version is selected,
                                                        // so LOCALONLY reports no common instance but other
                                                        // modes report one.
                                                        if (WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption == ServiceGroupMode.LOCALONLY)
                                                        {
                                                            if (sqlWizardRepository.SQLServer.Select("SQLVersion='" + sqlWizardRepository.SelectedSQLVersion[0].SQLServerVersion + "'").Length <= 0)
                                                            {
                                                                //display batch error
                                                                GetLogObject().LogError(strFunctionName, "No common SQL instances found for the selected systems ");

                                                                umiMsgBox.ShowMessage("Err_30015_NO_COMMON_INSTANCE", Messages.Err_30015_NO_COMMON_INSTANCE);
                                                                bUiInstanceIsCommon = false;

                                                            }
                                                            else
                                                                bUiInstanceIsCommon = true;
                                                        }
                                                        else if (sqlWizardRepository.SQLServer.Select().Length == 0)
                                                        {
                                                            //display batch error
                                                            GetLogObject().LogError(strFunctionName, "No common SQL instances found for the selected systems ");

                                                            umiMsgBox.ShowMessage("Err_30015_NO_COMMON_INSTANCE", Messages.Err_30015_NO_COMMON_INSTANCE);

                                                            bUiInstanceIsCommon = false;
                                                        }
                                                        else
                                                            bUiInstanceIsCommon = true;

                                                    }

                                                }
                                         }
                                        // Both results are stored even when discovery failed, so
                                        // values left by an earlier run of this step are
                                        // overwritten.
                                        sqlWizardRepository.DiscoveryResultValidation[0].IsDiscoverySuccessfull = retValue;
                                        sqlWizardRepository.DiscoveryResultValidation[0].IsCommonInstancesFound = bUiInstanceIsCommon;
                                        
                                        if (retValue == true)
                                        {
                                            // OLAP validation can only narrow the result. It runs
                                            // when common instances were found in LOCALONLY mode,
                                            // and its return value replaces
                                            // IsCommonInstancesFound, while bUiInstanceIsCommon
                                            // itself is left unchanged.
                                            if ((bUiInstanceIsCommon == true) && (WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption == ServiceGroupMode.LOCALONLY))
                                            {
                                                sqlWizardRepository.DiscoveryResultValidation[0].IsCommonInstancesFound = ValidateOLAPConfiguration(sqlWizardRepository.SelectedSQLVersion[0].SQLServerVersion);
                                            }
                                        } 
                                
							}
							
						#endregion  

				
				// This function is used to create the sql version information in to the sqlversion tables from
				// the plugin sql.xsd table that we have got when we processed the plugin proxy object earlier for
				// the User selected nodes 
							public void PopulateSQLStepRepository(string sqlVersion)
							{
								// Finds the instances of sqlVersion common to the systems. For
								// each one it merges the instance into
								// commonInstanceNamesWithDetails and either updates the existing
								// SQLServer row or adds a new row. Nothing is written when no
								// common instance is found.
								string  strFunctionName = "PopulateSQLStepRepository" ;
								GetLogObject().LogFunctionEntry(strFunctionName);
									// Sql versions constants. here we are going to find the common instance for every possible
									// sql version
									bool bValidInstanceFound = false;
									// Used only for logging. It holds the plugin's total instance
									// row count across all systems, not the number of common
									// instances, and stays 0 when the Instances table is null.
									int nInstanceCount = 0;

									// Filled by FindCommonInstances, keyed by instance name, with
									// the instance ID and master database paths used below.
									Dictionary<string, InstancePathDetials> dInstanceNamesWithDetails = new Dictionary<string, InstancePathDetials>();
									
	                               	//Ensure that the Common instance between the systems is derived
									bValidInstanceFound = FindCommonInstances(sqlVersion, dInstanceNamesWithDetails);
									if (sqlPluginRepository.Instances != null)
                                   	{
										nInstanceCount = sqlPluginRepository.Instances.Select().Length;
									}
									GetLogObject().LogInfo(strFunctionName, "Number of instances discoverd by the plugin =" + nInstanceCount);

									if(!bValidInstanceFound)
									{
										GetLogObject().LogError(strFunctionName, "No common SQL instances found for the selected systems for the sql version " + sqlVersion);
									}
									else
									{	
                                            // all the common instances we are saving it in the commonInstanceNamesWithDetails
                                            foreach (KeyValuePair<string, InstancePathDetials> instancePathDetials in dInstanceNamesWithDetails)
                                            {
                                                // The guard covers the second call for the other SQL
                                                // version, where a name already present would make
                                                // Dictionary.Add throw an ArgumentException. The
                                                // first entry stored for a name is kept.
                                                if ( !commonInstanceNamesWithDetails.ContainsKey(instancePathDetials.Key))
                                                {
                                                    commonInstanceNamesWithDetails.Add(instancePathDetials.Key, instancePathDetials.Value);

                                                }

                                                GetLogObject().LogInfo(strFunctionName, "Filling valid SQL instances" + instancePathDetials.Key);
                                                // The lookup matches on instance name only, not on
                                                // version, so a row added earlier, even one added
                                                // for the other version, is updated in place instead
                                                // of duplicated. The name is quoted straight into
                                                // the DataTable filter expression.
                                                string condition = string.Format("InstanceName='{0}'", instancePathDetials.Key);

                                                DataRow[] foundRow = sqlWizardRepository.SQLServer.Select(condition);
                                                string olapConfigDirPath = "";
                                                // olapConfigDirPath is filled through the ref
                                                // argument and stays empty when the call does not
                                                // set it.
                                                bool olapInstalled = getOlapInstallationDetails(instancePathDetials.Key, sqlVersion, ref olapConfigDirPath);
                                                // Filestream installation is checked by instance ID,
                                                // while enablement is checked by instance name.
                                                bool bFilestreamInstalled = IsSQLFilestreamInstalled(instancePathDetials.Value.instanceID);
                                                bool bFilestreamEnabled = IsSQLFilestreamEnabled(instancePathDetials.Key);
                                                // For an existing row only discovered facts are
                                                // refreshed: IsSelected and the other user choices
                                                // keep the values the user left, except
                                                // IsAnalysisSelected when OLAP is missing.
                                                if (foundRow.Length > 0)
                                                {
                                                    // Change the IsOlapInstalled and OlapDataDirectoryPath
                                                    // for newly added nodes if not available
                                                    ((SQLWizardStepRep.SQLServerRow)(foundRow[0])).IsOlapInstalled = olapInstalled;
                                                    // Clearing IsAnalysisSelected keeps an instance
                                                    // without OLAP out of the OLAP path comparison that
                                                    // ValidateInstanceConfig performs for rows with
                                                    // analysis selected.
                                                    if (olapInstalled == false)
                                                    {
                                                        ((SQLWizardStepRep.SQLServerRow)(foundRow[0])).IsAnalysisSelected = false;
                                                    }
                                                    ((SQLWizardStepRep.SQLServerRow)(foundRow[0])).OlapDataDirectoryPath = olapConfigDirPath;
                                                    ((SQLWizardStepRep.SQLServerRow)(foundRow[0])).MasterDBDataPath = instancePathDetials.Value.masterDBDataPath;
                                                    ((SQLWizardStepRep.SQLServerRow)(foundRow[0])).MasterDBLogPath = instancePathDetials.Value.masterDBLogPath;
                                                    ((SQLWizardStepRep.SQLServerRow)(foundRow[0])).IsMSSearchInstalled = isMSSearchinstalled(instancePathDetials.Key);

                                                    ((SQLWizardStepRep.SQLServerRow)(foundRow[0])).IsFilestreamInstalled = bFilestreamInstalled;
                                                    ((SQLWizardStepRep.SQLServerRow)(foundRow[0])).IsFilestreamEnabled = bFilestreamEnabled;


                                                }
                                                else
                                                {

                                                    // we are keeping the instance selected as default to be true for all commmon instane
                                                    sqlWizardRepository.SQLServer.AddSQLServerRow(instancePathDetials.Key, DBNull.Value, instancePathDetials.Value.instanceID,
                                                        false, false, false, false,false, (int)InstanceAdviserState.USE_DEFAULT_VALUE, (int)ConfigModes.SHAREDDISKSCRIPT_CREATERESOURCEGROUP,
                                                        olapInstalled, olapConfigDirPath, instancePathDetials.Value.masterDBDataPath, instancePathDetials.Value.masterDBLogPath, false, false, isMSSearchinstalled(instancePathDetials.Key), true, sqlVersion, bFilestreamInstalled, bFilestreamEnabled);
                                                }
                                            }							
										}	
									
								GetLogObject().LogFunctionExit(strFunctionName);
							}	

							
					#region DeepDiscoverSelectedSQLInstances
							/// <summary>
							/// Deep-discovers the databases of the selected instances and lets the
							/// user retry, cancel or ignore failures. It then loads database
							/// details and validates the database file mounts. The outcome is left
							/// in CanGoNext[0].CanGoNextPage.
							/// </summary>
							public void DeepDiscoverSelectedSQLInstances()
							{
								string  strFunctionName = "DeepDiscoverSelectedSQLInstances" ;
								GetLogObject().LogFunctionEntry(strFunctionName);
									//Initially make canGonext flag true
									sqlWizardRepository.CanGoNext[0].CanGoNextPage = true;
									
									// List to be used to start sql instances 
									ArrayList aInstancesList = new ArrayList ();
									StringBuilder sbSelectedInstances = new StringBuilder();
									// Read the SQLServer Table to know the selected instances
			                        sqlWizardRepository.DataFile.Clear();
								    // DataFile and DataBase are cleared first, so this visit of
								    // the page does not add to rows left by an earlier visit.
								    sqlWizardRepository.DataBase.Clear();	
								
									// Builds both the list used to start and stop instances and a
									// comma-joined name string with a trailing comma. For example,
									// selecting A and B gives "A,B,", and that string is passed as
									// it is to deepDiscoverSQLInfo.
									foreach( SQLWizardStepRep.SQLServerRow serverRowSQL in sqlWizardRepository.SQLServer )
									{
										if(serverRowSQL.IsSelected)								
										{
											aInstancesList.Add(serverRowSQL.InstanceName);
											sbSelectedInstances.Append( serverRowSQL.InstanceName);										
											sbSelectedInstances.Append(",");
										}								
									}
	
									GetLogObject().LogInfo(strFunctionName, String.Format("Deep discovery to be done for these instances: {0}", sbSelectedInstances.ToString()));

									bool bUpdated = false;
									char[] TrimChar = { ',' };
									// Each pass starts the instances and the browser service,
									// deep-discovers, and stops the instances again. bUpdated is
									// set only by Retry, so any other choice, or no failures, ends
									// after one pass.
									do
									{
										base.GetGuiContainer().UpdateProgressStatus(Strings.StatusDatabaseDiscover);
										// Start instances
										startInstances(aInstancesList);
										// Start SQLBrowser Service
										startService(sqlBrowserServiceName);

 										deepDiscoverSQLInfo(sbSelectedInstances.ToString());

										// Now stop all SQL instances.
										stopInstances(aInstancesList);
										
										// The failure list is cleared before
										// validateSqlDeepDiscovery, so it holds only this pass's
										// failures. The dialog and the master database loop below
										// read it.
										failedDiscoverInstanceList.Clear();
                                        validateSqlDeepDiscovery();
                                        		// The progress text is cleared before the failure
                                        		// dialog can appear.
                                        		base.GetGuiContainer().UpdateProgressStatus("");
										bUpdated = false;
										//display sql deep discovery failed error
										if (failedDiscoverInstanceList.Count > 0)
										{
											StringBuilder sbFailedInstances= new StringBuilder();
											foreach (string failedInstance in failedDiscoverInstanceList)
											{
												sbFailedInstances.Append(failedInstance);
												sbFailedInstances.Append(",");
											}
                                           	// TrimEnd removes the trailing comma for display, so
                                           	// "A,B," becomes "A,B". Cancel is the default button.
                                           	CCCommonInterfaces.enumMSGResults retMsgResult = umiMsgBox.ShowMessage("Err_30006_SQL_DEEP_DISCOVERY_FAILED", 
                                               	                                                    Messages.Err_30006_SQL_DEEP_DISCOVERY_FAILEDFormat(sbFailedInstances.ToString().TrimEnd(TrimChar)),
                                                                                                CCCommonInterfaces.enumMSGFLAGS.RetryCancelIgnore,CCCommonInterfaces.enumMSGDEFAULTBTN.Cancel,CCCommonInterfaces.enumMSGICON.Error);
                                           	
                                       		// Cancel blocks the next page but still falls through
                                       		// to retrieving database details and validating
                                       		// mounts.
                                       		if (retMsgResult == CCCommonInterfaces.enumMSGResults.Cancel)
                                       		{
												sqlWizardRepository.CanGoNext[0].CanGoNextPage = false;
											}
                                   	    	else if (retMsgResult == CCCommonInterfaces.enumMSGResults.Ignore)
                                       		{
									        	sqlWizardRepository.CanGoNext[0].CanGoNextPage = true;
                                        	}
											else
											{
												// continue in a do-while jumps to the loop
												// condition, which is now true. The start, discover
												// and stop sequence therefore reruns, and the detail
												// retrieval below is skipped for this pass.
												bUpdated = true;
												continue;
											}
												
										}
										else
										{
											sqlWizardRepository.CanGoNext[0].CanGoNextPage = true;
										}
										
									    // Runs after the user's choice, whether or not any
									    // instance failed.
									    retrieveDatabaseDetails();
									    
										// Populate master DB information to the SQLServer Table
										foreach (string  instanceName in failedDiscoverInstanceList)
										{
											// Only instances that failed deep discovery get their
											// master database details filled here. With no
											// failures the loop does nothing.
											PopulateMasterDatabaseDetails(instanceName);
										}
										
										// Mount validation runs last so it sees the DataFile and
										// DataBase rows present after the steps above. The flags
										// it sets are what ValidateDatabaseFiles later checks.
										ValidateDatabaseFileMounts();
									} while (bUpdated);
									GetLogObject().LogFunctionExit(strFunctionName);
							}
		
					#endregion DeepDiscoverSelectedSQLInstances
	
					#region BuildStorageResourcesForUserDataBases
							/// <summary>
							/// Prepares storage resources for selected instances in three passes.
							/// The first finds instances whose database mounts are to be marked for
							/// deletion, the second releases child storage after confirmation where
							/// needed, and the third builds storage for each selected instance that
							/// has a resource handle.
							/// </summary>
							public void BuildStorageResourcesForUserDataBases()
							{
								string  strFunctionName = "BuildStorageResourcesForUserDataBases" ;
								GetLogObject().LogFunctionEntry(strFunctionName);
									base.GetGuiContainer().UpdateProgressStatus(Strings.StatusCreatingUserDBMounts);
									
									bool bDataBaseMountsMarkedForDeletion = false;
									ArrayList listInstancesAffected = new ArrayList();
									// build the list instances that have datamounts to be deleted.
									foreach( SQLWizardStepRep.SQLServerRow serverRowSQL in sqlWizardRepository.SQLServer.Rows )
									{
										// An instance is not examined for mounts to delete if it
										// has no resource handle, is not selected, or is in
										// failedDiscoverInstanceList from deep discovery.
										if(!serverRowSQL.IsResourceHandleNull() 
												&& serverRowSQL.IsSelected 
												&& !failedDiscoverInstanceList.Contains( serverRowSQL.InstanceName))
										{
											// The flag is overwritten on each row. When no
											// instance is affected it ends false, because any true
											// result adds the instance to the list. When instances
											// are affected it is reassigned below.
											bDataBaseMountsMarkedForDeletion = IsAnyDataBaseMountTobeMarkFordeletion(serverRowSQL);
											if (bDataBaseMountsMarkedForDeletion==true)
											{
												listInstancesAffected.Add( serverRowSQL.InstanceName);
											}
										}
									}
									
									if (listInstancesAffected.Count > 0)
									{
										// Only LOCALONLY mode asks the user, and other modes
										// delete without asking. Cancelling skips deletion, but
										// the build pass below still runs.
										if(( MODE)ServiceGroupMode.LOCALONLY == (MODE)WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption)
										{
											// add message for confirmation, to delete databasemount
											if (umiMsgBox.ShowMessage("Err_30012_DBMOUNT_DELETED_WARNING", 
											                      Messages.Err_30012_DBMOUNT_DELETED_WARNINGFormat(ArrayListToString( listInstancesAffected)),
											                      CCCommonInterfaces.enumMSGFLAGS.OKCancel,
											                      CCCommonInterfaces.enumMSGDEFAULTBTN.OK,
											                      CCCommonInterfaces.enumMSGICON.Error	) == CCCommonInterfaces.enumMSGResults.OK)
											{
												bDataBaseMountsMarkedForDeletion = true;
											}
											else
											{
												bDataBaseMountsMarkedForDeletion = false;
											}
										}
										else
										{
											bDataBaseMountsMarkedForDeletion = true;
										}
									}
									// Deletion covers every selected instance with a resource
									// handle, not only those in listInstancesAffected, and
									// includes instances that failed deep discovery. Example: A
									// and B are selected, only A is affected and the user
									// confirms, so the child storage of both A and B is released.
									if (bDataBaseMountsMarkedForDeletion == true)
									{
			                         	// Delete the mounts that have been marked for deletion
										foreach( SQLWizardStepRep.SQLServerRow serverRowSQL in sqlWizardRepository.SQLServer.Rows )
										{
											if(!serverRowSQL.IsResourceHandleNull() && serverRowSQL.IsSelected )
											{
												GetLogObject().LogInfo(strFunctionName, "Releasing SQL storage for all the databases for instance: " + serverRowSQL.InstanceName);
												deleteAllChildStorage((HResource)serverRowSQL.ResourceHandle);
                                                // Filestream storage is released through its own
                                                // resource handle, and only when filestream is
                                                // enabled on the instance.
                                                if (IsSQLFilestreamEnabled(serverRowSQL.InstanceName) == true)
                                                {
                                                    GetLogObject().LogInfo(strFunctionName, "Releasing Filestream containers storage for all the databases for instance: " + serverRowSQL.InstanceName);
                                                    deleteAllChildStorage(GetFilestreamResourceHandle(serverRowSQL));
                                                }
											}
										}
									}
									// Then build the Hstorage configuration for the instances
									bool bStorageBuilt = true;
									foreach( SQLWizardStepRep.SQLServerRow serverRowSQL in sqlWizardRepository.SQLServer.Rows )
									{
										if( !serverRowSQL.IsResourceHandleNull() && serverRowSQL.IsSelected)
										{

											// Every selected instance is built, and the user can go
											// on only when all of them succeeded.
											bStorageBuilt = buildStorageResourcesForSqlInstance(serverRowSQL) && bStorageBuilt;
											// CanGoNext is set inside the loop and ends as the
											// combined result. When no selected instance has a
											// handle, it keeps whatever value it had before.
											sqlWizardRepository.CanGoNext[0].CanGoNextPage = bStorageBuilt;
										}
									}
		
									
							}		
							
					#endregion BuildStorageResourcesForUserDataBases

					#region ValidateDatabaseFiles
							/// <summary>
							/// Checks the IsStorageValid flags that ValidateDatabaseFileMounts set
							/// on the SQLServer rows. The page passes only when every selected
							/// instance is valid, and the first invalid one stops the scan, is
							/// logged and triggers the message. With no selected rows the check
							/// passes.
							/// </summary>
							public void ValidateDatabaseFiles()
							{	
								string  strFunctionName = "ValidateDatabaseFiles" ;
								GetLogObject().LogFunctionEntry(strFunctionName);
									bool bStorageValidation = true;
									foreach (DataRow row in sqlWizardRepository.SQLServer.Rows)
									{
										SQLWizardStepRep.SQLServerRow serverRow = (SQLWizardStepRep.SQLServerRow)row;
										if (serverRow.IsSelected && !serverRow.IsStorageValid)
										{
											bStorageValidation = false;
											GetLogObject().LogError(strFunctionName, String.Format("Not all database files of Instance {0} are on shared storage.", serverRow.InstanceName));
											break;
										}
									}
									
	                                sqlWizardRepository.CanGoNext[0].CanGoNextPage = bStorageValidation;
									
									if (bStorageValidation)
									{
										GetLogObject().LogInfo(strFunctionName, "Validation succeeded. Database files of all instances are on shared storage");
									}
									else
									{
										umiMsgBox.ShowMessage("Err_30007_STORAGE_NOT_SHARED",
                                                         Messages.Err_30007_STORAGE_NOT_SHARED);
									}

								GetLogObject().LogFunctionExit(strFunctionName);
							}

					#endregion ValidateDatabaseFiles

					#region BuildRegRepResources
							/// <summary>
							/// Creates the registry-replication hierarchy for each selected
							/// instance and adds MS Search replication where that is selected. It
							/// asks the user to confirm when the SQL data path and the replication
							/// path are the same, and the outcome goes into CanGoNext.
							/// </summary>
							public void BuildRegRepResources()
							{
								string strFunctionName = "CreateRegRepResources";
								GetLogObject().LogFunctionEntry(strFunctionName);
								base.GetGuiContainer().UpdateProgressStatus(Strings.StatusRegRepCreation);
							
								// Get all instances that are selected
								DataRow[]  InstanceRows = sqlWizardRepository.SQLServer.Select("IsSelected = true");
								// Set by AddSQLRegRep through its ref parameter on each iteration
								// and passed to IsDataPathAndRegRepPathSame for the same instance.
								HResource outRegRepResource = null;
								//assume true initially
								//set to false if something goes wrong
								bool bRegistryReplicationSetup = true;
                                bool bSetDNSUpdateRequiredResources = false;

                                // Any failure breaks the loop, so later instances are left
                                // unprocessed. With no selected instances the setup counts as
                                // successful.
                                foreach (DataRow serverRow in InstanceRows)
								{
									
									SQLWizardStepRep.SQLServerRow serverRowSQL = (SQLWizardStepRep.SQLServerRow) serverRow;
									if (AddSQLRegRep(serverRowSQL, ref outRegRepResource) == false)
									{
										//If anything fails, set the flag to false and break.
										bRegistryReplicationSetup = false;
										GetLogObject().LogError(strFunctionName, "Failed to create regrep hierarchy for instance: " + serverRowSQL.InstanceName);
										break;
									}
                                    // if regrep resources are offline and data mount and regrep path are same,
                                    // then set the DNS fixup related resoruces if specifically user opts for it.
                                    if (!isAnyRegRepResourceOnline() && IsDataPathAndRegRepPathSame(serverRowSQL, outRegRepResource))
                                    {
                                        GetLogObject().LogWarning(strFunctionName, "SQL data mount path and Registry replication data path are same.");
                                        bSetDNSUpdateRequiredResources = true;
                                    }

                                    if (serverRowSQL.IsMSSearchSelected && !AddMSSearchRegRep(serverRowSQL))
                                    {
                                        //If anything fails, set the flag to false and break.
                                        bRegistryReplicationSetup = false;
                                        break;
                                    }
								}
								// A failure takes precedence: the same-path question is not asked
								// when setup failed, even if an earlier instance raised the flag.
								if (bRegistryReplicationSetup == false)
								{
									umiMsgBox.ShowMessage("Err_30016_MountCreationFailedForRegRep", Messages.Err_30016_MountCreationFailedForRegRep);
								}
								else if (bSetDNSUpdateRequiredResources == true)
                                {
                                    CCCommonInterfaces.enumMSGResults retMSGResults = umiMsgBox.ShowMessage("Err_30001_SQLDATA_REGREPDATA_SAME",
                                        Messages.Err_30001_SQLDATA_REGREPDATA_SAME,
                                        CCCommonInterfaces.enumMSGFLAGS.OKCancel, CCCommonInterfaces.enumMSGDEFAULTBTN.Cancel, CCCommonInterfaces.enumMSGICON.Error);

                                    // Cancel keeps the page: the user selects another path.
                                    if (retMSGResults == CCCommonInterfaces.enumMSGResults.Cancel)
                                        bRegistryReplicationSetup = false;
                                    else
                                        bRegistryReplicationSetup = true;
                                }

								sqlWizardRepository.CanGoNext[0].CanGoNextPage = bRegistryReplicationSetup;

							}
		
					#endregion
					

	
					#region ValidateDatabaseFileMounts
							/// <summary>
							/// Computes IsStorageValid bottom-up. It works first per DataFile row,
							/// then per DataBase row as the AND of its files, then per selected
							/// SQLServer row as the AND of its databases.
							/// </summary>
							public void ValidateDatabaseFileMounts()
							{
								string  strFunctionName = "ValidateDatabaseFileMounts" ;
								GetLogObject().LogFunctionEntry(strFunctionName);
									foreach( SQLWizardStepRep.DataFileRow dataFileRow in sqlWizardRepository.DataFile.Rows )
									{
										// An empty path is marked invalid without touching the
										// file system.
										if( dataFileRow.FilePath .Length > 0)
										{
											try
											{
												bool bRetVal = true;
												FileAttributes sDatafileAttribute;
												
												try
												{
												   sDatafileAttribute = File.GetAttributes(dataFileRow.FilePath);
													// The attributes are compared for equality, so only
													// a value that is exactly Directory skips the
													// File.Exists check. A missing path throws from
													// GetAttributes and is caught below.
													if (sDatafileAttribute != FileAttributes.Directory)
													{
														bRetVal = File.Exists(dataFileRow.FilePath );
													}

												}
												catch (System.IO.FileNotFoundException fileNotFoundException)
												{
													GetLogObject().LogError(strFunctionName,
														String.Format("{0}:{1}", dataFileRow.FilePath , fileNotFoundException.Message));
													bRetVal = false;
												}
												catch (System.IO.DirectoryNotFoundException  dirNotFoundException)
												{
													GetLogObject().LogError( strFunctionName ,
														String.Format("{0}:{1}", dataFileRow.FilePath , dirNotFoundException.Message));
													bRetVal = false;
												}
												// Only paths that passed the existence checks go on
												// to ValidatePath, which judges the mount point that
												// HStorage.GetMountPoint returns for the file.
												if( bRetVal == true)
												{
													bRetVal = Alvovio.VCS.Wizards.WizardCore.WizardCoreStep.ValidatePath(HStorage.GetMountPoint(dataFileRow.FilePath));
												}
												dataFileRow.IsStorageValid = bRetVal ;
											}
											catch (Exception ex)
											{
												dataFileRow.IsStorageValid = false;
												GetLogObject().LogError(strFunctionName, ex.Message);
												GetLogObject().LogError(strFunctionName, ex.ToString());
											}
										}
										else
										{
											dataFileRow.IsStorageValid = false; 
										}
									} // for
									String conditionExpression;

							// Now update the state DataBase rows
							foreach( SQLWizardStepRep.DataBaseRow dataBaseRow in sqlWizardRepository.DataBase.Rows )
							{
								// Instance and database names are quoted straight into the
								// DataTable filter expression.
								conditionExpression = (string.Format("InstanceName = '{0}' AND DatabaseName = '{1}'",  dataBaseRow.InstanceName, dataBaseRow.DatabaseName));
								GetLogObject().LogInfo(strFunctionName, string.Format( "Filter to use on DataFile table is {0}" , conditionExpression));
								SQLWizardStepRep.DataFileRow [] dataFileRow = sqlWizardRepository.DataFile.Select(conditionExpression) as SQLWizardStepRep.DataFileRow[];
								
								// Assume  is storage is valid to begin with
								dataBaseRow.IsStorageValid = true;
								// Now Loop thru all the file rows and see if all are valid
								foreach(SQLWizardStepRep.DataFileRow fileRow in dataFileRow)
								{
									// A database with no DataFile rows keeps the initial true.
									if(!fileRow.IsStorageValid)
									{
									dataBaseRow.IsStorageValid = false;
									break;
									}
								}
							  	
							}		
							// Now update the dbrows in the ServerROw
							foreach(SQLWizardStepRep.SQLServerRow serverRow in sqlWizardRepository.SQLServer.Rows)
							{
							   // SQLServer rows that are not selected keep whatever IsStorageValid
							   // they had.
							   if( serverRow.IsSelected)
							   {
								   conditionExpression = string.Format("InstanceName = '{0}'",  serverRow.InstanceName);
								   GetLogObject().LogInfo(strFunctionName, string.Format( "Filter to use on DataBase table is {0}" , conditionExpression));
								   SQLWizardStepRep.DataBaseRow []  dbRow = sqlWizardRepository.DataBase.Select(conditionExpression) as SQLWizardStepRep.DataBaseRow [] ;
								   // Example: instance A with databases D1, whose files are all
								   // valid, and D2, with one invalid file, ends with
								   // IsStorageValid false.
								   serverRow.IsStorageValid = true;
								   foreach(SQLWizardStepRep.DataBaseRow dbrow in dbRow)
								   {
										if(!dbrow.IsStorageValid )
										{
										serverRow.IsStorageValid = false;
										break;
										}
								   }
                               }
							} 
							

								GetLogObject().LogFunctionExit(strFunctionName);
							}
		
					#endregion
						
                    #region SetWelcomePage

                    // This function will write the welcome page into a html file and will be loaded in the Welcome step containing the guid and mode of operation
                            public void SetWelcomePage()
                            {
								// The resource text is written unchanged into the temp folder
								// under welcomePageHTMLFileName. The path is joined by plain
								// concatenation, which relies on Path.GetTempPath returning a path
								// that ends with a separator.
								string welcomeFileContent = Alvovio.VCS.Wizards.Properties.Resources.WelcomePage;
								string htmlContentFile = Path.GetTempPath() + welcomePageHTMLFileName;
								Alvovio.CCF.Utils.FileOperationHelper.CreateFile(htmlContentFile, welcomeFileContent);
								// Reusing row 0 when it exists keeps the table at one row across
								// repeated calls.
								if (sqlWizardRepository.WelcomeFile.Count > 0)
								{
									// there is only one row for each instance
									( (SQLWizardStepRep.WelcomeFileRow) sqlWizardRepository.WelcomeFile[0]).FileName = htmlContentFile;
                                }
								else
								{
									sqlWizardRepository.WelcomeFile.AddWelcomeFileRow(htmlContentFile);
								}
								
                            }

                    #endregion SetWelcomePage

					#region PopulateDefaultDetailMonitoringInfo

					// This function will write the default details monitoring information 
					// into sql repository
					public void PopulateDefaultDetailMonitoringInfo()
					{
						createDefaultDetailMonitoringInfo();
					}
					
					#endregion PopulateDefaultDetailMonitoringInfo

					#region LoadDetailMonitoringInformation

					// This function will update the default detailmonitoring information
					// with the existing information, if the user had 
					// configured the detail monitoring before.					
					
					public void LoadDetailMonitoringInformation()
					{
						string strFunctionName = "LoadDetailMonitoringInformation";
						GetLogObject().LogFunctionEntry(strFunctionName);
						// Existing settings are loaded only when a group exists and the mode is
						// LOCALONLY. Otherwise the defaults stay in place.
						if (  WizardCoreStep.Group != null
						      &&  ( MODE)ServiceGroupMode.LOCALONLY == (MODE)WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption)
						{
							updateDetailMonitoringInformation();
						}
						GetLogObject().LogFunctionExit(strFunctionName);
					}
                    
                    #endregion
					
					#region UpdateDNSOptionsSettings

                    // This function will update the DNSUpdate should be required(IsDNSUpdateRequired),
                    //  if ISDNSUpdateRequiredTobeSet is true previously
                    //  ISDNSUpdateRequiredTobeSet will be set to true if DNSsuffix of the node is not one of the
					// DNS search suffixes of the other nodes
					public void UpdateDNSOptionsSettings()
					{

					/*	This api sets the sqlWizardRepository.UpdateDNS[0].IsDNSUpdateRequired property based 
						on the User Selection. User has selected the ServiceGroup mode and those infomation
						used to set the required property.Service Group Mode will be ADD or MODIFY for this
						the Service Group already exist.

						This api not only checks with the User Selection but also Checks the global flag
						ISDNSUpdateRequiredTobeSet which is set to true when somenode's DNSsuffix is not
						set in the other member nodes DNSsuffix.
					*/

    	if (WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption == ServiceGroupMode.EXISTINGGROUP || 
							WizardCoreStep.stepData.OptionsAdviser[0].ServiceGroupModeOption == 3)
						{
							// The global flag is used up: once it has set IsDNSUpdateRequired it
							// is reset, so a later call without a new trigger writes false. In any
							// other mode the repository value is left as it was.
							if ( isDNSUpdateRequiredTobeSet == true)
							{
								sqlWizardRepository.UpdateDNS[0].IsDNSUpdateRequired = true;
								isDNSUpdateRequiredTobeSet = false;
							}
							else
							{
								sqlWizardRepository.UpdateDNS[0].IsDNSUpdateRequired = false;
							}
						}
					}

					#endregion UpdateDNSOptionsSettings		
					
					#region CommitTasks
					/// <summary>
					/// Runs the commit-time tasks in order and updates their rows in the Tasks
					/// table: service configuration, filestream setup, master database path sync,
					/// then OLAP path sync. The base commit runs only when both sync steps that ran
					/// succeeded. It depends on AddSQLWizardTasks having registered task indices
					/// for the same non-empty lists.
					/// </summary>
					public void CommitTasks()
					{
						string strFunctionName = "CommitTasks";
						GetLogObject().LogFunctionEntry(strFunctionName);
						bool retValue = true;
						bool bCommitBase = true;
						int taskIndex  = 0;
				
						// configure new systems
						ChangeServiceConfigurations();
						
						if (newlyAddedFilestreamInstances != null && newlyAddedFilestreamInstances.Count > 0) 
                        {
                            ConfigureFilestream();
                        }
						// Sync the system data paths
		                if(listInstancesDiffMasterDB != null && listInstancesDiffMasterDB.Count > 0)
                        {
                            // The lookup needs the key that AddSQLWizardTasks registered, so both
                            // methods must see the same contents of listInstancesDiffMasterDB.
                            taskIndex = taskName_TaskIndex[TaskName.SystemDataPathConfig];
                            retValue = ReplicateMasterDBRegistry();
                            if (retValue == true)
                            {
                                sqlWizardRepository.Tasks[taskIndex].TaskMode = "Passed";
                                sqlWizardRepository.Tasks[taskIndex].TaskStatus = Strings.TaskSucceeded;
                            }
                            else
                            {
                                sqlWizardRepository.Tasks[taskIndex].TaskMode = "Failed";
                                sqlWizardRepository.Tasks[taskIndex].TaskStatus = Strings.SynchronizeSystemDataPathsTaskFailed;
                                // A failed master database sync also skips the OLAP sync and the
                                // base commit.
                                bCommitBase = false;
                            }
                        }
					
		                if(bCommitBase == true)
                        {
                            if(listInstancesDiffOLAP != null && listInstancesDiffOLAP.Count > 0)
                            {
                                // The OLAP sync runs only after the master database step passed or
                                // was not needed.
                                taskIndex = taskName_TaskIndex[TaskName.AnalysisDatapathConfig];
                                retValue = ReplicateOlapRegistryAndFile();
                                if (retValue == true)
                                {
                                    sqlWizardRepository.Tasks[taskIndex].TaskMode = "Passed";
                                    sqlWizardRepository.Tasks[taskIndex].TaskStatus = Strings.TaskSucceeded;
                                }
                                else
                                {
                                    sqlWizardRepository.Tasks[taskIndex].TaskMode = "Failed";
                                    sqlWizardRepository.Tasks[taskIndex].TaskStatus = Strings.SynchronizeOLAPDataPathsTaskFailed;
                                    bCommitBase = false;
                                }
	
                             }
						 }
		
	                    // Service configuration and filestream results do not block the commit;
	                    // only the two sync steps do.
	                    if(bCommitBase)
                        {
                            // The base commit goes through a freshly created WizardCoreStep
                            // instance.
                            WizardCoreStep wizcorestep = new WizardCoreStep();
                            wizcorestep.Commit();
                        }
                        else
                        {
                            	//display error message
								GetLogObject().LogError(strFunctionName, "Failed to synchronize the SQL setting across the systems so stopping the service group creating");
								GetLogObject().LogInfo(strFunctionName, "Rectify the above error and run the wizard again for succesful servicegroup creation");
							}
						 GetLogObject().LogFunctionExit(strFunctionName);
					}
				
					/// <summary>
					/// Appends task rows in a fixed order and records the row position of each
					/// optional task in taskName_TaskIndex. Example: with no new filestream
					/// instances but with master database and OLAP differences, the rows are 0 for
					/// service configuration, 1 for system data paths and 2 for analysis paths.
					/// </summary>
					public void AddSQLWizardTasks()
					{
						int taskIndex = 0;
						// Task When the service confiuration changes
						sqlWizardRepository.Tasks.AddTasksRow("Set", Strings.changeServiceConfig, "");
						// The service configuration row comes first. ChangeServiceConfigurations
						// reaches it through the integer value of TaskName.ChangeServiceConfig
						// rather than through the index map.
						taskIndex++;
								
						
						if (newlyAddedFilestreamInstances != null && newlyAddedFilestreamInstances.Count > 0)
						{
							sqlWizardRepository.Tasks.AddTasksRow("Set", Strings.ConfigureFilestreamTask, "");
							this.taskName_TaskIndex.Add(TaskName.FilestreamConfig, taskIndex);
							taskIndex++;
						}
						
						if(listInstancesDiffMasterDB != null && listInstancesDiffMasterDB.Count > 0)
						{
							sqlWizardRepository.Tasks.AddTasksRow("Set", Strings.SynchronizeSystemDataPathsTask, "");
							this.taskName_TaskIndex.Add(TaskName.SystemDataPathConfig, taskIndex);
							taskIndex++;
						}
						
						if(listInstancesDiffOLAP != null && listInstancesDiffOLAP.Count > 0)
						{		
							sqlWizardRepository.Tasks.AddTasksRow("Set", Strings.SynchronizeOLAPDataPathsTask, "");		
							this.taskName_TaskIndex.Add(TaskName.AnalysisDatapathConfig, taskIndex);
							taskIndex++;
						}
					}
					
										
					/// <summary>
					/// Marks the service configuration task Started and configures services first
					/// on the existing systems, then on newly added systems, each with its own
					/// service list. It then sets the task to Passed or Failed from the combined
					/// result.
					/// </summary>
					private void  ChangeServiceConfigurations()
					{
							string strFunctionName = "ChangeServiceConfigurations";
							GetLogObject().LogFunctionEntry(strFunctionName);

							bool bConfig = true;
							string strSystemsList="";

							sqlWizardRepository.Tasks[(int)TaskName.ChangeServiceConfig].TaskMode = "Started";
							
							
							//configure service for the existing systems
							configureService(serviceGroupSystemList, sqlServicesList, ref bConfig, ref strSystemsList);
							
							//configue service for the new systems
							configureService(newlyAddedSGSystemList,sqlServicesListforNewNodes,  ref bConfig,ref strSystemsList);
							// bConfig and strSystemsList are shared across both configureService
							// calls. A failure on either set of systems fails the task, and the
							// collected names go into the failure text.
							if (bConfig == true)
							{
								sqlWizardRepository.Tasks[(int)TaskName.ChangeServiceConfig].TaskMode = "Passed";
								sqlWizardRepository.Tasks[(int)TaskName.ChangeServiceConfig].TaskStatus = Strings.TaskSucceeded;
							}
							else
							{
								sqlWizardRepository.Tasks[(int)TaskName.ChangeServiceConfig].TaskMode = "Failed";
								sqlWizardRepository.Tasks[(int)TaskName.ChangeServiceConfig].TaskStatus =String.Format(Strings.changeServiceConfigTaskFailed,strSystemsList);
							}
							GetLogObject().LogFunctionExit(strFunctionName);
					}
					
					
					/// <summary>
					/// For every pair of system and service, stops the service if it is running and
					/// then sets its start type through ServiceConfig.ChangeServiceConfiguration.
					/// Failures are reported through the ref parameters, which only move toward
					/// failure, and operationStatus is never set back to true here.
					/// </summary>
					public void configureService(ArrayList systemsTobeConfigure, ArrayList ServicestoBeConfigure, ref bool operationStatus, ref string systemsOnOperationFailed)				
					{
							string strFunctionName = "configureService";
							GetLogObject().LogFunctionEntry(strFunctionName);
														
							string systemName;
							foreach (string currentSystem in systemsTobeConfigure)
							{
								systemName= currentSystem;
								foreach (string currentService in ServicestoBeConfigure)
								{
									// The status text is rewritten for each system, so the Tasks
									// row shows which system is being configured.
									sqlWizardRepository.Tasks[(int)TaskName.ChangeServiceConfig].TaskStatus = String.Format(Strings.changeServiceConfigTask,systemName);
									//ignore any errors while trying to access the services.
									//Just log a message
									try
									{
										// An exception while querying or stopping the service adds
										// the system name to the failure text but does not clear
										// operationStatus. The start-type change is still
										// attempted afterwards.
										System.ServiceProcess.ServiceController serviceController = new System.ServiceProcess.ServiceController(currentService, systemName);
										if (serviceController.Status == System.ServiceProcess.ServiceControllerStatus.Running)
										{
											GetLogObject().LogInfo(strFunctionName, currentService + " service is stopping on the system " + systemName);
											serviceController.Stop();
										}
									}
									catch ( Exception exp )
									{
										GetLogObject().LogError(strFunctionName, String.Format( "Exception during service configuration on system {0} for service {1}",systemName,currentService)); 
										GetLogObject().LogError(strFunctionName, exp.ToString()); 

										systemsOnOperationFailed += systemName;
									}

									GetLogObject().LogInfo(strFunctionName,String.Format("Changing service configuration for service {0} on node {1}",currentService,systemName ));
									// 3 = demand start
									bool retValue = Alvovio.Wrappers.ServiceConfig.ChangeServiceConfiguration(systemName, currentService, 3u);
									// Only a failed start-type change lowers operationStatus. The
									// same system name can be appended more than once across
									// services.
									if( retValue == false)
									{
														//Changing StartType for SQL Service
														//Error in ChangeServiceConfiguration
														operationStatus = false;
														systemsOnOperationFailed += systemName;
														GetLogObject().LogError(strFunctionName,String.Format("Service configuration failed on node {0} for service {1}",systemName,currentService ));
									}
															
								}
							}

							GetLogObject().LogFunctionExit(strFunctionName);

					}

						#endregion  CommitTasks
	




						#region DataAdapterMethods
						
											/// This function provides the Engine Plugin  with the repository instance
											/// that holds the required data. The Engine plugin  will  invoke this function
											/// once the corresponding step has been committed.
											/// <param name="repositoryIdentifier">
											/// Identifier for the repository instance to be returned.
											/// </param>
											/// <returns>
											/// An instance of DataSet 
											/// </returns>
											/// 
											public System.Data.DataSet GetRepository(string repositoryIdentifier)
											{
												// The identifier is not used, so every request gets
												// the same sqlWizardRepository dataset.
												return sqlWizardRepository;
											}
											
						#endregion DataAdapterMethods

						#region ValidateInstanceConfig
                        
						/// <summary>
						/// For multi-system groups, checks whether each selected instance of the
						/// selected version has identical master database paths on all systems, and
						/// identical OLAP paths when analysis is selected. It collects the
						/// differing instances for CommitTasks to sync and asks the user whether to
						/// continue.
						/// </summary>
						public void ValidateInstanceConfig()
                        {
							
							string strFunctionName = "ValidateInstanceConfig";
	
							GetLogObject().LogFunctionEntry(strFunctionName);
							// CanGoNext starts true, so the early returns for a missing selected
							// version or a single system let the user proceed.
							sqlWizardRepository.CanGoNext[0].CanGoNextPage = true;
							
							string strSelectedSQLventoryear = "";
							if (sqlWizardRepository.SelectedSQLVersion.Select().Length > 0)
							{
                                strSelectedSQLventoryear = sqlWizardRepository.SelectedSQLVersion[0].SQLServerVersion;
								GetLogObject().LogInfo(strFunctionName, "selected SQL version " + strSelectedSQLventoryear);
                                
							}
							else
							{
								GetLogObject().LogError(strFunctionName, "Failed to get the SQL Server selected version" );
								return;
							}
							// Only selected rows of the selected version are checked, and the
							// version string is quoted into the filter.
							string conditionExpression = string.Format("IsSelected = true AND SQLVersion='{0}'", strSelectedSQLventoryear);
                            // The lists are cleared before the single-system return, so no entries
                            // from an earlier run reach AddSQLWizardTasks or CommitTasks.
                            listInstancesDiffMasterDB.Clear();
                            listInstancesDiffOLAP.Clear();
							// With one system there is nothing to compare across, so the path
							// checks are skipped.
							if(serviceGroupSystemList.Count == 1)
							{
								GetLogObject().LogInfo(strFunctionName, "Single system selected. So skipping ValidateInstanceConfig." );
								return;
							}
							// Go thur each SQL Server instance
							SQLWizardStepRep.SQLServerRow [] arrSQLServer = sqlWizardRepository.SQLServer.Select(conditionExpression) as SQLWizardStepRep.SQLServerRow[];

							foreach(SQLWizardStepRep.SQLServerRow  serverRowSQL in arrSQLServer)
							{
                                // Each instance is added at most once per list, and one with
                                // analysis selected can appear in both lists.
                                if (!validateCommonInstancesMasterDBPaths(serverRowSQL.InstanceName))
                                {
                                    if (!listInstancesDiffMasterDB.Contains(serverRowSQL.InstanceName))
                                    {
                                        listInstancesDiffMasterDB.Add(serverRowSQL.InstanceName);
                                    }
                                }

                                if (serverRowSQL.IsAnalysisSelected == true)
                                {
                                    
                                    if ( !validateCommonInstancesOLAPPaths(serverRowSQL.InstanceName))
                                    {
                                        if (!listInstancesDiffOLAP.Contains(serverRowSQL.InstanceName))
                                        {
                                            listInstancesDiffOLAP.Add(serverRowSQL.InstanceName);
                                        }
                                    }
                                }
                                
                               
							}
                            // The message names each instance once, with master database
                            // differences first and then OLAP-only ones. Example: a master list of
                            // A and an OLAP list of A and B give "A,B".
                            if (listInstancesDiffMasterDB.Count > 0 || listInstancesDiffOLAP.Count > 0)
							{
								string instList = "";
								char[] TrimChar = { ',' };

                                foreach (string instance in listInstancesDiffMasterDB)
                                {
                                    instList += instance + ",";
                                }
                                foreach (string instance in listInstancesDiffOLAP)
                                {
                                    if (!listInstancesDiffMasterDB.Contains(instance))
                                    {
                                        instList += instance + ",";
                                    }
                                }
                                instList = instList.TrimEnd(TrimChar);

                                GetLogObject().LogError(strFunctionName, String.Format("The following instances among the selected systems have the different data directory: {0}",instList)); 
                                CCCommonInterfaces.enumMSGResults  retMsgResult =  umiMsgBox.ShowMessage("Warn_30008_INSTANCES_WITH_DIFF_DATA_PATHS", Messages.Warn_30008_INSTANCES_WITH_DIFF_DATA_PATHSFormat(instList),
                                                                                                    CCCommonInterfaces.enumMSGFLAGS.OKCancel,CCCommonInterfaces.enumMSGDEFAULTBTN.Cancel,CCCommonInterfaces.enumMSGICON.Error);

								// OK accepts the differences, which stay in the lists for the sync
								// tasks at commit. Cancel keeps the user on the page.
								if(retMsgResult == CCCommonInterfaces.enumMSGResults.OK)
								{
									sqlWizardRepository.CanGoNext[0].CanGoNextPage = true;
									return;
								}
								else
								{
									sqlWizardRepository.CanGoNext[0].CanGoNextPage = false;
								}
							}
                        }

                        /// <summary>
                        /// this function does a check on whether if the masterDBFilePaths and masterDBLogPaths are common accross nodes
                        /// </summary>
                        /// <param name="instanceName"></param>
                        /// <returns>true if they match or else returns false</returns>
                        private bool validateCommonInstancesMasterDBPaths(string instanceName)
                        {
                            // Compares paths against the local machine's row. A path counts as
                            // common when the number of plugin rows for the instance with the same
                            // path equals the number of service-group systems. Example: with three
                            // systems and the local MasterDBFilePath matched on only two rows, 2
                            // is not 3, so the result is false.
                            string strFunctionName = "validateCommonInstancesMasterDBPaths";
                            GetLogObject().LogFunctionEntry(strFunctionName);
                            bool valid = true;
                            SQLPluginProxy.SQLRepository.InstancesRow instanceRow;
                            DataRow[] instanceRows;
                            string condition = string.Format("SystemName='{0}' AND InstanceName='{1}'", System.Environment.MachineName, instanceName);
                            instanceRows = sqlPluginRepository.Instances.Select(condition);
                            // No local row for the instance, or an empty local path, counts as not
                            // common.
                            if (instanceRows.Length > 0)
                            {
                                instanceRow = instanceRows[0] as SQLPluginProxy.SQLRepository.InstancesRow;
                                #region MasterDBFilePath
                                if (instanceRow.MasterDBFilePath.Length == 0)
                                {
                                    valid = false;
                                }
                                else
                                {
                                    string condition1 = string.Format("InstanceName='{0}' AND MasterDBFilePath='{1}'", instanceName, instanceRow.MasterDBFilePath);
                                    // The filter matches rows from all systems in
                                    // sqlPluginRepository.Instances, the local one included.
                                    DataRow[] foundRow = sqlPluginRepository.Instances.Select(condition1);
                                    if (foundRow.Length == serviceGroupSystemList.Count)
                                    {
                                        valid = true;
                                    }
                                    else
                                    {
                                        GetLogObject().LogError(strFunctionName, "The master DB File path for the instance " + instanceName + " is not identically installed on the selected systems");
                                        valid = false;
                                    }
                                }
                                #endregion MasterDBFilePath

                                // The log path is checked only when the data path matched.
                                if (valid==false)
                                {
                                    return false;
                                }
                                
                                #region MasterDBLogPath
                                if (instanceRow.MasterDBLogPath.Length == 0)
                                {
                                    valid = false;
                                }
                                else
                                {
                                    string condition1 = string.Format("InstanceName='{0}' AND MasterDBLogPath='{1}'", instanceName, instanceRow.MasterDBLogPath);
                                    DataRow[] foundRow = sqlPluginRepository.Instances.Select(condition1);
                                    if (foundRow.Length == serviceGroupSystemList.Count)
                                    {
                                        valid = true;
                                    }
                                    else
                                    {
                                        GetLogObject().LogError(strFunctionName, "The master DB Log path for the instance " + instanceName + " is not identically installed on the selected systems");
                                        valid = false;
                                    }
                                }
                                #endregion MasterDBLogPath
                            }
                            else
                            {
                                valid = false;
                            }

                            return valid;

                        }


						#endregion ValidateInstanceConfig
						
	}
 }
