using CCCommonInterfaces;

namespace CommonCnfgMain
{
	/// <summary>
	/// Takes the Next, Back or Cancel of a GUI step's page to the engine waiting on the step.
	/// </summary>
	public class CGUIEventHandler
	{
		public void OnGUIEvent(StepInvokeState objState, enumGUIEvent enumEvt)
		{
			objState.m_enumGUIEvt = enumEvt;
			objState.m_evtDone.Set();
		}
	}
}
