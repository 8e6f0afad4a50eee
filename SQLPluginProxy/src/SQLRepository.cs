/*
 * Builds a typed DataSet by hand from four DataTable subclasses, each exposed through a property
 * and registered in Tables. AddColumns creates plain columns, and SetKey adds string columns that
 * also form the table's primary key. As a result, Database, DatabaseFiles and DatabaseFileGroups
 * reject duplicate or null keys, while Instances takes any row. Tables with a row class override
 * GetRowType and NewRowFromBuilder so their rows come out as that class, which the casting
 * accessors rely on. CreateInstance keeps clones typed.
 */
using System;
using System.Data;

namespace SQLPluginProxy
{
    /// <summary>
    /// The SQL discovery repository ("sql.xsd"): SQL Server instances of each node and, after a
    /// recursive discovery, their databases, files and filegroups. The Discover and Commit request
    /// tables are added by CPlugin.UpdateSchema.
    /// </summary>
    public class SQLRepository : DataSet
    {
        /// <summary>
        /// The fields and the Tables entries are the same objects, so a table reached by name or by
        /// property is one table.
        /// </summary>
        private InstancesDataTable m_tblInstances = new InstancesDataTable();
        private DatabaseDataTable m_tblDatabase = new DatabaseDataTable();
        private DatabaseFilesDataTable m_tblDatabaseFiles = new DatabaseFilesDataTable();
        private DatabaseFileGroupsDataTable m_tblDatabaseFileGroups = new DatabaseFileGroupsDataTable();

        public SQLRepository()
        {
            // DataSetName becomes the root element of the XML the set writes.
            DataSetName = "SQLRepository";
            Tables.Add(m_tblInstances);
            Tables.Add(m_tblDatabase);
            Tables.Add(m_tblDatabaseFiles);
            Tables.Add(m_tblDatabaseFileGroups);
        }

        public InstancesDataTable Instances { get { return m_tblInstances; } }
        public DatabaseDataTable Database { get { return m_tblDatabase; } }
        public DatabaseFilesDataTable DatabaseFiles { get { return m_tblDatabaseFiles; } }
        public DatabaseFileGroupsDataTable DatabaseFileGroups { get { return m_tblDatabaseFileGroups; } }

        /// <summary>
        /// Columns are appended in the order named, which is the order Rows.Add(values) fills them.
        /// </summary>
        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            foreach (string name in names)
            {
                table.Columns.Add(name, type);
            }
        }

        /// <summary>
        /// The columns of a table's key, which a repeated discovery's Merge updates in place.
        /// </summary>
        private static void SetKey(DataTable table, params string[] names)
        {
            // Key columns are strings and come before any column added later. Setting PrimaryKey
            // makes them non-nullable and their combination unique, so adding a duplicate or null
            // key throws.
            AddColumns(table, typeof(string), names);
            DataColumn[] key = new DataColumn[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                key[i] = table.Columns[names[i]];
            }
            table.PrimaryKey = key;
        }

        public class InstancesDataTable : DataTable
        {
            public InstancesDataTable() : base("Instances")
            {
                // Instances has no primary key, so nothing stops two rows for the same instance,
                // and a Merge adds rows instead of matching them.
                AddColumns(this, typeof(string), "InstanceName", "SystemName", "InstanceID", "SQLVersion", "OLAPDataDirectory",
                    "OLAPInstanceID", "MasterDBFilePath", "MasterDBLogPath");
                AddColumns(this, typeof(bool), "IsInstanceOnline", "IsFTSServiceInstalled", "IsSQLFilestreamEnabled");
                AddColumns(this, typeof(int), "ErrorCode");
            }

            public int Count { get { return Rows.Count; } }
            public InstancesRow this[int index] { get { return (InstancesRow)Rows[index]; } }
            public InstancesRow NewInstancesRow() { return (InstancesRow)NewRow(); }
            public void AddInstancesRow(InstancesRow row) { Rows.Add(row); }
            /// <summary>
            /// These two overrides make every row of this table an InstancesRow, so the casts in
            /// the indexer and NewInstancesRow hold.
            /// </summary>
            protected override Type GetRowType() { return typeof(InstancesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new InstancesRow(builder); }
            /// <summary>
            /// Clone and Copy call CreateInstance, so they return this typed table.
            /// </summary>
            protected override DataTable CreateInstance() { return new InstancesDataTable(); }
        }

