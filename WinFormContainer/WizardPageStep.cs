/*
 * Makes a UserControl page serve as its own wizard step. The constructor registers the page as its
 * own step. Each IStep member either forwards to a private CStep or is a virtual default
 * (returning 0 or null, or doing nothing) for subclasses to override.
 */
using System;
using System.Data;
using CCCommonInterfaces;
using LogFrmWork;

namespace FormContainer
{
	/// <summary>
	/// A page that is its own step: the step members are those of CStep.
	/// </summary>
	public class WizardPageStep : WizardPage, IStep
	{
		private readonly CStep m_objStep = new CStep();

		public WizardPageStep()
		{
			// After this, GetStep returns this object, so code that asks the page for its step
			// gets the page itself.
			SetStep(this);
		}

		public virtual void SetContext(IContextInfo objCtxt) { m_objStep.SetContext(objCtxt); }
		public void GetContext(ref IContextInfo objCtxt) { m_objStep.GetContext(ref objCtxt); }
		public virtual int OnStepLoad() { return 0; }
		public void PutStepInfoKey(long lStepKey) { m_objStep.PutStepInfoKey(lStepKey); }
		public object GetCurrStepInfo() { return m_objStep.GetCurrStepInfo(); }
		public virtual int OnStepPreBind(string strStepName) { return 0; }
		public virtual int GetDataRW(ref DataSet o_pdsStepDS) { return m_objStep.GetDataRW(ref o_pdsStepDS); }
		public virtual void ResetInputOutput(string strStepName) { }
		public virtual string GetStringForDebug() { return GetType().FullName + ": "; }
		public virtual void DumpRep() { }
		public IStep GetSolnPlugin() { return m_objStep.GetSolnPlugin(); }
		public virtual string GetLocalizedString(uint uiID) { return null; }
		public virtual void OnStepComplete(IStep objStep, short sResult) { }
		public ILogContext GetLogObject() { return m_objStep.GetLogObject(); }
		public ICCGUIStepContainer GetGuiContainer() { return m_objStep.GetGuiContainer(); }
		public int GetLCID() { return m_objStep.GetLCID(); }
		public void NoAction() { }
	}
}
