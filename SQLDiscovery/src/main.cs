/*
 * Discovers the SQL Server instances on the local machine and returns them to the caller as the
 * XML of a typed DataSet. Discover is the entry point. It locks the shared static repository,
 * reads the Recursive and Filter tags from the request XML and initializes COM. It then scans the
 * native registry view and, on non-x86 processors, the Wow6432Node view. Each instance found gets
 * a row built from registry values and service status, plus database rows when deep discovery is
 * on. m_nErrorCode is shared state: detail calls leave a code there, each instance row takes it
 * and it is reset, and SetDiscoveryErrorCode finally folds the per-instance codes into the overall
 * result. ConnectState bundles an address, a completion event, a thread, a captured exception, an
 * exit flag and a log context for one worker thread.
 */
using System;
using System.Text;
using CCCommonInterfaces;
using PluginCore;
using System.Management;
using SQLPluginProxy;
using System.Data;
using System.Data.SqlClient;
using LogFrmWork;
using CommonUtility;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Threading;
using System.Collections;

/// <summary>
/// Application class to hold the thread method with parameter
/// </summary>
public class ConnectState
{
    /// <summary>
    /// The address, done event, thread handle, exception and exit flag are public fields with no
    /// synchronization of their own, so code sharing one ConnectState across threads must order its
    /// reads after m_evtDone is signaled.
    /// </summary>
    public string m_strIpAddr;
    public AutoResetEvent m_evtDone;
    public Thread m_tHandle;
    public Exception m_excp;
    public Boolean bIfExited;
    public ILogContext m_pLogContext;

    /// <summary>
    /// The event starts unsignaled, so a thread waiting on m_evtDone blocks until the worker calls
    /// Set; every reference starts null and the address starts empty.
    /// </summary>
    public ConnectState()
    {
        m_strIpAddr = "";
        m_evtDone = new AutoResetEvent(false);
        m_tHandle = null;
        m_excp = null;
        bIfExited = false;
        m_pLogContext = null;
    }
}

public partial class CSQLDiscovery : CPluginRemoteBase
{
    /// <summary>
    /// Negative result codes that Discover returns; GetMessageString turns each into the text
    /// placed in m_strErrorDesc and the Discover row's ErrorString.
    /// </summary>
    private const int SQL_OUT_OF_MEMORY = -1053753338;
    private const int SQL_DISCOVERY_FAILED = -1053753337;
    private const int SQL_DBMSDRVR_NOT_LICENSED = -1053753334;

    /// <summary>
    /// Called with dwCoInit 0, which selects the multithreaded apartment for the calling thread.
    /// </summary>
    [DllImport("ole32.dll")]
    private static extern int CoInitializeEx(IntPtr pvReserved, uint dwCoInit);

    [DllImport("ole32.dll")]
    private static extern void CoUninitialize();

    //class members
    private Boolean m_bComInitialized, m_bIsDeepDiscovery, m_bSelectiveDiscovery;
    /// <summary>
    /// Overall result of the current Discover call, and also scratch space for the instance being
    /// processed, which DiscoverInstances copies into the row and then resets to 0.
    /// </summary>
    private int m_nErrorCode;
    /// <summary>
    /// m_strErrorDesc keeps the success text set by the constructor unless a failure replaces it;
    /// m_systemName is written to the Discover row's IP column and to every instance row's
    /// SystemName.
    /// </summary>
    private String m_strErrorDesc, m_systemName;

    /// <summary>
    /// Instance names parsed from the Filter tag; DiscoverInstances uses this list in place of the
    /// registry list when m_bSelectiveDiscovery is set.
    /// </summary>
    private ArrayList m_listSelectiveInstances;

    public static Object monitorObj;

    /// <summary>
    /// Static, so every plug-in object shares one dataset; Discover also uses it as the lock object
    /// that serializes discovery runs.
    /// </summary>
    public static SQLRepository m_dsSqlRepository = null;
    public ILogContext m_pLogContext;

