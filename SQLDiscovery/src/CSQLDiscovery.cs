/*
 * Node-side steps of SQL discovery. OnStepLoad clears the per-call flags and selection, and
 * SetSystemName records this machine's name. DiscoverDatabase uses that name as a key column when
 * it fills the repository's Database, DatabaseFiles and DatabaseFileGroups tables from the local
 * instance, so SetSystemName has to run first. IsSQLFilestreamEnabled reads an instance's
 * FILESTREAM setting from the registry. Database failures are reported through m_nErrorCode rather
 * than thrown.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using CommonUtility;
using LogFrmWork;
using Microsoft.Win32;

public partial class CSQLDiscovery
{
    /// <summary>
    /// The instances found are this machine's, so the system name is its own name.
    /// </summary>
    private void SetSystemName(ref String strXML)
    {
        m_systemName = Environment.MachineName;
    }

    /// <summary>
    /// Resets what one Discover call leaves behind before the next one reads its input.
    /// </summary>
    private void OnStepLoad(int hSession)
    {
        m_bComInitialized = false;
        m_bIsDeepDiscovery = false;
        m_bSelectiveDiscovery = false;
        // Emptying the list keeps a call without a selection from reusing the previous call's
        // instances.
        m_listSelectiveInstances.Clear();
        m_strErrorDesc = "SQL discovery completed successfully.";
    }

    /// <summary>
    /// FILESTREAM is on when the instance's Filestream key has an EnableLevel above 0.
    /// </summary>
    private Boolean IsSQLFilestreamEnabled(RegistryKey regKeyMsSql, String strInstanceID, String strInstanceName)
    {
        // For instance ID X, the key read is X\MSSQLServer\Filestream under regKeyMsSql.
        RegistryKey regKeyFilestream = regKeyMsSql.OpenSubKey(String.Format("{0}\\{1}", strInstanceID, "MSSQLServer\\Filestream"));
        Object oEnableLevel = (null == regKeyFilestream) ? null : regKeyFilestream.GetValue("EnableLevel");

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::IsSQLFilestreamEnabled", String.Format("Filestream enable level of {0} is {1}", strInstanceName, oEnableLevel));
        // A missing key or value, or a value that is not an int, counts as disabled.
        return (oEnableLevel is int) && (int)oEnableLevel > 0;
    }

    /// <summary>
    /// Adds the databases of the instance with their files and filegroups, read from the instance
    /// on this machine. A failure marks the instance's row through m_nErrorCode.
    /// </summary>
    private void DiscoverDatabase(String strInstanceName)
    {
        String strDataSource, strOptions;
        ArrayList listDatabases = new ArrayList();
        RegistryKey regKeyCCF = null;

        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverDatabase", "Entered");

        // The comparison is case-sensitive: MSSQLSERVER maps to (local), while SQLEXPRESS gives
        // (local)\SQLEXPRESS.
        strDataSource = (0 == String.Compare(strInstanceName, "MSSQLSERVER")) ? "(local)" : "(local)\\" + strInstanceName;
        regKeyCCF = Registry.LocalMachine.OpenSubKey(CVxCCFInfo.m_cvstrSubKey);
        strOptions = (null == regKeyCCF) ? null : regKeyCCF.GetValue(VxRegistry.VXKEY_CCF_INFO_SQLConnectionOptions) as String;

        try
        {
            // With no options setting, the string is Data Source=(local);Integrated Security=SSPI.
            // A setting replaces everything after the data source.
            using (SqlConnection sqlConnection = new SqlConnection(String.Format("Data Source={0};{1}", strDataSource, strOptions ?? "Integrated Security=SSPI")))
            {
                sqlConnection.Open();
                // All names are read and the reader is closed before the loop, because
                // ChangeDatabase and the later readers need the connection free of an open reader.
                using (SqlDataReader reader = new SqlCommand("SELECT name FROM sys.databases", sqlConnection).ExecuteReader())
                {
                    while (reader.Read())
                        listDatabases.Add(reader.GetString(0));
                }

                foreach (String strDatabaseName in listDatabases)
                {
                    sqlConnection.ChangeDatabase(strDatabaseName);
                    // Values go in column order SystemName, InstanceName, DatabaseName. A repeated
                    // key throws ConstraintException, which ends the walk in the catch.
                    m_dsSqlRepository.Database.Rows.Add(m_systemName, strInstanceName, strDatabaseName);

                    using (SqlDataReader reader = new SqlCommand("SELECT physical_name, type_desc FROM sys.database_files", sqlConnection).ExecuteReader())
                    {
                        while (reader.Read())
                            m_dsSqlRepository.DatabaseFiles.Rows.Add(m_systemName, strInstanceName, strDatabaseName, reader.GetString(0), reader.GetString(1));
                    }

                    using (SqlDataReader reader = new SqlCommand("SELECT name FROM sys.filegroups", sqlConnection).ExecuteReader())
                    {
                        while (reader.Read())
                            m_dsSqlRepository.DatabaseFileGroups.Rows.Add(m_systemName, strInstanceName, strDatabaseName, reader.GetString(0));
                    }
                }
            }
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverDatabase", String.Format("{0} databases found on {1}", listDatabases.Count, strInstanceName));
        }
        catch (Exception excp)
        {
            // Databases after the failing one are skipped, and the rows already added stay.
            m_nErrorCode = SQL_DISCOVERY_FAILED;
            m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREDBGERR, "CSQLDiscovery::DiscoverDatabase", excp.Message);
        }

        // This runs after success or failure, so partial rows are accepted too, along with any
        // other pending change in the repository.
        m_dsSqlRepository.AcceptChanges();
        m_pLogContext.LogDebugMsg((int)MsgLevelEnum.LEVEL4, (int)MsgLocationEnum.ACOREMSG, "CSQLDiscovery::DiscoverDatabase", "Leaving");
    }
}
