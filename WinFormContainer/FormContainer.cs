using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CCCommonInterfaces;

namespace FormContainer
{
	/// <summary>
	/// The wizard window the engine shows its GUI steps in: the solution's title, the
	/// left-hand list of steps, the page with its title and subtitle, a status line and
	/// Help/Back/Next/Cancel. The engine thread waits while a page is shown, so the window
	/// runs on its own STA thread; calls from other threads are marshalled to it.
	/// </summary>
	public class FormContainer : Form, ICCGUIStepContainer
	{
		private delegate int ShowPageHandler(IStep objStep, ArrayList arrLHSPanel);
		private delegate enumMSGResults ShowMessageHandler(object objOwner, string strMsg, string strCaption,
			enumMSGFLAGS flags, enumMSGDEFAULTBTN defBtn, enumMSGICON icon, string strHelpLink, object objExtra);

		private IContextInfo m_objCtxt;
		private IStep m_objCurrStep;
		private WizardPage m_objCurrPage;
		private WizardPage m_objFirstPage;
		private string m_strCurrLHSEntry;
		private string m_strHelpFile;
		private string m_strHelpID;
		private bool m_bFinished;
		private Thread m_tUI;
		private readonly ManualResetEvent m_evtUIReady = new ManualResetEvent(false);

		private Label m_lblTitle;
		private Label m_lblSubTitle;
		private ListBox m_lstLHS;
		private Panel m_pnlPage;
		private PictureBox m_picStatus;
		private Label m_lblStatus;
		private Label m_lblProgress;
		private Button m_btnHelp;
		private Button m_btnBack;
		private Button m_btnNext;
		private Button m_btnCancel;

		public FormContainer()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Panel pnlHeader = new Panel();
			Panel pnlBottom = new Panel();
			m_lblTitle = new Label();
			m_lblSubTitle = new Label();
			m_lstLHS = new ListBox();
			m_pnlPage = new Panel();
			m_picStatus = new PictureBox();
			m_lblStatus = new Label();
			m_lblProgress = new Label();
			m_btnHelp = new Button();
			m_btnBack = new Button();
			m_btnNext = new Button();
			m_btnCancel = new Button();

			m_lblTitle.Font = new Font(Font, FontStyle.Bold);
			m_lblTitle.SetBounds(12, 8, 770, 20);
			m_lblSubTitle.SetBounds(24, 30, 760, 28);
			pnlHeader.BackColor = Color.White;
			pnlHeader.Dock = DockStyle.Top;
			pnlHeader.Height = 62;
			pnlHeader.Controls.Add(m_lblTitle);
			pnlHeader.Controls.Add(m_lblSubTitle);

			m_lstLHS.Dock = DockStyle.Left;
			m_lstLHS.Width = 170;
			m_lstLHS.IntegralHeight = false;
			m_lstLHS.ItemHeight = 20;
			m_lstLHS.SelectionMode = SelectionMode.None;
			m_lstLHS.DrawMode = DrawMode.OwnerDrawFixed;
			m_lstLHS.DrawItem += new DrawItemEventHandler(OnDrawLHSItem);

			m_pnlPage.Dock = DockStyle.Fill;

			m_picStatus.SetBounds(8, 6, 16, 16);
			m_picStatus.SizeMode = PictureBoxSizeMode.StretchImage;
			m_lblStatus.SetBounds(28, 6, 760, 16);
			m_lblProgress.SetBounds(8, 26, 780, 16);
			m_btnHelp.Name = "m_btnHelp";
			m_btnBack.Name = "m_btnBack";
			m_btnNext.Name = "m_btnNext";
			m_btnCancel.Name = "m_btnCancel";
			m_lstLHS.Name = "m_lstLHS";
			m_lblTitle.Name = "m_lblTitle";
			m_btnHelp.SetBounds(8, 48, 80, 24);
			m_btnHelp.Text = "&Help";
			m_btnHelp.Click += new EventHandler(OnHelpClick);
			m_btnBack.SetBounds(538, 48, 80, 24);
			m_btnBack.Text = "< &Back";
			m_btnBack.Click += new EventHandler(OnBackClick);
			m_btnNext.SetBounds(620, 48, 80, 24);
			m_btnNext.Click += new EventHandler(OnNextClick);
			m_btnCancel.SetBounds(712, 48, 80, 24);
			m_btnCancel.Text = "Cancel";
			m_btnCancel.Click += new EventHandler(OnCancelClick);
			pnlBottom.Dock = DockStyle.Bottom;
			pnlBottom.Height = 80;
			pnlBottom.Controls.AddRange(new Control[] { m_picStatus, m_lblStatus, m_lblProgress,
				m_btnHelp, m_btnBack, m_btnNext, m_btnCancel });

