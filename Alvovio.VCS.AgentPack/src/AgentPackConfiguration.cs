/*
 * Drives an AgentPack configuration wizard step that checks the primary manager (PM) connection
 * and registers resource types on it. Every instance shares one static repository dataset, created
 * by the first constructor and returned by both GetDataRW and GetRepository, so the validation
 * flag, PM details, resource type rows and task rows written here are what the controller reads.
 * The data flows in one direction: ValidatePMInputs authenticates and probes the PM,
 * LoadResourceTypeInfo merges types from an XML file, PopulateUpdateTypeTasks builds one task row
 * per type, and UpdateType pushes each type and records that task's outcome.
 */
using System;
using System.Data;
using System.Diagnostics;


using Microsoft.Win32;
using LogFrmWork;
using Alvovio.CCF.Controls;
using Alvovio.CCF.UMIFramework;
using CCCommonInterfaces;
using Alvovio.Wizards.CommonPages;

namespace Alvovio.VCS.AgentPack
{
    /// <summary>
    /// Main configuration wizard implementation for AgentPack.
    /// </summary>
    class AgentpackConfiguration : CStep,
         IRepositoryInstanceProvider
     {
        #region Member Fields
        private const string platform = "windows";
        /// <summary>
        /// Shared by all instances and null until the first constructor runs, so repository
        /// contents survive across wizard steps that create new instances.
        /// </summary>
        private static AgentPackConfigurationRepository agentpackConfigurationRepository=null;
 
        /// <summary>
        /// Each instance has its own connector, but the user, data directory and log context are
        /// set through static calls, so they affect every connector.
        /// </summary>
        XPRTLConnector xprtlConnector = new XPRTLConnector();

        //perl output catcher
        private static string perlOutputData = "";

        const int WrongPMIPDetails = 251;

        /// <summary>
        /// One static message box serves every instance and is used by ValidatePMInputs for its
        /// error dialogs.
        /// </summary>
        public static UMIMessageBox umiMsgBox = new UMIMessageBox(20073);
        #endregion

        #region Member Methods

        /// <summary>
        /// Default Constructor of AgentpackConfiguration that initializes the class instances.
        /// </summary>
        public AgentpackConfiguration()
        {
            // Only the first construction creates and initializes the repository; later instances
            // reuse it as it is.
            if (null == agentpackConfigurationRepository)
            {
                agentpackConfigurationRepository = new AgentPackConfigurationRepository();
                agentpackConfigurationRepository.InitializeRepoistory();
            }
        }

        /// <summary>
        /// Called when the step is loaded.
        /// </summary>
        /// <returns></returns>
        public override int OnStepLoad()
        {
            // The static log context must be set before any connector call logs, so it is set
            // before the base load runs.
            XPRTLConnector.SetLogContext(GetLogObject());
            return base.OnStepLoad();
        }

        /// <summary>
        /// Function to get the data object for Windows platform.
        /// </summary>
        /// <param name="o_pdsStepDS">The dataset that needs to be sent back to the controller.</param>
        /// <returns>returns non-zero for failure, zero for success".</returns>
        public override int GetDataRW(ref DataSet o_pdsStepDS)
        {
            // Hands back the shared repository reference itself, so edits the controller makes to
            // the dataset land in the same object this class reads.
            o_pdsStepDS = agentpackConfigurationRepository;
            return 0;
        }

        /// <summary>
        /// Checks whether PMIP is valid.
        /// </summary>
        /// <param name="PMIP">PMIP to be checked</param>
        /// <returns>True or false</returns>
        public bool IsPMIPvalid(string PMIP)
        {
            bool status = true;
            return status;
        }

        /// <summary>
        /// Checks whether PM is Virtual.
        /// </summary>
        /// <param name="PMIP">PMIP to be checked</param>
        /// <returns>True or false</returns>
        public bool IsPMIPVirtual(string PMIP)
        {
            bool status = true;
            return status;
        }

        /// <summary>
        /// Checks whether PM is already configured.
        /// </summary>
        /// <returns></returns>
        public bool IsPMConfigured()
        {
            bool status = true;
            return status;
        }

        /// <summary>
        /// Setup the trust between agent host and PM server machine.
        /// </summary>
        /// <returns></returns>
        public int SetupTrust()
        {
            int Result = 0;
            return Result;
        }

         /// <summary>
        /// get the user credentials for logging in to AII
        /// </summary>
        /// <returns></returns>
        public int GetCredentials()
        {
            int Result = 0;
            return Result;
        }

        /// <summary>
        /// Function to handle Perl API output which uses events as a means to return the data
        /// </summary>
        /// <param name="o"></param>
        /// <param name="data"></param> 
        public void perlOutputHandler(Object o, DataReceivedEventArgs data)
        {
            // Accumulates every output line into a static buffer shared across instances; a null
            // Data, as sent at end of stream, concatenates as empty and adds only a newline.
            perlOutputData += data.Data + Environment.NewLine;
        }

       /// <summary>
       /// validates the primary manager inputs.
       /// </summary>
        public void ValidatePMInputs()
        {
            GetGuiContainer().UpdateProgressStatus(Strings.PMValidationInProgress);
            // Cleared first so that any path that fails to finish, whether by exception or a dead
            // daemon, leaves the flag false.
            agentpackConfigurationRepository.Validate[0].Is_PM_Input_Valid = false;
            //check for connectivity
            try
            {
                GetGuiContainer().UpdateProgressStatus(Strings.ValidatingXPRTLDOnPM);

                string errorStatus = "";

                int ret = -1;
                // A non-numeric port makes UInt32.Parse throw, which reaches the catch below and
                // shows the connection-failed message with the parse error text.
                ret = xprtlConnector.AuthenticateUser(
                    agentpackConfigurationRepository.PMDetails[0].AuthBrokerIP,
                    UInt32.Parse(agentpackConfigurationRepository.PMDetails[0].AuthBrokerPort),
                    agentpackConfigurationRepository.PMDetails[0].User,
                    agentpackConfigurationRepository.PMDetails[0].Password,
                    agentpackConfigurationRepository.PMDetails[0].Domain,
                    agentpackConfigurationRepository.PMDetails[0].DomainType,
                    true);
                if (ret != 0)
                {
                    GetLogObject().LogError("ValidatePMInputs", "logged-in user authentication failed with error code: " + ret);
                    // Thrown rather than shown directly, so the catch formats this text into the
                    // connection-failed message.
                    throw (new System.Exception(Messages.Err_1015_CLUSTER_CONNECT_FAILED));
                }

                // Runs only after authentication succeeds, registering the same user, domain and
                // broker on the connector for the later IsXPRTLAlive and UpdateType calls.
                XPRTLConnector.SetUser(agentpackConfigurationRepository.PMDetails[0].User, agentpackConfigurationRepository.PMDetails[0].Domain, agentpackConfigurationRepository.PMDetails[0].DomainType, agentpackConfigurationRepository.PMDetails[0].AuthBrokerIP, int.Parse(agentpackConfigurationRepository.PMDetails[0].AuthBrokerPort));
                XPRTLConnector.SetEatDataDir(Environment.GetEnvironmentVariable("EAT_DATA_DIR"));

                // A non-zero result shows its own message without throwing, so the flag stays
                // false but the catch message is not also shown.
                ret = xprtlConnector.IsXPRTLAlive(agentpackConfigurationRepository.PMDetails[0].PMIP, out errorStatus);
                if (ret != 0)
                {
                    GetLogObject().LogError("ValidatePMInputs", "xprtld not running on PM. error"+ ret + errorStatus);
                    AgentpackConfiguration.umiMsgBox.ShowMessage(this, "Err_1026_PM_XPRTLD_DOWN", Messages.Err_1026_PM_XPRTLD_DOWN);
                }
                else
                {
                    agentpackConfigurationRepository.Validate[0].Is_PM_Input_Valid = true;
                }
            }
            catch (Exception ex)
            {
                // Covers parse errors, authentication failure and any connector exception, each
                // reported with the exception text.
                AgentpackConfiguration.umiMsgBox.ShowMessage("Err_1030_PMConnectionFailed", Messages.Err_1030_PMConnectionFailedFormat(ex.Message));
            }
        }

        /// <summary>
        /// reads the resource type information. 
        ///  
        /// currently its required that ever resource has a single task, every task is reading one 
        /// resource type information.
        /// </summary>
        public void LoadResourceTypeInfo()
        {
            string funcName = "LoadResourceTypeInfo";
            GetLogObject().LogFunctionEntry(funcName);

            try
            {
                // Reads into a fresh dataset of the same type, so a failed ReadXml throws before
                // Merge and leaves the shared repository untouched.
                AgentPackConfigurationRepository dsAgentPackConfig = new AgentPackConfigurationRepository();
                string ctrlFilename = Environment.GetEnvironmentVariable("TEMP") + "\\ResourceTypes.xml";
                GetLogObject().LogInfo(funcName, "file to load is " + ctrlFilename);
                dsAgentPackConfig.ReadXml(ctrlFilename);
                agentpackConfigurationRepository.Merge(dsAgentPackConfig);
                // Marks the merged rows unchanged, so later change tracking on the shared dataset
                // does not count the loaded types as edits.
                agentpackConfigurationRepository.AcceptChanges();
            }
            catch (Exception ex)
            {
                GetLogObject().LogError(funcName, "failed to load selected install options with error: " + ex.Message);
            }
            GetLogObject().LogFunctionExit(funcName);
        }

        /// <summary>
        /// updates types on the PM
        /// </summary>
        public void UpdateType()
        {
            string funcName = "UpdateType";
            GetLogObject().LogFunctionEntry(funcName);

            int ret = 0;

            try
            {
                for (int i = 0; i < agentpackConfigurationRepository.ResourceTypeInfo.Rows.Count; i++)
                {
                    AgentPackConfigurationRepository.ResourceTypeInfoRow rowDef = agentpackConfigurationRepository.ResourceTypeInfo[i];
                    // Task rows are paired with type rows by index, so PopulateUpdateTypeTasks
                    // must run after types are loaded and before this loop; with fewer task rows,
                    // indexing throws and the catch stops the remaining types.
                    AgentPackConfigurationRepository.ImplementationTasksRow rowRT = agentpackConfigurationRepository.ImplementationTasks[i];
                    string resourceTypeName = rowDef.ResourceTypeName;
                    // Each definition file sits in the current directory and is named after the
                    // type, so a type "Foo" reads "<current dir>\Foo.xml".
                    string typeFileName = Environment.CurrentDirectory + "\\" + rowDef.ResourceTypeName + ".xml";

                    string errorStatus = "";
                    GetLogObject().LogInfo(funcName, "calling pm script");

                    // Marked started before the call, so a type whose call throws keeps the
                    // Started mode.
                    rowRT.TaskMode = "Started";

                    rowRT.TaskStatus = String.Format(Strings.AddingResourceTypeToPM, resourceTypeName);

                    ret = this.xprtlConnector.UpdateType(
                        agentpackConfigurationRepository.PMDetails[0].PMIP,
                        typeFileName, resourceTypeName, out errorStatus);

                    GetLogObject().LogInfo(funcName, "pm script returned with code " + ret + " and status " + errorStatus);

                    // The connector reports an already present type with this code, which is
                    // treated as a pass rather than a failure.
                    if (ret == 601)
                    {
                        rowRT.TaskMode = "Passed";
                        rowRT.TaskStatus = String.Format(Strings.ResourceTypeExists, resourceTypeName);
                        GetLogObject().LogInfo(funcName, "pm script succeeded, type already exists");
                    }
                    else
                    {
                        if (ret != 0)
                        {
                            rowRT.TaskMode = "Failed";
                            rowRT.TaskStatus = String.Format(Strings.ResourceTypeAddedFail, resourceTypeName);
                            GetLogObject().LogError(funcName, "pm script failed, returned with code " + ret + " and status " + errorStatus);
                        }
                        else
                        {
                            rowRT.TaskMode = "Passed";
                            rowRT.TaskStatus = String.Format(Strings.ResourceTypeAddedSuccess, resourceTypeName);
                            GetLogObject().LogInfo(funcName, "pm script succeeded");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GetLogObject().LogError(funcName, "Exception occured while updating type. " + ex.Message);
            }

            GetLogObject().LogFunctionExit(funcName);
        }

        /// <summary>
        /// populates types to be updated on the PM
        /// </summary>
        public void PopulateUpdateTypeTasks()
        {
            // Cleared first so rerunning does not append duplicates and task row i stays aligned
            // with type row i for UpdateType.
            agentpackConfigurationRepository.ImplementationTasks.Clear();
            foreach (AgentPackConfigurationRepository.ResourceTypeInfoRow rowRT in agentpackConfigurationRepository.ResourceTypeInfo)
            {
                GetLogObject().LogInfo("PopulateUpdateTypeTasks", "adding resource type " + rowRT.ResourceTypeName +
                    " using definition file " + Environment.CurrentDirectory + "\\" + rowRT.ResourceTypeName + " for type addition");
                // Rows are added in the same order the type rows are enumerated, which is what
                // lets UpdateType pair them by index.
                agentpackConfigurationRepository.ImplementationTasks.AddImplementationTasksRow("Set", Strings.AddResourceTypeTask + rowRT.ResourceTypeName, "", "", "");
            }
        }

        /// <summary>
        /// returns the AgentPack repository
        /// implements IRepositoryInstanceProvider
        /// </summary>
        /// <param name="repositoryIdentifier"></param>
        /// <returns></returns>
        public DataSet GetRepository(string repositoryIdentifier)
        {
            // The identifier is ignored; every request gets the one shared repository.
            return agentpackConfigurationRepository;
        }

        #endregion
    }
}
