using System;
using System.Windows.Forms;

namespace software_ippt
{
	// Trial / registration information dialog, opened from the licence tab of the settings (declaration only so far)
	public class TrialInfo : Form
	{
		private CLangController mLangController;

		public void InitializeLanguageSet(CLangController in_lc)
		{
			mLangController = in_lc;
		}

		public void ShowRegistration()
		{
			throw new NotImplementedException("TrialInfo dialog");
		}
	}
}
