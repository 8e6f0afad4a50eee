using System;
using CCCommonInterfaces;

namespace FormContainer
{
	/// <summary>
	/// A GUI step whose page is a separate WizardPage.
	/// </summary>
	public class WizardStep : CStep
	{
		public virtual WizardPage GetPage()
		{
			return null;
		}
	}
}
