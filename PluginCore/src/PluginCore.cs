/*
 * Covers both ends of a plugin remoting layer. CPluginRemoteBase is the remotable base class. On
 * construction it impersonates the calling Windows identity. It also hands out integer session
 * handles and keeps per-session values, such as a log context and the last error text, in one
 * shared static CContextHolder. CPlugin is the proxy side: its first construction in a process
 * registers a TCP channel whose binary formatter is followed by an NTLM security sink, then reads
 * port, node address, timeout and caller version from the registry into static fields.
 * GetRowFromXML turns a commit or discover XML payload into a single DataRow with its error
 * columns reset.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Security;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.InteropServices;
using System.Xml;
using Microsoft.Win32;
using System.Security.Principal;
using System.Collections.Generic;
using Microsoft.VisualC;
using LogFrmWork;
using CCCommonInterfaces;
using VxSecurity;
using CommonUtility;

internal partial class CContextHolder
{
    /// <summary>
    /// Maps a session handle to that session's own Hashtable of named values; a handle with no
    /// entry reads as null.
    /// </summary>
    private Hashtable m_htContext;
    private static unsafe CCriticalSection* m_pCritSection = null;

    /// <summary>
    /// Two-level lookup: first the session's table, then the name within it. Either level missing
    /// yields null, so a caller cannot tell an unknown session from an unset name.
    /// </summary>
    public object GetValue(int hSession, string strValName)
    {
        object val = null;
        Hashtable htContext = null;

        val = m_htContext[hSession];

        if(val != null)
        {
            htContext = (Hashtable)val;
            val = htContext[strValName];
        }
        return val;
    }
    /// <summary>
    /// Dropping the handle discards every value of the session at once; an unknown handle changes
    /// nothing.
    /// </summary>
    public void RemoveSession(int hSession)
    {
        Hashtable htContext = null;
        htContext = (Hashtable)m_htContext[hSession];
        if( htContext != null)
        {
            m_htContext.Remove(hSession);
        }
    }
}

public abstract class CPluginRemoteBase:MarshalByRefObject, CCCommonInterfaces.IPluginRemote, IDisposable
{
    ////////////////////////////////////
    // MANAGE SESSIONS
    ////////////////////////////////////

    public static string m_strCCFVersionCallee = null;
    /// <summary>
    /// Static, so every instance in the process shares one session table; OpenSession and
    /// CloseSession lock on this object.
    /// </summary>
    private static CContextHolder m_CtxHolder = new CContextHolder();
    /// <summary>
    /// Last handle issued; the first OpenSession returns 1 and each later one returns the next
    /// integer.
    /// </summary>
    private static int m_hLastSession = 0;
    // The log each new session writes to; the host program points it at its log file.
    public static ILogContext m_pSessionLog = new CLogContext(null, 0);
    /// <summary>
    /// Stays null if the constructor's impersonation failed, and UndoImpersonation then reports an
    /// error instead of undoing.
    /// </summary>
    WindowsImpersonationContext m_windowsImpersonationContext;
    protected int m_LCID;


    public CPluginRemoteBase()
    {
        RegistryKey sKeyLM = null;
        RegistryKey sKeyCCF = null;
        Object oCCFVersionCallee = null;
        Exception oExcep = null;
        
        try
        {

            // The cast throws when the thread principal's identity is not a WindowsIdentity, and
            // the catch below absorbs it. On success this thread runs as that identity until
            // UndoImpersonation.
            WindowsIdentity oWinIdentity = (WindowsIdentity) Thread.CurrentPrincipal.Identity;
            m_windowsImpersonationContext = oWinIdentity.Impersonate();

            //capcture callee CCF version
            if(m_strCCFVersionCallee == null)
            {
                oCCFVersionCallee = null;
                sKeyCCF = null;
                sKeyLM = null;
                // The callee version is read once per process. If anything throws before the
                // assignment, the static stays null and the next construction tries again. A
                // missing key or value stores "--" instead.
                sKeyLM = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "");
                if(sKeyLM != null)
                {
                    sKeyCCF = sKeyLM.OpenSubKey("SOFTWARE\\Gardetec\\Volume Manager 5.5\\CCF", false);
                    if(sKeyCCF != null)
                    {
                        oCCFVersionCallee = sKeyCCF.GetValue("Version");
                    }
                }
                m_strCCFVersionCallee = (oCCFVersionCallee != null) ? (string) oCCFVersionCallee : "--";

            }
        }
        catch(Exception e)
        {
            oExcep = e;
            Object x = oExcep.Message;
        }
    }

    private void ReleaseImpersonation()
    {
        UndoImpersonation();
    }

    public virtual int Commit(int hSession,ref DataSet dsCommit,string strTableName)
    {
        int iRc = 1;
        return iRc;
    }

    public virtual int Commit(int hSession,ref DataTable pCommitTable)
    {
        int iRc = 1;
        return iRc;
    }

    public virtual int Commit(int hSession,ref string strXML) //data set
    {
        int iRc = 1;
        return iRc;
    }

    public abstract int Discover(int hSession, ref string strXML);

    /// <summary>
    /// Under the lock the counter is incremented and the new session is seeded with the shared
    /// m_pSessionLog under LOG_CONTEXT. For example, after two earlier opens the caller receives 3.
    /// </summary>
    public virtual int OpenSession(ref int hSession)
    {
        try
        {
            Monitor.Enter( m_CtxHolder );

            hSession = ++m_hLastSession;
            m_CtxHolder.AddValue(hSession, "LOG_CONTEXT", m_pSessionLog);
        }
        finally
        {
            Monitor.Exit( m_CtxHolder );
        }

        return GlobalConstants.VXCCF_SUCCESS;
    }

    /// <summary>
    /// Returns success whether or not the handle was open.
    /// </summary>
    public virtual int CloseSession(int hSession)
    {
        try
        {
            Monitor.Enter( m_CtxHolder );

            m_CtxHolder.RemoveSession(hSession);
        }
        finally
        {
            Monitor.Exit( m_CtxHolder );
        }

        int iRc = GlobalConstants.VXCCF_SUCCESS;
        return iRc;
    }

    /// <summary>
    /// Static so code without a plugin instance can still log per session; returns null for an
    /// unknown or closed handle.
    /// </summary>
    public static ILogContext GetLogContext(int hSession)
    {
        ILogContext logContext = null;
        logContext = (ILogContext)(m_CtxHolder.GetValue(hSession, "LOG_CONTEXT"));

        return logContext;
    }

    /// <summary>
    /// strError is cleared first, so an unknown handle or a session with no stored error returns
    /// VXCCFERROR with strError null.
    /// </summary>
    public virtual int GetLastError(int hSession,ref string strError)
    {
        Object oLastError = null;
        strError = null;
        
        oLastError = m_CtxHolder.GetValue(hSession, "LAST_ERROR");
        if(oLastError != null)
        {
            strError = (string)oLastError;
        }

        return (strError != null) ? GlobalConstants.VXCCF_SUCCESS : GlobalConstants.VXCCFERROR;
    }

    /// <summary>
    /// Overwrites any earlier error text stored for the session.
    /// </summary>
    public virtual int SetLastError(int hSession, string strError)
    {
        m_CtxHolder.AddValue(hSession, "LAST_ERROR", strError);
        int iRc = GlobalConstants.VXCCF_SUCCESS;
        return iRc;
    }

    public virtual int GetLCID()
    {
        int iLCID = 0;
        return (iLCID);
    }

    public virtual int GetCCFVersion(int hSession,string i_strVersionCaller,string i_strRuntimeCaller,string i_strCCFVersionCaller,ref string o_pstrVersionCallee,ref string o_pstrRuntimeCallee,ref string o_pstrCCFVersionCallee,ref string o_pstrError)
    {
        int iRc = 0;
        Exception oExcep = null;
        Type pCurrentCallerType = null;

        /* Initialize the variables */
        iRc = GlobalConstants.VXCCF_SUCCESS;

        try
        {
            pCurrentCallerType = this.GetType();
            o_pstrVersionCallee = Path.GetFileNameWithoutExtension(pCurrentCallerType.Assembly.Location) + " " +pCurrentCallerType.Assembly.GetName().Version;
            o_pstrRuntimeCallee = Environment.Version.ToString();
            o_pstrCCFVersionCallee = CPluginRemoteBase.m_strCCFVersionCallee;
        }
        catch(Exception e)
        {
            oExcep = e;
            iRc = GlobalConstants.VXCCFERROR;
            o_pstrError = oExcep.ToString();
        }

        return iRc;
    }

    /// <summary>
    /// Returns MSG_LPO_SUCCESS only when an impersonation context was captured.
    /// </summary>
    protected virtual int UndoImpersonation()
    {
        if( m_windowsImpersonationContext != null)
        {
            m_windowsImpersonationContext.Undo();
            return GlobalConstants.MSG_LPO_SUCCESS;
        }
        return GlobalConstants.MSG_LPO_ERROR;
    }

    /// <summary>
    /// Passing false releases nothing; only Dispose(true) undoes the impersonation.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool p_bDisposing)
    {
        if(p_bDisposing)
        {
            ReleaseImpersonation();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public abstract partial class CPlugin:CCCommonInterfaces.IPluginProxy
{
    private string m_strPluginClass;
    /// <summary>
    /// uint.MaxValue marks the LCID as not yet set; the constructor calls SetLCID while it still
    /// holds that value.
    /// </summary>
    protected static uint m_LCID = uint.MaxValue;
    protected int m_hSession;
    /// <summary>
    /// Zero means the registry settings have not been read yet. Both branches below leave it
    /// nonzero, so later constructions skip the registry block entirely.
    /// </summary>
    protected static uint m_dwTimeout = 0;
    protected static uint m_dwPort = 0;
    protected int m_flSynchAsynch;
    public static string m_strCCFVersionCaller = null;
    /// <summary>
    /// Guards the one-time channel registration, since ChannelServices refuses a second channel
    /// under an already registered name.
    /// </summary>
    private static bool m_bCustomFormatterSinkProvided = false;

    public unsafe CPlugin(string strRemotePluginClass)
    {
        m_strPluginClass = strRemotePluginClass;
        IDictionary props = null;
        IClientChannelSinkProvider authProvider;
        IClientChannelSinkProvider formatter;
        Object oCCFVersionCaller = null;
        Microsoft.Win32.RegistryKey oRegKeyOpen = null, rkey = null;
        TcpChannel chan = null;
        rkey = null;
        oRegKeyOpen = null;
        oCCFVersionCaller = null;
        Exception oExcep = null;
        // -1 until SetSessionHandle assigns a handle.
        m_hSession = -1;

        //we want to set our custom formatter sink provider only once
        if (m_bCustomFormatterSinkProvided == false)
        {
            //enable NTLM authentication protocol
            props = new Hashtable();
            props.Add("securityPackage", "ntlm");
            props.Add("authenticationLevel","call");
            props.Add("impersonationLevel", "impersonate");

            // The chain is the binary formatter followed by the security sink carrying the NTLM
            // settings. Only the head provider is given to the channel, which reaches the rest
            // through Next.
            formatter = new BinaryClientFormatterSinkProvider();
            authProvider = formatter;
            authProvider.Next = new SecurityClientChannelSinkProvider(props, null);
           
            authProvider = authProvider.Next;
            chan = new TcpChannel(null, formatter, null);
            ChannelServices.RegisterChannel(chan, false);

            m_bCustomFormatterSinkProvided = true;
        }



        if (m_LCID == uint.MaxValue)
        {
            SetLCID();
        }

        if(m_dwTimeout == 0)
        {
            //Fetch Timeout from the registry
            try
            {
                rkey = Registry.LocalMachine;
                oRegKeyOpen = rkey.OpenSubKey(CVxCCFInfo.m_cvstrSubKey);
                // GetValue supplies 0 when Port is absent, but ClientTimeout has no default. A
                // missing timeout value throws on the unboxing cast, and a missing subkey throws
                // earlier; both land in the catch, which sets 10 minutes.
                m_dwPort = (uint)(int)oRegKeyOpen.GetValue(VxRegistry.VXKEY_CCF_INFO_Port, 0);
                m_strLocalNodeAddress = oRegKeyOpen.GetValue(VxRegistry.VXKEY_CCF_INFO_LocalNodeAddress) as string;
                m_dwTimeout =  (uint)(int)(oRegKeyOpen.GetValue(VxRegistry.VXKEY_CCF_INFO_ClientTimeout));


                // If value is <= 0 then reset to default value
                if(m_dwTimeout <= 0)
                {
                    // Only a stored 0 reaches this branch because the field is unsigned; 600 *
                    // 1000 ms is 600000 ms.
                    m_dwTimeout =  600 * 1000; //10 minutes
                }


                //fetch the CCF version of the calling module (pragmatically there should be only one Plugin DLL in a process, so we fetch once per process)
                if(m_strCCFVersionCaller == null)
                {
                    oCCFVersionCaller = oRegKeyOpen.GetValue("Version");
                    if(oCCFVersionCaller != null)
                    {
                        m_strCCFVersionCaller = (string) oCCFVersionCaller;
                    }
                }


               }
            catch (Exception e)
            {
                oExcep = e;
                // Fields assigned before the exception, such as the port, keep the values already
                // read.
                GetLogObject().LogDebugMsg(0, 1, "CPlugin::CPlugin", "Settings for time limit not found, defaulting to 10 minutes.");
                GetLogObject().LogDebugMsg(0, 1, "CPlugin::CPlugin", oExcep.Message);
                m_dwTimeout =  600 * 1000; //10 minutes
            }
        }
    }

    public void SetSessionHandle(int hContext)
    {
        m_hSession = hContext;
    }

    /// <summary>
    /// Calls Commit through the IPluginProxy interface with the row's TableName and Filter. A
    /// DBNull in either column makes the string cast throw.
    /// </summary>
    public virtual int OnCommit(DataRow pCommitRow)
    {
        IPluginProxy pProxyPlugin = null;
        int iRc = GlobalConstants.VXCCFERROR;

        pProxyPlugin = this;
        iRc = pProxyPlugin.Commit((string) (pCommitRow["TableName"]), (string)(pCommitRow["Filter"]));
        return iRc;
    }

    /// <summary>
    /// Writes 1 into the caller's flag and returns 0; the pointer must reference at least one
    /// writable int.
    /// </summary>
    public virtual unsafe int PreDiscover(int* flSynchAsynch)
    {
        flSynchAsynch[0] = 1;
        int iRc = 0;
        return iRc;
    }

    public virtual unsafe int PreCommit(int* flSynchAsynch)
    {
        flSynchAsynch[0] = 1;
        int iRc = 0;
        return iRc;
    }

    /// <summary>
    /// Builds a one-row table in pDataset with the source table's name and each column's name and
    /// type, but without constraints or keys. The dataset must not already hold a table of that
    /// name, or Tables.Add throws.
    /// </summary>
    void CloneRowIntoDataSet(DataRow pRow, DataSet pDataset)
    {
        DataTable pTable = null;
        int iColumn = 0;

        DataRow pnewRow = null;

        DataColumn pColumn = null;
        DataColumn pNewColumn = null;
        DataColumnCollection pColumns = null;

        pColumn = null;
        pNewColumn = null;
        pNewColumn = null;

        pnewRow = null;

        pTable = new DataTable(pRow.Table.TableName);
        pDataset.Tables.Add(pTable);

        pColumns = pRow.Table.Columns;
        for(iColumn = 0; iColumn <pColumns.Count; iColumn ++)
        {
            pColumn = pColumns[iColumn];
            pNewColumn = new DataColumn(pColumn.ColumnName, pColumn.DataType);
            pTable.Columns.Add(pNewColumn);
            pTable.AcceptChanges();
        }

        pnewRow = pTable.NewRow();
        pTable.Rows.Add(pnewRow);
        CopyRowValues(pRow, pnewRow);
        // AcceptChanges turns the new row's Added state into Unchanged, so it is not seen as a
        // pending insert.
        pTable.AcceptChanges(); 

        pDataset.AcceptChanges();
    }

    /// <summary>
    /// Copies by the source's column names, so the destination must contain each of them or the
    /// indexer throws.
    /// </summary>
    void CopyRowValues(DataRow pRowSrc, DataRow pRowDest)
    {
        int iCol = 0;
        DataColumnCollection pColumns = null;
        DataColumn pColumn = null;

        pColumn = null;
        pColumns = pRowSrc.Table.Columns;
        for(iCol = 0; iCol < pColumns.Count; iCol ++)
        {
            pColumn = pColumns[iCol];
            pRowDest[pColumn.ColumnName] = pRowSrc[pColumn.ColumnName];
        }
    }

    /// <summary>
    /// Any op other than CommitOp is treated as Discover, both for the dataset name and for the
    /// table taken from the payload.
    /// </summary>
    public DataRow GetRowFromXML(Operation op, string strXML)
    {
        DataRow row = null;
        DataSet dataSet = null;
        String strTableName = null;
        DataRowCollection rows = null;
        DataTable dataTable = null;
        DataTableCollection dTableColln = null;
        StringReader stringReader = null;
        dTableColln = null;
        dataTable = null;
        rows = null;
        row = null;

        string xmlTableName;
        if (op == Operation.CommitOp)
        {
           xmlTableName = "CommitDataset";
        }
        else // op == DiscoverOp
        {
            xmlTableName = "DiscoverDataset";
        }
        dataSet = new DataSet(xmlTableName);

        stringReader = new StringReader(strXML);

        // DTD processing is prohibited and no resolver is set, so no external entity is ever
        // loaded; a payload that contains a DTD throws.
        dataSet.ReadXml(XmlReader.Create(stringReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));

        dTableColln = dataSet.Tables;

        if (op == Operation.CommitOp)
        {
            strTableName = "Commit";
        }
        else // op == DiscoverOp
        {
            strTableName = "Discover";
        }
        // A payload without this table gives null and the next line throws; an empty table makes
        // rows[0] throw.
        dataTable = dTableColln[strTableName];
        rows = dataTable.Rows;
        row = rows[0];

        // The columns are added only when absent but are always reset below. The returned row
        // therefore starts as ErrorCode 0 (an int column) and ErrorString "Success" whatever the
        // payload carried.
        if(row.Table.Columns.Contains("ErrorCode")==false)
        {
            int iZeroReturnCode = GlobalConstants.VXCCF_SUCCESS;
            row.Table.Columns.Add("ErrorCode", iZeroReturnCode.GetType());
        }

        if(row.Table.Columns.Contains("ErrorString")==false)
        { 
            row.Table.Columns.Add("ErrorString", strXML.GetType());
        }
        row["ErrorCode"] = 0;
        row["ErrorString"] = "Success";

        return row;
    }
}
