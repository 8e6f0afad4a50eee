using System;
using System.Data;

namespace CCCommonInterfaces
{
	/// <summary>
	/// The node side of a plug-in, reached over .NET Remoting by its class name. A caller opens a
	/// session (its log context and last error live there), discovers or commits, then closes it.
	/// </summary>
	public interface IPluginRemote : IDisposable
	{
		int OpenSession(ref int hSession);
		int CloseSession(int hSession);
		int Discover(int hSession, ref string strXML);
		int Commit(int hSession, ref DataSet dsCommit, string strTableName);
		int Commit(int hSession, ref DataTable dtCommit);
		int Commit(int hSession, ref string strXML);
		int GetLastError(int hSession, ref string strError);
		int SetLastError(int hSession, string strError);
		int GetCCFVersion(int hSession, string i_strVersionCaller, string i_strRuntimeCaller, string i_strCCFVersionCaller,
			ref string o_pstrVersionCallee, ref string o_pstrRuntimeCallee, ref string o_pstrCCFVersionCallee, ref string o_pstrError);
	}

	/// <summary>
	/// The caller side of a plug-in: it sends each row of its Discover table to the node's
	/// IPluginRemote and takes each node's result in OnDiscover, or its failure in OnError.
	/// </summary>
	public interface IPluginProxy : IDisposable
	{
		int Discover();
		int OnDiscover(string strCurrentNode, string strResultXML);
		int Commit(string strTableName, string strFilter);
		int Commit();
		int OnCommit(DataRow drCommit);
		int OnCommit(DataTable dtCommit);
		int GetDataRW(ref DataSet dsRep);
		int SetBoundPlugin(IPluginRemote pBoundPlugin);
		int GetBoundPlugin(ref IPluginRemote ppBoundPlugin);
		int OnError(DataRow drFailed, Exception ex);
	}
}
