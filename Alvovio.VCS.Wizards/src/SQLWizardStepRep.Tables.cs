/*
 * Keeps the wizard step's working data in memory as a DataSet of twenty-one typed tables and nine
 * named relations, so callers read and write cells as string, bool, int or object properties
 * instead of by column name. Each table's constructor sets its TableName and builds its columns in
 * InitClass, and InitVars later finds those tables, relations and columns again by the same
 * strings, so a name has to stay identical in both places. Add methods fill an object array in
 * column order and append the row; child tables take only the InstanceName value from a parent
 * row. Typed getters turn a failed cast, such as one on a DBNull cell, into StrongTypingException,
 * and SQLServerDataTable re-raises row change and delete notifications as typed events.
 */
namespace Alvovio.VCS.Wizards {

	// The typed DataSet's core: tables, their columns, typed rows from NewRow/Select, and the Add methods the step and pages call.
	public partial class SQLWizardStepRep : global::System.Data.DataSet {

		/// <summary>
		/// Cached table references, so the typed properties below return a table without a name
		/// lookup. InitVars reassigns them from base.Tables, and a field stays null for any table
		/// name the collection does not hold at that moment.
		/// </summary>
		private SQLServerDataTable tableSQLServer;
		private RegRepVolumeDataTable tableRegRepVolume;
		private VolumeDataTable tableVolume;
		private WelcomeFileDataTable tableWelcomeFile;
		private DataBaseDataTable tableDataBase;
		private DetailMonitorDataTable tableDetailMonitor;
		private SQLFileDetailMonitorDataTable tableSQLFileDetailMonitor;
		private DBListDetailMonitorDataTable tableDBListDetailMonitor;
		private SystemDetailMonitorDataTable tableSystemDetailMonitor;
		private SQLVersionDataTable tableSQLVersion;
		private DataBasePageDataTable tableDataBasePage;
		private AgentDataTable tableAgent;
		private AnalysisDataTable tableAnalysis;
		private FileStreamDataTable tableFileStream;
		private DiscoveryResultValidationDataTable tableDiscoveryResultValidation;
		private DataFileDataTable tableDataFile;
		private MSSearchDataTable tableMSSearch;
		private CanGoNextDataTable tableCanGoNext;
		private UpdateDNSDataTable tableUpdateDNS;
		private TasksDataTable tableTasks;
		private SelectedSQLVersionDataTable tableSelectedSQLVersion;
		/// <summary>
		/// Cached DataRelation objects for the parent/child links between tables. InitVars
		/// reassigns each one by its exact relation name, so renaming a relation also means
		/// changing the string used there.
		/// </summary>
		private global::System.Data.DataRelation relationFK_SQLServer_Volume;
		private global::System.Data.DataRelation relationFK_SQLServer_DetailMonitor;
		private global::System.Data.DataRelation relationFK_DetailMonitor_SQLFileDetailMonitor;
		private global::System.Data.DataRelation relationFK_DetailMonitor_DBListDetailMonitor;
		private global::System.Data.DataRelation relationFK_SQLServer_Agent;
		private global::System.Data.DataRelation relationFK_SQLServer_Analysis;
		private global::System.Data.DataRelation relationFK_SQLServer_FileStream;
		private global::System.Data.DataRelation relationFK_SQLServer_MSSearch;
		private global::System.Data.DataRelation relationSQLFileDetailMonitor_SystemDetailMonitor;

		/// <summary>
		/// Builds the schema inside a BeginInit/EndInit pair, so the DataSet is marked as
		/// initializing while InitClass runs.
		/// </summary>
		public SQLWizardStepRep() {
			this.BeginInit();
			this.InitClass();
			// The handler is created and attached only after InitClass returns, so tables and
			// relations added during construction never reach SchemaChanged, while later additions
			// or removals on either collection do.
			global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			// Tables and Relations share one delegate instance, so a schema change of either kind
			// lands in the same SchemaChanged method.
			base.Tables.CollectionChanged += schemaChangedHandler;
			base.Relations.CollectionChanged += schemaChangedHandler;
			// Closes the initialization opened at the top of the constructor; BeginInit and
			// EndInit have to stay paired around InitClass.
			this.EndInit();
		}

		/// <summary>
		/// Returns the cached field, not a fresh lookup in base.Tables; if the collection's table
		/// were replaced without InitVars running, this property would still return the old object.
		/// </summary>
		public SQLServerDataTable SQLServer {
			get {
				return this.tableSQLServer;
			}
		}

		/// <summary>
		/// Null whenever InitVars ran and base.Tables held no table named RegRepVolume; callers get
		/// no exception until they use the result.
		/// </summary>
		public RegRepVolumeDataTable RegRepVolume {
			get {
				return this.tableRegRepVolume;
			}
		}

		public VolumeDataTable Volume {
			get {
				return this.tableVolume;
			}
		}

		public WelcomeFileDataTable WelcomeFile {
			get {
				return this.tableWelcomeFile;
			}
		}

		public DataBaseDataTable DataBase {
			get {
				return this.tableDataBase;
			}
		}

		/// <summary>
		/// DetailMonitor rows are the parents that AddSQLFileDetailMonitorRow and
		/// AddDBListDetailMonitorRow take their InstanceName from.
		/// </summary>
		public DetailMonitorDataTable DetailMonitor {
			get {
				return this.tableDetailMonitor;
			}
		}

		public SQLFileDetailMonitorDataTable SQLFileDetailMonitor {
			get {
				return this.tableSQLFileDetailMonitor;
			}
		}

		public DBListDetailMonitorDataTable DBListDetailMonitor {
			get {
				return this.tableDBListDetailMonitor;
			}
		}

		/// <summary>
		/// The table whose relation field below is looked up under the name
		/// SQLFileDetailMonitor_SystemDetailMonitor rather than one starting with FK_.
		/// </summary>
		public SystemDetailMonitorDataTable SystemDetailMonitor {
			get {
				return this.tableSystemDetailMonitor;
			}
		}

		public SQLVersionDataTable SQLVersion {
			get {
				return this.tableSQLVersion;
			}
		}

		public DataBasePageDataTable DataBasePage {
			get {
				return this.tableDataBasePage;
			}
		}

		public AgentDataTable Agent {
			get {
				return this.tableAgent;
			}
		}

		public AnalysisDataTable Analysis {
			get {
				return this.tableAnalysis;
			}
		}

		public FileStreamDataTable FileStream {
			get {
				return this.tableFileStream;
			}
		}

		/// <summary>
		/// Holds the two bool columns IsDiscoverySuccessfull and IsCommonInstancesFound; the
		/// property is the only typed access to that table from the DataSet.
		/// </summary>
		public DiscoveryResultValidationDataTable DiscoveryResultValidation {
			get {
				return this.tableDiscoveryResultValidation;
			}
		}

		public DataFileDataTable DataFile {
			get {
				return this.tableDataFile;
			}
		}

		public MSSearchDataTable MSSearch {
			get {
				return this.tableMSSearch;
			}
		}

		public CanGoNextDataTable CanGoNext {
			get {
				return this.tableCanGoNext;
			}
		}

		public UpdateDNSDataTable UpdateDNS {
			get {
				return this.tableUpdateDNS;
			}
		}

		public TasksDataTable Tasks {
			get {
				return this.tableTasks;
			}
		}

		/// <summary>
		/// Last of the cached tables; like the others it reflects whatever InitVars or the
		/// constructor last stored in tableSelectedSQLVersion.
		/// </summary>
		public SelectedSQLVersionDataTable SelectedSQLVersion {
			get {
				return this.tableSelectedSQLVersion;
			}
		}

