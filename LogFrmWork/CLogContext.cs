/*
 * Appends one formatted line per call to a single file. Every public method funnels into Write,
 * which builds the line and appends it under a per-instance lock. A null path turns every call
 * into a no-op.
 */
using System;
using System.IO;

namespace LogFrmWork
{
	/// <summary>
	/// Writes log lines to one file; the level filters LogDebugMsg lines
	/// (0 errors only ... higher levels more detail).
	/// </summary>
	public class CLogContext : ILogContext
	{
		private readonly string m_strLogFile;
		private readonly int m_iLevel;
		private readonly object m_objLock = new object();

		public CLogContext(string strLogFile, int iLevel)
		{
			m_strLogFile = strLogFile;
			m_iLevel = iLevel;
			if(m_strLogFile != null)
			{
				// The path is made absolute first, so a bare file name such as PluginHost.log gets
				// the current directory rather than an empty directory name.
				string strDir = Path.GetDirectoryName(Path.GetFullPath(m_strLogFile));
				Directory.CreateDirectory(strDir);
			}
		}

		public void LogDebugMsg(int iCategory, int iLevel, string strWhere, string strMsg)
		{
			// The category is ignored; a context at level 4 writes debug levels 1 to 4 and drops
			// 5.
			if(iLevel <= m_iLevel)
			{
				Write("DEBUG" + iLevel, strWhere, strMsg);
			}
		}

		public void LogFunctionEntry(string strFunction)
		{
			Write("ENTRY", strFunction, "");
		}

		public void LogFunctionExit(string strFunction)
		{
			Write("EXIT", strFunction, "");
		}

		public void LogInfo(string strFunction, string strMsg)
		{
			Write("INFO", strFunction, strMsg);
		}

		public void LogWarning(string strFunction, string strMsg)
		{
			Write("WARNING", strFunction, strMsg);
		}

		public void LogError(string strFunction, string strMsg)
		{
			Write("ERROR", strFunction, strMsg);
		}

		public void LogFatalError(string strFunction, string strMsg)
		{
			Write("FATAL", strFunction, strMsg);
		}

		public void LogDbg(string strFunction, string strMsg)
		{
			Write("DBG", strFunction, strMsg);
		}

		private void Write(string strKind, string strWhere, string strMsg)
		{
			if(m_strLogFile == null)
			{
				return;
			}
			// Each line holds the local time to milliseconds, the managed thread id in brackets,
			// the kind, the location, a colon, the message and a newline.
			string strLine = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2} {3}: {4}{5}",
				DateTime.Now, System.Threading.Thread.CurrentThread.ManagedThreadId,
				strKind, strWhere, strMsg, Environment.NewLine);
			// The lock serializes appends from threads sharing this instance; each append opens
			// and closes the file.
			lock(m_objLock)
			{
				File.AppendAllText(m_strLogFile, strLine);
			}
		}
	}
}
