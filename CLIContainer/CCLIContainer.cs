using System;
using System.Collections;
using System.Data;
using System.Drawing;
using CCCommonInterfaces;

/// <summary>
/// The container of silent runs: messages and status go to the console, and each page shown
/// is answered with Next at once (the engine's input binding has filled the page's data).
/// </summary>
public class CCLIContainer : ICCGUIStepContainer
{
	private IContextInfo m_objCtxt;
	private IStep m_objCurrStep;

	public void SetContext(IContextInfo objCtxt)
	{
		m_objCtxt = objCtxt;
	}

	//Prints the message; the answer is the default button of the set
	public enumMSGResults ShowMessage(object objOwner, string strMsg, string strCaption,
		enumMSGFLAGS flags, enumMSGDEFAULTBTN defBtn, enumMSGICON icon,
		string strHelpLink, object objExtra)
	{
		Console.WriteLine("{0}: {1}", strCaption, strMsg);
		switch((int)flags & 0x0F)
		{
			case (int)enumMSGFLAGS.OKCancel:
				return defBtn == enumMSGDEFAULTBTN.BUTTON2 ? enumMSGResults.Cancel : enumMSGResults.OK;
			case (int)enumMSGFLAGS.MB_YESNO:
				return defBtn == enumMSGDEFAULTBTN.BUTTON2 ? enumMSGResults.No : enumMSGResults.Yes;
			case (int)enumMSGFLAGS.ABORT_RETRY_IGNORE:
				return defBtn == enumMSGDEFAULTBTN.BUTTON2 ? enumMSGResults.Retry : enumMSGResults.IDABORT;
			case (int)enumMSGFLAGS.RetryCancelIgnore:
				return defBtn == enumMSGDEFAULTBTN.BUTTON2 ? enumMSGResults.Cancel : enumMSGResults.Retry;
		}
		return enumMSGResults.OK;
	}

	//Prints the page's title and answers Next (null: the page shown now)
	public int ShowPage(IStep objStep, ArrayList arrLHSPanel)
	{
		if(objStep != null)
		{
			m_objCurrStep = objStep;
		}
		DataRow drInfo = m_objCurrStep.GetCurrStepInfo() as DataRow;
		if(drInfo != null && !drInfo.IsNull("Title"))
		{
			Console.WriteLine("Page: {0}", drInfo["Title"]);
		}
		m_objCtxt.OnGUIEvent(m_objCurrStep, enumGUIEvent.GUIEVENT_NEXT);
		return 0;
	}

	public void Finish()
	{
	}

	public void UpdateStatus(string strStatus)
	{
		Console.WriteLine(strStatus);
	}

	public void UpdateStatus(string strStatus, Bitmap bmpIcon)
	{
		Console.WriteLine(strStatus);
	}

	public void UpdateProgressStatus(string strStatus)
	{
		Console.WriteLine(strStatus);
	}
}
