using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using CCCommonInterfaces;
using CommonUtility;
using LogFrmWork;

namespace CommonCnfgMain
{
	/// <summary>
	/// The start of the engine, the loading of the steps, the context the steps and the GUI
	/// container share with it, and the ways from one execution unit to the next.
	/// </summary>
	public partial class CEngine : IContextInfo
	{
		private const int ERR_EXTWIZINVALIDARGS = unchecked((int)0xC12D0003);
		private const int INPUT_ADDROWS = 1;
		//The ChildStep row bound last for each key (exec unit << 32 | step no), so a step that
		//has several ChildSteps in a sequential unit runs each one's StepName in turn
		private Hashtable m_mapStepKeyRow = Hashtable.Synchronized(new Hashtable());
		//Set when the sequential run of a unit is over (a step with several ChildSteps there
		//signals its own event after each of them)
		private ManualResetEvent m_evtSeqDone = new ManualResetEvent(true);

		//Starts the engine: CommonCnfgMain.exe -s <solution xml> [-e <execution unit>] [-i <input xml>] [-q]
		[STAThread]
		public static int Main(string[] args)
		{
			CEngine objEngine = new CEngine(System.Globalization.CultureInfo.CurrentCulture.LCID);
			objEngine.SetLCID();
			objEngine.m_objLog = new CLogContext(null, 0);
			objEngine.m_objCtxt = objEngine;
			objEngine.m_objPathMgr = new CCCFPathManager();

			int iRetVal = objEngine.KickStartEngine();
			if(iRetVal != ERR_SUCCESS)
			{
				return iRetVal;
			}
			if(objEngine.m_bSingleInstance && !CInstanceLock.Acquire(objEngine.m_strEventName))
			{
				return objEngine.InstanceExists();
			}
			iRetVal = objEngine.Run();
			if(iRetVal != ERR_SUCCESS)
			{
				return iRetVal;
			}
			// A step aborted on Cancel may still be unwinding on a pool thread; the process ends now.
			Environment.Exit(m_bSilent ? m_iExitCode : ERR_SUCCESS);
			return ERR_SUCCESS;
		}

		//Reads -s <solution xml>, -e <execution unit>, -i <input xml> and -q (silent) into the
		//statics. Returns 0 or the id of the message telling what is wrong; it shows nothing.
		public int GetCommandLineArgs()
		{
			string[] arrArgs = Environment.GetCommandLineArgs();
			int iRetVal = ERR_SUCCESS;

			m_mapArgsNameVal = new Hashtable();
			for(int i = 1; i < arrArgs.Length; i++)
			{
				string strName = arrArgs[i].ToLower();
				if(strName == "-q")
				{
					m_mapArgsNameVal[strName] = "";
				}
				else if((strName == "-s" || strName == "-e" || strName == "-i") && i + 1 < arrArgs.Length)
				{
					m_mapArgsNameVal[strName] = arrArgs[++i];
				}
				else
				{
					iRetVal = ERR_EXTWIZINVALIDARGS;
				}
			}
			m_bSilent = m_mapArgsNameVal.ContainsKey("-q");
			m_strSolnXML = m_mapArgsNameVal["-s"] as string;
			m_strInputXML = m_mapArgsNameVal["-i"] as string;
			if(m_mapArgsNameVal.ContainsKey("-e") && !int.TryParse((string)m_mapArgsNameVal["-e"], out m_iExecNo))
			{
				iRetVal = ERR_EXTWIZINVALIDARGS;
			}
			if(m_strSolnXML == null)
			{
				iRetVal = ERR_EXTWIZINVALIDARGS;
			}
			return iRetVal;
		}

