using System;
using System.Windows.Forms;
using CCCommonInterfaces;

namespace FormContainer
{
	/// <summary>
	/// A page of the wizard window. The container calls OnSetActive each time it shows the
	/// page, OnWizardNext on Next (a non-zero result keeps the page) and OnWizardBack on Back.
	/// </summary>
	public class WizardPage : UserControl
	{
		private IStep m_objStep;

		public virtual bool OnSetActive()
		{
			return true;
		}

		public virtual int OnWizardNext()
		{
			return 0;
		}

		public virtual int OnWizardBack()
		{
			return 0;
		}

		/// <summary>The step this page belongs to.</summary>
		public IStep GetStep()
		{
			return m_objStep;
		}

		public void SetStep(IStep objStep)
		{
			m_objStep = objStep;
		}
	}
}
