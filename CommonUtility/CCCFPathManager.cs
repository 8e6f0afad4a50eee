using System;
using System.IO;

namespace CommonUtility
{
	/// <summary>
	/// The folders under the program's own folder: context help and per-language resources.
	/// </summary>
	public class CCCFPathManager
	{
		private string m_strBaseDir = AppDomain.CurrentDomain.BaseDirectory;

		public string GetCtxtHelpPath()
		{
			return Path.Combine(m_strBaseDir, "Help");
		}

		//LCID 0 is the neutral language, beside the program
		public string GetResourcePath(int iLCID, string strModule)
		{
			string strDir = (iLCID == 0) ? m_strBaseDir : Path.Combine(m_strBaseDir, iLCID.ToString());
			return Path.Combine(strDir, strModule + "_Res.dll");
		}
	}
}