		//Creates every step of the solution (Step.ModuleName names the assembly, ClassName the
		//class), hands each the context, calls its OnStepLoad and fills it from the input XML.
		//The solution's Log* columns name the log file, its *Wait columns the waits.
		public int LoadSteps()
		{
			CCSolution.SolutionRow rowSolution = m_SolnDataSet.Solution[0];

			if(rowSolution.LogFileName.Length != 0)
			{
				// The folder and level are values under HKLM\<LogKeyName>; without them the temp
				// folder and level 0 are used.
				string strLogDir = Path.GetTempPath();
				int iLevel = 0;
				RegistryKey keyLog = rowSolution.LogKeyName.Length == 0 ? null
					: Registry.LocalMachine.OpenSubKey(rowSolution.LogKeyName);
				if(keyLog != null)
				{
					strLogDir = Convert.ToString(keyLog.GetValue(rowSolution.LogDirValueName, strLogDir));
					iLevel = Convert.ToInt32(keyLog.GetValue(rowSolution.LogLevelValueName, 0));
					keyLog.Close();
				}
				m_objLog = new CLogContext(Path.Combine(strLogDir, rowSolution.LogFileName), iLevel);
			}
			if(!rowSolution.IsNormalWaitNull())
			{
				m_iNormalWait = rowSolution.NormalWait;
			}
			if(!rowSolution.IsCancelWaitNull())
			{
				m_iCancelWait = rowSolution.CancelWait;
			}

			foreach(CCSolution.StepRow rowStep in m_SolnDataSet.Step)
			{
				m_objLog.LogDebugMsg(0, TL_MIN, "CEngine::LoadSteps()",
					"Creating " + rowStep.ClassName + " from " + rowStep.ModuleName);
				IStep objStep = (IStep)Activator.CreateInstance(rowStep.ModuleName, rowStep.ClassName).Unwrap();

				StepInvokeState objState = new StepInvokeState();
				objState.m_obj = objStep;
				objState.m_drStep = rowStep;
				objState.m_objLog = m_objLog;
				objState.m_evtDone = new ManualResetEvent(false);

				m_mapStepNoPointer.Add(rowStep.StepNo, objStep);
				m_mapStepNoStepRow.Add(rowStep.StepNo, rowStep);
				m_mapStepPtrState.Add(objStep, objState);
			}
			// Every step has its context before the first OnStepLoad, so the solution plug-in is
			// there for all of them.
			foreach(IStep objStep in m_mapStepNoPointer.Values)
			{
				objStep.SetContext(m_objCtxt);
			}
			foreach(IStep objStep in m_mapStepNoPointer.Values)
			{
				if(objStep.OnStepLoad() != ERR_SUCCESS)
				{
					throw new EngineException(ERR_EXTWIZFAILED, objStep.GetStringForDebug() + "OnStepLoad failed");
				}
				DataSet dsStep = null;
				objStep.GetDataRW(ref dsStep);
				if(m_dsInputXML != null && dsStep != null)
				{
					foreach(DataTable dtInput in m_dsInputXML.Tables)
					{
						if(dsStep.Tables.Contains(dtInput.TableName))
						{
							CopyDistinctTables(objStep, null, dsStep.Tables[dtInput.TableName],
								dtInput.Select(), INPUT_ADDROWS, 0);
						}
					}
				}
			}
			return ERR_SUCCESS;
		}

		private static void RunExecUnitSeqThenSignal(object objEngine)
		{
			try
			{
				RunExecUnitSeq(objEngine);
			}
			finally
			{
				((CEngine)objEngine).m_evtSeqDone.Set();
			}
		}

		//The exec unit of the last GUI page shown; fails when that page was left with Back
		public int GetLastGUIStep(ref int lExecUnitNo)
		{
			lExecUnitNo = m_iGUIShownExec;
			if(m_prevGUIState != null && m_prevGUIState.m_enumGUIEvt == enumGUIEvent.GUIEVENT_BACK)
			{
				return ERR_FAILURE;
			}
			return ERR_SUCCESS;
		}

		//The LHS entries of the GUI steps on the way: the units run so far (oldest first, each once),
		//then the default way on from the current unit. A unit with FlushLHS starts the list anew.
		public ArrayList GenerateLHSPanel()
		{
			ArrayList arrEntries = new ArrayList();
			ArrayList arrUnits = new ArrayList(m_EUStack.ToArray());
			arrUnits.Reverse();
			for(int i = arrUnits.Count - 1; i > 0; i--)
			{
				if(arrUnits.IndexOf(arrUnits[i]) < i)
				{
					arrUnits.RemoveAt(i);
				}
			}

			CCSolution.ExecutionUnitRow rowUnit = (CCSolution.ExecutionUnitRow)m_mapExecNoExecUnit[m_lCurrExecUnit];
			int lNext = GetNextExecUnit(rowUnit, true);
			while(lNext > 0 && !arrUnits.Contains(lNext) && m_mapExecNoExecUnit.ContainsKey(lNext))
			{
				rowUnit = (CCSolution.ExecutionUnitRow)m_mapExecNoExecUnit[lNext];
				if(rowUnit.FlushLHS)
				{
					break;
				}
				arrUnits.Add(lNext);
				lNext = GetNextExecUnit(rowUnit, true);
			}

			foreach(int lUnit in arrUnits)
			{
				rowUnit = (CCSolution.ExecutionUnitRow)m_mapExecNoExecUnit[lUnit];
				if(rowUnit.FlushLHS)
				{
					arrEntries.Clear();
				}
				foreach(CCSolution.ChildStepRow rowChild in rowUnit.GetChildStepRows())
				{
					if(rowChild.StepRow.GUI && rowChild.Mode != -1 && !rowChild.IsLHSEntryNull())
					{
						arrEntries.Add(rowChild.LHSEntry);
					}
				}
			}
			return arrEntries;
		}