    /// <summary>
    /// Only the first constructed object creates the shared repository and applies
    /// CPlugin.UpdateSchema to it; later objects reuse it with its existing contents.
    /// </summary>
    public CSQLDiscovery()
    {
        if (m_dsSqlRepository == null)
        {
            m_dsSqlRepository = new SQLRepository();
            CPlugin.UpdateSchema(m_dsSqlRepository);
        }

        m_bComInitialized = false;
        m_bIsDeepDiscovery = false;
        m_bSelectiveDiscovery = false;
        m_nErrorCode = 0;
        m_strErrorDesc = "SQL discovery completed successfully.";
        m_listSelectiveInstances = new ArrayList();
    }

    /// <summary>
    /// Return dataset
    /// </summary>
    unsafe public int GetDataRW(ref DataSet dataSet)
    {
        // Hands back the shared repository object itself, so the caller sees whatever the next
        // Discover call writes into it; the result is always 0.
        int ret = 0;

        dataSet = m_dsSqlRepository;

        return ret;
    }

    /// <summary>
    /// Perform SQL discovery
    /// </summary>
    /// <returns>0 for success, non-zero for failure</returns>
    unsafe public override int Discover(int hSession, ref String strXML)
    {
        // Runs one discovery pass and returns 0 or a negative code; strXML is both the request,
        // from which the Recursive and Filter tags are read, and the output, replaced by the
        // repository XML.
        DataRow dataRow = null;
        DataTable systemDataTable = null;
        Exception excp = null;
        String strCPU;

        m_nErrorCode = 0;
        SetSystemName(ref strXML);

        // Takes the lock on the shared static dataset, so concurrent Discover calls on different
        // plug-in objects run one at a time; the finally below releases it, also on an exception.
        Monitor.Enter(m_dsSqlRepository);
        try
        {
        OnStepLoad(hSession);

        // The Discover table holds exactly one row per call; its ErrorCode and ErrorString are
        // filled at Cleanup, so every path, including the early jumps, reports a result.
        m_dsSqlRepository.Tables["Discover"].Clear();
        systemDataTable = m_dsSqlRepository.Tables["Discover"];

        dataRow = systemDataTable.NewRow();
        dataRow["IP"] = m_systemName;
        systemDataTable.Rows.Add(dataRow);

        // m_nErrorCode was reset just above, so a non-zero value here can only come from the calls
        // made since the reset.
        if (0 != m_nErrorCode)
            goto Cleanup;

        // Every helper below logs through m_pLogContext without checking for null, so this lookup
        // has to succeed before any of them runs.
        m_pLogContext = GetLogContext(hSession);
        if (null == m_pLogContext)
        {
            m_nErrorCode = SQL_OUT_OF_MEMORY;
            CMngResourceUtil.GetMessageString((void*)Program.resourceHandle, m_nErrorCode, ref m_strErrorDesc, null);
            goto Cleanup;
        }

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::Discover", "Started");

        // Both flags must be parsed before DiscoverInstances, which reads m_bIsDeepDiscovery and
        // m_bSelectiveDiscovery.
        _SetIsDeepDiscovery(ref strXML);
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::Discover", String.Format("Deep discovery is set to {0}", m_bIsDeepDiscovery));

        _SetIsSelectiveDiscovery(ref strXML);
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::Discover", String.Format("Selective discovery is set to {0}", m_bSelectiveDiscovery));

        // InitializeCOM sets m_nErrorCode only for results other than S_OK, S_FALSE and
        // RPC_E_CHANGED_MODE, so only those results skip discovery.
        InitializeCOM();
        if (0 != m_nErrorCode)
            goto Cleanup;
        //Discover all the instances on the system

        try
        {
            ((SQLRepository.DatabaseFilesDataTable)m_dsSqlRepository.DatabaseFiles).Clear();
            ((SQLRepository.DatabaseFileGroupsDataTable)m_dsSqlRepository.DatabaseFileGroups).Clear();
            ((SQLRepository.DatabaseDataTable)m_dsSqlRepository.Database).Clear();
            ((SQLRepository.InstancesDataTable)m_dsSqlRepository.Instances).Clear();

            // Scans the native registry view first; the four tables are cleared just above so that
            // rows from an earlier call on the shared dataset do not carry over.
            DiscoverInstances(false);

            // String.Compare here is case-sensitive; any value other than exactly "x86", such as
            // "AMD64", triggers a second pass over the Wow6432Node view for 32-bit instances.
            strCPU = System.Environment.ExpandEnvironmentVariables("%PROCESSOR_ARCHITECTURE%");
            if (0 != String.Compare(strCPU, "x86"))
            {
                DiscoverInstances(true);
            }

            // Runs only after both passes, because it reads the ErrorCode of every instance row in
            // the repository.
            SetDiscoveryErrorCode();
        }
        catch (Exception excp2)
        {
            // Any exception from clearing, scanning or summarizing replaces the overall code with
            // SQL_DISCOVERY_FAILED and its resource text, and partial instance rows stay in the
            // dataset.
            excp = excp2;

            m_nErrorCode = SQL_DISCOVERY_FAILED;
            CMngResourceUtil.GetMessageString((void*)Program.resourceHandle, m_nErrorCode, ref m_strErrorDesc, null);
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREDBGINFO, "CSQLDiscovery::Discover", excp.Message);
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREDBGINFO, "CSQLDiscovery::Discover", m_strErrorDesc);
        }

