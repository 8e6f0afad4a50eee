/*
 * Tests drive a FormContainer wizard window through a fake engine context that supplies step rows
 * and records GUI events. Each test builds a new container wired to a FakeContext, shows pages
 * with ShowPage, and clicks buttons by marshalling onto the window's thread with Invoke. The tests
 * then check the window's captions, button states and the recorded events. Message boxes are
 * answered from the test thread by polling Application.OpenForms, and Dispose calls Finish to end
 * each run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CCCommonInterfaces;
using FormContainer;
using LogFrmWork;
using Xunit;

namespace WinFormContainer.Tests
{
	/// <summary>The engine's side: hands out the ChildStep rows and records the GUI events.</summary>
	class FakeContext : IContextInfo
	{
		public readonly DataSet m_ds = new DataSet("CCSolution");
		/// <summary>
		/// Events are kept in arrival order, and the tests index them, so [0] is the first event
		/// raised in a test.
		/// </summary>
		public readonly List<KeyValuePair<IStep, enumGUIEvent>> m_events = new List<KeyValuePair<IStep, enumGUIEvent>>();
		/// <summary>
		/// The test constructor sets this, and GetGuiContainer returns it.
		/// </summary>
		public ICCGUIStepContainer m_container;

		public FakeContext()
		{
			DataTable tblSoln = m_ds.Tables.Add("Solution");
			tblSoln.Columns.Add("FeatureTitle");
			tblSoln.Rows.Add("Test Wizard");
			DataTable tblChild = m_ds.Tables.Add("ChildStep");
			foreach(string strCol in new[] { "Title", "SubTitle", "LHSEntry", "NextBtnCaption" })
			{
				tblChild.Columns.Add(strCol);
			}
			tblChild.Rows.Add("First page", "Sub one", "One", "Go >");
			// Row 1 has no NextBtnCaption, and the WizardStep test expects "&Next >" for it, so a
			// null caption leaves the default text.
			tblChild.Rows.Add("Second page", "Sub two", "Two", null);
		}

		public ILogContext GetLogObject() { return null; }
		public ICCGUIStepContainer GetGuiContainer() { return m_container; }
		public IStep GetSolnPlugin() { return null; }
		public int GetLCID() { return 1033; }
		/// <summary>
		/// The step key is used directly as the row index: key 0 gives "First page" and key 1 gives
		/// "Second page". A key past the last row makes the DataRowCollection indexer throw.
		/// </summary>
		public object GetStepInfo(long lStepKey) { return m_ds.Tables["ChildStep"].Rows[(int)lStepKey]; }
		public void OnGUIEvent(IStep objStep, enumGUIEvent enumEvt)
		{
			m_events.Add(new KeyValuePair<IStep, enumGUIEvent>(objStep, enumEvt));
		}
	}

	class TestPage : WizardPageStep
	{
		/// <summary>
		/// m_iNextResult is what OnWizardNext returns: a nonzero value keeps the page, and 0 lets
		/// NEXT reach the engine.
		/// </summary>
		public int m_iActive, m_iBack, m_iNextResult, m_iActiveThread;
		/// <summary>
		/// The thread id is stored so a test can prove OnSetActive ran off the test thread.
		/// </summary>
		public override bool OnSetActive() { m_iActive++; m_iActiveThread = Thread.CurrentThread.ManagedThreadId; return true; }
		public override int OnWizardNext() { return m_iNextResult; }
		public override int OnWizardBack() { m_iBack++; return 0; }
	}

	class TestStep : WizardStep
	{
		public readonly WizardPage m_page = new WizardPage();
		public override WizardPage GetPage() { return m_page; }
	}

	public class FormContainerTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so no container or event list is shared
		/// between tests.
		/// </summary>
		readonly FormContainer.FormContainer m_container = new FormContainer.FormContainer();
		readonly FakeContext m_ctx = new FakeContext();

		public FormContainerTests()
		{
			// The context must know the container before SetContext runs, since GetGuiContainer
			// hands it back.
			m_ctx.m_container = m_container;
			m_container.SetContext(m_ctx);
		}

		public void Dispose()
		{
			m_container.Finish();
		}

		TestPage NewPage(long lInfoRow)
		{
			TestPage page = new TestPage();
			page.SetContext(m_ctx);
			page.PutStepInfoKey(lInfoRow);
			return page;
		}

		Control Find(string strName)
		{
			// With searchAllChildren set to true, nested controls are found too; indexing [0]
			// throws if no control has that name.
			return m_container.Controls.Find(strName, true)[0];
		}

		void Click(string strName)
		{
			// Invoke runs the click synchronously on the window's thread, so its effects are
			// complete before the test goes on.
			m_container.Invoke(new MethodInvoker(((Button)Find(strName)).PerformClick));
		}

		bool Enabled(string strName)
		{
			return (bool)m_container.Invoke(new Func<bool>(() => Find(strName).Enabled));
		}

		[Fact]
		public void ShowPage_ShowsPageStepWithItsChildStepRow()
		{
			TestPage page = NewPage(0);
			Assert.Equal(0, m_container.ShowPage(page, new ArrayList { "One", "Two" }));

			// The page runs on the window's own thread and belongs to it.
			Assert.Equal(1, page.m_iActive);
			Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, page.m_iActiveThread);
			Assert.True((bool)m_container.Invoke(new Func<bool>(() => page.Visible && m_container.Visible && !page.InvokeRequired)));
			Assert.Equal("Test Wizard", m_container.Text);
			Assert.Equal("First page", Find("m_lblTitle").Text);
			Assert.Equal("Go >", Find("m_btnNext").Text);
			Assert.Equal(2, ((ListBox)Find("m_lstLHS")).Items.Count);
			Assert.False(Enabled("m_btnBack"));
		}

		[Fact]
		public void ShowPage_WizardStepShowsItsPageTiedToTheStep()
		{
			TestStep step = new TestStep();
			step.SetContext(m_ctx);
			step.PutStepInfoKey(1);
			Assert.Equal(0, m_container.ShowPage(step, new ArrayList { "One", "Two" }));

			Assert.Same(step, step.m_page.GetStep());
			Assert.Equal("&Next >", Find("m_btnNext").Text);
			Click("m_btnNext");
			Assert.Equal(step, m_ctx.m_events[0].Key);
			// A bare CStep, which is neither a page step nor a wizard step, gets 1 instead of 0.
			Assert.Equal(1, m_container.ShowPage(new CStep(), null));
		}

		[Fact]
		public void Next_NonZeroFromOnWizardNextKeepsThePage()
		{
			TestPage page = NewPage(0);
			m_container.ShowPage(page, new ArrayList());
			page.m_iNextResult = -1;
			Click("m_btnNext");
			Assert.Empty(m_ctx.m_events);

			page.m_iNextResult = 0;
			Click("m_btnNext");
			Assert.Equal(enumGUIEvent.GUIEVENT_NEXT, Assert.Single(m_ctx.m_events).Value);
			// Once NEXT is raised, Next stays disabled until the engine shows another page.
			Assert.False(Enabled("m_btnNext"));
		}

		[Fact]
		public void NextThenBack_ReturnsToTheFirstPage()
		{
			TestPage page1 = NewPage(0), page2 = NewPage(1);
			m_container.ShowPage(page1, new ArrayList { "One", "Two" });
			Click("m_btnNext");
			m_container.ShowPage(page2, new ArrayList { "One", "Two" });
			Assert.Equal("Second page", Find("m_lblTitle").Text);
			Assert.True(Enabled("m_btnBack"));

			Click("m_btnBack");
			Assert.Equal(1, page2.m_iBack);
			// Event [0] is the NEXT from the first click, so the BACK from page2 lands at [1].
			Assert.Equal(page2, m_ctx.m_events[1].Key);
			Assert.Equal(enumGUIEvent.GUIEVENT_BACK, m_ctx.m_events[1].Value);

			// The engine shows the first page again, then keeps it shown.
			m_container.ShowPage(page1, new ArrayList { "One", "Two" });
			Assert.Equal(2, page1.m_iActive);
			Assert.False(Enabled("m_btnBack"));
			Click("m_btnNext");
			// ShowPage(null, null) returns 0 and re-enables Next without calling OnSetActive
			// again, so the count stays at 2.
			Assert.Equal(0, m_container.ShowPage(null, null));
			Assert.Equal(2, page1.m_iActive);
			Assert.True(Enabled("m_btnNext"));
		}

		[Fact]
		public void Cancel_AsksAndEndsTheRunOnYes()
		{
			TestPage page = NewPage(0);
			m_container.ShowPage(page, new ArrayList());

			foreach(DialogResult res in new[] { DialogResult.No, DialogResult.Yes })
			{
				// BeginInvoke is used because the click opens a modal confirmation; Invoke would
				// block until it closed. The No answer adds no event, and Yes adds the single
				// CANCEL event.
				m_container.BeginInvoke(new MethodInvoker(((Button)Find("m_btnCancel")).PerformClick));
				AnswerMessageBox(res);
			}
			Assert.Equal(new KeyValuePair<IStep, enumGUIEvent>(page, enumGUIEvent.GUIEVENT_CANCEL),
				Assert.Single(m_ctx.m_events));

			m_container.Finish();
			Assert.True(m_container.IsDisposed || !m_container.Visible);
		}

		[Fact]
		public void ShowMessage_FromAStepThreadAnswersTheButtonPressed()
		{
			m_container.ShowPage(NewPage(0), new ArrayList());
			// Retry/Cancel/Ignore is shown as Abort/Retry/Ignore: its Abort answers Cancel.
			Task<enumMSGResults> task = Task.Run(() => m_container.ShowMessage(null, "V-52410-301-6\n\nFailed", "",
				enumMSGFLAGS.RetryCancelIgnore, enumMSGDEFAULTBTN.Cancel, enumMSGICON.Error, "", null));
			AnswerMessageBox(DialogResult.Abort);
			Assert.Equal(enumMSGResults.Cancel, task.Result);

			task = Task.Run(() => m_container.ShowMessage(null, "Go on?", "", enumMSGFLAGS.MB_YESNO | enumMSGFLAGS.WARNING,
				enumMSGDEFAULTBTN.BUTTON2, enumMSGICON.MBICON_NONE, "", null));
			AnswerMessageBox(DialogResult.No);
			Assert.Equal(enumMSGResults.No, task.Result);
		}

		/// <summary>Waits for the message box over the window and closes it with the answer.</summary>
		void AnswerMessageBox(DialogResult res)
		{
			// The loop polls up to 100 times at 100 ms each, about ten seconds in all, before
			// giving up with a TimeoutException.
			for(int i = 0; i < 100; i++)
			{
				Thread.Sleep(100);
				bool bAnswered = (bool)m_container.Invoke(new Func<bool>(() =>
				{
					foreach(Form frm in Application.OpenForms)
					{
						// Any open form other than the container counts as the message box;
						// setting DialogResult on a modal form closes it.
						if(frm != m_container)
						{
							frm.DialogResult = res;
							return true;
						}
					}
					return false;
				}));
				if(bAnswered)
				{
					// The pause gives the code that showed the dialog time to resume before the
					// caller asserts on the result.
					Thread.Sleep(200);
					return;
				}
			}
			throw new TimeoutException("no message box");
		}
	}
}
