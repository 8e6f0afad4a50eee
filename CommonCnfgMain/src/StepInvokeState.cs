using System;
using System.Threading;
using CCCommonInterfaces;
using LogFrmWork;

namespace CommonCnfgMain
{
	/// <summary>
	/// The state of one step while the engine runs it: the thread it runs on, its failure, the
	/// event signalled when it is done and, for a GUI step, what the user did on its page.
	/// </summary>
	public class StepInvokeState
	{
		public IStep m_obj;
		public Thread m_tHandle;
		public ILogContext m_objLog;
		public Exception m_excp;
		public ManualResetEvent m_evtDone;
		public enumGUIEvent m_enumGUIEvt;
		public CCSolution.StepRow m_drStep;
	}
}