		/// <summary>
		/// Rebinds every cached table and relation field by name from the live collections.
		/// DataTableCollection's string indexer returns null for an unknown name and casting null
		/// succeeds, so a missing table leaves its field null without any error. A table that
		/// exists under the name but is a plain DataTable rather than the typed class makes the
		/// cast throw InvalidCastException here. Run it only once the collections hold their final
		/// tables, since the typed properties read nothing but these fields.
		/// </summary>
		internal void InitVars() {
			// Example: a SQLServerDataTable named "SQLServer" ends up in tableSQLServer; an
			// untyped DataTable under that same name would stop InitVars at this line with
			// InvalidCastException.
			this.tableSQLServer = ((SQLServerDataTable)(base.Tables["SQLServer"]));
			this.tableRegRepVolume = ((RegRepVolumeDataTable)(base.Tables["RegRepVolume"]));
			this.tableVolume = ((VolumeDataTable)(base.Tables["Volume"]));
			this.tableWelcomeFile = ((WelcomeFileDataTable)(base.Tables["WelcomeFile"]));
			this.tableDataBase = ((DataBaseDataTable)(base.Tables["DataBase"]));
			this.tableDetailMonitor = ((DetailMonitorDataTable)(base.Tables["DetailMonitor"]));
			this.tableSQLFileDetailMonitor = ((SQLFileDetailMonitorDataTable)(base.Tables["SQLFileDetailMonitor"]));
			this.tableDBListDetailMonitor = ((DBListDetailMonitorDataTable)(base.Tables["DBListDetailMonitor"]));
			this.tableSystemDetailMonitor = ((SystemDetailMonitorDataTable)(base.Tables["SystemDetailMonitor"]));
			this.tableSQLVersion = ((SQLVersionDataTable)(base.Tables["SQLVersion"]));
			this.tableDataBasePage = ((DataBasePageDataTable)(base.Tables["DataBasePage"]));
			this.tableAgent = ((AgentDataTable)(base.Tables["Agent"]));
			this.tableAnalysis = ((AnalysisDataTable)(base.Tables["Analysis"]));
			this.tableFileStream = ((FileStreamDataTable)(base.Tables["FileStream"]));
			this.tableDiscoveryResultValidation = ((DiscoveryResultValidationDataTable)(base.Tables["DiscoveryResultValidation"]));
			this.tableDataFile = ((DataFileDataTable)(base.Tables["DataFile"]));
			this.tableMSSearch = ((MSSearchDataTable)(base.Tables["MSSearch"]));
			this.tableCanGoNext = ((CanGoNextDataTable)(base.Tables["CanGoNext"]));
			this.tableUpdateDNS = ((UpdateDNSDataTable)(base.Tables["UpdateDNS"]));
			this.tableTasks = ((TasksDataTable)(base.Tables["Tasks"]));
			this.tableSelectedSQLVersion = ((SelectedSQLVersionDataTable)(base.Tables["SelectedSQLVersion"]));
			// Relations need no cast because the fields are plain DataRelation; only the name
			// string has to match the one the relation was added under.
			this.relationFK_SQLServer_Volume = this.Relations["FK_SQLServer_Volume"];
			this.relationFK_SQLServer_DetailMonitor = this.Relations["FK_SQLServer_DetailMonitor"];
			this.relationFK_DetailMonitor_SQLFileDetailMonitor = this.Relations["FK_DetailMonitor_SQLFileDetailMonitor"];
			this.relationFK_DetailMonitor_DBListDetailMonitor = this.Relations["FK_DetailMonitor_DBListDetailMonitor"];
			this.relationFK_SQLServer_Agent = this.Relations["FK_SQLServer_Agent"];
			this.relationFK_SQLServer_Analysis = this.Relations["FK_SQLServer_Analysis"];
			this.relationFK_SQLServer_FileStream = this.Relations["FK_SQLServer_FileStream"];
			this.relationFK_SQLServer_MSSearch = this.Relations["FK_SQLServer_MSSearch"];
			// This relation name carries no FK_ prefix, unlike the eight above it, so a search for
			// FK_ names alone misses it.
			this.relationSQLFileDetailMonitor_SystemDetailMonitor = this.Relations["SQLFileDetailMonitor_SystemDetailMonitor"];
		}

		public partial class SQLServerDataTable {

			/// <summary>
			/// Builds a typed row through NewRow, fills all 21 columns at once through ItemArray
			/// and appends it. ItemArray assigns by position, so the argument order must match the
			/// column order InitClass creates: Mode lands in the ninth column and ResourceState in
			/// the tenth, both int, so two swapped int or bool arguments would be stored in the
			/// wrong columns without any error. ResourceHandle goes into an object column and is
			/// accepted whatever its type.
			/// </summary>
			public SQLServerRow AddSQLServerRow(string InstanceName, object ResourceHandle, string InstanceID, bool IsSelected, bool IsMSSearchSelected, bool IsAgSelected, bool IsAnalysisSelected, bool IsFileStreamSelected, int Mode, int ResourceState, bool IsOlapInstalled, string OlapDataDirectoryPath, string MasterDBDataPath, string MasterDBLogPath, bool IsDetailMonitoringEnabled, bool IsStorageValid, bool IsMSSearchInstalled, bool IsDeepDiscoverySuccess, string SQLVersion, bool IsFilestreamInstalled, bool IsFilestreamEnabled) {
				// NewRow goes through NewRowFromBuilder below, which is why this cast holds; the
				// row is still detached here and raises no table events yet.
				SQLServerRow rowSQLServerRow = ((SQLServerRow)(this.NewRow()));
				// Value-type arguments such as IsSelected and Mode are boxed into this array; the
				// column's DataType decides how each is converted when the array is assigned.
				object[] columnValuesArray = new object[] {
						InstanceName,
						ResourceHandle,
						InstanceID,
						IsSelected,
						IsMSSearchSelected,
						IsAgSelected,
						IsAnalysisSelected,
						IsFileStreamSelected,
						Mode,
						ResourceState,
						IsOlapInstalled,
						OlapDataDirectoryPath,
						MasterDBDataPath,
						MasterDBLogPath,
						IsDetailMonitoringEnabled,
						IsStorageValid,
						IsMSSearchInstalled,
						IsDeepDiscoverySuccess,
						SQLVersion,
						IsFilestreamInstalled,
						IsFilestreamEnabled};
				// Assigning ItemArray converts each value to its column's DataType and throws if a
				// value cannot be converted, before the row has joined the table; an array with
				// more entries than the table has columns is rejected too.
				rowSQLServerRow.ItemArray = columnValuesArray;
				// Rows.Add attaches the row and raises RowChanging and RowChanged with
				// DataRowAction.Add, which reach the typed events through the overrides below; any
				// constraint checks the table carries run at this point as well.
				this.Rows.Add(rowSQLServerRow);
				return rowSQLServerRow;
			}

