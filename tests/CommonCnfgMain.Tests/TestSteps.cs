using System;
using System.Data;
using System.Windows.Forms;
using CCCommonInterfaces;

namespace CommonCnfgMain.Tests
{
	// A step for the engine's tests: its repository is one table Item (Name, Value); its
	// actions fill it, print it, fail or cancel the page shown.
	public class TestStep : CStep
	{
		public TestStep()
		{
			m_dsStepRep = new DataSet("Rep");
			DataTable dtItem = m_dsStepRep.Tables.Add("Item");
			dtItem.Columns.Add("Name", typeof(string));
			dtItem.Columns.Add("Value", typeof(int));
		}

		public void Produce()
		{
			m_dsStepRep.Tables["Item"].Rows.Add("A", 1);
			m_dsStepRep.Tables["Item"].Rows.Add("B", 2);
			m_dsStepRep.Tables["Item"].Rows.Add("C", 3);
		}

		public void Report()
		{
			string strLine = "Report:";
			foreach(DataRow dr in m_dsStepRep.Tables["Item"].Rows)
			{
				strLine += " " + dr["Name"] + "=" + dr["Value"];
			}
			Console.WriteLine(strLine);
		}

		public void Wait()
		{
			System.Threading.Thread.Sleep(60000);
			Console.WriteLine("Wait: ended");
		}

		public void Fail()
		{
			throw new StepException(unchecked((int)0xC12D0100), "failed on purpose");
		}

		public void CancelPage()
		{
			IContextInfo objCtxt = null;
			GetContext(ref objCtxt);
			objCtxt.OnGUIEvent(TestPage.s_objLast, enumGUIEvent.GUIEVENT_CANCEL);
		}

		private static bool s_bBackDone;

		//Presses Back on the last page created, the first time only
		public void BackOnce()
		{
			IContextInfo objCtxt = null;
			GetContext(ref objCtxt);
			if(!s_bBackDone)
			{
				s_bBackDone = true;
				objCtxt.OnGUIEvent(TestPage.s_objLast, enumGUIEvent.GUIEVENT_BACK);
			}
		}

		public override void ResetInputOutput(string strStepName)
		{
			Console.WriteLine("Reset: " + strStepName);
		}
	}

	// A GUI step for the engine's tests (shown by the silent container)
	public class TestPage : TestStep
	{
		public static TestPage s_objLast;

		public TestPage()
		{
			s_objLast = this;
		}
	}

	// A page for the window container that presses the window's Next itself once shown, and
	// tells when the window closes.
	public class NextPage : FormContainer.WizardPageStep
	{
		public override bool OnSetActive()
		{
			Form frm = FindForm();
			frm.FormClosed += delegate { Console.WriteLine("Window closed"); };
			frm.BeginInvoke(new MethodInvoker(((Button)frm.Controls.Find("m_btnNext", true)[0]).PerformClick));
			return true;
		}

		public override int OnWizardNext()
		{
			Console.WriteLine("Next: " + ((DataRow)GetCurrStepInfo())["Title"]);
			return 0;
		}
	}
}
