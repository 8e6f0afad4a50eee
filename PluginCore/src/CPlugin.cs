/*
 * Client side of a plug-in's discovery. Discover takes the proxy's Discover table and sends each
 * row on its own, as XML, to the remote plug-in of that row's node over TCP remoting. It hands the
 * answer to the proxy's OnDiscover, or the failure to its OnError. The remote call runs on a
 * background thread bounded by m_dwTimeout, and its result or exception comes back through
 * captured locals. Logging goes through the context set by SetContext, falling back to a log that
 * writes nothing.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using CCCommonInterfaces;
using CommonUtility;
using LogFrmWork;

/// <summary>
/// The client engine of a plug-in: sends each Discover row to the remote plug-in of its node and
/// hands the node's answer to the proxy's OnDiscover, or the failure to its OnError.
/// </summary>
public abstract partial class CPlugin
{
    public enum Operation { CommitOp, DiscoverOp }

    private IContextInfo m_objCtxt;
    // The address this machine's own node is reached at (a setting); other nodes by their name.
    protected static string m_strLocalNodeAddress = null;
    /// <summary>
    /// Its null path makes Write return at once, so GetLogObject always has something to call, even
    /// with no context.
    /// </summary>
    private static readonly ILogContext s_objNoLog = new CLogContext(null, 0);

    public abstract int Discover();
    public abstract int OnDiscover(string strCurrentNode, string strResultXML);
    public abstract int Commit(string strTableName, string strFilter);
    public abstract int Commit();
    public abstract int OnCommit(DataTable pCommitTable);
    public abstract int GetDataRW(ref DataSet pdataSet);
    public abstract int SetBoundPlugin(IPluginRemote pBoundPlugin);
    public abstract int GetBoundPlugin(ref IPluginRemote ppBoundPlugin);
    public abstract int OnError(DataRow failedrow, Exception ex);
    public abstract void Dispose();

    public void SetContext(IContextInfo objCtxt)
    {
        m_objCtxt = objCtxt;
    }

    public ILogContext GetLogObject()
    {
        ILogContext objLog = (m_objCtxt == null) ? null : m_objCtxt.GetLogObject();
        return objLog ?? s_objNoLog;
    }

    private static void SetLCID()
    {
        m_LCID = (uint)CultureInfo.CurrentCulture.LCID;
    }

    /// <summary>
    /// Adds the untyped request tables every plug-in repository carries.
    /// </summary>
    public static void UpdateSchema(DataSet dataSet)
    {
        // Existing tables are left as they are, so a second call adds nothing.
        if (!dataSet.Tables.Contains("Discover"))
        {
            DataTable table = dataSet.Tables.Add("Discover");
            table.Columns.Add("IP", typeof(string));
            table.Columns.Add("Recursive", typeof(bool));
            table.Columns.Add("Filter", typeof(string));
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Mode", typeof(string));
            table.Columns.Add("ErrorCode", typeof(int));
            table.Columns.Add("ErrorString", typeof(string));
        }
        if (!dataSet.Tables.Contains("Commit"))
        {
            DataTable table = dataSet.Tables.Add("Commit");
            table.Columns.Add("IP", typeof(string));
            table.Columns.Add("TableName", typeof(string));
            table.Columns.Add("Filter", typeof(string));
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Mode", typeof(string));
            table.Columns.Add("ErrorCode", typeof(int));
            table.Columns.Add("ErrorString", typeof(string));
        }
    }

    public int Discover(IPluginProxy pProxyPlugin)
    {
        DataSet dataSet = null;
        DataTable discoverTable = null;
        DataRow[] rows = null;
        // One failed row makes the whole call return VXCCFERROR, while the rows after it are still
        // sent.
        int iRc = GlobalConstants.VXCCF_SUCCESS;

        pProxyPlugin.GetDataRW(ref dataSet);
        discoverTable = dataSet.Tables["Discover"];
        // The requests are committed first, so a result the proxy rolls back keeps them.
        discoverTable.AcceptChanges();
        // Select() returns every row as an array, so the loop walks a fixed set even if the
        // proxy's callbacks change the table.
        rows = discoverTable.Select();

        foreach (DataRow row in rows)
        {
            string strNode = row["IP"] as string;
            try
            {
                DataSet dsRequest = new DataSet("DiscoverDataset");
                CloneRowIntoDataSet(row, dsRequest);
                string strXML = dsRequest.GetXml();

                string strUrl = String.Format("tcp://{0}:{1}/{2}", GetNodeAddress(strNode), m_dwPort, m_strPluginClass);
                GetLogObject().LogDebugMsg(0, 2, "CPlugin::Discover", "Discovering " + strUrl);
                // GetObject only builds a proxy; nothing reaches the node until
                // CallRemoteDiscover, so an unreachable node fails there.
                IPluginRemote pRemotePlugin = (IPluginRemote)Activator.GetObject(typeof(IPluginRemote), strUrl);
                pProxyPlugin.SetBoundPlugin(pRemotePlugin);

                CallRemoteDiscover(pRemotePlugin, ref strXML);
                // The node is reported by the name in the row, not by the address GetNodeAddress
                // chose.
                pProxyPlugin.OnDiscover(strNode + ":" + m_dwPort, strXML);
            }
            catch (Exception e)
            {
                GetLogObject().LogDebugMsg(0, 1, "CPlugin::Discover", e.Message);
                pProxyPlugin.OnError(row, e);
                iRc = GlobalConstants.VXCCFERROR;
            }
        }
        return iRc;
    }

    private static string GetNodeAddress(string strNode)
    {
        // Only a row naming this machine, compared without regard to case, is sent to the
        // configured local address. With no setting, every name is used as given.
        if (m_strLocalNodeAddress != null && 0 == String.Compare(strNode, Environment.MachineName, true))
        {
            return m_strLocalNodeAddress;
        }
        return strNode;
    }

    /// <summary>
    /// Opens a session on the node, discovers and closes it, within the client time limit.
    /// </summary>
    private void CallRemoteDiscover(IPluginRemote pRemotePlugin, ref string strXML)
    {
        string strResult = strXML;
        Exception excp = null;
        // The call runs on its own thread so Join can bound it; strResult and excp are the only
        // way its outcome gets back.
        Thread tCall = new Thread(delegate()
        {
            try
            {
                int hSession = 0;
                pRemotePlugin.OpenSession(ref hSession);
                SetSessionHandle(hSession);
                pRemotePlugin.Discover(hSession, ref strResult);
                pRemotePlugin.CloseSession(hSession);
            }
            catch (Exception e)
            {
                excp = e;
            }
        });
        tCall.IsBackground = true;
        tCall.Start();
        // On timeout the call is left running on its background thread and strXML keeps the
        // request. The TimeoutException reaches Discover's per-row catch.
        if (!tCall.Join((int)m_dwTimeout))
        {
            throw new TimeoutException(String.Format("The node did not answer within {0} ms.", m_dwTimeout));
        }
        // A failure inside the thread is rethrown here, so it lands in the same catch as a
        // timeout.
        if (excp != null)
        {
            throw excp;
        }
        strXML = strResult;
    }
}
