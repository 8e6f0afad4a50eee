using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace CommonUtility
{
	/// <summary>
	/// The messages of a module by id. The texts are the resources "&lt;module&gt;_Res" shipped in
	/// the module's own assembly, keyed by the id in hex (e.g. C12D0004); {0}.. take the args.
	/// </summary>
	public class CMngResource
	{
		private ResourceManager m_resMgr;
		private CultureInfo m_culture;

		public CMngResource(string strModule, uint uiLCID)
		{
			m_resMgr = new ResourceManager(strModule + "_Res", Assembly.Load(strModule));
			try
			{
				m_culture = new CultureInfo((int)uiLCID);
			}
			catch(ArgumentException)
			{
				m_culture = CultureInfo.InvariantCulture;
			}
		}

		//Returns 0 and the formatted text, or 1 and the id when there is no such message
		public int GetMessageString(int iMsgID, ref string strMsg, object[] args)
		{
			string strKey = ((uint)iMsgID).ToString("X8");
			string strText = m_resMgr.GetString(strKey, m_culture);
			if(strText == null)
			{
				strMsg = "0x" + strKey;
				return 1;
			}
			strMsg = (args == null) ? strText : string.Format(strText, args);
			return 0;
		}
	}
}