		//Waits for every step of the unit. A step's failure ends the run; what the user did on
		//the unit's GUI page sets the next unit: Next the following one, Back the previous one
		//with a page, Cancel -1 (end).
		protected void WaitForSteps(CCSolution.ExecutionUnitRow drExecUnitRow)
		{
			CCSolution.ChildStepRow[] arrRows = drExecUnitRow.GetChildStepRows();
			StepInvokeState[] arrStates = new StepInvokeState[arrRows.Length];
			StepInvokeState objGUIState = null;
			int i;

			for(i = 0; i < arrRows.Length; i++)
			{
				arrStates[i] = (StepInvokeState)m_mapStepPtrState[m_mapStepNoPointer[arrRows[i].StepNo]];
				if(arrStates[i].m_drStep.GUI && arrRows[i].Mode != -1)
				{
					objGUIState = arrStates[i];
				}
			}
			if(objGUIState != null)
			{
				m_prevGUIState = objGUIState;
			}

			// Each handle is waited for in turn (WaitAll is not allowed on an STA thread). On
			// Cancel the steps still running are aborted and given the cancel wait to end.
			for(i = 0; i < arrStates.Length; i++)
			{
				while(!arrStates[i].m_evtDone.WaitOne(m_iNormalWait))
				{
					if(objGUIState != null && objGUIState.m_evtDone.WaitOne(0)
						&& objGUIState.m_enumGUIEvt == enumGUIEvent.GUIEVENT_CANCEL)
					{
						// A step not started yet is waited for until it starts and can be aborted.
						if(arrStates[i].m_tHandle != null)
						{
							arrStates[i].m_tHandle.Abort();
							arrStates[i].m_evtDone.WaitOne(m_iCancelWait);
							break;
						}
					}
				}
			}

			// After a Cancel the rest of a sequential run is not waited for.
			if(objGUIState == null || objGUIState.m_enumGUIEvt != enumGUIEvent.GUIEVENT_CANCEL)
			{
				m_evtSeqDone.WaitOne();
			}

			for(i = 0; i < arrStates.Length; i++)
			{
				Exception excp = arrStates[i].m_excp;
				if(excp is StepException || excp is EngineException)
				{
					throw excp;
				}
				if(excp != null)
				{
					throw new EngineException(ERR_EXTWIZFAILED, excp.ToString());
				}
			}

			enumGUIEvent enumEvt = (objGUIState == null) ? enumGUIEvent.GUIEVENT_NEXT : objGUIState.m_enumGUIEvt;
			if(enumEvt == enumGUIEvent.GUIEVENT_CANCEL)
			{
				m_lCurrExecUnit = -1;
			}
			else if(enumEvt == enumGUIEvent.GUIEVENT_BACK)
			{
				GoToPrevExecUnit();
			}
			else
			{
				GoToNextExecUnit(drExecUnitRow);
			}
		}

		//Back: leaves this unit (its steps reset their input and output) for the last unit run
		//before it that has a page, and runs on from there without binding inputs again. With
		//no such unit the same page is shown again.
		private void GoToPrevExecUnit()
		{
			object objCurr = m_EUStack.Pop();
			int lPrev = 0;
			while(lPrev == 0 && m_EUStack.Count > 0)
			{
				int lUnit = (int)m_EUStack.Pop();
				if(ContainsGUIStep(lUnit) != 0)
				{
					lPrev = lUnit;
				}
			}
			if(lPrev == 0)
			{
				m_EUStack.Push(objCurr);
				return;
			}
			ResetInputOutput(m_lCurrExecUnit);
			RunExecUnit(lPrev, false);
		}

		//The unit after this one: the first NextExecUnit row whose Filter selects a row of its
		//source step's table (a row without a filter always matches); 0 ends the run. For the
		//LHS panel (bLHSDefault) no filter is run: the row marked LHSDefault or without a filter.
		public int GetNextExecUnit(CCSolution.ExecutionUnitRow drExecUnitRow, bool bLHSDefault)
		{
			foreach(CCSolution.NextExecUnitRow rowNext in drExecUnitRow.GetNextExecUnitRows())
			{
				bool bFiltered = !rowNext.IsSrcStepNoNull() && !rowNext.IsSrcTableNameNull() && !rowNext.IsFilterNull();
				if(bLHSDefault)
				{
					if(bFiltered && (rowNext.IsLHSDefaultNull() || !rowNext.LHSDefault))
					{
						continue;
					}
				}
				else if(bFiltered)
				{
					DataSet dsSrc = null;
					((IStep)m_mapStepNoPointer[rowNext.SrcStepNo]).GetDataRW(ref dsSrc);
					string strFilter = rowNext.Filter;
					ReplaceFilterVar(ref strFilter);
					if(dsSrc.Tables[rowNext.SrcTableName].Select(strFilter).Length == 0)
					{
						continue;
					}
				}
				return rowNext.IsNextExecUnitNoNull() ? 0 : rowNext.NextExecUnitNo;
			}
			return 0;
		}

