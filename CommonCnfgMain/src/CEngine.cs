/*
 * Drives a configuration wizard from a solution XML definition. KickStartEngine creates the GUI
 * container by reflection, loads localized resources and reads the solution dataset. Run then
 * reads the optional input XML, loads the steps, indexes the execution units by number and hands
 * control to RunExecUnit. For each unit, RunExecUnit binds and shows GUI steps as pages, then
 * invokes the other steps either on pool threads or one after another in a pool callback. Binding
 * fills each step's writable dataset from input rows, other steps' tables, literal values or
 * localized string IDs, with @name@ filter variables replaced by values read from other steps. A
 * StepInvokeState per step carries its done event, thread and captured exception between
 * InvokeStep and the code that waits on it, so InitStepState must reset it before each pass.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Text;
using CCCommonInterfaces;
using CommonUtility;
using LogFrmWork;
using Alvovio.CCF.UMIFramework;

namespace CommonCnfgMain
{
    public partial class CEngine
    {
		/// <summary>
		/// RunExecUnit loops while this is above zero, and -1 is how a cancel or a failed ShowPage
		/// stops the loop. BindStep also puts it in the high 32 bits of each step key.
		/// </summary>
		protected int m_lCurrExecUnit;					//This stores the currently executing execution unit no
		
		/// <summary>
		/// Filled by LoadSteps. The IStep values here are also the keys of m_mapStepPtrState.
		/// </summary>
		protected SortedList m_mapStepNoPointer;		//Index is Step no, data is Step pointer
		protected SortedList m_mapStepNoStepRow;		//Index is Step no, data is drStepRow
		/// <summary>
		/// Filled by Run from the ExecutionUnit rows. SortedList.Add throws on a duplicate
		/// ExecUnitNo, so unit numbers must be unique.
		/// </summary>
		protected SortedList m_mapExecNoExecUnit;		// Index is the ExecutionUnitno and point to the ExecUnit row.
		/// <summary>
		/// RunExecUnit pushes a unit number here each time it enters a unit, except in the case
		/// spelled out at that push.
		/// </summary>
		protected Stack      m_EUStack;					// Used to maintain Execution Units. Used during MoveBack operation.
		public SolutionInput	m_dsInputXML;			//This is the input XML. It is defined in SolutionInput.xsd
		/// <summary>
		/// Keyed by the IStep instance rather than by step number. InitStepState, RunStep and
		/// RunExecUnitSeq all expect every loaded step to have an entry.
		/// </summary>
		public	Hashtable	m_mapStepPtrState;			//This is the state variable for each step, index is step pointer, data is StepInvokeState object
		/// <summary>
		/// If this holds a cancel event when RunExecUnit starts, no execution unit is run at all.
		/// </summary>
		public	StepInvokeState	m_prevGUIState;				//This is the state variable for the GUI Step
		public static CMngResource m_mngRes;				//For resource manager			
	
	
		public	CCSolution	m_SolnDataSet;				//This has the actual definition for the solution that is being executed
		public	bool		m_bSingleInstance;			//Indicates whether the engine is to be run in single instance mode
		public	string		m_strEventName;				//The Event in case of single instance
		
		public CCCFPathManager	m_objPathMgr;					//This manages various paths under CCF folder

		/// <summary>
		/// Stays null until KickStartEngine creates it. Both ShowMessage overloads fall back to a
		/// plain WinForms MessageBox while it is null.
		/// </summary>
		public static ICCGUIStepContainer m_guiContainer = null;	//The GUI Container
		public UMIMessageBox m_umiMsgBox;			//The UMIMessageBox component to display localized messages

		/// <summary>
		/// Passed to every UMIMessageBox.ShowMessage call made by the ShowMessage overloads.
		/// </summary>
		public bool m_bIsCCFFacilityFromSoluitonXML;	// indicates whether the CCFFacilityCode has been specified in SolutionXML

		/// <summary>
		/// Run passes this to RunExecUnit as the first unit. Being static, it is shared by every
		/// engine instance.
		/// </summary>
		public static int m_iExecNo = 1;						//The execution unit to start with

		public static Hashtable m_mapArgsNameVal;					//This is a hashtable that maps the command line args
																//to their values
		public static string m_strInputXML = null;					//Input XML specified at the command line

		/// <summary>
		/// Handed to LoadSolnXML by KickStartEngine. A bare file name is resolved against the
		/// executable's folder.
		/// </summary>
		public static string m_strSolnXML = null;					//Solution XML specified at the command line

		public static bool m_bSilent = false;						//Flag That is used to determine running in Silent Mode or UI Mode


		public static string m_strMsgTitle; // The msg title shown where ever required
	   
		/// <summary>
		/// Run sets this to ERR_FAILURE when running the execution units throws, yet still returns
		/// ERR_SUCCESS. A caller has to read this field to see that failure.
		/// </summary>
		public static int m_iExitCode = 0; // exit code used when running silently


		protected int m_iNormalWait;
		protected int m_iCancelWait;
		protected CGUIEventHandler m_guiEvtHandler;
		protected IContextInfo m_objCtxt;
		protected ILogContext m_objLog;
		protected bool bShownFirst;
		protected int m_LCID;
		protected IStep m_CurrShown;
		/// <summary>
		/// Together with m_CurrShown, this lets RunExecUnit call ShowPage(null,null) instead of
		/// building a new page when the same step comes up again in the same unit.
		/// </summary>
		protected int m_iGUIShownExec;

		private const int ERR_SUCCESS = 0;
		private const int ERR_FAILURE = 1;
		private const int TL_ERROR = 0;
		private const int TL_MIN = 2;
		private const int MSG_MBTITLE_GENERIC = 0x412D0002;
		private const int ERR_EXTWIZFAILED = unchecked((int)0xC12D0001);
		private const int ERR_EXTWIZXMLFILENOTFOUND = unchecked((int)0xC12D0004);
		private const int ERR_EXTWIZRUNNING = unchecked((int)0xC12D0005);
		private const int ERR_EXTWIZRESRCFAILED = unchecked((int)0xC12D0007);
		private const int ERR_EXTWIZLOADINGINPXML = unchecked((int)0xC12D000B);
		private const int ERR_INVALIDXML = unchecked((int)0xC12D000E);
		private const uint LOC_EXTWIZFAILED = 0xC12D0001;
		private const uint LOC_XMLFILENOTFOUND = 0xC12D0004;
		private const uint LOC_INPXMLMESSEDUP = 0xC12D000B;
		/// <summary>
		/// CreateNewRows values that BindInput treats specially: 2 deletes the destination rows,
		/// and 0 with a DestFilter modifies the matching rows.
		/// </summary>
		private const int INPUT_MODIFYROWS = 0;
		private const int INPUT_DELETEROWS = 2;

		/// <summary>
		/// Only allocates collections and sets defaults. m_objLog, m_objCtxt and m_mngRes are not
		/// set here, so they must be assigned before KickStartEngine, which logs early and reads
		/// m_objCtxt.
		/// </summary>
		public CEngine(int iLCID)
		{
			m_LCID = iLCID;
			m_SolnDataSet = new CCSolution();
			m_mapStepNoPointer = new SortedList();
			m_mapExecNoExecUnit = new SortedList();
			m_mapStepNoStepRow = new SortedList();
			m_EUStack = new Stack();
			m_lCurrExecUnit = 0;
			m_mapStepPtrState = new Hashtable();
			m_guiEvtHandler = new CGUIEventHandler();
			m_prevGUIState = null;
			// Wait times in milliseconds: 5 * 1000 = 5000 here and 2 * 1000 = 2000 on the next
			// line.
			m_iNormalWait = 5 * 1000;
			m_iCancelWait = 2 * 1000;
			bShownFirst = false;
			m_objPathMgr = null;
			m_CurrShown = null;
			m_iGUIShownExec = -1;

		}

		//This method will pop up a message indicating that instance already running
		public int InstanceExists()
		{
			string strCaption = null;

			m_mngRes.GetMessageString(MSG_MBTITLE_GENERIC, ref strCaption, null);

			object[] args = new object[1];
			args[0] = m_strEventName;

			string strMsg = null;
			m_mngRes.GetMessageString(ERR_EXTWIZRUNNING, ref strMsg,args);

			if(m_guiContainer == null)	//MessageBox is not being used by default
			{
				System.Windows.Forms.MessageBox.Show(strMsg,strCaption);
			}
			else
			{
				m_guiContainer.ShowMessage(null, strMsg,strCaption,
										   enumMSGFLAGS.MB_OK,
										   enumMSGDEFAULTBTN.MBDEF_OK,
										   enumMSGICON.MBICON_NONE,
										   "", null);
			}

			m_objLog.LogDebugMsg(
				0,0,"CEngine::InstanceExists()",strMsg);
			return ERR_FAILURE;
		}

		//This method loads the resource manager
		//sets it to the appropriate language
		public int LoadResourceManager()
		{
			m_mngRes = new CMngResource("CommonCnfgMain", (uint)m_LCID);
			m_mngRes.GetMessageString(MSG_MBTITLE_GENERIC,ref m_strMsgTitle,null);
			return ERR_SUCCESS;
		}

		//This method sets the LCID for the current thread
		public void SetLCID()
		{
			// Changes which language the resources use only if it is called before
			// LoadResourceManager, which reads m_LCID.
			m_LCID = System.Globalization.CultureInfo.CurrentCulture.LCID;
		}
		//This is the starting point for the wizard. It parses the command line arguments
		//Reads the Solution XML. Checks SingleInstance flag. If not singleton, sets the CCFFacility in 
		//UMIMsgbox to the CCFFacility in the SO
		public int KickStartEngine()
		{
			/**************************************************
			 * If LoadSolnXML fails (faulty or unloadable solution xml)
			 * its error code is returned to the caller.
			 **************************************************/
			int iLoadSolnRetVal = 0;

			CCSolution.SolutionRow rowSolution = null;	

			// Parse errors are held in iCmdLineErr and reported only after the resources load, so
			// the message can be localized.
			int iCmdLineErr = GetCommandLineArgs();

			// A default message box; it is replaced at the solution step when the solution XML
			// gives a CCFFacilityCode.
			m_umiMsgBox = new UMIMessageBox(301,52410);

			m_bIsCCFFacilityFromSoluitonXML = false;

			string strAssemblyName = "WinFormContainer";
			string strClassName = "FormContainer.FormContainer";

			try
			{
				m_objLog.LogDebugMsg(0,TL_MIN
					,"Engine::KickStartEngine()"
					, "Creating GUI Container..." );

				// Activator.CreateInstance(assembly, type) returns an ObjectHandle, hence Unwrap.
				// A missing assembly or a type that does not implement ICCGUIStepContainer lands
				// in the catch below.
				if(m_bSilent == true)
				{
					m_guiContainer = (ICCGUIStepContainer)System.Activator.CreateInstance("CLIContainer","CCLIContainer").Unwrap();
				}
				else
				{
					m_guiContainer = (ICCGUIStepContainer)System.Activator.CreateInstance(strAssemblyName,strClassName).Unwrap();
				}


				m_guiContainer.SetContext(m_objCtxt);
				// Registered statically so that UMIMessageBox instances route their messages
				// through this container.
				UMIMessageBox.SetGuiContainer(m_guiContainer);
			}
			catch(Exception e)
			{
				string strMsg2 = e.ToString();

				m_objLog.LogDebugMsg(0,TL_ERROR
									,"CEngine::KickStartEngine()::Create GUIContainer"
									,strMsg2);

				// No resources are loaded yet at this point, so only fixed English text can be
				// shown.
				if(m_bSilent == true)
				{
					Console.WriteLine("Fatal Error: Failed to initialize GUIConatiner.");
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Failed to initialize GUIConatiner.", "Fatal Error",
						System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Error);
				}
				return ERR_EXTWIZFAILED;
			}


			try					//Load the resource manager
			{
				m_objLog.LogDebugMsg(0,TL_MIN
					,"CEngine::KickStartEngine()"
					, string.Format("Loading CommonCnfgMain_Res.dll for LCID {0}",m_LCID));
				LoadResourceManager();
			}
			catch(Exception a)
			{
				m_objLog.LogDebugMsg(0,TL_ERROR
					,"CEngine::KickStartEngine()"
					,a.ToString());


				// The container exists by now, and with bShowUmiID true this message goes through
				// m_umiMsgBox.
				ShowMessage("Error", enumMSGFLAGS.MB_OK
					, ERR_EXTWIZRESRCFAILED
					, "Fatal Error: Unable to load resources"
					,true);

				return ERR_EXTWIZRESRCFAILED;
			}

			if(iCmdLineErr != 0)		//Error parsing command line args
			{
				// The four-argument ShowMessage looks up the text for the parse error code in the
				// freshly loaded resources. The code itself is returned to the caller.
				ShowMessage(m_strMsgTitle, enumMSGFLAGS.MB_OK,
							iCmdLineErr,(object[])null);
				return iCmdLineErr;
			}
			try		//Load the SolutionXML
			{
				// LoadSolnXML shows its own message on failure, so only its code is passed back.
				iLoadSolnRetVal = LoadSolnXML(m_strSolnXML);
				if(iLoadSolnRetVal != ERR_SUCCESS)
				{
					return iLoadSolnRetVal;
				}


				// Expects at least one Solution row. An empty table makes Rows[0] throw, which the
				// catch below turns into ERR_EXTWIZFAILED.
				rowSolution = (CCSolution.SolutionRow)m_SolnDataSet.Solution.Rows[0];
				m_strEventName = rowSolution.FeatureName;
				m_bSingleInstance = rowSolution.SingleInstance;

				// Set the ProductID for MessageBox if ProductID is set in SolutionXML
				if(!rowSolution.IsProductIDNull())
				{
					UMIMessageBox.SetProductID(rowSolution.ProductID);
				}
				else
				{
					// A solution without a ProductID resets the message box product to 0.
					UMIMessageBox.SetProductID(0);
				}
				

				if( !rowSolution.IsCCFFacilityCodeNull())
				{
					// Switches to a facility-specific message box and sets the flag that every
					// later ShowMessage passes to UMIMessageBox.
					m_umiMsgBox = new UMIMessageBox(rowSolution.CCFFacilityCode);

					m_bIsCCFFacilityFromSoluitonXML = true;
				}


			}
			catch(Exception ex)
			{
				string strMsg = ex.ToString();
				m_objLog.LogDebugMsg(0,TL_ERROR
										,"CEngine::KickStartEngine()::LoadSolnXML"
										,strMsg);

				string strCaption = null;			

				m_mngRes.GetMessageString(ERR_EXTWIZFAILED,
										ref strCaption,null);
				
				ShowMessage(strCaption,
					enumMSGFLAGS.MB_OK,
					ERR_EXTWIZFAILED,
					ex.ToString(),
					true);

				return ERR_EXTWIZFAILED;
			}

			return ERR_SUCCESS;
		}
		//It loads the input or New solutionXML file 
		public int LoadSolnXML(string strSolXMLPath)
		{
			try
			{

				m_objLog.LogDebugMsg(0,TL_MIN
					,"LoadSolnXML()"
					, "Set Solution Data Constraints to true, reading Solution XML now");


				// With constraints on, a document that breaks the schema's keys throws during
				// ReadXml and is reported through the generic catch.
				m_SolnDataSet.EnforceConstraints = true;
				if(!strSolXMLPath.Contains("\\"))
				{
					// A bare name is joined to the executable's folder: "Soln.xml" with an
					// executable at "D:\Tools\wiz.exe" gives "D:\Tools\Soln.xml". If argument 0
					// has no backslash, LastIndexOf returns -1, Substring(0,0) is empty and the
					// name is used as given.
					string strAppPath = Environment.GetCommandLineArgs()[0];
					int lIndex = strAppPath.LastIndexOf("\\");
					strAppPath = strAppPath.Substring(0,lIndex + 1);
					strAppPath = strAppPath + strSolXMLPath;

					m_SolnDataSet.ReadXml(strAppPath);
				}
				else
				{
					m_SolnDataSet.ReadXml(strSolXMLPath);
				}

				// Adds a DevHelpID column so that GenerateHelpID can keep the authored HelpID
				// while it rewrites HelpID. A second call on the same dataset fails on the
				// duplicate column name and returns ERR_EXTWIZFAILED.
				DataTable dtChildStep = m_SolnDataSet.Tables["ChildStep"];
				DataColumn dcHelpID = new DataColumn();
				dcHelpID.AllowDBNull = true;
				dcHelpID.ColumnName = "DevHelpID";
				dcHelpID.DataType = "".GetType();
				dtChildStep.Columns.Add(dcHelpID);

				return ERR_SUCCESS;
			}
			
			catch(FileNotFoundException ex1)
			{
				m_objLog.LogDebugMsg(0,TL_ERROR
									, "CEngine::LoadSolnXML::FileNotFoundException"
									, ex1.ToString());

						
				string strMsg = GetLocaleString(LOC_XMLFILENOTFOUND);

				ShowMessage(strMsg,
							enumMSGFLAGS.MB_OK,
							ERR_EXTWIZXMLFILENOTFOUND,
							ex1.ToString(),
							true);

				return ERR_EXTWIZXMLFILENOTFOUND;
			}
			catch(Exception ex)
			{
				m_objLog.LogDebugMsg(0,TL_ERROR
					, "CEngine::LoadSolnXML"
					, ex.ToString());

				string strMsg = GetLocaleString(LOC_EXTWIZFAILED);
						
				ShowMessage(strMsg,
							enumMSGFLAGS.MB_OK,
							ERR_EXTWIZFAILED,
							ex.ToString(),
							true);
				return ERR_EXTWIZFAILED;
			}

		}
		//This is the heart of the class, it calls various private method basically
		//to bind (populate) input and call steps, ExecUnits
		public int Run()
		{
			int iRetVal = ERR_SUCCESS;

			try
			{
				if(m_strInputXML != null)
				{
					m_dsInputXML = new SolutionInput();
					// Constraint violations in the input file arrive as ConstraintException and
					// get their own localized message below.
					m_dsInputXML.EnforceConstraints = true;
					m_dsInputXML.ReadXml(m_strInputXML);
				}
			}
			catch(FileNotFoundException fnfe)
			{
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::SolutionInput XML::ReadXML"
					, fnfe.ToString());


				ShowMessage(m_strMsgTitle,
							enumMSGFLAGS.MB_OK,
							ERR_EXTWIZXMLFILENOTFOUND,
							(object[])null);

				return ERR_FAILURE;

			}
			catch(ConstraintException cExp)
			{
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::SolutionInput XML::ReadXML"
					, cExp.ToString());

				string strMsg = GetLocaleString(LOC_INPXMLMESSEDUP)
									+ cExp.ToString();

				ShowMessage(m_strMsgTitle,
							enumMSGFLAGS.MB_OK,
							ERR_EXTWIZLOADINGINPXML,
							strMsg,
							true);

				return ERR_FAILURE;


			}
			catch(XmlException esl)
			{
				object[] args = new object[1];
				args[0] = m_strInputXML;

				string strMsg = null;
				// The invalid-XML text is formatted with the input file path as its single
				// argument.
				m_mngRes.GetMessageString(ERR_INVALIDXML,
									ref strMsg, 
									args);


				ShowMessage(m_strMsgTitle,enumMSGFLAGS.MB_OK,
							ERR_EXTWIZLOADINGINPXML,
							strMsg + esl.ToString(),
							true);

				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::SolutionInput XML::ReadXML"
					, esl.ToString());

				return ERR_FAILURE;

			}
			catch(Exception ex6)
			{
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::LoadSolnXML"
					, ex6.ToString());

				string strMsg = GetLocaleString(LOC_EXTWIZFAILED);
				
				ShowMessage(strMsg,enumMSGFLAGS.MB_OK,
							ERR_EXTWIZFAILED,
							ex6.ToString(),
							true);

				return ERR_FAILURE;
			}

		
			try
			 {
				// A non-success code from LoadSteps is passed back unchanged.
				iRetVal = LoadSteps();
				if(iRetVal != ERR_SUCCESS)
				{
					return iRetVal;
				}
			 }
			catch(StepException LoadStepEx)
			{
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::LoadSteps"
					, LoadStepEx.ToString());
					
				ShowMessage(m_strMsgTitle,enumMSGFLAGS.MB_OK,
					LoadStepEx.UMI,
					LoadStepEx.ToString(),
					true);

				return ERR_FAILURE;

			 }
			catch(EngineException loadEngineEx)
			{
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::Run"
					, loadEngineEx.ToString());

				ShowMessage(m_strMsgTitle,enumMSGFLAGS.MB_OK,        
							loadEngineEx.UMI,
							loadEngineEx.ToString(),
							true);
 
				return ERR_FAILURE;
			}
			catch(Exception loadstepex)
			{
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::Run"
					, loadstepex.ToString());

				ShowMessage(GetLocaleString(LOC_EXTWIZFAILED),
							enumMSGFLAGS.MB_OK,
							ERR_EXTWIZFAILED,
							loadstepex.ToString(),
							true);

				return ERR_FAILURE;
			}
			


			try
			{
				CCSolution.ExecutionUnitRow []darrayExec
					= m_SolnDataSet.Solution[0].GetExecutionUnitRows();

				int lSize = darrayExec.Length;
				int lCntr;
				CCSolution.ExecutionUnitRow row;


				for(lCntr = 0; lCntr < lSize; lCntr++)
				{
					row = darrayExec[lCntr];
					// Keyed by the boxed ExecUnitNo value. A duplicate number throws here and is
					// reported by the generic catch.
					m_mapExecNoExecUnit.Add(row["ExecUnitNo"], row);
				}
				
				// Input binding is requested for the first run of the units.
				RunExecUnit(CEngine.m_iExecNo, true);

				m_objLog.LogDebugMsg(
					0,TL_MIN
					, "CEngine::Run"
					, "Engine Run Successful now Exiting..");

			}			
			catch(StepException Excp)
			{
				m_iExitCode = ERR_FAILURE;
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::Run"
					, Excp.ToString());

				ShowMessage(m_strMsgTitle,enumMSGFLAGS.MB_OK,
					Excp.UMI,
					Excp.Message,
					true);
			}		
			catch(EngineException eEx)
			{
				m_iExitCode = ERR_FAILURE;
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					, "CEngine::Run"
					, eEx.ToString());

				ShowMessage(m_strMsgTitle,enumMSGFLAGS.MB_OK,
					eEx.UMI,
					eEx.Message,
					true);

			}
			catch(Exception Ex3)
			{
				m_iExitCode = ERR_FAILURE;
				m_objLog.LogDebugMsg(
						0,TL_ERROR
						, "CEngine::Run"
						, Ex3.ToString());

				ShowMessage(GetLocaleString(LOC_EXTWIZFAILED),
							enumMSGFLAGS.MB_OK,
							ERR_EXTWIZFAILED,
							Ex3.ToString(),
							true);
			}

			// Run was done. Call the finish of any
			// possible pagelooks which currently hang around on the screen
			m_guiContainer.Finish();

			return ERR_SUCCESS;

		}
		protected int ValidateSolnXML()
		{

			return ERR_SUCCESS;
		}

		///<summary>
		///This method is called in a loop with the the exec unit no smaller than the previous one.
		///</summary>
		protected int RunExecUnit(int lExecUnitNo, bool bBindInput)
		{
			m_lCurrExecUnit = lExecUnitNo;
			
			CCSolution.SolutionRow rowSolution =
				(CCSolution.SolutionRow)m_SolnDataSet.Solution.Rows[0];
			
			int i;
			CCSolution.ChildStepRow [] arrayRows;
			CCSolution.ExecutionUnitRow objExecRow;
			int lSize;
		
			
			StepInvokeState	objInvkState = m_prevGUIState;
			// A cancel from the previously shown GUI step sets -1, so the while loop is skipped
			// entirely.
			if(objInvkState != null && objInvkState.m_enumGUIEvt == enumGUIEvent.GUIEVENT_CANCEL)
			{
				m_lCurrExecUnit = -1;
				m_objLog.LogDebugMsg(
						0,TL_MIN
						, "RunExecUnit"
						, "Previous GUI Step had signalled cancel");
				
			}


			//Outer while loop starts
			while(m_lCurrExecUnit > 0)
			{
				int lGUIStepNo;
				int lFirstGUIShown = -1;
				objExecRow = m_mapExecNoExecUnit[m_lCurrExecUnit] as CCSolution.ExecutionUnitRow;
			
				// These overrides are written onto the shared solution row, so they stay in effect
				// for later units that do not set their own.
				if(!objExecRow.IsHelpFileNameNull())
				{
					rowSolution.HelpFileName = objExecRow.HelpFileName;
				}

				if(!objExecRow.IsHelpFacilityNull())
				{
					rowSolution.HelpFacility = objExecRow.HelpFacility;
				}

				if(!objExecRow.IsResourceContextNull())
				{
					rowSolution.ResourceContext = objExecRow.ResourceContext;
				}

				arrayRows = objExecRow.GetChildStepRows();

				lSize = arrayRows.Length;

				int lLastGUIStepNo = 0;
				// The push is skipped only when the stack is non-empty, GetLastGUIStep returns a
				// failure code and the number it reports equals the current unit.
				if((m_EUStack.Count == 0) 
					|| GetLastGUIStep(ref lLastGUIStepNo) == ERR_SUCCESS
					|| (lLastGUIStepNo != m_lCurrExecUnit )
					)
				{
					m_EUStack.Push(m_lCurrExecUnit);
				}

				
				//This for loop is meant only to show GUI Steps
				for(i = 0; i < lSize ;i++)
				{
					CCSolution.StepRow drStep = (CCSolution.StepRow)m_mapStepNoStepRow[arrayRows[i]["StepNo"]];
					// Every child step, GUI or not, has its done event and exception cleared here
					// before any step of this unit runs.
					InitStepState(arrayRows[i]);
					// Only GUI steps with a Mode other than -1 are bound and shown in this loop.
					if(drStep.GUI && arrayRows[i].Mode != -1)		//mode -1 means wont be executed
					{

						BindStep(arrayRows[i], bBindInput);
						IStep Step = (IStep)m_mapStepNoPointer[drStep["StepNo"]];

						GenerateHelpID(arrayRows[i]);


						//The same step already shown for this exec unit gets no new page
						if(Step == m_CurrShown && m_iGUIShownExec == m_lCurrExecUnit)
						{
							lGUIStepNo = m_guiContainer.ShowPage(null,null);
						}
						else
						{
							lGUIStepNo = m_guiContainer.ShowPage(Step,
															 GenerateLHSPanel());

						}
						// The current step and unit are recorded after either ShowPage call, so
						// the next identical pair again gets ShowPage(null,null).
						m_CurrShown = Step;
						m_iGUIShownExec = m_lCurrExecUnit;
						// A result of 1 from ShowPage stops the whole run: the unit becomes -1,
						// this loop breaks and the check after it leaves the while loop.
						if(lGUIStepNo == 1)
						{
							m_objLog.LogDebugMsg(
								0,TL_MIN
								, "RunExecUnit"
								, "ShowPage Returned false, hence exiting");
							m_lCurrExecUnit = -1;
							break;
						}
						bShownFirst = true;
						// Overwritten by each GUI step shown, so it ends up holding the index of
						// the last one only.
						lFirstGUIShown = i;	//This stops the GUI step from being
											//executed by RunStep() Later on
						lSize = arrayRows.Length;	//Go through the array till end

					}
				}//for 
				if(m_lCurrExecUnit == -1)
				{
					break;
				}
				// Parallel mode needs both the solution flag and the unit flag. Otherwise the
				// steps run one after another on a pool thread.
				if(rowSolution.Multithreaded && objExecRow.Multithreaded)
				{
					//We will invoke the steps in parallel mode
					for(int j = 0; j < lSize;j++)
					{
						if(j != lFirstGUIShown)	//Because we had already called bindstep
							{					//to get the IStep
								//in the previous for
								//over the GUI Steps
								BindStep(arrayRows[j],bBindInput);
							}
					}


					//Now Go ahead and run the Step
					for(int j = 0; j < lSize;j++)
					{
						//If its GUI step it was already run
						if( j != lFirstGUIShown)
						{
							RunStep(arrayRows[j],bBindInput);
						}
					}

				}
				else			//Sequence steps will have to be executed in seq
				{
					// The event is cleared before the work is queued, so a signal left from an
					// earlier unit is gone before the new sequence starts.
					m_evtSeqDone.Reset();
					ThreadPool.QueueUserWorkItem(new WaitCallback(RunExecUnitSeqThenSignal),this);
				}
				// Both modes wait here. If m_lCurrExecUnit is still the same positive number
				// afterwards, the while loop runs the same unit again.
				WaitForSteps(objExecRow);

				if(m_lCurrExecUnit <= 0)
				{
					break;
				}

			}//while - Ends
		
			return ERR_SUCCESS;

		}

		/// <summary>
		/// Key example: unit 3, step 7 gives (3 &lt;&lt; 32) | 7 = 12884901895, so one step in two
		/// units gets two distinct keys. Input is bound only when the step has Input rows,
		/// bBindInput is true and OnStepPreBind returns ERR_SUCCESS. The method always returns
		/// ERR_SUCCESS; BindInput exceptions propagate.
		/// </summary>
		protected int BindStep(CCSolution.ChildStepRow drChildStep, bool bBindInput)
		{

			
			int lInputRows = drChildStep.GetInputRows().Length;	
		
			int iRetVal;

			IStep obj;
			int lStepNo = drChildStep.StepNo;
			long lStepKey = ((long)m_lCurrExecUnit << 32) | (long)lStepNo;
			obj = (IStep)m_mapStepNoPointer[lStepNo];
			m_mapStepKeyRow[lStepKey] = drChildStep;	//GetStepInfo answers with the row bound last
			obj.PutStepInfoKey(lStepKey);

			if(!drChildStep.IsStepNameNull())
			{
				// OnStepPreBind receives the ChildStep's StepName, or null when none is set. Any
				// other result skips binding without an error.
				iRetVal = obj.OnStepPreBind(drChildStep.StepName);
			}
			else
			{
				iRetVal = obj.OnStepPreBind(null);
			}
			if((lInputRows != 0) && (bBindInput == true) &&
				iRetVal == ERR_SUCCESS)
			{
				BindInput(obj,drChildStep);
			}

			return ERR_SUCCESS;

		}
		//This method is called the first time before running a step in a multi threaded environment
		//This has to be called before invoking a step in seq since the State variable
		//the m_evtDone will be signalled in RunStep for muliple steps....
		//If we dont Reset then processing of steps will be messed up
		//
		protected int InitStepState(CCSolution.ChildStepRow drChildStep)
		{
			//First get the state variable
			StepInvokeState objInvkState;


			int lStepNo = drChildStep.StepNo;


			IStep objStep;
			objStep = (IStep)m_mapStepNoPointer[lStepNo];
			// The state is found through the IStep instance taken from the step number map.
			objInvkState = m_mapStepPtrState[objStep] as StepInvokeState;

			objInvkState.m_evtDone.Reset();		//Set Busy state
			// RunExecUnitSeq reads m_excp right after each RunStep to decide whether to stop. A
			// stale exception from an earlier pass would end the new sequence at once.
			objInvkState.m_excp = null;		//Reset the Excp pointer
			// A thread left from an earlier pass is not this step's; WaitForSteps aborts only the
			// thread InvokeStep sets for this pass.
			objInvkState.m_tHandle = null;



			return ERR_SUCCESS;
		}

		/// <summary>
		/// GUI steps with a Mode other than -1 are skipped here, because their page drives them.
		/// Every other step is invoked on a pool thread when both multithreaded flags are set, or
		/// inline on the calling thread otherwise. It always returns ERR_SUCCESS, even before a
		/// queued step has run.
		/// </summary>
		protected int RunStep(CCSolution.ChildStepRow drChildStep, bool bBindInput)
		{
			IStep objStep;
			CCSolution.SolutionRow rowSolution;
			CCSolution.ExecutionUnitRow rowExecUnit;

		
			int lStepNo = drChildStep.StepNo;

			objStep = (IStep)m_mapStepNoPointer[lStepNo];

			CCSolution.StepRow stepRow = (CCSolution.StepRow)m_mapStepNoStepRow[lStepNo];
			rowExecUnit = drChildStep.ExecutionUnitRow;

			rowSolution = (CCSolution.SolutionRow)m_SolnDataSet.Solution.Rows[0];


			if(!stepRow.GUI || drChildStep.Mode == -1)	//We cnt have two GUI steps executing at the same time
			{

				if(rowSolution.Multithreaded && rowExecUnit.Multithreaded)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(InvokeStep),m_mapStepPtrState[objStep]);
				}
				else
				{
						
					InvokeStep(m_mapStepPtrState[objStep]);
				}
			}

			return ERR_SUCCESS;

		}

		/// <summary>
		/// A current unit of 0 is returned unchanged. Any other value is replaced by
		/// GetNextExecUnit for the given row.
		/// </summary>
		protected int GoToNextExecUnit(CCSolution.ExecutionUnitRow drExecUnitRow)
		{
			if(m_lCurrExecUnit != 0)
			{
				m_lCurrExecUnit = GetNextExecUnit(drExecUnitRow,false);
			}

			return m_lCurrExecUnit;
		}

		/// <summary>
		/// Uses DataTable.Select with Parent(relation) to find this unit's GUI child steps. It
		/// returns the StepNo of the first one whose Mode is 0 or more, and 0 when none qualifies,
		/// so a GUI step numbered 0 cannot be told apart from none.
		/// </summary>
		protected int ContainsGUIStep(ValueType objExecUnitID)
		{
			CCSolution.ChildStepRow rowChildStep1;
			StringBuilder objSelect = new StringBuilder();
			
			objSelect.AppendFormat("(Parent(ExecutionUnit_ChildStep).ExecUnitNo ={0} and Parent(StepChildStep).GUI = 'true')",(int)objExecUnitID);

			DataRow [] arrRows = m_SolnDataSet.ChildStep.Select(objSelect.ToString());
			for(int iCtr=0; iCtr < arrRows.Length; iCtr++)
			{
				rowChildStep1 = arrRows[iCtr] as CCSolution.ChildStepRow;
				if(rowChildStep1.Mode > -1)
				{
					return rowChildStep1.StepNo;
				}

			}

		
			return ERR_SUCCESS;	
		}

		/// <summary>
		/// Calls ResetInputOutput on the step of each child row in the unit, passing the row's
		/// StepName or null when it has none.
		/// </summary>
		protected int ResetInputOutput(ValueType objExecUnitID)
		{
			CCSolution.ChildStepRow rowChildStep;
			IStep Step;
			StringBuilder objSelect = new StringBuilder();
			
			objSelect.AppendFormat("Parent(ExecutionUnit_ChildStep).ExecUnitNo ={0}",(int)objExecUnitID);

			IEnumerator i = m_SolnDataSet.ChildStep.Select(objSelect.ToString()).GetEnumerator();
			while(i.MoveNext())
			{
				rowChildStep = (CCSolution.ChildStepRow)i.Current;
				Step = (IStep)m_mapStepNoPointer[rowChildStep["StepNo"]];
				if(rowChildStep.IsStepNameNull())
				{
					Step.ResetInputOutput(null);
				}
				else
				{
					Step.ResetInputOutput(rowChildStep.StepName);
				}
			}

			return ERR_SUCCESS;
		}

		/// <summary>
		/// Applies one Input row to the destination table, choosing the first matching case in
		/// order. CreateNewRows 2 deletes rows. Otherwise a source step and table copy rows.
		/// Otherwise literal columns are written when there is no DestFilter. Otherwise mode 0 with
		/// a DestFilter modifies the matching rows. It always returns 0.
		/// </summary>
		protected int BindInput(IStep objStep, CCSolution.InputRow drInputRow,DataTable dtDest, ValueType iIndex)
		{
			
			DataRow[] rowsFilteredSrc,rowsFilteredDest;
			DataTable tableSrc;
			int iCntr;
			DataRow[] arrRows;

            CCSolution.InputColumnRow [] arrayInputCol =
                drInputRow.GetInputColumnRows();
	
			int lInputCol = arrayInputCol.Length;
	
				
			if(drInputRow.CreateNewRows == INPUT_DELETEROWS)	//Delete and Modify
			{
			

				if(!drInputRow.IsDestFilterNull())
				{
					string str = drInputRow.DestFilter;
					ReplaceFilterVar(ref str);

					// Filter variables are replaced first, then only rows matching DestFilter are
					// deleted. Without a DestFilter, every row in the table goes.
					arrRows = dtDest.Select(str);

				}
				else
				{
					//This means a datatable should be deleted
					arrRows = dtDest.Select();
				}

				for(iCntr = 0; iCntr < arrRows.Length; iCntr++)
				{
					arrRows[iCntr].Delete();
				}

				// Commits every pending change in the step's dataset, not just these deletions,
				// and physically removes the deleted rows.
				dtDest.DataSet.AcceptChanges();
			}

			else if(!drInputRow.IsSrcStepNoNull() 
				&& !drInputRow.IsSrcTableNameNull())
			{
				DataSet dsTemp = null;
				((IStep)m_mapStepNoPointer[drInputRow["SrcStepNo"]]).GetDataRW(ref dsTemp);
				
				tableSrc = dsTemp.Tables[drInputRow.SrcTableName];
				// The missing table is only logged. The Select that follows then throws on the
				// null table, and the outer BindInput logs, dumps the step's repository and
				// rethrows.
				if(tableSrc == null)
				{
					m_objLog.LogDebugMsg(
						0,TL_ERROR
						, "CEngine::BindInput::Source Table not found"
						, GetInputRowForDebug(objStep,drInputRow));
				}
				if(!drInputRow.IsFilterNull())
				{
					string str = drInputRow.Filter;
					ReplaceFilterVar(ref str);
					// SortBy is applied only together with a Filter; an unfiltered source keeps
					// the table's own row order.
					if(!drInputRow.IsSortByNull())
					{
						rowsFilteredSrc = tableSrc.Select(str,drInputRow.SortBy);
					}
					else
					{
						rowsFilteredSrc = tableSrc.Select(str);
					}
				}
				else
				{
				
					rowsFilteredSrc = tableSrc.Select();
				}
				
				
				 // With no InputColumn rows, whole rows are copied by CopyDistinctTables. With
				 // columns and at least one matching source row, the copy is column by column.
				 // With columns but no matching rows, nothing happens.
				 if( lInputCol == 0)
				 {
					 CopyDistinctTables(objStep, 
						 drInputRow,dtDest,rowsFilteredSrc,
						 drInputRow.CreateNewRows,iIndex);
				 }
				 else if (rowsFilteredSrc.Length != 0)
				 {
					 CopyColumnWise(objStep,
						 drInputRow,dtDest,rowsFilteredSrc,
						 drInputRow.CreateNewRows,iIndex, arrayInputCol);
				}
				
			}
			else if( lInputCol != 0 && drInputRow.IsDestFilterNull() )
			{
				CopyColumnWise(objStep, drInputRow, dtDest, 
					drInputRow.CreateNewRows, iIndex, arrayInputCol);

			}
			else if(drInputRow.CreateNewRows == INPUT_MODIFYROWS	//Add and Modify
				&& !drInputRow.IsDestFilterNull())
			{
				string strFilter = drInputRow.DestFilter;
				ReplaceFilterVar(ref strFilter);			
								
				// Modify mode writes the column values into the rows matching DestFilter. When no
				// row matches, the destination is left unchanged.
				rowsFilteredDest = dtDest.Select(strFilter);
				
				if(rowsFilteredDest != null && rowsFilteredDest.Length > 0)
				{
					CopyColumnWise(objStep,drInputRow, 
										rowsFilteredDest,arrayInputCol);


				}
			}
			return 0;
		}

		/// <summary>
		/// Applies the rows in list order, so a delete row placed before an add row for the same
		/// table clears the table before the add. It always returns 0.
		/// </summary>
		protected int BindInput(IStep objStep, 
			DataTable dtDest, ArrayList arrInputRow)
		{
			int iCntr;

			for(iCntr = 0; iCntr < arrInputRow.Count;iCntr++)
			{
				CCSolution.InputRow drInputRow = (CCSolution.InputRow)arrInputRow[iCntr];
				BindInput(objStep, drInputRow, dtDest, 0);
			}
			
			return 0;
		}
		/// <summary>
		/// Groups the step's Input rows by InputTableName in first-seen order; rows for tables A,
		/// B, A give groups A:[1,3] and B:[2]. Each group is then bound into its table. Any failure
		/// dumps the step's repository and is rethrown to the caller.
		/// </summary>
		protected int BindInput(IStep objStep, CCSolution.ChildStepRow CurrStepRow)
		{
			int i;
			DataSet dsStep = null;

			try
			{
				ArrayList arrTableNames;
				ArrayList arrInputRows;
				CCSolution.InputRow[] arrayInputRow;
				DataTable dtDest;
				ArrayList arrInputs;

				int lInputRow = CurrStepRow.GetInputRows().Length;

				objStep.GetDataRW(ref dsStep);
				// Turning constraints back on afterwards throws ConstraintException if the bound
				// data breaks them. That case is handled by the first catch.
				dsStep.EnforceConstraints = false;	//A very important point..cant guarantee proper linking between 
														//Input Table and wizard db in this case
			
				arrayInputRow = CurrStepRow.GetInputRows();
				arrTableNames = new ArrayList();
				arrInputRows = new ArrayList();

				for ( int j = 0; j < arrayInputRow.Length;j++){
					CCSolution.InputRow drInput = arrayInputRow[j];
					if(!arrTableNames.Contains(drInput.InputTableName))
					{
						ArrayList arrInputs1 = new ArrayList();
						arrInputs1.Add(drInput);
						arrTableNames.Add(drInput.InputTableName);
						arrInputRows.Add(arrInputs1);
					}
					else
					{
						((ArrayList)arrInputRows[arrTableNames.IndexOf
						(drInput.InputTableName)]).Add(drInput);
					}
				}

				for(i = 0; i < arrTableNames.Count; i++)
				{
					dtDest = dsStep.Tables[(string)arrTableNames[i]];
					// A missing destination table is only logged. The null table then fails inside
					// the nested BindInput and reaches the catches below.
					if(dtDest == null)
					{
						m_objLog.LogDebugMsg(
							0,TL_ERROR
							,objStep.GetStringForDebug() + "CEngine::BindInput"
							, "Destination table not found :" + 
							(string)arrTableNames[i]);
					}
					arrInputs = (ArrayList)arrInputRows[i];

					BindInput(objStep, dtDest,arrInputs);

				}
				dsStep.EnforceConstraints = true;
			}
			catch(ConstraintException constEx)
			{
			
				m_objLog.LogDebugMsg(
					0,TL_ERROR
					,objStep.GetStringForDebug() + "CEngine::BindInput"
					, "EnforceConstraints failed, please check the dumped repository");
				objStep.DumpRep();
				throw constEx;
			}
			catch(Exception ex)
			{
				m_objLog.LogDebugMsg(
				0,TL_ERROR
				,objStep.GetStringForDebug() + "CEngine::BindInput"
				, "Failed, please check the dumped repository");
				objStep.DumpRep();
			throw ex;
			}

			return ERR_SUCCESS;
		}
		/// <summary>
		/// Writes each InputColumn's Values rows into the destination rows by position: value i
		/// goes to row i, up to the shorter of the two. With 3 values and 2 rows, the third value
		/// is dropped. Values with neither Value nor ID leave their row untouched. Both arrays are
		/// read at index 0, so neither may be empty.
		/// </summary>
		protected int 
			CopyColumnWise(IStep objStep,CCSolution.InputRow drInputRow,
		DataRow[] arrDestRows, CCSolution.InputColumnRow[] arrInputColRows)

		{

			int iEachSrcRow;
			int iEachInputCol;

			int lInputCol;
			lInputCol = arrInputColRows.Length;
			
			arrInputColRows[0].GetValuesRows() ;	//This makes sure the InputColumn[0]
			//has atleast one Values Row for a valid
			//SrcRow

	
			
			for(iEachInputCol = 0; iEachInputCol < lInputCol ; iEachInputCol++)
			{
				CCSolution.InputColumnRow rowInputCol = arrInputColRows[iEachInputCol];

				CCSolution.ValuesRow [] arrayValueRow =
					rowInputCol.GetValuesRows();

				// A missing column is only logged. Reading DataType on the next line then throws
				// on the null column.
				if(arrDestRows[0].Table.Columns[rowInputCol.InputColName]==null)
				{
					m_objLog.LogDebugMsg(
						0,TL_ERROR
						, "Incorrect destination Column"
						, GetInputRowForDebug(objStep,drInputRow));
				}

				Type type = arrDestRows[0].Table.Columns[rowInputCol.InputColName].DataType;
				int iMaxLengthDestRow = arrDestRows.Length;
				
				for(iEachSrcRow = 0; iEachSrcRow < arrayValueRow.Length
					&& iEachSrcRow < iMaxLengthDestRow; iEachSrcRow++)
				{
					if(!arrayValueRow[iEachSrcRow].IsValueNull())
					{
						// Literal values are converted to the destination column's type with
						// Convert.ChangeType. A value that cannot be converted throws to the
						// caller.
						arrDestRows[iEachSrcRow][rowInputCol.InputColName] = 
							Convert.ChangeType(arrayValueRow[iEachSrcRow].Value,type);
					}
					else if(!arrayValueRow[iEachSrcRow].IsIDNull())
					{
						string strPass = null;

						IStep objSrc;
						uint Value = 0;
						if (!drInputRow.IsSrcStepNoNull())
						{
							objSrc = (IStep)m_mapStepNoPointer[drInputRow.SrcStepNo];
						}
						else
						{
							// Without a source step, the localized text comes from the step's
							// solution plugin.
							objSrc = objStep.GetSolnPlugin();
						}
						if(objSrc != null)
						{
							
                            int lBase = 10;

                            // Base 16 parsing accepts the 0x prefix, so "0x1F" gives 31 while "25"
                            // is read as decimal 25. Only FormatException is handled; a value
                            // above 4294967295 raises OverflowException, which propagates.
                            if (arrayValueRow[iEachSrcRow].ID.IndexOf("0x") == 0)
                                lBase = 16;

                            try
                            {
                                Value = Convert.ToUInt32(arrayValueRow[iEachSrcRow].ID, lBase);
                            }
                            catch (System.FormatException e)
                            {
                                this.m_objLog.LogDebugMsg(0, TL_ERROR, "CEngine::CopyColumnWise::Converting Values::ID to unsigned int, Assuming ID to be 0", e.ToString());
                            }
							
							strPass = objSrc.GetLocalizedString(Value);

						}
						if(strPass == null)
						{
							// A missing plugin or a null lookup result writes an empty string
							// instead.
							strPass = "";
						}
						arrDestRows[iEachSrcRow][rowInputCol.InputColName] = 
							Convert.ChangeType(strPass,type);
					}
				}
			}//foreach

			return ERR_SUCCESS;

		}
		protected int ReplaceFilterVar(ref string pstrFilter)
		{
			int iNextIndex;	//This points to the next @ symbol
							//The assumption is that the string fits into one of the two
							//ways
							// @abc@ @jj@ not abc@ dd @jj@

		
			int iPrevIndex = -1;

			int lLen = pstrFilter.Length;
			int lStartPos;

			iNextIndex = 0;
			lStartPos = 0;

			if(!(pstrFilter.Length == 0))
			{

				while(iNextIndex > -1)
				{
					// With "A=@x@ and B=@y@", the first @ is at 2. The second @ at 4 closes "@x@",
					// which is looked up as "x".
					iNextIndex = pstrFilter.IndexOf("@",lStartPos,pstrFilter.Length - lStartPos);
					if(iNextIndex == -1)
					{
						break;	//We have finished
					}

					if(iPrevIndex != -1)
					{
						string strFilter;	//@abc@
						string strResolved;


						int lLen1 = iNextIndex - iPrevIndex + 1;

						strFilter = pstrFilter.Substring(iPrevIndex,lLen1);

						strResolved = pstrFilter.Substring(iPrevIndex + 1,lLen1 - 2);

							
						StringBuilder objSelect = new StringBuilder();

						objSelect.AppendFormat("FilterVarName = '{0}'",strResolved);
						DataRow [] rows =
							m_SolnDataSet.FilterVar.Select(objSelect.ToString());

						if(rows.Length != 0)
						{
							StringBuilder objBuilder = new StringBuilder();
							string strTemp = GetFilterVarVal(rows[0] as CCSolution.FilterVarRow);

							if(strTemp != null)
							{
								objBuilder.AppendFormat("\'{0}\'",strTemp.Replace("'", "''"));
							}
							else
							{
								objBuilder.Append("NULL");
							}
							// String.Replace substitutes every occurrence of this @name@ at once,
							// not only the one just found.
							pstrFilter = pstrFilter.Replace(strFilter,objBuilder.ToString());

							// Continues just past the inserted text. After "@x@" at index 2
							// becomes "'5'", the scan restarts at 5, the space before "and".
							lStartPos = objBuilder.Length + iPrevIndex ;

							iPrevIndex = -1;
						}
						else
						{
							iPrevIndex = iNextIndex;
							lStartPos = iNextIndex + 1;
						}

					}
					else
					{
						iPrevIndex = iNextIndex;
						lStartPos = iNextIndex + 1;
					}
					// IndexOf throws when the start passes the end of the string, so the scan
					// stops there.
					if (lStartPos > pstrFilter.Length) break;

				}			
			}
			return 0;
		}
		/// <summary>
		/// Reads SrcColName from the first row of the source step's table, after optional filtering
		/// and sorting, and converts it to a string. It returns null when no row matches. As in
		/// BindInput, SortBy is used only together with a Filter.
		/// </summary>
		protected string GetFilterVarVal(CCSolution.FilterVarRow dr)
		{
			DataRow [] dataRows;
			DataTable dt;
			object obj;
			string str;


			DataSet dsTemp = null;

			//Get the source dataset
			((IStep)m_mapStepNoPointer[dr["SrcStepNo"]]).GetDataRW(ref dsTemp);

			dt = dsTemp.Tables[dr.SrcTableName];

			if(dr.IsFilterNull())
			{
				dataRows = dt.Select();
			}
			else
			{
				if(dr.IsSortByNull())
				{
					dataRows = dt.Select(dr.Filter);
				}
				else
				{
					dataRows = dt.Select(dr.Filter, dr.SortBy);
				}
			}
				
			str = null;
			if(dataRows != null && dataRows.Length >= 1)
			{
				obj = dataRows[0][dr.SrcColName];
						
				if(obj != null)	//Only one value..We are responsible for any mismatch
				{				
					str = (string)Convert.ChangeType(obj,TypeCode.String);

				}
			}

			return str;
		}
		/// <summary>
		/// Returns an empty string while no resource manager is loaded, so error paths that run
		/// before LoadResourceManager still get a string.
		/// </summary>
		protected string GetLocaleString(uint intID)
		{
			string Value = "";
			if(m_mngRes != null)
			{
				m_mngRes.GetMessageString((int)intID,ref Value,null);
			}

			return Value;
		}
		protected string GetCtxtHelpPath()
		{
			return m_objPathMgr.GetCtxtHelpPath();

		}
		protected string GetResourcePath()
		{
			return m_objPathMgr.GetResourcePath(0,"CommonCnfgMain");
		}
		/// <summary>
		/// On the first call the authored HelpID is saved in DevHelpID, and every call rebuilds
		/// HelpID from that saved value, so showing a page again does not compound it. With
		/// HelpFacility "0x1" and DevHelpID "0x0010", the text is "0x10010", which parses as hex to
		/// 65552 and is stored as "65552". Without a facility, "0x20" becomes "32".
		/// </summary>
		protected void GenerateHelpID(CCSolution.ChildStepRow drChildStep)
		{

			
			if( drChildStep.IsNull("DevHelpID") && !drChildStep.IsHelpIDNull()) 
			{
				drChildStep["DevHelpID"] = drChildStep.HelpID ;
			}
			else if ( drChildStep.IsHelpIDNull() )
			{
				return;
			}

			CCSolution.SolutionRow drSolution = m_SolnDataSet.Solution[0];
			StringBuilder strbHelpID = new StringBuilder();
			uint uiHelpID;
			int iBase = 10;

			string strDevHelpID = (string)drChildStep["DevHelpID"];

			if ( drSolution.IsHelpFacilityNull() )
			{
				strbHelpID.AppendFormat("{0}",drChildStep["DevHelpID"]);
			}
			else
			{
				// The first two characters of DevHelpID are dropped whatever they are. A DevHelpID
				// shorter than two characters throws here, outside the try.
				strbHelpID.AppendFormat("{0}{1}",drSolution.HelpFacility ,
					strDevHelpID.Substring(2,strDevHelpID.Length-2)).ToString();
			}
			if ( strbHelpID.ToString().IndexOf("0x") == 0 )
			   iBase = 16;
			
			try
			{
				uiHelpID = Convert.ToUInt32(strbHelpID.ToString(),iBase);
			}
			catch(System.FormatException fe)
			{
				// Text that does not parse is stored as help ID 0.
				uiHelpID = 0;
				m_objLog.LogDebugMsg(0,TL_ERROR,
				"CEngine::GenerateHelpID : Cannot convert help id to Int32, Assuming ID to be 0", fe.ToString());
			}
			drChildStep.HelpID = Convert.ToString(uiHelpID);

		}

		/// <summary>
		/// Copies the Input row, its InputColumn rows and their Values rows into a fresh dataset
		/// with constraints off. It re-links the parents and returns the step's debug string
		/// followed by that dataset's XML. An error during copying is written to the console, and
		/// whatever was copied so far is still returned.
		/// </summary>
		protected string GetInputRowForDebug(IStep objStep, CCSolution.InputRow drInput)
		{
			CCSolution dsTemp = new CCSolution();
			try
			{
				dsTemp = new CCSolution();
				dsTemp.EnforceConstraints = false;
				dsTemp.Input.ImportRow(drInput);
				int i;
				DataRow [] drRow =drInput.GetChildRows("Input_InputColumn");
				DataRow drImported = dsTemp.Input.Rows[0];
				DataRow[] drValue;
				DataRow drInputColumn;


				for(i = 0; i < drRow.Length; i++)
				{
					dsTemp.InputColumn.ImportRow(drRow[i]);
					drInputColumn = dsTemp.InputColumn.Rows[i];
					drInputColumn.SetParentRow(drImported);
				
					drValue = drRow[i].GetChildRows("InputColumn_Values");
					int k;
					int lCntr = dsTemp.Values.Count;
					for(k = 0; k < drValue.Length; k++)
					{
						dsTemp.Values.ImportRow(drValue[k]);
						// lCntr is the Values count before this column's import, so k + lCntr
						// indexes the row just imported.
						dsTemp.Values.Rows[k + lCntr].SetParentRow(drInputColumn);
					}
				}
				
			}
			catch(Exception e)
			{
				Console.WriteLine(e.ToString());
			}
			return objStep.GetStringForDebug()+dsTemp.GetXml();
		}

        /// <summary>
        /// Routes by state. Without a container, it shows a plain MessageBox and returns
        /// MBRES_CANCEL whatever is clicked. With bShowUmiID false, the text goes to the container
        /// with no code. Otherwise UMIMessageBox shows the code, with strMsg as detail text and the
        /// solution facility flag.
        /// </summary>
        protected enumMSGResults ShowMessage(string strCaption,
										enumMSGFLAGS msgBtns,
										int lUmiID,
										string strMsg,
										bool bShowUmiID)
		{

			enumMSGResults rv = enumMSGResults.MBRES_CANCEL;
			
			if(m_guiContainer == null)	//MessageBox is not being used by default
			{
				System.Windows.Forms.MessageBox.Show(strMsg,strCaption);
			}
			else if(bShowUmiID == false)
			{
				rv = m_guiContainer.ShowMessage(null, strMsg,strCaption,
											    msgBtns,
											    enumMSGDEFAULTBTN.MBDEF_OK,
											    enumMSGICON.MBICON_NONE,
											    "", null);

			}
			else
			{
				rv = m_umiMsgBox.ShowMessage(null,(uint)lUmiID,strMsg, 
						   strCaption, msgBtns,
						   enumMSGDEFAULTBTN.MBDEF_OK,
						   enumMSGICON.MBICON_NONE,
                           m_bIsCCFFacilityFromSoluitonXML);
					
			}
			return rv;
		}

        /// <summary>
        /// The text comes from the resources for lUmiID, formatted with arrObjParams, so m_mngRes
        /// must be loaded. With a container, it always goes through UMIMessageBox.
        /// </summary>
        protected enumMSGResults ShowMessage(string strCaption,
            enumMSGFLAGS msgBtns,
            int lUmiID,
            object[] arrObjParams)
        {
            //get message string
            string strMsg = "";
            m_mngRes.GetMessageString(lUmiID, ref strMsg,
                                       arrObjParams);

            enumMSGResults rv = enumMSGResults.MBRES_CANCEL;
            if (m_guiContainer == null)	//MessageBox is not being used by default
            {
                System.Windows.Forms.MessageBox.Show(strMsg, strCaption);
            }
            else
            {
                rv = m_umiMsgBox.ShowMessage(null, (uint)lUmiID, strMsg,
                           strCaption, msgBtns,
                           enumMSGDEFAULTBTN.MBDEF_OK,
                           enumMSGICON.MBICON_NONE,
                           m_bIsCCFFacilityFromSoluitonXML);

            }
            return rv;
        }
		// stateInfo is a StepInvokeState object
		//This method is ultimatley run on a TP thread from the pool
		public static void InvokeStep(Object stateInfo)
		{
			StepInvokeState objInvkState = stateInfo as StepInvokeState;
			IStep objStep2 = objInvkState.m_obj;

			Exception	excpTopMost;

			try
			{
				// The running thread is recorded before the step starts.
				objInvkState.m_tHandle = Thread.CurrentThread;
	
				CCSolution.ChildStepRow dr = (objInvkState.m_obj.GetCurrStepInfo() as CCSolution.ChildStepRow);
				Type objType = objInvkState.m_obj.GetType();
				String strMethodName=null;
				
				IStep objTempSolnPlugin;
				if(dr.IsStepNameNull())
				{
					strMethodName = "NoAction";
				}
				else
				{
					strMethodName = dr.StepName;
				}
				
				// GetMethod returns null when no such method exists. Invoke on it then throws
				// NullReferenceException, which the last catch stores.
				object objReturn = objType.GetMethod(strMethodName,new Type[]{}).Invoke(objInvkState.m_obj,null);//There are no 
				//params to this func
				

				objTempSolnPlugin = objStep2.GetSolnPlugin();
				if(objTempSolnPlugin != null)
				{
					objTempSolnPlugin.OnStepComplete(objStep2, (short)ERR_SUCCESS);
					
				}
			}
			catch(ThreadAbortException taEx)
			{
				
				objInvkState.m_objLog.LogDebugMsg(
				    0,TL_MIN
				    , objStep2.GetStringForDebug() + "CEngine::InvokeStep - ThreadAbortException must have been handled by true step itself" 
				    , taEx.Message);
	
				// ResetAbort lets this thread continue past the catch and reach the Set at the
				// end.
				Thread.ResetAbort();
			}
			catch(TargetInvocationException Excp)
			{
			
				excpTopMost = Excp.InnerException;

				// The inner exception is unwrapped only when its direct base type is CCFException.
				// CCFException itself and deeper subclasses keep the TargetInvocationException
				// wrapper.
				if(excpTopMost != null && excpTopMost.GetType().BaseType.FullName.Equals("CCCommonInterfaces.CCFException"))
				{
					objInvkState.m_excp = (Exception)excpTopMost;

					objInvkState.m_objLog.LogDebugMsg(
				 		0,TL_ERROR
						, objStep2.GetStringForDebug() + "InvokeStep::StepException"
						, excpTopMost.ToString());
				}
				else
				{

					objInvkState.m_excp = Excp;	//Will deliberately keep the Target invocation
											//exception
					objInvkState.m_objLog.LogDebugMsg(
						0,TL_ERROR
						, objStep2.GetStringForDebug() + "InvokeStep::TargetInvocationException (inner)"
						, excpTopMost.ToString());


					objInvkState.m_objLog.LogDebugMsg(
						0,TL_ERROR
						, objStep2.GetStringForDebug() + "InvokeStep::TargetInvocationException (outer)"
						, Excp.ToString());
				}
			}
			catch(CCCommonInterfaces.StepException StepEx)
			{
				objInvkState.m_excp = StepEx;
				objInvkState.m_objLog.LogDebugMsg(
					0,TL_ERROR
					, objStep2.GetStringForDebug() + "InvokeStep::StepException"
					, StepEx.ToString());

			}
			catch(Exception Excp)
			{
				objInvkState.m_excp = Excp;	
				objInvkState.m_objLog.LogDebugMsg(
					0,TL_ERROR
					, objStep2.GetStringForDebug() + "InvokeStep::Exception"
					, Excp.ToString());

			}

			objInvkState.m_evtDone.Set();

		}

		/// <summary>
		/// Binds and runs the unit's child steps one at a time, stopping after the first step whose
		/// state holds an exception. A bind failure is stored on that step's state. RunStep skips
		/// GUI steps with a Mode other than -1, so those add no exception of their own.
		/// </summary>
		public static void RunExecUnitSeq(Object i_objEngine)
		{
			//Get the Exec Unit Row for the current exec unit
			CEngine objEngine = i_objEngine as CEngine;
			CCSolution.ExecutionUnitRow drExec = 
				objEngine.m_mapExecNoExecUnit[objEngine.m_lCurrExecUnit]
				as CCSolution.ExecutionUnitRow;

			int j;

			//Get the rows for all the child steps 

			CCSolution.ChildStepRow [] arrayRows =
				drExec.GetChildStepRows();

			Exception ex = null;

			for(j=0; j < arrayRows.Length; j++)
			{
				try
				{
					// Binding always includes input here, whatever bBindInput the caller passed to
					// RunExecUnit.
					objEngine.BindStep(arrayRows[j],true);
				}
				catch(Exception bindEx)
				{
					ex = bindEx;
					StepInvokeState objBindState = objEngine.m_mapStepPtrState[objEngine.m_mapStepNoPointer[arrayRows[j].StepNo]] as StepInvokeState;
					objBindState.m_excp = bindEx;
					break;
				}
				objEngine.RunStep(arrayRows[j],true);

				IStep i_objStep;

				int lStepNo;
		
				lStepNo = arrayRows[j].StepNo;
				i_objStep = (IStep)objEngine.m_mapStepNoPointer[lStepNo];
				
				
				StepInvokeState objGUIInvkState = objEngine.m_mapStepPtrState[i_objStep] as StepInvokeState;

				// Overwritten on each step, so after the loop ex holds the exception of the last
				// step checked.
				ex = objGUIInvkState.m_excp;
				if(ex != null && ex.GetType().Name.Equals("ExecUnitAbortException") )
				{
					break;
				}

				if(objGUIInvkState.m_excp != null)
				{
					break;
				}
			}
			// An ExecUnitAbortException is matched by type name. It clears every step's exception
			// and sets the done events of the non-GUI steps only, then returns.
			if(ex != null && ex.GetType().Name.Equals("ExecUnitAbortException") )
			{
				for(int l=0; l < arrayRows.Length; l++)
				{
					IStep a_objStep;
					int iStpNo = arrayRows[l].StepNo;
					a_objStep = (IStep)objEngine.m_mapStepNoPointer[iStpNo];
				
				
					StepInvokeState objInvkState = objEngine.m_mapStepPtrState[a_objStep] as StepInvokeState;
					objInvkState.m_excp = null;
					if(objInvkState.m_drStep.GUI == true)
						continue;

					objInvkState.m_evtDone.Set();
				}
				return;
			}
			// Any other failure sets every step's done event, GUI steps included, and resets each
			// step's GUI event to GUIEVENT_NONE.
			if(ex != null)
			{
				for(j=0; j < arrayRows.Length; j++)
				{
					IStep a_objStep;
					int lStepNo = arrayRows[j].StepNo;
					a_objStep = (IStep)objEngine.m_mapStepNoPointer[lStepNo];
				
				
					StepInvokeState objInvkState = objEngine.m_mapStepPtrState[a_objStep] as StepInvokeState;
					objInvkState.m_evtDone.Set();
					objInvkState.m_enumGUIEvt = enumGUIEvent.GUIEVENT_NONE;
				}
			}
		}
	}


}
