/*
 * Keeps a step's repository DataSet, the engine context and the step key, and answers each context
 * query through the context. Before SetContext they give null or a fallback instead. GetDataRW
 * hands out whatever repository a subclass assigned to m_dsStepRep, and DumpRep logs it as XML.
 */
using System;
using System.Data;
using System.Globalization;
using LogFrmWork;

namespace CCCommonInterfaces
{
	/// <summary>
	/// The base of the non-GUI steps: it keeps the step's repository and the engine's context.
	/// </summary>
	public class CStep : IStep
	{
		protected DataSet m_dsStepRep;
		protected IContextInfo m_objCtxt;
		protected long m_lStepKey;

		/// <summary>
		/// A shared fallback logger, so GetLogObject never returns null, whether there is no
		/// context or the context has no logger.
		/// </summary>
		private static readonly ILogContext s_objNoLog = new CLogContext(null, 0);

		public virtual void SetContext(IContextInfo objCtxt)
		{
			m_objCtxt = objCtxt;
		}

		public void GetContext(ref IContextInfo objCtxt)
		{
			objCtxt = m_objCtxt;
		}

		public virtual int OnStepLoad()
		{
			return 0;
		}

		public virtual int GetDataRW(ref DataSet o_pdsStepDS)
		{
			o_pdsStepDS = m_dsStepRep;
			return 0;
		}

		public ILogContext GetLogObject()
		{
			ILogContext objLog = m_objCtxt == null ? null : m_objCtxt.GetLogObject();
			return objLog ?? s_objNoLog;
		}

		public ICCGUIStepContainer GetGuiContainer()
		{
			return m_objCtxt == null ? null : m_objCtxt.GetGuiContainer();
		}

		public IStep GetSolnPlugin()
		{
			return m_objCtxt == null ? null : m_objCtxt.GetSolnPlugin();
		}

		public int GetLCID()
		{
			// Without a context, the current thread's culture LCID is used.
			return m_objCtxt == null ? CultureInfo.CurrentCulture.LCID : m_objCtxt.GetLCID();
		}

		public void PutStepInfoKey(long lStepKey)
		{
			m_lStepKey = lStepKey;
		}

		public object GetCurrStepInfo()
		{
			// Looks up the ChildStep row by the key given to PutStepInfoKey; until that call the
			// key is 0.
			return m_objCtxt == null ? null : m_objCtxt.GetStepInfo(m_lStepKey);
		}

		public virtual int OnStepPreBind(string strStepName)
		{
			return 0;
		}

		public virtual void ResetInputOutput(string strStepName)
		{
		}

		public virtual string GetStringForDebug()
		{
			return GetType().FullName + ": ";
		}

		public virtual void DumpRep()
		{
			DataSet dsRep = null;
			// Goes through the virtual GetDataRW, so a subclass that fills its repository on first
			// request fills it before the dump.
			GetDataRW(ref dsRep);
			if(dsRep != null)
			{
				GetLogObject().LogDbg(GetStringForDebug() + "DumpRep", dsRep.GetXml());
			}
		}

		public virtual string GetLocalizedString(uint uiID)
		{
			return null;
		}

		public virtual void OnStepComplete(IStep objStep, short sResult)
		{
		}

		public void NoAction()
		{
		}
	}
}