			// Docking goes from the last control added to the first: header and buttons span
			// the whole width, the list takes the left of the rest and the page fills it.
			Controls.Add(m_pnlPage);
			Controls.Add(m_lstLHS);
			Controls.Add(pnlBottom);
			Controls.Add(pnlHeader);

			ClientSize = new Size(800, 560);
			StartPosition = FormStartPosition.CenterScreen;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			AcceptButton = m_btnNext;
		}

		public void SetContext(IContextInfo objCtxt)
		{
			m_objCtxt = objCtxt;
		}

		/// <summary>
		/// Shows the step's page (a WizardPageStep is its own page, a WizardStep gives
		/// GetPage()) and returns at once; null keeps the page shown now. Returns 1 when the
		/// step has no page, which ends the run.
		/// </summary>
		public int ShowPage(IStep objStep, ArrayList arrLHSPanel)
		{
			if(m_tUI == null)
			{
				m_tUI = new Thread(new ThreadStart(RunUIThread));
				m_tUI.SetApartmentState(ApartmentState.STA);
				m_tUI.IsBackground = true;
				m_tUI.Start();
				m_evtUIReady.WaitOne();
			}
			return (int)Invoke(new ShowPageHandler(DoShowPage), objStep, arrLHSPanel);
		}

		/// <summary>
		/// The window's handle is made here first, so the window (and every page added to
		/// it) belongs to this thread and Invoke reaches it.
		/// </summary>
		private void RunUIThread()
		{
			CreateHandle();
			m_evtUIReady.Set();
			Application.Run(this);
		}

		private int DoShowPage(IStep objStep, ArrayList arrLHSPanel)
		{
			if(objStep != null)
			{
				WizardPage objPage = objStep as WizardPage;
				if(objPage == null && objStep is WizardStep)
				{
					objPage = ((WizardStep)objStep).GetPage();
					if(objPage != null)
					{
						objPage.SetStep(objStep);
					}
				}
				if(objPage == null)
				{
					return 1;
				}

				m_objCurrStep = objStep;
				if(objPage != m_objCurrPage)
				{
					if(m_objCurrPage != null)
					{
						m_pnlPage.Controls.Remove(m_objCurrPage);
					}
					objPage.Dock = DockStyle.Fill;
					m_pnlPage.Controls.Add(objPage);
					m_objCurrPage = objPage;
				}
				if(m_objFirstPage == null)
				{
					m_objFirstPage = objPage;
				}

				ShowStepInfo(objStep.GetCurrStepInfo() as DataRow, arrLHSPanel);
				objPage.OnSetActive();
			}

			m_btnBack.Enabled = m_objCurrPage != m_objFirstPage;
			m_btnNext.Enabled = true;
			return 0;
		}

		/// <summary>
		/// Fills the title, subtitle, Next caption and left-hand list from the ChildStep row.
		/// </summary>
		private void ShowStepInfo(DataRow rowStepInfo, ArrayList arrLHSPanel)
		{
			m_lblTitle.Text = GetColText(rowStepInfo, "Title");
			m_lblSubTitle.Text = GetColText(rowStepInfo, "SubTitle");
			m_btnNext.Text = GetColText(rowStepInfo, "NextBtnCaption") ?? "&Next >";
			m_strCurrLHSEntry = GetColText(rowStepInfo, "LHSEntry");
			m_strHelpID = GetColText(rowStepInfo, "HelpID");

			DataTable tblSolution = rowStepInfo == null ? null : rowStepInfo.Table.DataSet.Tables["Solution"];
			if(tblSolution != null && tblSolution.Rows.Count > 0)
			{
				Text = GetColText(tblSolution.Rows[0], "FeatureTitle");
				m_strHelpFile = GetColText(tblSolution.Rows[0], "HelpFileName");
			}
			m_btnHelp.Enabled = !string.IsNullOrEmpty(m_strHelpFile);

			if(arrLHSPanel != null)
			{
				m_lstLHS.Items.Clear();
				m_lstLHS.Items.AddRange(arrLHSPanel.ToArray());
			}
			m_lstLHS.Invalidate();
		}

		private static string GetColText(DataRow row, string strCol)
		{
			if(row == null || !row.Table.Columns.Contains(strCol) || row.IsNull(strCol))
			{
				return null;
			}
			return row[strCol].ToString();
		}

