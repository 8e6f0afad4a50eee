/*
 * Typed row classes over a DataSet that holds SQL Server instance records and their related
 * volume, database, welcome-file and monitoring records, with each property reading or writing one
 * column of its row through the base DataRow indexer. Row classes keep their owning typed table in
 * a field so accessors can reach column objects directly. Value getters cast the stored object and
 * turn the InvalidCastException raised by a DBNull value into a StrongTypingException, so callers
 * test the matching Is...Null method before reading a column that may be empty. Set...Null methods
 * store DBNull to clear a column. Relations named by string tie a SQLServer row to its child rows
 * and a child back to its parent, and child lookups return an empty array when the relation name
 * is absent.
 */
namespace Alvovio.VCS.Wizards {
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class SQLWizardStepRep : global::System.Data.DataSet {
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class SQLServerRow : global::System.Data.DataRow {

			/// <summary>
			/// Reads the column as a boolean. A DBNull value cannot unbox to bool, so the
			/// InvalidCastException is rethrown as a StrongTypingException with the original kept
			/// as inner exception. Call IsIsDeepDiscoverySuccessNull first when the flag may never
			/// have been set.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDeepDiscoverySuccess {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsDeepDiscoverySuccessColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsDeepDiscoverySuccess\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsDeepDiscoverySuccessColumn] = value;
				}
			}
			