        public class InstancesRow : DataRow
        {
            internal InstancesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Getters cast the stored value, so reading a column that holds DBNull throws
            /// InvalidCastException. Nullable columns are checked first, as IsOLAPDataDirectoryNull
            /// allows for OLAPDataDirectory.
            /// </summary>
            public string InstanceName { get { return (string)this["InstanceName"]; } set { this["InstanceName"] = value; } }
            public string SystemName { get { return (string)this["SystemName"]; } set { this["SystemName"] = value; } }
            public string InstanceID { get { return (string)this["InstanceID"]; } set { this["InstanceID"] = value; } }
            public string SQLVersion { get { return (string)this["SQLVersion"]; } set { this["SQLVersion"] = value; } }
            public string OLAPDataDirectory { get { return (string)this["OLAPDataDirectory"]; } set { this["OLAPDataDirectory"] = value; } }
            public string OLAPInstanceID { get { return (string)this["OLAPInstanceID"]; } set { this["OLAPInstanceID"] = value; } }
            public string MasterDBFilePath { get { return (string)this["MasterDBFilePath"]; } set { this["MasterDBFilePath"] = value; } }
            public string MasterDBLogPath { get { return (string)this["MasterDBLogPath"]; } set { this["MasterDBLogPath"] = value; } }
            /// <summary>
            /// A row added without these flags holds DBNull in them, so the bool getters throw for
            /// it.
            /// </summary>
            public bool IsInstanceOnline { get { return (bool)this["IsInstanceOnline"]; } set { this["IsInstanceOnline"] = value; } }
            public bool IsFTSServiceInstalled { get { return (bool)this["IsFTSServiceInstalled"]; } set { this["IsFTSServiceInstalled"] = value; } }
            public bool IsSQLFilestreamEnabled { get { return (bool)this["IsSQLFilestreamEnabled"]; } set { this["IsSQLFilestreamEnabled"] = value; } }
            public bool IsOLAPDataDirectoryNull() { return IsNull("OLAPDataDirectory"); }
        }

        public class DatabaseDataTable : DataTable
        {
            public DatabaseDataTable() : base("Database")
            {
                // The key order matches the values DiscoverDatabase passes to Rows.Add: system,
                // instance, database.
                SetKey(this, "SystemName", "InstanceName", "DatabaseName");
            }

            protected override Type GetRowType() { return typeof(DatabaseRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DatabaseRow(builder); }
            protected override DataTable CreateInstance() { return new DatabaseDataTable(); }
        }

        public class DatabaseRow : DataRow
        {
            internal DatabaseRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These properties are read-only: rows are filled through Rows.Add, and SystemName has
            /// no property here.
            /// </summary>
            public string InstanceName { get { return (string)this["InstanceName"]; } }
            public string DatabaseName { get { return (string)this["DatabaseName"]; } }
        }

        public class DatabaseFilesDataTable : DataTable
        {
            public DatabaseFilesDataTable() : base("DatabaseFiles")
            {
                SetKey(this, "SystemName", "InstanceName", "DatabaseName", "DatabaseFileName");
                // DatabaseFileType is the fifth column, after the four key columns.
                AddColumns(this, typeof(string), "DatabaseFileType");
            }

            protected override Type GetRowType() { return typeof(DatabaseFilesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DatabaseFilesRow(builder); }
            protected override DataTable CreateInstance() { return new DatabaseFilesDataTable(); }
        }

        public class DatabaseFilesRow : DataRow
        {
            internal DatabaseFilesRow(DataRowBuilder builder) : base(builder) { }

            public string InstanceName { get { return (string)this["InstanceName"]; } }
            public string DatabaseName { get { return (string)this["DatabaseName"]; } }
            public string DatabaseFileName { get { return (string)this["DatabaseFileName"]; } }
            public string DatabaseFileType { get { return (string)this["DatabaseFileType"]; } }
        }

        public class DatabaseFileGroupsDataTable : DataTable
        {
            public DatabaseFileGroupsDataTable() : base("DatabaseFileGroups")
            {
                // There are no row class overrides here, so rows of this table are plain DataRow
                // objects.
                SetKey(this, "SystemName", "InstanceName", "DatabaseName", "FileGroupName");
            }

            protected override DataTable CreateInstance() { return new DatabaseFileGroupsDataTable(); }
        }
    }
}
