using System;

namespace LogFrmWork
{
	/// <summary>
	/// The log every step, plug-in and the engine write to.
	/// </summary>
	public interface ILogContext
	{
		void LogDebugMsg(int iCategory, int iLevel, string strWhere, string strMsg);
		void LogFunctionEntry(string strFunction);
		void LogFunctionExit(string strFunction);
		void LogInfo(string strFunction, string strMsg);
		void LogWarning(string strFunction, string strMsg);
		void LogError(string strFunction, string strMsg);
		void LogFatalError(string strFunction, string strMsg);
		void LogDbg(string strFunction, string strMsg);
	}
}