			/// <summary>
			/// A string cast of DBNull also fails, so an unset version throws StrongTypingException
			/// instead of returning null. Written values go straight to the indexer, where the
			/// DataColumn's own type checks apply.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string SQLVersion {
				get {
					try {
						return ((string)(this[this.tableSQLServer.SQLVersionColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'SQLVersion\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.SQLVersionColumn] = value;
				}
			}
			
			/// <summary>
			/// Same read pattern as the other boolean columns: a stored true or false is returned,
			/// and DBNull throws StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsFilestreamInstalled {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsFilestreamInstalledColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsFilestreamInstalled\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsFilestreamInstalledColumn] = value;
				}
			}
			
			/// <summary>
			/// Kept in its own column, independent of IsFilestreamInstalled; nothing in this
			/// accessor keeps the two flags consistent with each other.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsFilestreamEnabled {
				get {
					try {
						return ((bool)(this[this.tableSQLServer.IsFilestreamEnabledColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsFilestreamEnabled\' in table \'SQLServer\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLServer.IsFilestreamEnabledColumn] = value;
				}
			}
			
			/// <summary>
			/// Tests by column object rather than by name, so no string lookup happens; true means
			/// the stored value is DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInstanceNameNull() {
				return this.IsNull(this.tableSQLServer.InstanceNameColumn);
			}
			
			/// <summary>
			/// Stores Convert.DBNull, which is DBNull.Value, so a later IsInstanceNameNull returns
			/// true. If the column disallows nulls, the DataColumn rejects this write.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInstanceNameNull() {
				this[this.tableSQLServer.InstanceNameColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Lets callers check for an empty handle before reading the column, since a typed read
			/// of DBNull throws.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsResourceHandleNull() {
				return this.IsNull(this.tableSQLServer.ResourceHandleColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetResourceHandleNull() {
				this[this.tableSQLServer.ResourceHandleColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// True only when the stored value is DBNull; an empty string is a real value and gives
			/// false.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInstanceIDNull() {
				return this.IsNull(this.tableSQLServer.InstanceIDColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInstanceIDNull() {
				this[this.tableSQLServer.InstanceIDColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// The doubled Is prefix comes from the column being named IsSelected. A DBNull here
			/// means the flag was never set, which callers can tell apart from a stored false only
			/// through this method.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsSelectedNull() {
				return this.IsNull(this.tableSQLServer.IsSelectedColumn);
			}
			
			/// <summary>
			/// Returns the flag to the unset state; reading IsSelected afterwards through a typed
			/// accessor would throw StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsSelectedNull() {
				this[this.tableSQLServer.IsSelectedColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Same unset-versus-false distinction as IsIsSelectedNull, applied to the
			/// IsMSSearchSelected column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsMSSearchSelectedNull() {
				return this.IsNull(this.tableSQLServer.IsMSSearchSelectedColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsMSSearchSelectedNull() {
				this[this.tableSQLServer.IsMSSearchSelectedColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Checks the IsAgSelected column for DBNull; clearing it with SetIsAgSelectedNull
			/// makes this return true.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsAgSelectedNull() {
				return this.IsNull(this.tableSQLServer.IsAgSelectedColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsAgSelectedNull() {
				this[this.tableSQLServer.IsAgSelectedColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for the IsAnalysisSelected flag.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsAnalysisSelectedNull() {
				return this.IsNull(this.tableSQLServer.IsAnalysisSelectedColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsAnalysisSelectedNull() {
				this[this.tableSQLServer.IsAnalysisSelectedColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for the IsFileStreamSelected flag; its capital S differs from the
			/// IsFilestreamInstalled and IsFilestreamEnabled columns, so the names must be matched
			/// exactly.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsFileStreamSelectedNull() {
				return this.IsNull(this.tableSQLServer.IsFileStreamSelectedColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsFileStreamSelectedNull() {
				this[this.tableSQLServer.IsFileStreamSelectedColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Reports whether Mode holds DBNull; callers should check this before any typed read
			/// of the column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsModeNull() {
				return this.IsNull(this.tableSQLServer.ModeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetModeNull() {
				this[this.tableSQLServer.ModeColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Reports whether ResourceState holds DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsResourceStateNull() {
				return this.IsNull(this.tableSQLServer.ResourceStateColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetResourceStateNull() {
				this[this.tableSQLServer.ResourceStateColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// The doubled Is prefix again follows the column name IsOlapInstalled.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsOlapInstalledNull() {
				return this.IsNull(this.tableSQLServer.IsOlapInstalledColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsOlapInstalledNull() {
				this[this.tableSQLServer.IsOlapInstalledColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Reports whether the OLAP data directory path column holds DBNull; an empty string
			/// counts as set.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsOlapDataDirectoryPathNull() {
				return this.IsNull(this.tableSQLServer.OlapDataDirectoryPathColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetOlapDataDirectoryPathNull() {
				this[this.tableSQLServer.OlapDataDirectoryPathColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for the master database data path column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMasterDBDataPathNull() {
				return this.IsNull(this.tableSQLServer.MasterDBDataPathColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMasterDBDataPathNull() {
				this[this.tableSQLServer.MasterDBDataPathColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for the master database log path column, which is tracked separately
			/// from the data path.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMasterDBLogPathNull() {
				return this.IsNull(this.tableSQLServer.MasterDBLogPathColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMasterDBLogPathNull() {
				this[this.tableSQLServer.MasterDBLogPathColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for the IsDetailMonitoringEnabled flag.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsDetailMonitoringEnabledNull() {
				return this.IsNull(this.tableSQLServer.IsDetailMonitoringEnabledColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsDetailMonitoringEnabledNull() {
				this[this.tableSQLServer.IsDetailMonitoringEnabledColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for the SQLServer table's IsStorageValid column, which is separate from
			/// the DataBase table's column of the same name.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsStorageValidNull() {
				return this.IsNull(this.tableSQLServer.IsStorageValidColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsStorageValidNull() {
				this[this.tableSQLServer.IsStorageValidColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for the IsMSSearchInstalled flag.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsMSSearchInstalledNull() {
				return this.IsNull(this.tableSQLServer.IsMSSearchInstalledColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsMSSearchInstalledNull() {
				this[this.tableSQLServer.IsMSSearchInstalledColumn] = global::System.Convert.DBNull;
			}

			/// <summary>
			/// Check this before reading IsDeepDiscoverySuccess, whose getter throws when the
			/// column is DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsDeepDiscoverySuccessNull() {
				return this.IsNull(this.tableSQLServer.IsDeepDiscoverySuccessColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsDeepDiscoverySuccessNull() {
				this[this.tableSQLServer.IsDeepDiscoverySuccessColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Check this before reading SQLVersion, whose getter throws rather than returning
			/// null.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSQLVersionNull() {
				return this.IsNull(this.tableSQLServer.SQLVersionColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSQLVersionNull() {
				this[this.tableSQLServer.SQLVersionColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guards the IsFilestreamInstalled getter against DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsFilestreamInstalledNull() {
				return this.IsNull(this.tableSQLServer.IsFilestreamInstalledColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsFilestreamInstalledNull() {
				this[this.tableSQLServer.IsFilestreamInstalledColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Guards the IsFilestreamEnabled getter against DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsFilestreamEnabledNull() {
				return this.IsNull(this.tableSQLServer.IsFilestreamEnabledColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsFilestreamEnabledNull() {
				this[this.tableSQLServer.IsFilestreamEnabledColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Looks the relation up by name in the table's child relations. The string indexer of
			/// DataRelationCollection yields null for an unknown name, and in that case an empty
			/// array is returned instead of an exception, so callers can loop over the result
			/// without a null check.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public MSSearchRow[] GetMSSearchRows() {
				if ((this.Table.ChildRelations["FK_SQLServer_MSSearch"] == null)) {
					return new MSSearchRow[0];
				}
				else {
					// GetChildRows returns the MSSearch rows whose key columns match this row's
					// keys under the relation; the cast to the typed array relies on the child
					// table building its result with its own row type.
					return ((MSSearchRow[])(base.GetChildRows(this.Table.ChildRelations["FK_SQLServer_MSSearch"])));
				}
			}
			
			/// <summary>
			/// Same lookup as GetMSSearchRows over FK_SQLServer_FileStream: an absent relation and
			/// a server with no FileStream rows both give a zero-length array.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public FileStreamRow[] GetFileStreamRows() {
				if ((this.Table.ChildRelations["FK_SQLServer_FileStream"] == null)) {
					return new FileStreamRow[0];
				}
				else {
					return ((FileStreamRow[])(base.GetChildRows(this.Table.ChildRelations["FK_SQLServer_FileStream"])));
				}
			}
			
			/// <summary>
			/// Returns the Analysis rows linked through FK_SQLServer_Analysis, or an empty array
			/// when that relation is absent.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public AnalysisRow[] GetAnalysisRows() {
				if ((this.Table.ChildRelations["FK_SQLServer_Analysis"] == null)) {
					return new AnalysisRow[0];
				}
				else {
					return ((AnalysisRow[])(base.GetChildRows(this.Table.ChildRelations["FK_SQLServer_Analysis"])));
				}
			}
			
			/// <summary>
			/// Returns the Agent rows linked through FK_SQLServer_Agent, or an empty array when
			/// that relation is absent.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public AgentRow[] GetAgentRows() {
				if ((this.Table.ChildRelations["FK_SQLServer_Agent"] == null)) {
					return new AgentRow[0];
				}
				else {
					return ((AgentRow[])(base.GetChildRows(this.Table.ChildRelations["FK_SQLServer_Agent"])));
				}
			}

			/// <summary>
			/// Returns the DetailMonitor rows for this server; each of those rows can in turn list
			/// its own DBList and SQLFile child rows.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DetailMonitorRow[] GetDetailMonitorRows() {
				if ((this.Table.ChildRelations["FK_SQLServer_DetailMonitor"] == null)) {
					return new DetailMonitorRow[0];
				}
				else {
					return ((DetailMonitorRow[])(base.GetChildRows(this.Table.ChildRelations["FK_SQLServer_DetailMonitor"])));
				}
			}
			
			/// <summary>
			/// Inverse of VolumeRow.SQLServerRow: both sides use the relation named
			/// FK_SQLServer_Volume, so renaming it means changing both strings.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public VolumeRow[] GetVolumeRows() {
				if ((this.Table.ChildRelations["FK_SQLServer_Volume"] == null)) {
					return new VolumeRow[0];
				}
				else {
					return ((VolumeRow[])(base.GetChildRows(this.Table.ChildRelations["FK_SQLServer_Volume"])));
				}
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class RegRepVolumeRow : global::System.Data.DataRow {
			
			/// <summary>
			/// Owning table cast to its typed class once at construction, giving accessors direct
			/// access to MountPointColumn.
			/// </summary>
			private RegRepVolumeDataTable tableRegRepVolume;
			
			/// <summary>
			/// Internal, so only this assembly can build a row; the DataRowBuilder comes from the
			/// table creating the row. The cast of Table throws InvalidCastException if the row
			/// belongs to any other table type.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal RegRepVolumeRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableRegRepVolume = ((RegRepVolumeDataTable)(this.Table));
			}
			
			/// <summary>
			/// Reads the RegRepVolume table's MountPoint column, which is distinct from
			/// VolumeRow.MountPoint; a DBNull value throws StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string MountPoint {
				get {
					try {
						return ((string)(this[this.tableRegRepVolume.MountPointColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'MountPoint\' in table \'RegRepVolume\' is DBNull.", e);
					}
				}
				set {
					this[this.tableRegRepVolume.MountPointColumn] = value;
				}
			}
			
			/// <summary>
			/// True when MountPoint holds DBNull; test this before reading the property.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMountPointNull() {
				return this.IsNull(this.tableRegRepVolume.MountPointColumn);
			}
			
			/// <summary>
			/// Clears MountPoint by storing DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMountPointNull() {
				this[this.tableRegRepVolume.MountPointColumn] = global::System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class VolumeRow : global::System.Data.DataRow {
			
			/// <summary>
			/// Typed Volume table captured at construction for column access.
			/// </summary>
			private VolumeDataTable tableVolume;
			
			/// <summary>
			/// Same construction rule as the other row classes: the builder's table must be a
			/// VolumeDataTable or the cast throws.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal VolumeRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableVolume = ((VolumeDataTable)(this.Table));
			}
			
			/// <summary>
			/// Reads the Volume table's MountPoint; DBNull throws StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string MountPoint {
				get {
					try {
						return ((string)(this[this.tableVolume.MountPointColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'MountPoint\' in table \'Volume\' is DBNull.", e);
					}
				}
				set {
					this[this.tableVolume.MountPointColumn] = value;
				}
			}
			
			/// <summary>
			/// Instance name stored on the volume row itself, read and written independently of the
			/// parent SQLServer row.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string InstanceName {
				get {
					try {
						return ((string)(this[this.tableVolume.InstanceNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'Volume\' is DBNull.", e);
					}
				}
				set {
					this[this.tableVolume.InstanceNameColumn] = value;
				}
			}
			
			/// <summary>
			/// Typed as object, so the cast cannot fail: an empty column returns DBNull.Value
			/// instead of throwing, and the catch block is never reached. Use IsResourceHandleNull
			/// or compare with DBNull.Value to detect it.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public object ResourceHandle {
				get {
					try {
						return ((object)(this[this.tableVolume.ResourceHandleColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'ResourceHandle\' in table \'Volume\' is DBNull.", e);
					}
				}
				set {
					this[this.tableVolume.ResourceHandleColumn] = value;
				}
			}
			
			/// <summary>
			/// DBType string column; DBNull throws StrongTypingException on read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string DBType {
				get {
					try {
						return ((string)(this[this.tableVolume.DBTypeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'DBType\' in table \'Volume\' is DBNull.", e);
					}
				}
				set {
					this[this.tableVolume.DBTypeColumn] = value;
				}
			}
			
			/// <summary>
			/// Navigates to the parent through FK_SQLServer_Volume by matching this row's key
			/// columns against the SQLServer table.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public SQLServerRow SQLServerRow {
				get {
					return ((SQLServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_SQLServer_Volume"])));
				}
				set {
					// Assigning a parent writes its key values into this row's key columns for the
					// relation, and assigning null sets those columns to DBNull.
					this.SetParentRow(value, this.Table.ParentRelations["FK_SQLServer_Volume"]);
				}
			}
			
			/// <summary>
			/// DBNull check for MountPoint in the Volume table.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMountPointNull() {
				return this.IsNull(this.tableVolume.MountPointColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMountPointNull() {
				this[this.tableVolume.MountPointColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for InstanceName in the Volume table.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInstanceNameNull() {
				return this.IsNull(this.tableVolume.InstanceNameColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInstanceNameNull() {
				this[this.tableVolume.InstanceNameColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Needed because the ResourceHandle getter returns DBNull.Value rather than throwing
			/// when the column is empty.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsResourceHandleNull() {
				return this.IsNull(this.tableVolume.ResourceHandleColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetResourceHandleNull() {
				this[this.tableVolume.ResourceHandleColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for DBType.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDBTypeNull() {
				return this.IsNull(this.tableVolume.DBTypeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDBTypeNull() {
				this[this.tableVolume.DBTypeColumn] = global::System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class WelcomeFileRow : global::System.Data.DataRow {
			
			/// <summary>
			/// Typed WelcomeFile table captured at construction.
			/// </summary>
			private WelcomeFileDataTable tableWelcomeFile;
			
			/// <summary>
			/// The builder's table must be a WelcomeFileDataTable or the cast throws.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal WelcomeFileRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableWelcomeFile = ((WelcomeFileDataTable)(this.Table));
			}
			
			/// <summary>
			/// Single file name column; DBNull throws StrongTypingException on read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string FileName {
				get {
					try {
						return ((string)(this[this.tableWelcomeFile.FileNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'FileName\' in table \'WelcomeFile\' is DBNull.", e);
					}
				}
				set {
					this[this.tableWelcomeFile.FileNameColumn] = value;
				}
			}
			
			/// <summary>
			/// True when FileName holds DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsFileNameNull() {
				return this.IsNull(this.tableWelcomeFile.FileNameColumn);
			}
			
			/// <summary>
			/// Clears FileName by storing DBNull.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetFileNameNull() {
				this[this.tableWelcomeFile.FileNameColumn] = global::System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class DataBaseRow : global::System.Data.DataRow {
			
			/// <summary>
			/// Typed DataBase table captured at construction for column access.
			/// </summary>
			private DataBaseDataTable tableDataBase;
			
			/// <summary>
			/// The builder's table must be a DataBaseDataTable or the cast throws.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal DataBaseRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableDataBase = ((DataBaseDataTable)(this.Table));
			}
			
			/// <summary>
			/// Instance name stored on each database row; no relation object links this table to
			/// SQLServer, so matching by instance name is left to callers.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string InstanceName {
				get {
					try {
						return ((string)(this[this.tableDataBase.InstanceNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'DataBase\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDataBase.InstanceNameColumn] = value;
				}
			}
			
			/// <summary>
			/// Database name string; DBNull throws StrongTypingException on read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string DatabaseName {
				get {
					try {
						return ((string)(this[this.tableDataBase.DatabaseNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'DatabaseName\' in table \'DataBase\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDataBase.DatabaseNameColumn] = value;
				}
			}
			
			/// <summary>
			/// Per-database storage flag, stored apart from the SQLServer table's own
			/// IsStorageValid column.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsStorageValid {
				get {
					try {
						return ((bool)(this[this.tableDataBase.IsStorageValidColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsStorageValid\' in table \'DataBase\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDataBase.IsStorageValidColumn] = value;
				}
			}
			
			/// <summary>
			/// DBNull check for InstanceName in the DataBase table.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInstanceNameNull() {
				return this.IsNull(this.tableDataBase.InstanceNameColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInstanceNameNull() {
				this[this.tableDataBase.InstanceNameColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for DatabaseName.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDatabaseNameNull() {
				return this.IsNull(this.tableDataBase.DatabaseNameColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDatabaseNameNull() {
				this[this.tableDataBase.DatabaseNameColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Check this before reading IsStorageValid, since DBNull cannot unbox to bool.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIsStorageValidNull() {
				return this.IsNull(this.tableDataBase.IsStorageValidColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIsStorageValidNull() {
				this[this.tableDataBase.IsStorageValidColumn] = global::System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class DetailMonitorRow : global::System.Data.DataRow {
			
			/// <summary>
			/// Typed DetailMonitor table captured at construction.
			/// </summary>
			private DetailMonitorDataTable tableDetailMonitor;
			
			/// <summary>
			/// The builder's table must be a DetailMonitorDataTable or the cast throws.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal DetailMonitorRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableDetailMonitor = ((DetailMonitorDataTable)(this.Table));
			}
			
			/// <summary>
			/// Type string column; DBNull throws StrongTypingException on read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Type {
				get {
					try {
						return ((string)(this[this.tableDetailMonitor.TypeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'DetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDetailMonitor.TypeColumn] = value;
				}
			}
			
			/// <summary>
			/// Instance name stored on the monitor row, in addition to the parent link through
			/// FK_SQLServer_DetailMonitor.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string InstanceName {
				get {
					try {
						return ((string)(this[this.tableDetailMonitor.InstanceNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'DetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDetailMonitor.InstanceNameColumn] = value;
				}
			}
			
			/// <summary>
			/// Unboxes the stored value as int: a stored 30 returns 30, a stored 0 returns 0, and
			/// DBNull throws StrongTypingException. A stored value of another numeric type also
			/// fails the unboxing and is reported with the same DBNull message.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Interval {
				get {
					try {
						return ((int)(this[this.tableDetailMonitor.IntervalColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Interval\' in table \'DetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDetailMonitor.IntervalColumn] = value;
				}
			}
			
			/// <summary>
			/// Boolean column read with the same unboxing rule; DBNull throws
			/// StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool FaultOnFailure {
				get {
					try {
						return ((bool)(this[this.tableDetailMonitor.FaultOnFailureColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'FaultOnFailure\' in table \'DetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableDetailMonitor.FaultOnFailureColumn] = value;
				}
			}
			
			/// <summary>
			/// Parent SQLServer row found through FK_SQLServer_DetailMonitor;
			/// SQLServerRow.GetDetailMonitorRows walks the same relation the other way.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public SQLServerRow SQLServerRow {
				get {
					return ((SQLServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_SQLServer_DetailMonitor"])));
				}
				// Assigning a row copies its key values into this row's relation key columns; null
				// sets them to DBNull.
				set {
					this.SetParentRow(value, this.Table.ParentRelations["FK_SQLServer_DetailMonitor"]);
				}
			}
			
			/// <summary>
			/// DBNull check for Type.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTypeNull() {
				return this.IsNull(this.tableDetailMonitor.TypeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTypeNull() {
				this[this.tableDetailMonitor.TypeColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for InstanceName in the DetailMonitor table.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInstanceNameNull() {
				return this.IsNull(this.tableDetailMonitor.InstanceNameColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInstanceNameNull() {
				this[this.tableDetailMonitor.InstanceNameColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Distinguishes an unset interval from a stored 0, which the Interval getter would
			/// return as a real value.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIntervalNull() {
				return this.IsNull(this.tableDetailMonitor.IntervalColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIntervalNull() {
				this[this.tableDetailMonitor.IntervalColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DBNull check for FaultOnFailure.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsFaultOnFailureNull() {
				return this.IsNull(this.tableDetailMonitor.FaultOnFailureColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetFaultOnFailureNull() {
				this[this.tableDetailMonitor.FaultOnFailureColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Child rows through FK_DetailMonitor_DBListDetailMonitor; an absent relation gives an
			/// empty array instead of an exception.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DBListDetailMonitorRow[] GetDBListDetailMonitorRows() {
				if ((this.Table.ChildRelations["FK_DetailMonitor_DBListDetailMonitor"] == null)) {
					return new DBListDetailMonitorRow[0];
				}
				else {
					return ((DBListDetailMonitorRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DetailMonitor_DBListDetailMonitor"])));
				}
			}
			
			/// <summary>
			/// Child rows through FK_DetailMonitor_SQLFileDetailMonitor, each of type
			/// SQLFileDetailMonitorRow; an absent relation gives an empty array.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public SQLFileDetailMonitorRow[] GetSQLFileDetailMonitorRows() {
				if ((this.Table.ChildRelations["FK_DetailMonitor_SQLFileDetailMonitor"] == null)) {
					return new SQLFileDetailMonitorRow[0];
				}
				else {
					return ((SQLFileDetailMonitorRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DetailMonitor_SQLFileDetailMonitor"])));
				}
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public partial class SQLFileDetailMonitorRow : global::System.Data.DataRow {
			
			/// <summary>
			/// Typed SQLFileDetailMonitor table captured at construction.
			/// </summary>
			private SQLFileDetailMonitorDataTable tableSQLFileDetailMonitor;
			
			/// <summary>
			/// The builder's table must be a SQLFileDetailMonitorDataTable or the cast throws.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal SQLFileDetailMonitorRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableSQLFileDetailMonitor = ((SQLFileDetailMonitorDataTable)(this.Table));
			}
			
			/// <summary>
			/// Instance name string; DBNull throws StrongTypingException on read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string InstanceName {
				get {
					try {
						return ((string)(this[this.tableSQLFileDetailMonitor.InstanceNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'SQLFileDetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLFileDetailMonitor.InstanceNameColumn] = value;
				}
			}
			
			/// <summary>
			/// User name string; DBNull throws StrongTypingException on read.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string UserName {
				get {
					try {
						return ((string)(this[this.tableSQLFileDetailMonitor.UserNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'UserName\' in table \'SQLFileDetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLFileDetailMonitor.UserNameColumn] = value;
				}
			}
			
			/// <summary>
			/// Returned exactly as stored in the column, with no change in this accessor; DBNull
			/// throws StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Password {
				get {
					try {
						return ((string)(this[this.tableSQLFileDetailMonitor.PasswordColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Password\' in table \'SQLFileDetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLFileDetailMonitor.PasswordColumn] = value;
				}
			}
			
			/// <summary>
			/// Boolean column read by unboxing; an unset value throws StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsGlobal {
				get {
					try {
						return ((bool)(this[this.tableSQLFileDetailMonitor.IsGlobalColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'IsGlobal\' in table \'SQLFileDetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLFileDetailMonitor.IsGlobalColumn] = value;
				}
			}
			
			/// <summary>
			/// Script path string returned as stored; DBNull throws StrongTypingException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string ScriptPath {
				get {
					try {
						return ((string)(this[this.tableSQLFileDetailMonitor.ScriptPathColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'ScriptPath\' in table \'SQLFileDetailMonitor\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSQLFileDetailMonitor.ScriptPathColumn] = value;
				}
			}
		}
	}
}

#pragma warning restore 1591