		/// <summary>The current step's entry is drawn bold with a marker.</summary>
		private void OnDrawLHSItem(object sender, DrawItemEventArgs e)
		{
			if(e.Index < 0)
			{
				return;
			}
			string strEntry = m_lstLHS.Items[e.Index].ToString();
			bool bCurr = strEntry == m_strCurrLHSEntry;
			e.DrawBackground();
			using(Font fnt = new Font(e.Font, bCurr ? FontStyle.Bold : FontStyle.Regular))
			{
				TextRenderer.DrawText(e.Graphics, (bCurr ? "> " : "   ") + strEntry, fnt, e.Bounds,
					e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
		}

		private void OnNextClick(object sender, EventArgs e)
		{
			// Any non-zero answer keeps the page.
			if(m_objCurrPage.OnWizardNext() != 0)
			{
				return;
			}
			SendGUIEvent(enumGUIEvent.GUIEVENT_NEXT);
		}

		private void OnBackClick(object sender, EventArgs e)
		{
			if(m_objCurrPage.OnWizardBack() != 0)
			{
				return;
			}
			SendGUIEvent(enumGUIEvent.GUIEVENT_BACK);
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			if(MessageBox.Show(this, "Do you want to cancel the wizard?", Text, MessageBoxButtons.YesNo,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}
			SendGUIEvent(enumGUIEvent.GUIEVENT_CANCEL);
		}

		/// <summary>
		/// Tells the engine what the user did; Back and Next stay off until it shows a page.
		/// </summary>
		private void SendGUIEvent(enumGUIEvent enumEvt)
		{
			m_btnBack.Enabled = false;
			m_btnNext.Enabled = false;
			m_objCtxt.OnGUIEvent(m_objCurrStep, enumEvt);
		}

		private void OnHelpClick(object sender, EventArgs e)
		{
			Help.ShowHelp(this, m_strHelpFile, HelpNavigator.TopicId, m_strHelpID);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Closing the window is a Cancel; only Finish closes it.
			if(!m_bFinished)
			{
				e.Cancel = true;
				OnCancelClick(this, EventArgs.Empty);
			}
			base.OnFormClosing(e);
		}

		public void Finish()
		{
			if(m_tUI == null || m_bFinished)
			{
				return;
			}
			m_bFinished = true;
			Invoke(new MethodInvoker(Close));
			m_tUI.Join();
		}

		/// <summary>
		/// Shows the (UMI-labelled) text in a message box over the window and answers the
		/// button pressed.
		/// </summary>
		public enumMSGResults ShowMessage(object objOwner, string strMsg, string strCaption,
			enumMSGFLAGS flags, enumMSGDEFAULTBTN defBtn, enumMSGICON icon, string strHelpLink, object objExtra)
		{
			if(InvokeRequired)
			{
				return (enumMSGResults)Invoke(new ShowMessageHandler(ShowMessage), objOwner, strMsg, strCaption,
					flags, defBtn, icon, strHelpLink, objExtra);
			}

			int iButtons = (int)flags & 0xF;
			int iDefBtn = (int)defBtn;
			// Retry/Cancel/Ignore has no WinForms set: Abort/Retry/Ignore stands in, with its
			// Abort answering Cancel.
			bool bRetryCancelIgnore = iButtons == (int)enumMSGFLAGS.RetryCancelIgnore;
			if(bRetryCancelIgnore)
			{
				iButtons = (int)MessageBoxButtons.AbortRetryIgnore;
				iDefBtn = iDefBtn == 2 ? 2 : 1 - iDefBtn;
			}

			MessageBoxIcon mbIcon = (MessageBoxIcon)((int)flags & 0xF0);
			switch(icon)
			{
				case enumMSGICON.MSGICON_INFO: mbIcon = MessageBoxIcon.Information; break;
				case enumMSGICON.MSGICON_WARN: mbIcon = MessageBoxIcon.Warning; break;
				case enumMSGICON.MSGICON_ERROR: mbIcon = MessageBoxIcon.Error; break;
			}

			DialogResult res = MessageBox.Show(Visible ? this : null, strMsg,
				string.IsNullOrEmpty(strCaption) ? Text : strCaption, (MessageBoxButtons)iButtons, mbIcon,
				(MessageBoxDefaultButton)(iDefBtn << 8));
			if(bRetryCancelIgnore && res == DialogResult.Abort)
			{
				res = DialogResult.Cancel;
			}
			return (enumMSGResults)res;
		}

		public void UpdateStatus(string strStatus)
		{
			UpdateStatus(strStatus, null);
		}

		public void UpdateStatus(string strStatus, Bitmap bmpIcon)
		{
			if(InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { UpdateStatus(strStatus, bmpIcon); }));
				return;
			}
			m_lblStatus.Text = strStatus;
			m_picStatus.Image = bmpIcon;
		}

		public void UpdateProgressStatus(string strStatus)
		{
			if(InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { UpdateProgressStatus(strStatus); }));
				return;
			}
			m_lblProgress.Text = strStatus;
		}
	}
}