		//Copies the source rows into the destination, column by column of the same name
		protected int CopyDistinctTables(IStep objStep, CCSolution.InputRow drInputRow, DataTable dtDest,
			DataRow[] arrSrcRows, int iCreateNewRows, ValueType iIndex)
		{
			DataRow[] arrDestRows = GetDestRows(dtDest, iCreateNewRows, iIndex, arrSrcRows.Length);
			for(int i = 0; i < arrSrcRows.Length; i++)
			{
				foreach(DataColumn dcSrc in arrSrcRows[i].Table.Columns)
				{
					if(dtDest.Columns.Contains(dcSrc.ColumnName))
					{
						arrDestRows[i][dcSrc.ColumnName] = arrSrcRows[i][dcSrc];
					}
				}
			}
			AddDestRows(dtDest, arrDestRows);
			return ERR_SUCCESS;
		}

		//Copies the source rows into the destination: InputColumn.SrcColName to InputColName
		protected int CopyColumnWise(IStep objStep, CCSolution.InputRow drInputRow, DataTable dtDest,
			DataRow[] arrSrcRows, int iCreateNewRows, ValueType iIndex, CCSolution.InputColumnRow[] arrInputColRows)
		{
			DataRow[] arrDestRows = GetDestRows(dtDest, iCreateNewRows, iIndex, arrSrcRows.Length);
			for(int i = 0; i < arrSrcRows.Length; i++)
			{
				foreach(CCSolution.InputColumnRow rowInputCol in arrInputColRows)
				{
					string strSrcCol = rowInputCol.IsSrcColNameNull() ? rowInputCol.InputColName : rowInputCol.SrcColName;
					arrDestRows[i][rowInputCol.InputColName] = arrSrcRows[i][strSrcCol];
				}
			}
			AddDestRows(dtDest, arrDestRows);
			return ERR_SUCCESS;
		}

		//Writes the literal Values of the input columns: the i-th value of each column into the
		//i-th destination row
		protected int CopyColumnWise(IStep objStep, CCSolution.InputRow drInputRow, DataTable dtDest,
			int iCreateNewRows, ValueType iIndex, CCSolution.InputColumnRow[] arrInputColRows)
		{
			int iCount = 0;
			foreach(CCSolution.InputColumnRow rowInputCol in arrInputColRows)
			{
				iCount = Math.Max(iCount, rowInputCol.GetValuesRows().Length);
			}
			if(iCount == 0)
			{
				return ERR_SUCCESS;
			}
			DataRow[] arrDestRows = GetDestRows(dtDest, iCreateNewRows, iIndex, iCount);
			CopyColumnWise(objStep, drInputRow, arrDestRows, arrInputColRows);
			AddDestRows(dtDest, arrDestRows);
			return ERR_SUCCESS;
		}

		//The rows written to: in modify mode (0) the rows from iIndex on, then new rows; else new
		//rows, added to the table by AddDestRows once filled
		private DataRow[] GetDestRows(DataTable dtDest, int iCreateNewRows, ValueType iIndex, int iCount)
		{
			DataRow[] arrRows = new DataRow[iCount];
			for(int i = 0; i < iCount; i++)
			{
				int iRow = (int)iIndex + i;
				arrRows[i] = (iCreateNewRows == INPUT_MODIFYROWS && iRow < dtDest.Rows.Count)
					? dtDest.Rows[iRow] : dtDest.NewRow();
			}
			return arrRows;
		}

		private void AddDestRows(DataTable dtDest, DataRow[] arrRows)
		{
			foreach(DataRow dr in arrRows)
			{
				if(dr.RowState == DataRowState.Detached)
				{
					dtDest.Rows.Add(dr);
				}
			}
		}

		public ILogContext GetLogObject()
		{
			return m_objLog;
		}

		public ICCGUIStepContainer GetGuiContainer()
		{
			return m_guiContainer;
		}

		//The solution plug-in is the step named by Solution.StepNo
		public IStep GetSolnPlugin()
		{
			return m_mapStepNoPointer[m_SolnDataSet.Solution[0].StepNo] as IStep;
		}

		public int GetLCID()
		{
			return m_LCID;
		}

		//The ChildStep row of the key (exec unit << 32 | step no) that BindStep bound last
		public object GetStepInfo(long lStepKey)
		{
			return m_mapStepKeyRow[lStepKey];
		}

		//Next, Back or Cancel on a GUI step's page, from the container
		public void OnGUIEvent(IStep objStep, enumGUIEvent enumEvt)
		{
			m_guiEvtHandler.OnGUIEvent((StepInvokeState)m_mapStepPtrState[objStep], enumEvt);
		}
	}
}