			/// <summary>
			/// Rows.Remove takes the row out of the collection instead of only marking it, which
			/// amounts to Delete followed by AcceptChanges: RowDeleting and RowDeleted fire, and
			/// the row ends up detached rather than kept as a Deleted row.
			/// </summary>
			public void RemoveSQLServerRow(SQLServerRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Enumerates Rows directly, so a foreach over the table yields every row in the
			/// collection, including rows marked Deleted whose changes are not yet accepted;
			/// reading typed properties on those throws. Items come back as object and need a cast
			/// to SQLServerRow.
			/// </summary>
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Calls the base first, so handlers of the untyped RowChanged event run before the
			/// typed subscribers. The cast of e.Row holds because this table creates its rows
			/// through NewRowFromBuilder.
			/// </summary>
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				// Skips building the SQLServerRowChangeEvent object when nobody has subscribed to
				// the typed event.
				if ((this.sqlServerRowChanged != null)) {
					this.sqlServerRowChanged(this, new SQLServerRowChangeEvent(((SQLServerRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Raised before the change is applied to the row; an exception thrown by a typed
			/// handler propagates out of whatever triggered it, such as Rows.Add in AddSQLServerRow
			/// or one of the SQLServerRow property setters.
			/// </summary>
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.sqlServerRowChanging != null)) {
					this.sqlServerRowChanging(this, new SQLServerRowChangeEvent(((SQLServerRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Raised after a delete, when the row is in the Deleted state: a typed handler that
			/// reads e.Row.InstanceName gets DeletedRowInaccessibleException rather than the
			/// StrongTypingException wrapper, because that wrapper catches only
			/// InvalidCastException.
			/// </summary>
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.sqlServerRowDeleted != null)) {
					this.sqlServerRowDeleted(this, new SQLServerRowChangeEvent(((SQLServerRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Raised before the delete, while the row's values can still be read; deletions made
			/// through RemoveSQLServerRow pass through here as well as those made with
			/// DataRow.Delete.
			/// </summary>
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.sqlServerRowDeleting != null)) {
					this.sqlServerRowDeleting(this, new SQLServerRowChangeEvent(((SQLServerRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Factory the base DataTable calls whenever it needs a new row, NewRow included;
			/// returning SQLServerRow here is what makes the rows this table creates castable to
			/// the typed class.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new SQLServerRow(builder);
			}

			/// <summary>
			/// Reports the typed row class to the base DataTable, which uses it when it allocates
			/// row arrays, so arrays such as the results of Select can be cast to SQLServerRow[].
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(SQLServerRow);
			}

			/// <summary>
			/// Points each column field at the column of the same name in base.Columns. The
			/// collection's string indexer returns null for an unknown name, so a renamed column
			/// leaves its field null and the SQLServerRow properties that use it then fail. These
			/// strings must match the names InitClass gives the columns.
			/// </summary>
			internal void InitVars() {
				this.columnInstanceName = base.Columns["InstanceName"];
				this.columnResourceHandle = base.Columns["ResourceHandle"];
				this.columnInstanceID = base.Columns["InstanceID"];
				this.columnIsSelected = base.Columns["IsSelected"];
				this.columnIsMSSearchSelected = base.Columns["IsMSSearchSelected"];
				this.columnIsAgSelected = base.Columns["IsAgSelected"];
				this.columnIsAnalysisSelected = base.Columns["IsAnalysisSelected"];
				this.columnIsFileStreamSelected = base.Columns["IsFileStreamSelected"];
				this.columnMode = base.Columns["Mode"];
				this.columnResourceState = base.Columns["ResourceState"];
				this.columnIsOlapInstalled = base.Columns["IsOlapInstalled"];
				this.columnOlapDataDirectoryPath = base.Columns["OlapDataDirectoryPath"];
				this.columnMasterDBDataPath = base.Columns["MasterDBDataPath"];
				this.columnMasterDBLogPath = base.Columns["MasterDBLogPath"];
				this.columnIsDetailMonitoringEnabled = base.Columns["IsDetailMonitoringEnabled"];
				this.columnIsStorageValid = base.Columns["IsStorageValid"];
				this.columnIsMSSearchInstalled = base.Columns["IsMSSearchInstalled"];
				this.columnIsDeepDiscoverySuccess = base.Columns["IsDeepDiscoverySuccess"];
				this.columnSQLVersion = base.Columns["SQLVersion"];
				this.columnIsFilestreamInstalled = base.Columns["IsFilestreamInstalled"];
				this.columnIsFilestreamEnabled = base.Columns["IsFilestreamEnabled"];
			}

			/// <summary>
			/// Creates the 21 columns in the order AddSQLServerRow relies on and registers each
			/// with base.Columns right after building it. None gets an expression or default value,
			/// so a column never written holds DBNull, which the typed getters report as
			/// StrongTypingException.
			/// </summary>
			private void InitClass() {
				// The null argument is the column expression; passing one would make the column
				// computed and read-only instead of a stored value.
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				// ResourceHandle is typed object, so the column accepts any value as given and its
				// row property hands back the raw cell, DBNull included.
				this.columnResourceHandle = new global::System.Data.DataColumn("ResourceHandle", typeof(object), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceHandle);
				this.columnInstanceID = new global::System.Data.DataColumn("InstanceID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceID);
				this.columnIsSelected = new global::System.Data.DataColumn("IsSelected", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsSelected);
				this.columnIsMSSearchSelected = new global::System.Data.DataColumn("IsMSSearchSelected", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsMSSearchSelected);
				this.columnIsAgSelected = new global::System.Data.DataColumn("IsAgSelected", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsAgSelected);
				this.columnIsAnalysisSelected = new global::System.Data.DataColumn("IsAnalysisSelected", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsAnalysisSelected);
				this.columnIsFileStreamSelected = new global::System.Data.DataColumn("IsFileStreamSelected", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsFileStreamSelected);
				// Mode and ResourceState are this table's only int columns; apart from
				// ResourceHandle and the six string columns, all the others are bool.
				this.columnMode = new global::System.Data.DataColumn("Mode", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnMode);
				this.columnResourceState = new global::System.Data.DataColumn("ResourceState", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceState);
				this.columnIsOlapInstalled = new global::System.Data.DataColumn("IsOlapInstalled", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsOlapInstalled);
				this.columnOlapDataDirectoryPath = new global::System.Data.DataColumn("OlapDataDirectoryPath", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnOlapDataDirectoryPath);
				this.columnMasterDBDataPath = new global::System.Data.DataColumn("MasterDBDataPath", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnMasterDBDataPath);
				this.columnMasterDBLogPath = new global::System.Data.DataColumn("MasterDBLogPath", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnMasterDBLogPath);
				this.columnIsDetailMonitoringEnabled = new global::System.Data.DataColumn("IsDetailMonitoringEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsDetailMonitoringEnabled);
				this.columnIsStorageValid = new global::System.Data.DataColumn("IsStorageValid", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsStorageValid);
				this.columnIsMSSearchInstalled = new global::System.Data.DataColumn("IsMSSearchInstalled", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsMSSearchInstalled);
				this.columnIsDeepDiscoverySuccess = new global::System.Data.DataColumn("IsDeepDiscoverySuccess", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsDeepDiscoverySuccess);
				// SQLVersion is stored here as a string per instance, separate from the SQLVersion
				// and SelectedSQLVersion tables of the DataSet.
				this.columnSQLVersion = new global::System.Data.DataColumn("SQLVersion", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnSQLVersion);
				this.columnIsFilestreamInstalled = new global::System.Data.DataColumn("IsFilestreamInstalled", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsFilestreamInstalled);
				// The last column, matching IsFilestreamEnabled as the final entry of the
				// AddSQLServerRow array; a column added after it would need a matching array entry
				// in the same position.
				this.columnIsFilestreamEnabled = new global::System.Data.DataColumn("IsFilestreamEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsFilestreamEnabled);
			}
		}

		public partial class RegRepVolumeDataTable : global::System.Data.DataTable {

			private global::System.Data.DataColumn columnMountPoint;

			/// <summary>
			/// TableName is set before InitClass, so the table carries the name "RegRepVolume" that
			/// the DataSet's InitVars uses to find it again.
			/// </summary>
			public RegRepVolumeDataTable() {
				this.TableName = "RegRepVolume";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn MountPointColumn {
				get {
					return this.columnMountPoint;
				}
			}

			/// <summary>
			/// Counts every row in Rows, Deleted ones included until changes are accepted, so it
			/// can be higher than the number of rows a default Select returns.
			/// </summary>
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Positional access in collection order; an index outside 0 to Count-1 makes Rows
			/// throw IndexOutOfRangeException.
			/// </summary>
			public RegRepVolumeRow this[int index] {
				get {
					return ((RegRepVolumeRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Single-column add: the one-element array fills MountPoint. Given null, the column
			/// stays at its default, DBNull, since InitClass sets no default value.
			/// </summary>
			public RegRepVolumeRow AddRegRepVolumeRow(string MountPoint) {
				RegRepVolumeRow rowRegRepVolumeRow = ((RegRepVolumeRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						MountPoint};
				// A one-element ItemArray for a one-column table; a column added in InitClass
				// later would shift nothing here but would be left at DBNull.
				rowRegRepVolumeRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowRegRepVolumeRow);
				return rowRegRepVolumeRow;
			}

			/// <summary>
			/// Creating RegRepVolumeRow here is what lets the indexer above cast Rows[index]
			/// without failing.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new RegRepVolumeRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(RegRepVolumeRow);
			}

			/// <summary>
			/// Builds the table's single column; the name "MountPoint" is also what callers use
			/// when reading the cell by name.
			/// </summary>
			private void InitClass() {
				this.columnMountPoint = new global::System.Data.DataColumn("MountPoint", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnMountPoint);
			}
		}

		public partial class VolumeDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Column fields of Volume, filled by InitClass in the same order they are declared
			/// here.
			/// </summary>
			private global::System.Data.DataColumn columnMountPoint;
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnResourceHandle;
			private global::System.Data.DataColumn columnDBType;

			/// <summary>
			/// Sets TableName to "Volume" before InitClass so the DataSet can find the table under
			/// that name.
			/// </summary>
			public VolumeDataTable() {
				this.TableName = "Volume";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// Exposes the column object so callers can pass it to IsNull or to a row indexer
			/// without spelling out the name.
			/// </summary>
			public global::System.Data.DataColumn MountPointColumn {
				get {
					return this.columnMountPoint;
				}
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn ResourceHandleColumn {
				get {
					return this.columnResourceHandle;
				}
			}

			public global::System.Data.DataColumn DBTypeColumn {
				get {
					return this.columnDBType;
				}
			}

			/// <summary>
			/// Includes rows in the Deleted state, like the other Count properties in this
			/// document.
			/// </summary>
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Casts Rows[index] to VolumeRow; the cast holds for rows the table creates itself
			/// through NewRowFromBuilder.
			/// </summary>
			public VolumeRow this[int index] {
				get {
					return ((VolumeRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Makes NewRow on this table return VolumeRow, the type the indexer above casts to.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new VolumeRow(builder);
			}

			/// <summary>
			/// Lets the base class allocate VolumeRow arrays for row sets it returns.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(VolumeRow);
			}

			/// <summary>
			/// Four columns in the order MountPoint, InstanceName, ResourceHandle, DBType; any
			/// ItemArray used with this table has to follow that order, with ResourceHandle again
			/// typed object.
			/// </summary>
			private void InitClass() {
				this.columnMountPoint = new global::System.Data.DataColumn("MountPoint", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnMountPoint);
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnResourceHandle = new global::System.Data.DataColumn("ResourceHandle", typeof(object), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceHandle);
				this.columnDBType = new global::System.Data.DataColumn("DBType", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDBType);
			}
		}

		public partial class WelcomeFileDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Column field for the table's only column, FileName.
			/// </summary>
			private global::System.Data.DataColumn columnFileName;

			/// <summary>
			/// Sets TableName to "WelcomeFile" before building the single FileName column.
			/// </summary>
			public WelcomeFileDataTable() {
				this.TableName = "WelcomeFile";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn FileNameColumn {
				get {
					return this.columnFileName;
				}
			}

			/// <summary>
			/// Number of rows in the collection, Deleted rows included.
			/// </summary>
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public WelcomeFileRow this[int index] {
				get {
					return ((WelcomeFileRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Appends one row with FileName as its only value; a null argument leaves the cell at
			/// DBNull.
			/// </summary>
			public WelcomeFileRow AddWelcomeFileRow(string FileName) {
				WelcomeFileRow rowWelcomeFileRow = ((WelcomeFileRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						FileName};
				rowWelcomeFileRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowWelcomeFileRow);
				return rowWelcomeFileRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new WelcomeFileRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(WelcomeFileRow);
			}

			/// <summary>
			/// Single string column; AddWelcomeFileRow's one-element array fills it by position.
			/// </summary>
			private void InitClass() {
				this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnFileName);
			}
		}

		public partial class DataBaseDataTable : global::System.Data.DataTable {

			/// <summary>
			/// InstanceName, DatabaseName and IsStorageValid, in the order InitClass adds them and
			/// AddDataBaseRow fills them.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnDatabaseName;
			private global::System.Data.DataColumn columnIsStorageValid;

			/// <summary>
			/// Sets TableName to "DataBase" before building the three columns.
			/// </summary>
			public DataBaseDataTable() {
				this.TableName = "DataBase";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn DatabaseNameColumn {
				get {
					return this.columnDatabaseName;
				}
			}

			/// <summary>
			/// The bool column a caller can pass to IsNull before reading the typed IsStorageValid
			/// property, which throws on DBNull.
			/// </summary>
			public global::System.Data.DataColumn IsStorageValidColumn {
				get {
					return this.columnIsStorageValid;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public DataBaseRow this[int index] {
				get {
					return ((DataBaseRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Appends a row from three values placed by position. Example: ("INST1", "db1", true)
			/// gives InstanceName "INST1", DatabaseName "db1", IsStorageValid true. Nothing links
			/// it to a SQLServer row; the instance name is only a copied string.
			/// </summary>
			public DataBaseRow AddDataBaseRow(string InstanceName, string DatabaseName, bool IsStorageValid) {
				DataBaseRow rowDataBaseRow = ((DataBaseRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						InstanceName,
						DatabaseName,
						IsStorageValid};
				// Converts the boxed bool and the two strings to their column types and throws
				// before the row is added if a conversion fails.
				rowDataBaseRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowDataBaseRow);
				return rowDataBaseRow;
			}

			/// <summary>
			/// Adds a row built beforehand, normally one from NewDataBaseRow with its properties
			/// already set. Rows.Add rejects a row that already belongs to a table, this one or
			/// another, so the same row object cannot be added twice.
			/// </summary>
			public void AddDataBaseRow(DataBaseRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Returns a detached typed row with all three columns at DBNull; it joins the table
			/// only once it is passed to AddDataBaseRow, and until then raises no table events.
			/// </summary>
			public DataBaseRow NewDataBaseRow() {
				return ((DataBaseRow)(this.NewRow()));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new DataBaseRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(DataBaseRow);
			}

			/// <summary>
			/// Three columns with no defaults, so a row from NewDataBaseRow reads as DBNull until
			/// each property is set.
			/// </summary>
			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnDatabaseName = new global::System.Data.DataColumn("DatabaseName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDatabaseName);
				this.columnIsStorageValid = new global::System.Data.DataColumn("IsStorageValid", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsStorageValid);
			}
		}

		public partial class DetailMonitorDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Type, InstanceName, Interval and FaultOnFailure; InstanceName sits second, which
			/// AddDetailMonitorRow relies on.
			/// </summary>
			private global::System.Data.DataColumn columnType;
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnInterval;
			private global::System.Data.DataColumn columnFaultOnFailure;

			/// <summary>
			/// Sets TableName to "DetailMonitor" before building the columns.
			/// </summary>
			public DetailMonitorDataTable() {
				this.TableName = "DetailMonitor";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn TypeColumn {
				get {
					return this.columnType;
				}
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn IntervalColumn {
				get {
					return this.columnInterval;
				}
			}

			public global::System.Data.DataColumn FaultOnFailureColumn {
				get {
					return this.columnFaultOnFailure;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public DetailMonitorRow this[int index] {
				get {
					return ((DetailMonitorRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Takes the instance name from parentSQLServerRow instead of a string argument: the
			/// array starts with null in the InstanceName slot and only a non-null parent
			/// overwrites it. Example: a parent whose InstanceName is "INST1" gives the row (Type,
			/// "INST1", Interval, FaultOnFailure); a null parent leaves InstanceName at DBNull.
			/// </summary>
			public DetailMonitorRow AddDetailMonitorRow(string Type, SQLServerRow parentSQLServerRow, int Interval, bool FaultOnFailure) {
				DetailMonitorRow rowDetailMonitorRow = ((DetailMonitorRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						Type,
						null,
						Interval,
						FaultOnFailure};
				// A null parent is allowed; the row is still added, just without an instance name.
				if ((parentSQLServerRow != null)) {
					// Read by column name from the parent, so a parent whose InstanceName is
					// DBNull passes DBNull on. Only the value is copied: a later change to the
					// parent's InstanceName does not reach this row through this method.
					columnValuesArray[1] = parentSQLServerRow["InstanceName"];
				}
				// Assigns all four slots at once, including the possibly null InstanceName slot,
				// which stays DBNull.
				rowDetailMonitorRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowDetailMonitorRow);
				return rowDetailMonitorRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new DetailMonitorRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(DetailMonitorRow);
			}

			/// <summary>
			/// InstanceName is the second column here, which is why AddDetailMonitorRow writes the
			/// parent value into index 1.
			/// </summary>
			private void InitClass() {
				this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnType);
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnInterval = new global::System.Data.DataColumn("Interval", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInterval);
				this.columnFaultOnFailure = new global::System.Data.DataColumn("FaultOnFailure", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnFaultOnFailure);
			}
		}

		public partial class SQLFileDetailMonitorDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Six columns in the order InstanceName, UserName, Password, IsGlobal, ScriptPath,
			/// IsUserPassChanged.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnUserName;
			private global::System.Data.DataColumn columnPassword;
			private global::System.Data.DataColumn columnIsGlobal;
			private global::System.Data.DataColumn columnScriptPath;
			private global::System.Data.DataColumn columnIsUserPassChanged;

			/// <summary>
			/// Sets TableName to "SQLFileDetailMonitor", the name InitVars looks up.
			/// </summary>
			public SQLFileDetailMonitorDataTable() {
				this.TableName = "SQLFileDetailMonitor";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn UserNameColumn {
				get {
					return this.columnUserName;
				}
			}

			/// <summary>
			/// Column object for the Password string column, usable with IsNull or a row indexer.
			/// </summary>
			public global::System.Data.DataColumn PasswordColumn {
				get {
					return this.columnPassword;
				}
			}

			public global::System.Data.DataColumn IsGlobalColumn {
				get {
					return this.columnIsGlobal;
				}
			}

			public global::System.Data.DataColumn ScriptPathColumn {
				get {
					return this.columnScriptPath;
				}
			}

			public global::System.Data.DataColumn IsUserPassChangedColumn {
				get {
					return this.columnIsUserPassChanged;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public SQLFileDetailMonitorRow this[int index] {
				get {
					return ((SQLFileDetailMonitorRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The parent here is a DetailMonitorRow, and the value copied is that row's own
			/// InstanceName, itself taken from a SQLServerRow when it was added. Example: SQLServer
			/// "INST1", then DetailMonitor "INST1", then this row "INST1". Only InstanceName is
			/// carried over, not the parent's Type, so children of two DetailMonitor rows for the
			/// same instance hold the same instance value.
			/// </summary>
			public SQLFileDetailMonitorRow AddSQLFileDetailMonitorRow(DetailMonitorRow parentDetailMonitorRow, string UserName, string Password, bool IsGlobal, string ScriptPath, bool IsUserPassChanged) {
				SQLFileDetailMonitorRow rowSQLFileDetailMonitorRow = ((SQLFileDetailMonitorRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null,
						UserName,
						Password,
						IsGlobal,
						ScriptPath,
						IsUserPassChanged};
				// InstanceName is the first column of this table, so the parent value goes into
				// index 0; with a null parent it stays DBNull.
				if ((parentDetailMonitorRow != null)) {
					columnValuesArray[0] = parentDetailMonitorRow["InstanceName"];
				}
				rowSQLFileDetailMonitorRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowSQLFileDetailMonitorRow);
				return rowSQLFileDetailMonitorRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new SQLFileDetailMonitorRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(SQLFileDetailMonitorRow);
			}

			/// <summary>
			/// Column order here fixes the positions the Add method's array uses; the two bool
			/// columns sit fourth and sixth.
			/// </summary>
			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnUserName);
				this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPassword);
				this.columnIsGlobal = new global::System.Data.DataColumn("IsGlobal", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsGlobal);
				this.columnScriptPath = new global::System.Data.DataColumn("ScriptPath", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnScriptPath);
				this.columnIsUserPassChanged = new global::System.Data.DataColumn("IsUserPassChanged", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsUserPassChanged);
			}
		}

		public partial class DBListDetailMonitorDataTable : global::System.Data.DataTable {

			/// <summary>
			/// InstanceName, DataBaseName and IsSelectedForMonitor; note DataBaseName here against
			/// DatabaseName in the DataBase table, and name lookups must match each exactly.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnDataBaseName;
			private global::System.Data.DataColumn columnIsSelectedForMonitor;

			/// <summary>
			/// Sets TableName to "DBListDetailMonitor" before building the columns.
			/// </summary>
			public DBListDetailMonitorDataTable() {
				this.TableName = "DBListDetailMonitor";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn DataBaseNameColumn {
				get {
					return this.columnDataBaseName;
				}
			}

			public global::System.Data.DataColumn IsSelectedForMonitorColumn {
				get {
					return this.columnIsSelectedForMonitor;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public DBListDetailMonitorRow this[int index] {
				get {
					return ((DBListDetailMonitorRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Adds one database entry under a DetailMonitor parent; as with the SQL file table,
			/// InstanceName comes from the parent row and the other two values from the arguments
			/// by position.
			/// </summary>
			public DBListDetailMonitorRow AddDBListDetailMonitorRow(DetailMonitorRow parentDetailMonitorRow, string DataBaseName, bool IsSelectedForMonitor) {
				DBListDetailMonitorRow rowDBListDetailMonitorRow = ((DBListDetailMonitorRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null,
						DataBaseName,
						IsSelectedForMonitor};
				// Without a parent the row is still added, with InstanceName left at DBNull.
				if ((parentDetailMonitorRow != null)) {
					columnValuesArray[0] = parentDetailMonitorRow["InstanceName"];
				}
				rowDBListDetailMonitorRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowDBListDetailMonitorRow);
				return rowDBListDetailMonitorRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new DBListDetailMonitorRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(DBListDetailMonitorRow);
			}

			/// <summary>
			/// Three columns whose order matches the Add method's array: InstanceName first, then
			/// DataBaseName, then the bool.
			/// </summary>
			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnDataBaseName = new global::System.Data.DataColumn("DataBaseName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDataBaseName);
				this.columnIsSelectedForMonitor = new global::System.Data.DataColumn("IsSelectedForMonitor", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsSelectedForMonitor);
			}
		}

		public partial class SystemDetailMonitorDataTable : global::System.Data.DataTable {

			/// <summary>
			/// InstanceName, SystemName and ScriptPath, all strings.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnSystemName;
			private global::System.Data.DataColumn columnScriptPath;

			/// <summary>
			/// Sets TableName to "SystemDetailMonitor" before building its three columns.
			/// </summary>
			public SystemDetailMonitorDataTable() {
				this.TableName = "SystemDetailMonitor";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn SystemNameColumn {
				get {
					return this.columnSystemName;
				}
			}

			public global::System.Data.DataColumn ScriptPathColumn {
				get {
					return this.columnScriptPath;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public SystemDetailMonitorRow this[int index] {
				get {
					return ((SystemDetailMonitorRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Returns SystemDetailMonitorRow so rows taken through the indexer can be cast to it.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new SystemDetailMonitorRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(SystemDetailMonitorRow);
			}

			/// <summary>
			/// Three string columns with no defaults; a new row reads as DBNull in each until
			/// written.
			/// </summary>
			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnSystemName = new global::System.Data.DataColumn("SystemName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnSystemName);
				this.columnScriptPath = new global::System.Data.DataColumn("ScriptPath", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnScriptPath);
			}
		}

		public partial class SQLVersionDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Column field for the single Version column.
			/// </summary>
			private global::System.Data.DataColumn columnVersion;

			/// <summary>
			/// Sets TableName to "SQLVersion" before building the Version column.
			/// </summary>
			public SQLVersionDataTable() {
				this.TableName = "SQLVersion";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// The Version column object, typed string.
			/// </summary>
			public global::System.Data.DataColumn VersionColumn {
				get {
					return this.columnVersion;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public SQLVersionRow this[int index] {
				get {
					return ((SQLVersionRow)(this.Rows[index]));
				}
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new SQLVersionRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(SQLVersionRow);
			}

			private void InitClass() {
				this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnVersion);
			}
		}

		public partial class DataBasePageDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Column field for Reload, which is a string column rather than a bool.
			/// </summary>
			private global::System.Data.DataColumn columnReload;

			/// <summary>
			/// Sets TableName to "DataBasePage" before building the Reload column.
			/// </summary>
			public DataBasePageDataTable() {
				this.TableName = "DataBasePage";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn ReloadColumn {
				get {
					return this.columnReload;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public DataBasePageRow this[int index] {
				get {
					return ((DataBasePageRow)(this.Rows[index]));
				}
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new DataBasePageRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(DataBasePageRow);
			}

			private void InitClass() {
				// Reload is typed string, so a value written into it is stored converted to
				// string.
				this.columnReload = new global::System.Data.DataColumn("Reload", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnReload);
			}
		}

		public partial class AgentDataTable : global::System.Data.DataTable {

			/// <summary>
			/// InstanceName, ResourceHandle and ResourceState; the same three-column layout is
			/// repeated by Analysis, FileStream and MSSearch.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnResourceHandle;
			private global::System.Data.DataColumn columnResourceState;

			/// <summary>
			/// Sets TableName to "Agent" before building the columns.
			/// </summary>
			public AgentDataTable() {
				this.TableName = "Agent";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn ResourceHandleColumn {
				get {
					return this.columnResourceHandle;
				}
			}

			public global::System.Data.DataColumn ResourceStateColumn {
				get {
					return this.columnResourceState;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public AgentRow this[int index] {
				get {
					return ((AgentRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Adds a row whose InstanceName comes from parentSQLServerRow and whose handle and
			/// state come from the arguments. Example: a parent "INST1" with ResourceState 2 gives
			/// ("INST1", handle, 2); ResourceHandle is stored as given because its column is typed
			/// object.
			/// </summary>
			public AgentRow AddAgentRow(SQLServerRow parentSQLServerRow, object ResourceHandle, int ResourceState) {
				AgentRow rowAgentRow = ((AgentRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null,
						ResourceHandle,
						ResourceState};
				// A null parent leaves the instance slot null, so InstanceName stays DBNull.
				if ((parentSQLServerRow != null)) {
					columnValuesArray[0] = parentSQLServerRow["InstanceName"];
				}
				rowAgentRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowAgentRow);
				return rowAgentRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new AgentRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(AgentRow);
			}

			/// <summary>
			/// Column order matches the Add array: instance, handle, state.
			/// </summary>
			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnResourceHandle = new global::System.Data.DataColumn("ResourceHandle", typeof(object), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceHandle);
				this.columnResourceState = new global::System.Data.DataColumn("ResourceState", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceState);
			}
		}

		public partial class AnalysisDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Same three columns as Agent, in the same order.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnResourceHandle;
			private global::System.Data.DataColumn columnResourceState;

			/// <summary>
			/// Sets TableName to "Analysis" before building the columns.
			/// </summary>
			public AnalysisDataTable() {
				this.TableName = "Analysis";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn ResourceHandleColumn {
				get {
					return this.columnResourceHandle;
				}
			}

			public global::System.Data.DataColumn ResourceStateColumn {
				get {
					return this.columnResourceState;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public AnalysisRow this[int index] {
				get {
					return ((AnalysisRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Same shape as AddAgentRow: InstanceName from the parent SQLServerRow, the other two
			/// from the arguments, placed by position.
			/// </summary>
			public AnalysisRow AddAnalysisRow(SQLServerRow parentSQLServerRow, object ResourceHandle, int ResourceState) {
				AnalysisRow rowAnalysisRow = ((AnalysisRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null,
						ResourceHandle,
						ResourceState};
				// The value copied is the parent's current InstanceName, DBNull included.
				if ((parentSQLServerRow != null)) {
					columnValuesArray[0] = parentSQLServerRow["InstanceName"];
				}
				rowAnalysisRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowAnalysisRow);
				return rowAnalysisRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new AnalysisRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(AnalysisRow);
			}

			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnResourceHandle = new global::System.Data.DataColumn("ResourceHandle", typeof(object), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceHandle);
				this.columnResourceState = new global::System.Data.DataColumn("ResourceState", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceState);
			}
		}

		public partial class FileStreamDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Same three columns as Agent and Analysis.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnResourceHandle;
			private global::System.Data.DataColumn columnResourceState;

			/// <summary>
			/// Sets TableName to "FileStream" before building the columns.
			/// </summary>
			public FileStreamDataTable() {
				this.TableName = "FileStream";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn ResourceHandleColumn {
				get {
					return this.columnResourceHandle;
				}
			}

			public global::System.Data.DataColumn ResourceStateColumn {
				get {
					return this.columnResourceState;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public FileStreamRow this[int index] {
				get {
					return ((FileStreamRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Adds a row tied to a SQLServer parent only through the copied InstanceName value;
			/// the row stores no reference to the parent object.
			/// </summary>
			public FileStreamRow AddFileStreamRow(SQLServerRow parentSQLServerRow, object ResourceHandle, int ResourceState) {
				FileStreamRow rowFileStreamRow = ((FileStreamRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null,
						ResourceHandle,
						ResourceState};
				// Index 0 is InstanceName, the first column InitClass creates for this table.
				if ((parentSQLServerRow != null)) {
					columnValuesArray[0] = parentSQLServerRow["InstanceName"];
				}
				rowFileStreamRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowFileStreamRow);
				return rowFileStreamRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new FileStreamRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(FileStreamRow);
			}

			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnResourceHandle = new global::System.Data.DataColumn("ResourceHandle", typeof(object), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceHandle);
				this.columnResourceState = new global::System.Data.DataColumn("ResourceState", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceState);
			}
		}

		public partial class DiscoveryResultValidationDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Two bool columns; the spelling IsDiscoverySuccessfull is the column name lookups
			/// have to use.
			/// </summary>
			private global::System.Data.DataColumn columnIsDiscoverySuccessfull;
			private global::System.Data.DataColumn columnIsCommonInstancesFound;

			/// <summary>
			/// Sets TableName to "DiscoveryResultValidation" before building both columns.
			/// </summary>
			public DiscoveryResultValidationDataTable() {
				this.TableName = "DiscoveryResultValidation";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn IsDiscoverySuccessfullColumn {
				get {
					return this.columnIsDiscoverySuccessfull;
				}
			}

			public global::System.Data.DataColumn IsCommonInstancesFoundColumn {
				get {
					return this.columnIsCommonInstancesFound;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public DiscoveryResultValidationRow this[int index] {
				get {
					return ((DiscoveryResultValidationRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Appends one row holding both flags; nothing stops a second call from adding another
			/// row, and readers through the indexer see them in insertion order.
			/// </summary>
			public DiscoveryResultValidationRow AddDiscoveryResultValidationRow(bool IsDiscoverySuccessfull, bool IsCommonInstancesFound) {
				DiscoveryResultValidationRow rowDiscoveryResultValidationRow = ((DiscoveryResultValidationRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						IsDiscoverySuccessfull,
						IsCommonInstancesFound};
				rowDiscoveryResultValidationRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowDiscoveryResultValidationRow);
				return rowDiscoveryResultValidationRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new DiscoveryResultValidationRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(DiscoveryResultValidationRow);
			}

			/// <summary>
			/// Column order is IsDiscoverySuccessfull then IsCommonInstancesFound, matching the Add
			/// array.
			/// </summary>
			private void InitClass() {
				this.columnIsDiscoverySuccessfull = new global::System.Data.DataColumn("IsDiscoverySuccessfull", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsDiscoverySuccessfull);
				this.columnIsCommonInstancesFound = new global::System.Data.DataColumn("IsCommonInstancesFound", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsCommonInstancesFound);
			}
		}

		public partial class DataFileDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Six columns: InstanceName, FileName, FilePath, Type, DatabaseName and
			/// IsStorageValid.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnFileName;
			private global::System.Data.DataColumn columnFilePath;
			private global::System.Data.DataColumn columnType;
			private global::System.Data.DataColumn columnDatabaseName;
			private global::System.Data.DataColumn columnIsStorageValid;

			/// <summary>
			/// Sets TableName to "DataFile" before building the columns.
			/// </summary>
			public DataFileDataTable() {
				this.TableName = "DataFile";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn FileNameColumn {
				get {
					return this.columnFileName;
				}
			}

			public global::System.Data.DataColumn FilePathColumn {
				get {
					return this.columnFilePath;
				}
			}

			public global::System.Data.DataColumn TypeColumn {
				get {
					return this.columnType;
				}
			}

			public global::System.Data.DataColumn DatabaseNameColumn {
				get {
					return this.columnDatabaseName;
				}
			}

			public global::System.Data.DataColumn IsStorageValidColumn {
				get {
					return this.columnIsStorageValid;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public DataFileRow this[int index] {
				get {
					return ((DataFileRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Appends a row from six values placed by position; Example: ("INST1", "a.mdf",
			/// "C:\\data", "Data", "db1", true) fills the columns in that order. The four middle
			/// strings are easy to swap, and a swap is stored without error.
			/// </summary>
			public DataFileRow AddDataFileRow(string InstanceName, string FileName, string FilePath, string Type, string DatabaseName, bool IsStorageValid) {
				DataFileRow rowDataFileRow = ((DataFileRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						InstanceName,
						FileName,
						FilePath,
						Type,
						DatabaseName,
						IsStorageValid};
				rowDataFileRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowDataFileRow);
				return rowDataFileRow;
			}

			/// <summary>
			/// Adds a row prepared through NewDataFileRow; Rows.Add rejects a row that already
			/// belongs to a table, so the same object cannot be added twice.
			/// </summary>
			public void AddDataFileRow(DataFileRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Returns a detached DataFileRow with all six columns at DBNull; set its properties
			/// before passing it to AddDataFileRow.
			/// </summary>
			public DataFileRow NewDataFileRow() {
				return ((DataFileRow)(this.NewRow()));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new DataFileRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(DataFileRow);
			}

			/// <summary>
			/// InitClass order is the order AddDataFileRow's array must follow; IsStorageValid is
			/// the only non-string column.
			/// </summary>
			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnFileName);
				this.columnFilePath = new global::System.Data.DataColumn("FilePath", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnFilePath);
				this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnType);
				this.columnDatabaseName = new global::System.Data.DataColumn("DatabaseName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDatabaseName);
				this.columnIsStorageValid = new global::System.Data.DataColumn("IsStorageValid", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsStorageValid);
			}
		}

		public partial class MSSearchDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Same three columns as the Agent table.
			/// </summary>
			private global::System.Data.DataColumn columnInstanceName;
			private global::System.Data.DataColumn columnResourceHandle;
			private global::System.Data.DataColumn columnResourceState;

			/// <summary>
			/// Sets TableName to "MSSearch" before building the columns.
			/// </summary>
			public MSSearchDataTable() {
				this.TableName = "MSSearch";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn InstanceNameColumn {
				get {
					return this.columnInstanceName;
				}
			}

			public global::System.Data.DataColumn ResourceHandleColumn {
				get {
					return this.columnResourceHandle;
				}
			}

			public global::System.Data.DataColumn ResourceStateColumn {
				get {
					return this.columnResourceState;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public MSSearchRow this[int index] {
				get {
					return ((MSSearchRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Same shape as the Agent, Analysis and FileStream adds: InstanceName from the parent
			/// SQLServerRow, the other two from the arguments.
			/// </summary>
			public MSSearchRow AddMSSearchRow(SQLServerRow parentSQLServerRow, object ResourceHandle, int ResourceState) {
				MSSearchRow rowMSSearchRow = ((MSSearchRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null,
						ResourceHandle,
						ResourceState};
				// Copies the parent's InstanceName cell as read, so DBNull on the parent stays
				// DBNull here.
				if ((parentSQLServerRow != null)) {
					columnValuesArray[0] = parentSQLServerRow["InstanceName"];
				}
				rowMSSearchRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowMSSearchRow);
				return rowMSSearchRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new MSSearchRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(MSSearchRow);
			}

			private void InitClass() {
				this.columnInstanceName = new global::System.Data.DataColumn("InstanceName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnInstanceName);
				this.columnResourceHandle = new global::System.Data.DataColumn("ResourceHandle", typeof(object), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceHandle);
				this.columnResourceState = new global::System.Data.DataColumn("ResourceState", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnResourceState);
			}
		}

		public partial class CanGoNextDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Column field for the single bool column CanGoNextPage.
			/// </summary>
			private global::System.Data.DataColumn columnCanGoNextPage;

			/// <summary>
			/// Sets TableName to "CanGoNext" before building the column.
			/// </summary>
			public CanGoNextDataTable() {
				this.TableName = "CanGoNext";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn CanGoNextPageColumn {
				get {
					return this.columnCanGoNextPage;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public CanGoNextRow this[int index] {
				get {
					return ((CanGoNextRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Appends a row holding one bool; each call adds a row, so the indexer position a
			/// reader uses decides which value it sees.
			/// </summary>
			public CanGoNextRow AddCanGoNextRow(bool CanGoNextPage) {
				CanGoNextRow rowCanGoNextRow = ((CanGoNextRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						CanGoNextPage};
				rowCanGoNextRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowCanGoNextRow);
				return rowCanGoNextRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new CanGoNextRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(CanGoNextRow);
			}

			private void InitClass() {
				this.columnCanGoNextPage = new global::System.Data.DataColumn("CanGoNextPage", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnCanGoNextPage);
			}
		}

		public partial class UpdateDNSDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Column field for the single bool column IsDNSUpdateRequired.
			/// </summary>
			private global::System.Data.DataColumn columnIsDNSUpdateRequired;

			/// <summary>
			/// Sets TableName to "UpdateDNS" before building the column.
			/// </summary>
			public UpdateDNSDataTable() {
				this.TableName = "UpdateDNS";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn IsDNSUpdateRequiredColumn {
				get {
					return this.columnIsDNSUpdateRequired;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public UpdateDNSRow this[int index] {
				get {
					return ((UpdateDNSRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Appends one row with the flag; repeated calls add further rows rather than replacing
			/// the first.
			/// </summary>
			public UpdateDNSRow AddUpdateDNSRow(bool IsDNSUpdateRequired) {
				UpdateDNSRow rowUpdateDNSRow = ((UpdateDNSRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						IsDNSUpdateRequired};
				rowUpdateDNSRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowUpdateDNSRow);
				return rowUpdateDNSRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new UpdateDNSRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(UpdateDNSRow);
			}

			private void InitClass() {
				this.columnIsDNSUpdateRequired = new global::System.Data.DataColumn("IsDNSUpdateRequired", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnIsDNSUpdateRequired);
			}
		}

		public partial class TasksDataTable : global::System.Data.DataTable {

			/// <summary>
			/// TaskMode, TaskName and TaskStatus, all strings.
			/// </summary>
			private global::System.Data.DataColumn columnTaskMode;
			private global::System.Data.DataColumn columnTaskName;
			private global::System.Data.DataColumn columnTaskStatus;

			/// <summary>
			/// Sets TableName to "Tasks" before building the three columns.
			/// </summary>
			public TasksDataTable() {
				this.TableName = "Tasks";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn TaskModeColumn {
				get {
					return this.columnTaskMode;
				}
			}

			public global::System.Data.DataColumn TaskNameColumn {
				get {
					return this.columnTaskName;
				}
			}

			public global::System.Data.DataColumn TaskStatusColumn {
				get {
					return this.columnTaskStatus;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public TasksRow this[int index] {
				get {
					return ((TasksRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Appends one task row with the three strings placed by position: mode first, then
			/// name, then status.
			/// </summary>
			public TasksRow AddTasksRow(string TaskMode, string TaskName, string TaskStatus) {
				TasksRow rowTasksRow = ((TasksRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						TaskMode,
						TaskName,
						TaskStatus};
				rowTasksRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowTasksRow);
				return rowTasksRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new TasksRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(TasksRow);
			}

			private void InitClass() {
				this.columnTaskMode = new global::System.Data.DataColumn("TaskMode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnTaskMode);
				this.columnTaskName = new global::System.Data.DataColumn("TaskName", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnTaskName);
				this.columnTaskStatus = new global::System.Data.DataColumn("TaskStatus", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnTaskStatus);
			}
		}

		public partial class SelectedSQLVersionDataTable : global::System.Data.DataTable {

			/// <summary>
			/// Column field for the single SQLServerVersion string column.
			/// </summary>
			private global::System.Data.DataColumn columnSQLServerVersion;

			/// <summary>
			/// Sets TableName to "SelectedSQLVersion" before building the column.
			/// </summary>
			public SelectedSQLVersionDataTable() {
				this.TableName = "SelectedSQLVersion";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			public global::System.Data.DataColumn SQLServerVersionColumn {
				get {
					return this.columnSQLServerVersion;
				}
			}

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public SelectedSQLVersionRow this[int index] {
				get {
					return ((SelectedSQLVersionRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Appends one row holding the version string; a null argument leaves the cell at
			/// DBNull.
			/// </summary>
			public SelectedSQLVersionRow AddSelectedSQLVersionRow(string SQLServerVersion) {
				SelectedSQLVersionRow rowSelectedSQLVersionRow = ((SelectedSQLVersionRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						SQLServerVersion};
				rowSelectedSQLVersionRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowSelectedSQLVersionRow);
				return rowSelectedSQLVersionRow;
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new SelectedSQLVersionRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(SelectedSQLVersionRow);
			}

			/// <summary>
			/// Single string column, read back through SelectedSQLVersionRow.SQLServerVersion.
			/// </summary>
			private void InitClass() {
				this.columnSQLServerVersion = new global::System.Data.DataColumn("SQLServerVersion", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnSQLServerVersion);
			}
		}

		public partial class SQLServerRow {

			/// <summary>
			/// Typed table cached once in the constructor, so the accessors reach the column
			/// objects without casting Table on every call.
			/// </summary>
			private SQLServerDataTable tableSQLServer;

			/// <summary>
			/// Internal, so code outside the assembly gets rows only through the table; the base
			/// constructor has already set Table from the builder, which is why the cast can run
			/// here.
			/// </summary>
			internal SQLServerRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableSQLServer = ((SQLServerDataTable)(this.Table));
			}

			/// <summary>
			/// The cast to string fails with InvalidCastException when the cell holds DBNull, and
			/// the catch turns that into StrongTypingException carrying the original exception.
			/// Callers that may meet an empty cell have to check IsNull with InstanceNameColumn
			/// first.
			/// </summary>
			public string InstanceName {
				get {
					try {
						// Reads the current version of the cell; on a row in the Deleted state
						// this throws DeletedRowInaccessibleException, which the catch below does
						// not intercept.
						return ((string)(this[this.tableSQLServer.InstanceNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				// Writing through the indexer converts the value to the column type and, for a row
				// already in the table, raises RowChanging and RowChanged with
				// DataRowAction.Change, so the typed SQLServer events fire.
				set {
					this[this.tableSQLServer.InstanceNameColumn] = value;
				}
			}

			/// <summary>
			/// No cast and no try/catch: the raw cell is returned, so an unset handle comes back as
			/// DBNull.Value instead of throwing, and callers must test for that before using it.
			/// </summary>
			public object ResourceHandle {
				get {
					return this[this.tableSQLServer.ResourceHandleColumn];
				}
				set {
					this[this.tableSQLServer.ResourceHandleColumn] = value;
				}
			}

			/// <summary>
			/// Same DBNull-to-StrongTypingException pattern as InstanceName, for the InstanceID
			/// string.
			/// </summary>
			public string InstanceID {
				get {
					try {
						return ((string)(this[this.tableSQLServer.InstanceIDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InstanceID\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.InstanceIDColumn] = value;
				}
			}

			/// <summary>
			/// Unboxing DBNull to bool throws InvalidCastException, so for a row made with NewRow
			/// and never given IsSelected this getter throws StrongTypingException rather than
			/// returning false.
			/// </summary>
			public bool IsSelected {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsSelectedColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsSelected\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsSelectedColumn] = value;
				}
			}

			public bool IsMSSearchSelected {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsMSSearchSelectedColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsMSSearchSelected\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsMSSearchSelectedColumn] = value;
				}
			}

			public bool IsAgSelected {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsAgSelectedColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsAgSelected\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsAgSelectedColumn] = value;
				}
			}

			public bool IsAnalysisSelected {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsAnalysisSelectedColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsAnalysisSelected\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsAnalysisSelectedColumn] = value;
				}
			}

			public bool IsFileStreamSelected {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsFileStreamSelectedColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsFileStreamSelected\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsFileStreamSelectedColumn] = value;
				}
			}

			/// <summary>
			/// The unbox to int works because the column's DataType is int, so values stored
			/// through ItemArray or the setter have already been converted to Int32.
			/// </summary>
			public int Mode {
				get {
					try {
						return ((int)(this[this.tableSQLServer.ModeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Mode\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.ModeColumn] = value;
				}
			}

			/// <summary>
			/// Same pattern for ResourceState; the same-named column of the Agent, Analysis,
			/// FileStream and MSSearch tables is a separate column in each table.
			/// </summary>
			public int ResourceState {
				get {
					try {
						return ((int)(this[this.tableSQLServer.ResourceStateColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'ResourceState\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.ResourceStateColumn] = value;
				}
			}

			public bool IsOlapInstalled {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsOlapInstalledColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsOlapInstalled\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsOlapInstalledColumn] = value;
				}
			}

			/// <summary>
			/// A DBNull cell throws here, while an empty string is a stored value and reads back
			/// unchanged.
			/// </summary>
			public string OlapDataDirectoryPath {
				get {
					try {
						return ((string)(this[this.tableSQLServer.OlapDataDirectoryPathColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'OlapDataDirectoryPath\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.OlapDataDirectoryPathColumn] = value;
				}
			}

			public string MasterDBDataPath {
				get {
					try {
						return ((string)(this[this.tableSQLServer.MasterDBDataPathColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'MasterDBDataPath\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.MasterDBDataPathColumn] = value;
				}
			}

			public string MasterDBLogPath {
				get {
					try {
						return ((string)(this[this.tableSQLServer.MasterDBLogPathColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'MasterDBLogPath\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.MasterDBLogPathColumn] = value;
				}
			}

			/// <summary>
			/// Bool getter; AddSQLServerRow always supplies this value, so rows added that way read
			/// it without an exception.
			/// </summary>
			public bool IsDetailMonitoringEnabled {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsDetailMonitoringEnabledColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsDetailMonitoringEnabled\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsDetailMonitoringEnabledColumn] = value;
				}
			}

			/// <summary>
			/// Reads this table's IsStorageValid, separate from the columns of the same name in
			/// DataBase and DataFile.
			/// </summary>
			public bool IsStorageValid {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsStorageValidColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsStorageValid\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsStorageValidColumn] = value;
				}
			}

			/// <summary>
			/// Same bool pattern as the other flags of this row.
			/// </summary>
			public bool IsMSSearchInstalled {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsMSSearchInstalledColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsMSSearchInstalled\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsMSSearchInstalledColumn] = value;
				}
			}
		}

		/// <summary>
		/// Typed view over one MSSearch row; its table reference is resolved once in the
		/// constructor.
		/// </summary>
		public class MSSearchRow : global::System.Data.DataRow {

			/// <summary>
			/// Cached typed table whose column properties the accessors below use.
			/// </summary>
			private MSSearchDataTable tableMSSearch;

			/// <summary>
			/// Reached from MSSearchDataTable.NewRowFromBuilder; Table is already set when the cast
			/// runs.
			/// </summary>
			internal MSSearchRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableMSSearch = ((MSSearchDataTable)(this.Table));
			}

			/// <summary>
			/// Throws StrongTypingException when InstanceName is DBNull, for example after
			/// AddMSSearchRow was given a null parent.
			/// </summary>
			public string InstanceName {
				get {
					try {
						return ((string)(this[this.tableMSSearch.InstanceNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'MSSearch\' is DBNull.", e);
					}
				}
				set {
					this[this.tableMSSearch.InstanceNameColumn] = value;
				}
			}

			/// <summary>
			/// Returns the cell as is, DBNull included; IsResourceHandleNull below is the matching
			/// check.
			/// </summary>
			public object ResourceHandle {
				get {
					return this[this.tableMSSearch.ResourceHandleColumn];
				}
				set {
					this[this.tableMSSearch.ResourceHandleColumn] = value;
				}
			}

			/// <summary>
			/// Unboxes the int ResourceState; a DBNull cell becomes StrongTypingException.
			/// </summary>
			public int ResourceState {
				get {
					try {
						return ((int)(this[this.tableMSSearch.ResourceStateColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'ResourceState\' in table \'MSSearch\' is DBNull.", e);
					}
				}
				set {
					this[this.tableMSSearch.ResourceStateColumn] = value;
				}
			}

			/// <summary>
			/// True when the handle cell holds DBNull; use it before working with ResourceHandle,
			/// which is returned unwrapped.
			/// </summary>
			public bool IsResourceHandleNull() {
				return this.IsNull(this.tableMSSearch.ResourceHandleColumn);
			}
		}

		/// <summary>
		/// Typed view over a CanGoNext row with a single bool property.
		/// </summary>
		public class CanGoNextRow : global::System.Data.DataRow {

			private CanGoNextDataTable tableCanGoNext;

			/// <summary>
			/// Caches the CanGoNext table so the property reaches its column directly.
			/// </summary>
			internal CanGoNextRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableCanGoNext = ((CanGoNextDataTable)(this.Table));
			}

			/// <summary>
			/// A row whose flag was never set throws StrongTypingException instead of reading
			/// false.
			/// </summary>
			public bool CanGoNextPage {
				get {
					try {
						return ((bool)(this[this.tableCanGoNext.CanGoNextPageColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'CanGoNextPage\' in table \'CanGoNext\' is DBNull.", e);
					}
				}
				set {
					this[this.tableCanGoNext.CanGoNextPageColumn] = value;
				}
			}
		}

		/// <summary>
		/// Typed view over an UpdateDNS row with a single bool property.
		/// </summary>
		public class UpdateDNSRow : global::System.Data.DataRow {

			private UpdateDNSDataTable tableUpdateDNS;

			internal UpdateDNSRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableUpdateDNS = ((UpdateDNSDataTable)(this.Table));
			}

			/// <summary>
			/// Same DBNull-to-StrongTypingException conversion as the other bool getters.
			/// </summary>
			public bool IsDNSUpdateRequired {
				get {
					try {
						return ((bool)(this[this.tableUpdateDNS.IsDNSUpdateRequiredColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsDNSUpdateRequired\' in table \'UpdateDNS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUpdateDNS.IsDNSUpdateRequiredColumn] = value;
				}
			}
		}

		/// <summary>
		/// Typed view over a Tasks row with three string properties.
		/// </summary>
		public class TasksRow : global::System.Data.DataRow {

			private TasksDataTable tableTasks;

			/// <summary>
			/// Caches the Tasks table used by the three accessors.
			/// </summary>
			internal TasksRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableTasks = ((TasksDataTable)(this.Table));
			}

			/// <summary>
			/// Throws StrongTypingException when TaskMode is DBNull, which is the case after
			/// AddTasksRow was passed null for it.
			/// </summary>
			public string TaskMode {
				get {
					try {
						return ((string)(this[this.tableTasks.TaskModeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'TaskMode\' in table \'Tasks\' is DBNull.", e);
					}
				}
				set {
					this[this.tableTasks.TaskModeColumn] = value;
				}
			}

			public string TaskName {
				get {
					try {
						return ((string)(this[this.tableTasks.TaskNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'TaskName\' in table \'Tasks\' is DBNull.", e);
					}
				}
				set {
					this[this.tableTasks.TaskNameColumn] = value;
				}
			}

			/// <summary>
			/// The setter stores through the indexer, raising change events when the row is
			/// attached to the table.
			/// </summary>
			public string TaskStatus {
				get {
					try {
						return ((string)(this[this.tableTasks.TaskStatusColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'TaskStatus\' in table \'Tasks\' is DBNull.", e);
					}
				}
				set {
					this[this.tableTasks.TaskStatusColumn] = value;
				}
			}
		}

		/// <summary>
		/// Typed view over a SelectedSQLVersion row with its one string property.
		/// </summary>
		public class SelectedSQLVersionRow : global::System.Data.DataRow {

			private SelectedSQLVersionDataTable tableSelectedSQLVersion;

			internal SelectedSQLVersionRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableSelectedSQLVersion = ((SelectedSQLVersionDataTable)(this.Table));
			}

			/// <summary>
			/// Throws StrongTypingException on DBNull; an empty string reads back as stored.
			/// </summary>
			public string SQLServerVersion {
				get {
					try {
						return ((string)(this[this.tableSelectedSQLVersion.SQLServerVersionColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'SQLServerVersion\' in table \'SelectedSQLVersion\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSelectedSQLVersion.SQLServerVersionColumn] = value;
				}
			}
		}

		/// <summary>
		/// Signature of the typed handlers raised by SQLServerDataTable's row overrides; sender is
		/// the table, not the row.
		/// </summary>
		public delegate void SQLServerRowChangeEventHandler(object sender, SQLServerRowChangeEvent e);

		/// <summary>
		/// Pairs the typed row with the DataRowAction taken from the underlying
		/// DataRowChangeEventArgs; both are fixed at construction and only readable afterwards.
		/// </summary>
		public class SQLServerRowChangeEvent : global::System.EventArgs {

			private SQLServerRow eventRow;

			private global::System.Data.DataRowAction eventAction;

			/// <summary>
			/// Takes the row already cast by the table override, so handlers need no cast of their
			/// own.
			/// </summary>
			public SQLServerRowChangeEvent(SQLServerRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			/// <summary>
			/// The row the notification is about; in the Deleted notification its current values
			/// can no longer be read.
			/// </summary>
			public SQLServerRow Row {
				get {
					return this.eventRow;
				}
			}

			/// <summary>
			/// Add for Rows.Add, Change for property setters and Delete for deletions, including
			/// those made through RemoveSQLServerRow; handlers tell notifications apart by this
			/// value, since one argument type serves all four typed events.
			/// </summary>
			public global::System.Data.DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
	}
}