    // Reached by the gotos and by normal flow; UninitializeCOM calls CoUninitialize only when
    // InitializeCOM recorded a successful initialization.
    Cleanup:

        UninitializeCOM();

        // dataRow is never null here, because it is created before the first goto.
        dataRow["ErrorCode"] = m_nErrorCode;
        dataRow["ErrorString"] = m_strErrorDesc;

        // Commits the Discover row so that it is in the Unchanged state before the dataset is
        // serialized.
        systemDataTable.AcceptChanges();

        //Fill the xml discovery with new dataset
        strXML = m_dsSqlRepository.GetXml();
        }
        finally
        {
        // Runs on both normal return and exception, so a throw from the tag parsing does not leave
        // later Discover calls blocked.
        Monitor.Exit(m_dsSqlRepository);
        }

        // Read after the lock is released; m_nErrorCode belongs to this object, so another
        // object's discovery run cannot change it.
        return m_nErrorCode;
    }

    /// <summary>
    /// The discovery plug-in commit function is no longer used by LM.
    /// Discovery now returns the discovered data in an in-memory dataset.
    /// </summary>
    unsafe public override int Commit(int hSession, ref DataTable pCommitTable)
    {
        // Leaves pCommitTable untouched and always reports success.
        int ret = 0;
        return ret;
    }

    //expect callera to have taken lock
    unsafe private void InitializeCOM()
    {
        // Handles the CoInitializeEx result as follows. 0 (S_OK) or 1 (S_FALSE) marks COM as
        // initialized so that Cleanup balances it; S_FALSE is only logged. RPC_E_CHANGED_MODE
        // means the thread already has another apartment, so nothing is balanced, the result is
        // logged and discovery continues. Any other failure code becomes m_nErrorCode, and
        // Discover then jumps to Cleanup.
        int hr = 0;
        String strError = null, strSucess = null;

        hr = 0;
        hr = CoInitializeEx(IntPtr.Zero, 0);
        // S_OK and S_FALSE each need a matching CoUninitialize; a failure does not.
        m_bComInitialized = (0 == hr || 1 == hr);

        if (0 != hr)
        {

            if (unchecked((int)0x80010106) == hr) // RPC_E_CHANGED_MODE
            {
                strError = "RPC_E_CHANGED_MODE mode.";
                m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::InitializeCOM", strError);
            }
            else if (1 != hr)
            {
                m_nErrorCode = hr;
                // Convert.ToInt32 on an int leaves it unchanged, so the description shows the
                // HRESULT as a signed decimal, negative for failure codes.
                m_strErrorDesc = String.Format("CoInitializeEx failed with error code. {0}", Convert.ToInt32(hr));
                m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREDBGERR, "CSQLDiscovery::InitializeCOM", m_strErrorDesc);
            }
            else
            {
                strSucess = "CoInitializeEx allready called.";
                m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::InitializeCOM", strSucess);
            }
        }
    }

    //expect callera to have taken lock
    private void UninitializeCOM()
    {
        // Pairs with the CoInitializeEx in InitializeCOM; both run on the thread that called
        // Discover, which COM requires.
        if (true == m_bComInitialized)
        {
            CoUninitialize();
        }
    }

    /// <summary>
    /// Sets the overall code to SQL_DBMSDRVR_NOT_LICENSED if any instance row has a non-zero
    /// ErrorCode, and passes the comma-joined names of those instances as the message's single
    /// replacement. For example, rows A=0, B=5 and C=7 give nCount 2 and the replacement "B,C".
    /// With no failing rows, m_nErrorCode and the success text are left as they were.
    /// </summary>
    unsafe private void SetDiscoveryErrorCode()
    {
        int i, nCount;
        Object[] aReplacements = null;
        SQLPluginProxy.SQLRepository.InstancesRow instanceDataRow = null;
        String[] arrayInstanceNames = null;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::SetDiscoveryErrorCode", "Entered");

        // Sized to the total row count as an upper bound; only the first nCount slots are filled,
        // and the Join below reads only those, skipping the null tail.
        arrayInstanceNames = new String[m_dsSqlRepository.Instances.Count];

        nCount = 0;
        for (i = 0; i < m_dsSqlRepository.Instances.Count; i++)
        {
            instanceDataRow = m_dsSqlRepository.Instances[i];
            if (0 != (int)instanceDataRow["ErrorCode"])
            {
                arrayInstanceNames[nCount] = instanceDataRow.InstanceName;
                nCount = nCount + 1;

                m_nErrorCode = SQL_DBMSDRVR_NOT_LICENSED;
            }
        }

        if (SQL_DBMSDRVR_NOT_LICENSED == m_nErrorCode)
        {
            aReplacements = new Object[1];
            aReplacements[0] = String.Join(",", arrayInstanceNames, 0, nCount);
            CMngResourceUtil.GetMessageString((void*)Program.resourceHandle, m_nErrorCode, ref m_strErrorDesc, aReplacements);
        }

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::SetDiscoveryErrorCode", "Exiting");
    }

    /// <summary>
    /// Linear scan with a culture-aware, case-sensitive comparison that stops at the first match;
    /// for an empty array the result is false.
    /// </summary>
    private Boolean IsInstanceValid(String[] arrayInstanceNames, String strInstanceName)
    {
        int i;
        Boolean bReturn = false;
        for (i = 0; i < arrayInstanceNames.Length; i++)
        {
            if (0 == String.Compare(arrayInstanceNames[i], strInstanceName))
            {
                bReturn = true;
                break;
            }
        }

        return bReturn;
    }

    /// <summary>
    /// Discover instance/s for SQL server
    /// </summary>
    /// <param name="bDiscover32on64">true to discover the 32-bit instances on a 64-bit system</param>
    private void DiscoverInstances(Boolean bDiscover32on64)
    {
        // Opens the SQL Server root, the SQL instance-names key and the OLAP instance-names key
        // under HKLM in the chosen view. Value names under the SQL key are instance names, and
        // their values are the instance IDs that DiscoverInstanceDetails uses. If the SQL key is
        // missing, for example when no instance is installed in that view, the method returns
        // without adding rows.
        String strInstanceName;
        RegistryKey regKeyMsSql = null, regKeySqlInstanceNames = null, regKeyOlapInstanceNames = null;
        ArrayList listInstances;
        int i;
        SQLPluginProxy.SQLRepository.InstancesRow newInstancesRow = null;
        String[] arrayInstanceNames = null;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstances", "Entered");

        regKeyMsSql = null;
        regKeySqlInstanceNames = null;
        regKeyOlapInstanceNames = null;

        if (true == bDiscover32on64)
        {
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstances", "Defining registry keys to discover within Wow6432Node");

            regKeyMsSql = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Microsoft SQL Server");
            regKeySqlInstanceNames = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Microsoft SQL Server\\Instance Names\\SQL");
            regKeyOlapInstanceNames = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Microsoft SQL Server\\Instance Names\\OLAP");
        }
        else
        {
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstances", "Defining registry keys to discover");

            regKeyMsSql = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server");
            regKeySqlInstanceNames = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\Instance Names\\SQL");
            regKeyOlapInstanceNames = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\Instance Names\\OLAP");
        }

        if (null == regKeySqlInstanceNames)
        {
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstances", "Leaving");
            return;
        }

        listInstances = new ArrayList();
        arrayInstanceNames = regKeySqlInstanceNames.GetValueNames();
        if (m_bSelectiveDiscovery)
        {
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstances", "Selective instance discovery in progress");
            // Selective mode uses the filter names as given, but the check below still requires
            // each of them to exist as a value name in this view's registry key.
            listInstances = m_listSelectiveInstances;
        }
        else
        {
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstances", "All instance discovery in progress");
            for (i = 0; i < arrayInstanceNames.Length; i++)
            {
                listInstances.Add(arrayInstanceNames[i]);
            }
        }

        for (i = 0; i < listInstances.Count; i++)
        {
            strInstanceName = listInstances[i].ToString();
            // "(Default)" is skipped in any letter case; every other name must match a registry
            // value name exactly, because IsInstanceValid is case-sensitive.
            if (0 != String.Compare(strInstanceName, "(Default)", true))
            {
                if (true != IsInstanceValid(arrayInstanceNames, strInstanceName))
                    continue;

                newInstancesRow = (SQLPluginProxy.SQLRepository.InstancesRow)m_dsSqlRepository.Instances.NewInstancesRow();
                newInstancesRow.InstanceName = strInstanceName;

                m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstances", String.Format("Discovering instance {0}", strInstanceName));

                DiscoverInstanceDetails(strInstanceName, newInstancesRow, regKeyMsSql, regKeySqlInstanceNames, regKeyOlapInstanceNames);
                // Stores the code the detail calls left in m_nErrorCode on this instance's row,
                // then resets it so the next instance starts from 0; SetDiscoveryErrorCode reads
                // these stored codes later.
                newInstancesRow["ErrorCode"] = m_nErrorCode;
                m_nErrorCode = 0;
            }
        }

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstances", "Leaving");
    }

    /// <summary>
    /// Gathers registry, service and version data for one instance, adds the row to Instances and
    /// commits the dataset. Only after that does it run database discovery for the instance when
    /// deep discovery is on. The registry helpers build their subkey paths from the instance ID
    /// read here.
    /// </summary>
    private void DiscoverInstanceDetails(String strInstanceName, SQLPluginProxy.SQLRepository.InstancesRow newInstancesRow, RegistryKey regKeyMsSql, RegistryKey regKeySqlInstanceNames, RegistryKey regKeyOlapInstanceNames)
    {
        String strInstanceID = "", strOlapInstanceID = "";
        String strOlapDataDirectory = "", strSqlVersion = "";
        String strMasterDbFilePath = "", strMasterDbLogPath = "";
        Boolean bIsInstanceOnline, bFTSEngine, bIsFilestreamOn;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstanceDetails", "Entered");

        //Fetch the instance ID
        strInstanceID = "";
        strSqlVersion = "";
        strOlapInstanceID = "";
        strOlapDataDirectory = "";
        strMasterDbFilePath = "";
        strMasterDbLogPath = "";

        strInstanceID = regKeySqlInstanceNames.GetValue(strInstanceName) as String;
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstanceDetails", String.Format("Instance ID for {0} is {1}", strInstanceName, strInstanceID));

        // OLAP data is optional. A missing OLAP key, a missing value or an empty ID leaves the
        // OLAP data directory empty; the "as String" cast yields null when the value is absent or
        // not a string.
        if (null != regKeyOlapInstanceNames)
        {
            strOlapInstanceID = regKeyOlapInstanceNames.GetValue(strInstanceName) as String;
            if (null != strOlapInstanceID)
            { 
                if (strOlapInstanceID.Length > 0)
                {
                    m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstanceDetails", String.Format("Olap ID for {0} is {1}", strInstanceName, strOlapInstanceID));

                    // Builds "<OlapID>\Setup" relative to the SQL Server root key and reads its
                    // DataDir value.
                    StringBuilder strOlapID = new StringBuilder(strOlapInstanceID);
                    strOlapID.Append("\\Setup");
                    m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstanceDetails", String.Format("OLAP setup registry to query is {0}", strOlapID, strOlapInstanceID));

                    RegistryKey regKeyOlap = regKeyMsSql.OpenSubKey(strOlapID.ToString());
                    if (null != regKeyOlap)
                    {
                        strOlapDataDirectory = regKeyOlap.GetValue("DataDir") as String;
                        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstanceDetails", String.Format("Olap data directory for {0} is {1}", strInstanceName, strOlapDataDirectory));
                    }
                }
            }
        }

        // The version lookup and the master-database lookup open subkeys under
        // "<InstanceID>\MSSQLServer" of regKeyMsSql, so they depend on the instance ID read above.
        bIsInstanceOnline = IsInstanceOnline(strInstanceName);
        bFTSEngine = IsFTSServiceInstalled(strInstanceName);
        GetInstanceSqlVersion(regKeyMsSql,  strInstanceName, strInstanceID, ref strSqlVersion);
        GetMasterDbDetail(regKeyMsSql, strInstanceID, ref strMasterDbFilePath, ref strMasterDbLogPath);
        bIsFilestreamOn = IsSQLFilestreamEnabled(regKeyMsSql, strInstanceID, strInstanceName);

        newInstancesRow.SystemName = m_systemName;
        newInstancesRow.InstanceID = strInstanceID;
        newInstancesRow.SQLVersion = strSqlVersion;
        newInstancesRow.OLAPDataDirectory = strOlapDataDirectory;
        newInstancesRow.OLAPInstanceID = strOlapInstanceID;
        newInstancesRow.IsInstanceOnline = bIsInstanceOnline;
        newInstancesRow.IsFTSServiceInstalled = bFTSEngine;

        newInstancesRow.MasterDBFilePath = strMasterDbFilePath;
        newInstancesRow.MasterDBLogPath = strMasterDbLogPath;
        newInstancesRow.IsSQLFilestreamEnabled = bIsFilestreamOn;

        m_dsSqlRepository.Instances.AddInstancesRow(newInstancesRow);

        m_dsSqlRepository.AcceptChanges();

        if (true == m_bIsDeepDiscovery)
        {
            DiscoverDatabase(strInstanceName);
        }

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverInstanceDetails", "Leaving");
    }

    /// <summary>
    /// Opens "&lt;InstanceID&gt;\MSSQLServer\CurrentVersion", reads its CurrentVersion value and
    /// parses the text before the first dot as the major version. For example, "10.0.1600" gives
    /// 10, which maps to SQLServer2008, and a major version of 9 maps to SQLServer2005. Any other
    /// major version leaves strSqlVersion at the value the caller passed in, which is an empty
    /// string from DiscoverInstanceDetails.
    /// </summary>
    private void GetInstanceSqlVersion(RegistryKey regKeyMsSql, String strInstanceName, String strInstanceID, ref String strSqlVersion)
    {
        String strCurrentVersion = null;
        String strSubKeyPath = null;
        String[] rgstrVersion = null;
        RegistryKey regKeyInstanceIDCurrentVersion = null;
        char[] delimeter = null;
        int nVersionIndex;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetInstanceSqlVersion", "Entered");

        strCurrentVersion = "";
        strSubKeyPath = "";

        strSubKeyPath = String.Format("{0}\\{1}", strInstanceID, "MSSQLServer\\CurrentVersion");
        regKeyInstanceIDCurrentVersion = regKeyMsSql.OpenSubKey(strSubKeyPath);
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetInstanceSqlVersion", String.Format("Opened subkey {0} of {1}", strSubKeyPath, regKeyMsSql.Name));

        strCurrentVersion = regKeyInstanceIDCurrentVersion.GetValue("CurrentVersion") as String;
        delimeter = new char[1];
        delimeter[0] = '.';
        rgstrVersion = strCurrentVersion.Split(delimeter);
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetInstanceSqlVersion", String.Format("CurrentVersion retrieved is {0}", strCurrentVersion));
        
        nVersionIndex = int.Parse(rgstrVersion[0]);
        switch (nVersionIndex)
        {
            case 9:
                strSqlVersion = "SQLServer2005";
                break;

            case 10:
                strSqlVersion = "SQLServer2008";
                break;
        }

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetInstanceSqlVersion", String.Format("SQL Version for {0} is {1}", strInstanceName, strSqlVersion));
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetInstanceSqlVersion", "Leaving");
    }

    /// <summary>
    /// Reads the SQLArg0 and SQLArg2 values from "&lt;InstanceID&gt;\MSSQLServer\Parameters" and
    /// drops their first two characters to get the master data and log paths. For example,
    /// "-dC:\Data\master.mdf" becomes "C:\Data\master.mdf".
    /// </summary>
    private void GetMasterDbDetail(RegistryKey regKeyMsSql, String strInstanceID, ref String strMasterDbFilePath, ref String strMasterDbLogPath)
    {
        String strSubKeyPath = null;
        RegistryKey regKeyInstanceIDParameters = null;
        String strMasterDbPath  = null;
        String strMasterDbLogParameters = null;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetMasterDbDetail", "Entered");

        strSubKeyPath = String.Format("{0}\\{1}", strInstanceID, "MSSQLServer\\Parameters");
        regKeyInstanceIDParameters = regKeyMsSql.OpenSubKey(strSubKeyPath);
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetMasterDbDetail", String.Format("Opened subkey {0} of {1}", strSubKeyPath, regKeyMsSql.Name));

        strMasterDbPath = regKeyInstanceIDParameters.GetValue("SQLArg0") as String;
        strMasterDbLogParameters = regKeyInstanceIDParameters.GetValue("SQLArg2") as String;

        strMasterDbFilePath = strMasterDbPath.Substring(2);
        strMasterDbLogPath = strMasterDbLogParameters.Substring(2);

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetMasterDbDetail", String.Format("MasterDB file path is {0}", strMasterDbFilePath));
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetMasterDbDetail", String.Format("MasterDB log  path is {0}", strMasterDbLogPath));

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::GetMasterDbDetail", "Leaving");
    }

    /// <summary>
    /// Maps the instance name to its service: exactly "MSSQLSERVER" uses that name, and any other
    /// name, such as "SQLEXPRESS", becomes "MSSQL$SQLEXPRESS". Only a Running status returns true.
    /// Stopped or paused services return false, and so does a failure to read the status, which is
    /// logged.
    /// </summary>
    private Boolean IsInstanceOnline(String strInstanceName)
    {
        String strInstanceServiceName = null;
        Exception excp = null;
        String strSvcControllerException;
        Boolean bReturn;
        ServiceController sericeController = null;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::IsInstanceOnline", "Entered");

        bReturn = false;
        strInstanceServiceName = null;
        if (0 == String.Compare(strInstanceName, "MSSQLSERVER"))
        {
            strInstanceServiceName = "MSSQLSERVER";
        }
        else
        {
            strInstanceServiceName = "MSSQL$";
            strInstanceServiceName = strInstanceServiceName + strInstanceName;
        }

        sericeController = new ServiceController(strInstanceServiceName);

        try
        {
            // ServiceController does not contact the service manager when it is constructed;
            // reading Status does, and that is where a missing service throws.
            if (ServiceControllerStatus.Running == sericeController.Status)
            {
                bReturn = true;
            }
        }
        catch (Exception excp2)
        {
            excp = excp2;

            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREDBGERR, "CSQLDiscovery::IsInstanceOnline", String.Format("Service {0} doesn't exist", strInstanceServiceName));
            if (null == excp.Message)
            strSvcControllerException = "";
            else
            strSvcControllerException =  excp.Message;

            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREDBGERR, "CSQLDiscovery::IsInstanceOnline", strSvcControllerException);
        }

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::IsInstanceOnline", "Leaving");
        
        return bReturn;
    }

    /// <summary>
    /// Checks whether the full-text service "msftesql" or "msftesql$&lt;instance&gt;" exists, not
    /// whether it runs. Any status that can be read, Running or not, returns true, and only a
    /// failed status query returns false.
    /// </summary>
    private Boolean IsFTSServiceInstalled(String strInstanceName)
    {
        String strInstanceServiceName = null;
        Exception excp = null;
        String strSvcControllerException;
        Boolean bReturn;
        ServiceController sericeController = null;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::IsFTSServiceInstalled", "Entered");

        bReturn = false;
        strInstanceServiceName = null;
        if (0 == String.Compare(strInstanceName, "MSSQLSERVER"))
        {
            strInstanceServiceName = "msftesql";
        }
        else
        {
            strInstanceServiceName =  "msftesql$";
            strInstanceServiceName = strInstanceServiceName + strInstanceName;
        }

        sericeController = new ServiceController(strInstanceServiceName);

        try
        {
            ServiceControllerStatus svcCtrStatus = sericeController.Status;
            bReturn = true;
        }
        catch (Exception excp2)
        {
            excp = excp2;

            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::IsFTSServiceInstalled", String.Format("Service {0} doesn't exist", strInstanceServiceName));
            if (null == excp.Message )
                strSvcControllerException = "";
            else
                strSvcControllerException = excp.Message;

            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::IsFTSServiceInstalled", strSvcControllerException);
        }

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::IsFTSServiceInstalled", "Leaving");
        
        return bReturn;
    }

    /// <summary>
    /// Finds the first "&lt;Recursive&gt;" and the first "&lt;/Recursive&gt;" by plain text search.
    /// It takes the text between them and trims spaces only, so "&lt;Recursive&gt; true
    /// &lt;/Recursive&gt;" yields "true". Boolean.Parse accepts true or false in any letter case
    /// and throws on other text. When either tag is missing, m_bIsDeepDiscovery keeps its current
    /// value.
    /// </summary>
    private void _SetIsDeepDiscovery(ref String strXML)
    {
        int nStart, nEnd, nCount;
        String strSubString;
        char[] delimeter = null;
        String strTemp;

        strSubString = null;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::_SetIsDeepDiscovery", "Entered");

        delimeter = new char[1];
        delimeter[0] = ' ';
        strTemp = strXML;
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::_SetIsDeepDiscovery", String.Format("Input XML is {0}", strXML));

        nStart = strTemp.IndexOf("<Recursive>", 0);
        nEnd = strTemp.IndexOf("</Recursive>", 0);
        nCount = "<Recursive>".Length;

        if (-1 == nStart || -1 == nEnd)
        {
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::_SetIsDeepDiscovery", "Leaving");
            return;
        }

        strSubString = strTemp.Substring(nStart + nCount, nEnd - nStart - nCount);
        strSubString = strSubString.TrimStart(delimeter);
        strSubString = strSubString.TrimEnd(delimeter);

        m_bIsDeepDiscovery = Boolean.Parse(strSubString);

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::_SetIsDeepDiscovery", "Leaving");
    }

    /// <summary>
    /// Reads the first Filter element the same way and splits its text on commas, so
    /// "&lt;Filter&gt;SQLEXPRESS,INST2&lt;/Filter&gt;" adds two names. Split always returns at
    /// least one element, so whenever both tags exist, selective mode is switched on. An empty
    /// filter adds one empty name, which matches no registry instance, so no instances are
    /// discovered.
    /// </summary>
    private void _SetIsSelectiveDiscovery(ref String strXML)
    {
        int nStart, nEnd, nCount, i;
        String strSubString;
        char[] delimeter = null, delimeter2 =null;
        String strTemp;
        String[] arrayFilters = null;

        strSubString = null;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::_SetIsSelectiveDiscovery", "Entered");

        delimeter = new char[1];
        delimeter[0] = ' ';
        strTemp = strXML;

        nStart = strTemp.IndexOf("<Filter>", 0);
        nEnd = strTemp.IndexOf("</Filter>", 0);
        nCount = "<Filter>".Length;

        if (-1 == nStart || -1 == nEnd)
        {
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::_SetIsSelectiveDiscovery", "Leaving");
            return;
        }

        strSubString = strTemp.Substring(nStart + nCount, nEnd - nStart - nCount);
        strSubString = strSubString.TrimStart(delimeter);
        strSubString = strSubString.TrimEnd(delimeter);

        delimeter2 = new char[1];
        delimeter2[0] = ',';

        arrayFilters = strSubString.Split(delimeter2);

        if (arrayFilters.Length > 0)
        {
            m_bSelectiveDiscovery = true;
            for (i = 0; i < arrayFilters.Length; i++)
            {
                m_listSelectiveInstances.Add(arrayFilters[i]);
            }
        }
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::_SetIsSelectiveDiscovery", String.Format("System preset instances count is {0}", arrayFilters.Length));

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::_SetIsSelectiveDiscovery", "Leaving");
    }
}
