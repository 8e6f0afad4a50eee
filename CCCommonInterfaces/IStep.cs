using System;
using System.Collections;
using System.Data;
using System.Drawing;
using LogFrmWork;

namespace CCCommonInterfaces
{
	/// <summary>
	/// What the engine calls on every step. Actions are public parameterless methods named by
	/// the solution's ChildStep.StepName.
	/// </summary>
	public interface IStep
	{
		void SetContext(IContextInfo objCtxt);
		int OnStepLoad();
		void PutStepInfoKey(long lStepKey);
		object GetCurrStepInfo();
		int OnStepPreBind(string strStepName);
		int GetDataRW(ref DataSet o_pdsStepDS);
		void ResetInputOutput(string strStepName);
		string GetStringForDebug();
		void DumpRep();
		IStep GetSolnPlugin();
		string GetLocalizedString(uint uiID);
		void OnStepComplete(IStep objStep, short sResult);
		ILogContext GetLogObject();
		ICCGUIStepContainer GetGuiContainer();
	}

	/// <summary>
	/// What the engine shares with its steps and its GUI container.
	/// </summary>
	public interface IContextInfo
	{
		ILogContext GetLogObject();
		ICCGUIStepContainer GetGuiContainer();
		IStep GetSolnPlugin();
		int GetLCID();
		/// <summary>The ChildStep row of the key (exec unit &lt;&lt; 32 | step no).</summary>
		object GetStepInfo(long lStepKey);
		/// <summary>The container reports Next, Back or Cancel on a GUI step's page.</summary>
		void OnGUIEvent(IStep objStep, enumGUIEvent enumEvt);
	}

	/// <summary>
	/// The window (or console) the engine shows pages and messages in.
	/// </summary>
	public interface ICCGUIStepContainer
	{
		void SetContext(IContextInfo objCtxt);
		enumMSGResults ShowMessage(object objOwner, string strMsg, string strCaption,
			enumMSGFLAGS flags, enumMSGDEFAULTBTN defBtn, enumMSGICON icon,
			string strHelpLink, object objExtra);
		/// <summary>Shows the step's page (null: the page shown now); returns 1 to end the run.</summary>
		int ShowPage(IStep objStep, ArrayList arrLHSPanel);
		void Finish();
		void UpdateStatus(string strStatus);
		void UpdateStatus(string strStatus, Bitmap bmpIcon);
		void UpdateProgressStatus(string strStatus);
	}
}
