/*
 * Holds shared result codes, registry value names under the framework's HKLM key, and a fixed
 * table of message texts that GetMessageString looks up by id and fills from its arguments.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace CommonUtility
{
    public class GlobalConstants
    {
        public const int VXCCF_SUCCESS = 0;
        public const int VXCCFERROR = 1;
        public const int MSG_LPO_SUCCESS = 0;
        public const int MSG_LPO_ERROR = 1;
    }

    /// <summary>
    /// The HKLM key of the plug-in framework's settings.
    /// </summary>
    public class CVxCCFInfo
    {
        public static string m_cvstrSubKey = "SOFTWARE\\Gardetec\\Volume Manager 5.5\\CCF";
    }

    /// <summary>
    /// Value names under CVxCCFInfo.m_cvstrSubKey.
    /// </summary>
    public class VxRegistry
    {
        public const string VXKEY_CCF_INFO_ClientTimeout = "ClientTimeout";
        public const string VXKEY_CCF_INFO_Port = "Port";
        public const string VXKEY_CCF_INFO_LocalNodeAddress = "LocalNodeAddress";
        public const string VXKEY_CCF_INFO_SQLConnectionOptions = "SQLConnectionOptions";
    }

    /// <summary>
    /// Message texts by message id; %1, %2 ... are filled from the arguments.
    /// </summary>
    public class CMngResourceUtil
    {
        /// <summary>
        /// Keys are the ids cast to signed int so they match the int iMsgId lookup; a boxed uint
        /// key would never equal it.
        /// </summary>
        private static Hashtable m_htMessages = new Hashtable()
        {
            { unchecked((int)0xC1310006), "SQL discovery ran out of memory: the session has no log context." },
            { unchecked((int)0xC1310007), "SQL discovery failed." },
            { unchecked((int)0xC131000A), "The DBMS driver is not licensed for the SQL Server instances: %1" },
        };

        public static unsafe int GetMessageString(void* hModule, int iMsgId, ref string strText, object[] args)
        {
            string strFormat = m_htMessages[iMsgId] as string;
            if (strFormat == null)
            {
                // An unknown id leaves strText as the caller passed it.
                return GlobalConstants.VXCCFERROR;
            }
            // Each %n (n from 1 to 9) takes args[n-1]; with args null or shorter than n it stays
            // as written, so "%1 and %2" with the one arg "X" gives "X and %2".
            strText = Regex.Replace(strFormat, "%([1-9])", m => (args != null && args.Length >= m.Groups[1].Value[0] - '0') ? Convert.ToString(args[m.Groups[1].Value[0] - '1']) : m.Value);
            return GlobalConstants.VXCCF_SUCCESS;
        }
    }
}
