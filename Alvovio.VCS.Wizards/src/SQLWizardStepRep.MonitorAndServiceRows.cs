/*
 * Defines typed row classes for several tables of the SQLWizardStepRep DataSet, which hold monitor
 * details, database lists, per-instance service resources, SQL version, page reload state,
 * discovery results and data files. Each row class keeps its owning typed table in a field set by
 * its internal constructor. Its properties read and write cells through that table's column
 * objects, and a typed read of a DBNull cell fails the cast and is rethrown as
 * StrongTypingException. Paired IsXNull and SetXNull methods test for DBNull and store it, so
 * callers check a nullable column before reading it. Relation properties find linked rows by
 * relation name: SQLFileDetailMonitor and DBListDetailMonitor rows point to a DetailMonitor
 * parent, SystemDetailMonitor rows point to a SQLFileDetailMonitor parent, and Agent, Analysis and
 * FileStream rows point to a SQLServer parent.
 */
using System.Runtime.CompilerServices;
namespace Alvovio.VCS.Wizards {
    using System;
    
    
    public partial class SQLWizardStepRep : global::System.Data.DataSet {
        public partial class SQLFileDetailMonitorRow : global::System.Data.DataRow {

            /// <summary>
            /// Reads the cell as a bool through the column object held by this row's typed table.
            /// An empty cell comes back from the indexer as DBNull.Value, the unboxing cast on it
            /// throws, and that error surfaces as StrongTypingException. Call
            /// IsIsUserPassChangedNull first when the column may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserPassChanged {
                get {
                    try {
                        // The DataRow indexer returns DBNull.Value for an empty cell, never a C#
                        // null, so this cast is where an unset value fails.
                        return ((bool)(this[this.tableSQLFileDetailMonitor.IsUserPassChangedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Every InvalidCastException caught here is reported with the DBNull
                        // message, and the caught exception is kept as InnerException for
                        // diagnosis.
                        throw new global::System.Data.StrongTypingException("The value for column \'IsUserPassChanged\' in table \'SQLFileDetailMonitor\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning through the DataRow indexer raises the table's ColumnChanging and
                    // ColumnChanged events, and it throws if the value cannot be converted to the
                    // column's DataType.
                    this[this.tableSQLFileDetailMonitor.IsUserPassChangedColumn] = value;
                }
            }

            /// <summary>
            /// Navigates to the owning DetailMonitor row through the relation named
            /// FK_DetailMonitor_SQLFileDetailMonitor on this table's ParentRelations.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DetailMonitorRow DetailMonitorRow {
                get {
                    // GetParentRow looks up the parent whose key equals this row's foreign key
                    // values, and it returns null when no parent row matches.
                    return ((DetailMonitorRow)(this.GetParentRow(this.Table.ParentRelations["FK_DetailMonitor_SQLFileDetailMonitor"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's foreign key
                    // columns, so value must be a row of the relation's parent table.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DetailMonitor_SQLFileDetailMonitor"]);
                }
            }

            #region Class specific functions 
            /// <summary>
            /// Returns true when the InstanceName cell holds DBNull. A newly added row has DBNull
            /// there unless the column defines a default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstanceNameNull() {
                return this.IsNull(this.tableSQLFileDetailMonitor.InstanceNameColumn);
            }

            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value, so after this call
            /// IsInstanceNameNull returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstanceNameNull() {
                this[this.tableSQLFileDetailMonitor.InstanceNameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when UserName holds DBNull. This is how a cleared name is told apart
            /// from an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserNameNull() {
                return this.IsNull(this.tableSQLFileDetailMonitor.UserNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserNameNull() {
                this[this.tableSQLFileDetailMonitor.UserNameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when the Password cell holds DBNull. SetPasswordNull stores DBNull
            /// rather than an empty string, so "never set" and "set to empty" stay distinguishable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPasswordNull() {
                return this.IsNull(this.tableSQLFileDetailMonitor.PasswordColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPasswordNull() {
                this[this.tableSQLFileDetailMonitor.PasswordColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The doubled "Is" joins the null-test prefix to the column name IsGlobal. It tests
            /// for DBNull and does not read the flag's value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsGlobalNull() {
                return this.IsNull(this.tableSQLFileDetailMonitor.IsGlobalColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsGlobalNull() {
                this[this.tableSQLFileDetailMonitor.IsGlobalColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when ScriptPath holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScriptPathNull() {
                return this.IsNull(this.tableSQLFileDetailMonitor.ScriptPathColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScriptPathNull() {
                this[this.tableSQLFileDetailMonitor.ScriptPathColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tests the IsUserPassChanged column for DBNull. For example, after
            /// SetIsUserPassChangedNull this returns true, and reading IsUserPassChanged would
            /// throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsUserPassChangedNull() {
                return this.IsNull(this.tableSQLFileDetailMonitor.IsUserPassChangedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsUserPassChangedNull() {
                this[this.tableSQLFileDetailMonitor.IsUserPassChangedColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns the SystemDetailMonitor child rows linked to this row by the relation named
            /// SQLFileDetailMonitor_SystemDetailMonitor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SystemDetailMonitorRow[] GetSystemDetailMonitorRows() {
                // The string indexer of DataRelationCollection yields null when no relation has
                // that name. In that case the method returns an empty array, so callers can always
                // iterate the result without a null check.
                if ((this.Table.ChildRelations["SQLFileDetailMonitor_SystemDetailMonitor"] == null)) {
                    return new SystemDetailMonitorRow[0];
                }
                else {
                    // GetChildRows returns the child rows whose foreign key equals this row's key,
                    // as an empty array when there are none. The cast assumes the array comes back
                    // typed for the child table's rows.
                    return ((SystemDetailMonitorRow[])(this.GetChildRows(this.Table.ChildRelations["SQLFileDetailMonitor_SystemDetailMonitor"])));
                }
            }
            #endregion
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DBListDetailMonitorRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Set once in the constructor, so each accessor reaches its column through this typed
            /// reference instead of recasting Table on every call.
            /// </summary>
            private DBListDetailMonitorDataTable tableDBListDetailMonitor;
            
            /// <summary>
            /// The constructor is internal, so rows come from the table's row factory (for example
            /// NewRow) through a DataRowBuilder, and outside code cannot construct one directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DBListDetailMonitorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // This cast throws InvalidCastException if the builder belongs to a table that is
                // not a DBListDetailMonitorDataTable.
                this.tableDBListDetailMonitor = ((DBListDetailMonitorDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads InstanceName as a string. For example, a row added without assigning this
            /// column, and with no column default, throws StrongTypingException here instead of
            /// returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstanceName {
                get {
                    try {
                        return ((string)(this[this.tableDBListDetailMonitor.InstanceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'DBListDetailMonitor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDBListDetailMonitor.InstanceNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads DataBaseName as a string and rethrows a DBNull cast failure as
            /// StrongTypingException. Check IsDataBaseNameNull first if the column may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataBaseName {
                get {
                    try {
                        return ((string)(this[this.tableDBListDetailMonitor.DataBaseNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataBaseName\' in table \'DBListDetailMonitor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDBListDetailMonitor.DataBaseNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the IsSelectedForMonitor flag as a bool. An empty cell is not read as false:
            /// the unboxing cast fails and StrongTypingException is thrown.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelectedForMonitor {
                get {
                    try {
                        return ((bool)(this[this.tableDBListDetailMonitor.IsSelectedForMonitorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsSelectedForMonitor\' in table \'DBListDetailMonitor\' " +
                                "is DBNull.", e);
                    }
                }
                // Storing a bool replaces any DBNull, so after this IsIsSelectedForMonitorNull
                // returns false.
                set {
                    this[this.tableDBListDetailMonitor.IsSelectedForMonitorColumn] = value;
                }
            }
            
            /// <summary>
            /// Resolves the parent through FK_DetailMonitor_DBListDetailMonitor. The cast shows
            /// that the parent is a DetailMonitorRow, the same type as the parent of
            /// SQLFileDetailMonitorRow, so one DetailMonitor row can have children in both tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DetailMonitorRow DetailMonitorRow {
                get {
                    // Returns null when no DetailMonitor row has a key equal to this row's foreign
                    // key values.
                    return ((DetailMonitorRow)(this.GetParentRow(this.Table.ParentRelations["FK_DetailMonitor_DBListDetailMonitor"])));
                }
                set {
                    // Copies the given parent's key values into this row's foreign key columns.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DetailMonitor_DBListDetailMonitor"]);
                }
            }

            #region Class specific functions
            /// <summary>
            /// Returns true when InstanceName holds DBNull, meaning the InstanceName getter would
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstanceNameNull() {
                return this.IsNull(this.tableDBListDetailMonitor.InstanceNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstanceNameNull() {
                this[this.tableDBListDetailMonitor.InstanceNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when DataBaseName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataBaseNameNull() {
                return this.IsNull(this.tableDBListDetailMonitor.DataBaseNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataBaseNameNull() {
                this[this.tableDBListDetailMonitor.DataBaseNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the IsSelectedForMonitor column for DBNull. Use it before reading the flag,
            /// because a DBNull cell makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsSelectedForMonitorNull() {
                return this.IsNull(this.tableDBListDetailMonitor.IsSelectedForMonitorColumn);
            }
            
            /// <summary>
            /// Stores DBNull, which leaves the flag neither true nor false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsSelectedForMonitorNull() {
                this[this.tableDBListDetailMonitor.IsSelectedForMonitorColumn] = global::System.Convert.DBNull;
            }
            #endregion
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SystemDetailMonitorRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table, cached by the constructor so accessors can reach
            /// InstanceNameColumn, SystemNameColumn and ScriptPathColumn.
            /// </summary>
            private SystemDetailMonitorDataTable tableSystemDetailMonitor;
            
            /// <summary>
            /// Built only by the table's row factory. The cast below ties the row to a
            /// SystemDetailMonitorDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SystemDetailMonitorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSystemDetailMonitor = ((SystemDetailMonitorDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads InstanceName as a string. A DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstanceName {
                get {
                    try {
                        return ((string)(this[this.tableSystemDetailMonitor.InstanceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'SystemDetailMonitor\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableSystemDetailMonitor.InstanceNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads SystemName as a string. Check IsSystemNameNull first when the value may be
            /// unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SystemName {
                get {
                    try {
                        return ((string)(this[this.tableSystemDetailMonitor.SystemNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SystemName\' in table \'SystemDetailMonitor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSystemDetailMonitor.SystemNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads ScriptPath as a string. A DBNull cell throws StrongTypingException rather than
            /// returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScriptPath {
                get {
                    try {
                        return ((string)(this[this.tableSystemDetailMonitor.ScriptPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScriptPath\' in table \'SystemDetailMonitor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSystemDetailMonitor.ScriptPathColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent link through the same relation name that GetSystemDetailMonitorRows uses. If
            /// this row's foreign key matches a SQLFileDetailMonitor row, that row's
            /// GetSystemDetailMonitorRows result includes this one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SQLFileDetailMonitorRow SQLFileDetailMonitorRow {
                get {
                    // Returns null when no SQLFileDetailMonitor row has a matching key.
                    return ((SQLFileDetailMonitorRow)(this.GetParentRow(this.Table.ParentRelations["SQLFileDetailMonitor_SystemDetailMonitor"])));
                }
                set {
                    // Copies the parent's key values into this row's foreign key columns, which
                    // changes the set of rows that parent returns from GetSystemDetailMonitorRows.
                    this.SetParentRow(value, this.Table.ParentRelations["SQLFileDetailMonitor_SystemDetailMonitor"]);
                }
            }

            #region Class specific functions
            /// <summary>
            /// Returns true when InstanceName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstanceNameNull() {
                return this.IsNull(this.tableSystemDetailMonitor.InstanceNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstanceNameNull() {
                this[this.tableSystemDetailMonitor.InstanceNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when SystemName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSystemNameNull() {
                return this.IsNull(this.tableSystemDetailMonitor.SystemNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSystemNameNull() {
                this[this.tableSystemDetailMonitor.SystemNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when ScriptPath holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScriptPathNull() {
                return this.IsNull(this.tableSystemDetailMonitor.ScriptPathColumn);
            }
            
            /// <summary>
            /// Stores DBNull, after which IsScriptPathNull returns true and the ScriptPath getter
            /// throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScriptPathNull() {
                this[this.tableSystemDetailMonitor.ScriptPathColumn] = global::System.Convert.DBNull;
            }
            #endregion
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SQLVersionRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached typed table exposing the single Version column. This row type has no
            /// relations.
            /// </summary>
            private SQLVersionDataTable tableSQLVersion;
            
            /// <summary>
            /// Created by the table's row factory, and it casts the owning table to
            /// SQLVersionDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SQLVersionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSQLVersion = ((SQLVersionDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads Version as a string. A DBNull cell throws StrongTypingException, so test
            /// IsVersionNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableSQLVersion.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Version\' in table \'SQLVersion\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSQLVersion.VersionColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when Version holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableSQLVersion.VersionColumn);
            }
            
            /// <summary>
            /// Clears Version to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableSQLVersion.VersionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DataBasePageRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table whose only column, as shown, is Reload.
            /// </summary>
            private DataBasePageDataTable tableDataBasePage;
            
            /// <summary>
            /// Row factory constructor that casts the owning table to DataBasePageDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataBasePageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDataBasePage = ((DataBasePageDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads Reload as a string. Its content is whatever the caller stored, and DBNull
            /// throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Reload {
                get {
                    try {
                        return ((string)(this[this.tableDataBasePage.ReloadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Reload\' in table \'DataBasePage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataBasePage.ReloadColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when Reload holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReloadNull() {
                return this.IsNull(this.tableDataBasePage.ReloadColumn);
            }
            
            /// <summary>
            /// Clears Reload to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReloadNull() {
                this[this.tableDataBasePage.ReloadColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AgentRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table holding the InstanceName, ResourceHandle and ResourceState
            /// columns.
            /// </summary>
            private AgentDataTable tableAgent;
            
            /// <summary>
            /// Created by the table's row factory. The cast ties the row to an AgentDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AgentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAgent = ((AgentDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads InstanceName as a string. A DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstanceName {
                get {
                    try {
                        return ((string)(this[this.tableAgent.InstanceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'Agent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgent.InstanceNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored value typed as object. A cast to object accepts DBNull too, so an
            /// empty cell comes back as DBNull.Value and does not throw. Test with
            /// IsResourceHandleNull rather than comparing against null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public object ResourceHandle {
                get {
                    try {
                        return ((object)(this[this.tableAgent.ResourceHandleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceHandle\' in table \'Agent\' is DBNull.", e);
                    }
                }
                // Any object can be passed, but the table still converts it to the column's
                // DataType on assignment.
                set {
                    this[this.tableAgent.ResourceHandleColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes the cell as int, so an empty cell throws StrongTypingException. Use
            /// IsResourceStateNull before reading when the state may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResourceState {
                get {
                    try {
                        return ((int)(this[this.tableAgent.ResourceStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceState\' in table \'Agent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAgent.ResourceStateColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent SQLServer row through the FK_SQLServer_Agent relation. The same SQLServerRow
            /// type is also the parent of Analysis and FileStream rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SQLServerRow SQLServerRow {
                get {
                    // Returns null when no SQLServer row has a key matching this row's foreign key
                    // values.
                    return ((SQLServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_SQLServer_Agent"])));
                }
                set {
                    // Copies the given SQLServer row's key values into this row's foreign key
                    // columns.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SQLServer_Agent"]);
                }
            }
            
            /// <summary>
            /// Returns true when InstanceName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstanceNameNull() {
                return this.IsNull(this.tableAgent.InstanceNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstanceNameNull() {
                this[this.tableAgent.InstanceNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when ResourceHandle holds DBNull. This is the reliable emptiness test,
            /// because the ResourceHandle getter returns DBNull.Value without throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceHandleNull() {
                return this.IsNull(this.tableAgent.ResourceHandleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceHandleNull() {
                this[this.tableAgent.ResourceHandleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when ResourceState holds DBNull, meaning the ResourceState getter would
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceStateNull() {
                return this.IsNull(this.tableAgent.ResourceStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceStateNull() {
                this[this.tableAgent.ResourceStateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AnalysisRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table, with the same three-column shape as the Agent table.
            /// </summary>
            private AnalysisDataTable tableAnalysis;
            
            /// <summary>
            /// Created by the table's row factory, and it casts the owning table to
            /// AnalysisDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AnalysisRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAnalysis = ((AnalysisDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads InstanceName as a string. A DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstanceName {
                get {
                    try {
                        return ((string)(this[this.tableAnalysis.InstanceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'Analysis\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalysis.InstanceNameColumn] = value;
                }
            }
            
            /// <summary>
            /// As in AgentRow, the object cast passes DBNull through, so an empty cell returns
            /// DBNull.Value instead of throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public object ResourceHandle {
                get {
                    try {
                        return ((object)(this[this.tableAnalysis.ResourceHandleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceHandle\' in table \'Analysis\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalysis.ResourceHandleColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes to int. A DBNull cell fails the cast and surfaces as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResourceState {
                get {
                    try {
                        return ((int)(this[this.tableAnalysis.ResourceStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceState\' in table \'Analysis\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAnalysis.ResourceStateColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent SQLServer row through FK_SQLServer_Analysis.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SQLServerRow SQLServerRow {
                get {
                    // Returns null when no SQLServer row has a matching key.
                    return ((SQLServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_SQLServer_Analysis"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SQLServer_Analysis"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstanceNameNull() {
                return this.IsNull(this.tableAnalysis.InstanceNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstanceNameNull() {
                this[this.tableAnalysis.InstanceNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when ResourceHandle holds DBNull. Use this rather than a null
            /// comparison on the getter's result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceHandleNull() {
                return this.IsNull(this.tableAnalysis.ResourceHandleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceHandleNull() {
                this[this.tableAnalysis.ResourceHandleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when ResourceState holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceStateNull() {
                return this.IsNull(this.tableAnalysis.ResourceStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceStateNull() {
                this[this.tableAnalysis.ResourceStateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FileStreamRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed table, with the same column layout as the Agent and Analysis tables.
            /// </summary>
            private FileStreamDataTable tableFileStream;
            
            /// <summary>
            /// Created by the table's row factory, and it casts the owning table to
            /// FileStreamDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FileStreamRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFileStream = ((FileStreamDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads InstanceName as a string. A DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstanceName {
                get {
                    try {
                        return ((string)(this[this.tableFileStream.InstanceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'FileStream\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFileStream.InstanceNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the raw cell value. DBNull.Value comes back unchanged because the cast to
            /// object never rejects it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public object ResourceHandle {
                get {
                    try {
                        return ((object)(this[this.tableFileStream.ResourceHandleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceHandle\' in table \'FileStream\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFileStream.ResourceHandleColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes ResourceState as int. Test IsResourceStateNull first when the value may be
            /// unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResourceState {
                get {
                    try {
                        return ((int)(this[this.tableFileStream.ResourceStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceState\' in table \'FileStream\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFileStream.ResourceStateColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent SQLServer row through FK_SQLServer_FileStream.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SQLServerRow SQLServerRow {
                get {
                    // Returns null when no SQLServer row has a key matching this row.
                    return ((SQLServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_SQLServer_FileStream"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SQLServer_FileStream"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstanceNameNull() {
                return this.IsNull(this.tableFileStream.InstanceNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstanceNameNull() {
                this[this.tableFileStream.InstanceNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when ResourceHandle holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceHandleNull() {
                return this.IsNull(this.tableFileStream.ResourceHandleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceHandleNull() {
                this[this.tableFileStream.ResourceHandleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when ResourceState holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceStateNull() {
                return this.IsNull(this.tableFileStream.ResourceStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceStateNull() {
                this[this.tableFileStream.ResourceStateColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DiscoveryResultValidationRow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table holding two bool columns. This row type has no relations.
            /// </summary>
            private DiscoveryResultValidationDataTable tableDiscoveryResultValidation;

            /// <summary>
            /// Created by the table's row factory, and it casts the owning table to
            /// DiscoveryResultValidationDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DiscoveryResultValidationRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDiscoveryResultValidation = ((DiscoveryResultValidationDataTable)(this.Table));
            }

            /// <summary>
            /// Reads the IsDiscoverySuccessfull flag as a bool. A DBNull cell throws
            /// StrongTypingException, so an unset result is never read as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiscoverySuccessfull {
                get {
                    try {
                        return ((bool)(this[this.tableDiscoveryResultValidation.IsDiscoverySuccessfullColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDiscoverySuccessfull\' in table \'DiscoveryResultValidatio" +
                                "n\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscoveryResultValidation.IsDiscoverySuccessfullColumn] = value;
                }
            }

            /// <summary>
            /// Reads the IsCommonInstancesFound flag. As with the other bool columns, an empty cell
            /// throws rather than yielding false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommonInstancesFound {
                get {
                    try {
                        return ((bool)(this[this.tableDiscoveryResultValidation.IsCommonInstancesFoundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsCommonInstancesFound\' in table \'DiscoveryResultValida" +
                                "tion\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscoveryResultValidation.IsCommonInstancesFoundColumn] = value;
                }
            }

            /// <summary>
            /// Tests the IsDiscoverySuccessfull column for DBNull. It does not report the flag's
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDiscoverySuccessfullNull() {
                return this.IsNull(this.tableDiscoveryResultValidation.IsDiscoverySuccessfullColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDiscoverySuccessfullNull() {
                this[this.tableDiscoveryResultValidation.IsDiscoverySuccessfullColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tests the IsCommonInstancesFound column for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsCommonInstancesFoundNull() {
                return this.IsNull(this.tableDiscoveryResultValidation.IsCommonInstancesFoundColumn);
            }

            /// <summary>
            /// Stores DBNull, so a later read of IsCommonInstancesFound throws until a bool is
            /// stored again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsCommonInstancesFoundNull() {
                this[this.tableDiscoveryResultValidation.IsCommonInstancesFoundColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DataFileRow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table exposing the InstanceName, FileName, FilePath, Type, DatabaseName
            /// and IsStorageValid columns.
            /// </summary>
            private DataFileDataTable tableDataFile;

            /// <summary>
            /// Created by the table's row factory, and it casts the owning table to
            /// DataFileDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataFileRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDataFile = ((DataFileDataTable)(this.Table));
            }

            /// <summary>
            /// Reads InstanceName as a string. A DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstanceName {
                get {
                    try {
                        return ((string)(this[this.tableDataFile.InstanceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstanceName\' in table \'DataFile\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataFile.InstanceNameColumn] = value;
                }
            }

            /// <summary>
            /// Reads FileName as a string. Check IsFileNameNull first when it may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileName {
                get {
                    try {
                        return ((string)(this[this.tableDataFile.FileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FileName\' in table \'DataFile\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataFile.FileNameColumn] = value;
                }
            }

            /// <summary>
            /// Reads FilePath as a string. A DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FilePath {
                get {
                    try {
                        return ((string)(this[this.tableDataFile.FilePathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FilePath\' in table \'DataFile\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataFile.FilePathColumn] = value;
                }
            }

            /// <summary>
            /// Reads the Type column as a string. This property holds cell data and has nothing to
            /// do with GetType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    try {
                        return ((string)(this[this.tableDataFile.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'DataFile\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataFile.TypeColumn] = value;
                }
            }

            /// <summary>
            /// Reads DatabaseName as a string. A DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DatabaseName {
                get {
                    try {
                        return ((string)(this[this.tableDataFile.DatabaseNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DatabaseName\' in table \'DataFile\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataFile.DatabaseNameColumn] = value;
                }
            }

            /// <summary>
            /// Reads the IsStorageValid flag as a bool. Despite the Is prefix it is a column value,
            /// not a null test, and a DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStorageValid {
                get {
                    try {
                        return ((bool)(this[this.tableDataFile.IsStorageValidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsStorageValid\' in table \'DataFile\' is DBNull.", e);
                    }
                }
                // Storing a bool here replaces any DBNull in the cell.
                set {
                    this[this.tableDataFile.IsStorageValidColumn] = value;
                }
            }

            /// <summary>
            /// Returns true when InstanceName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstanceNameNull() {
                return this.IsNull(this.tableDataFile.InstanceNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstanceNameNull() {
                this[this.tableDataFile.InstanceNameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when FileName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFileNameNull() {
                return this.IsNull(this.tableDataFile.FileNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFileNameNull() {
                this[this.tableDataFile.FileNameColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when FilePath holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFilePathNull() {
                return this.IsNull(this.tableDataFile.FilePathColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFilePathNull() {
                this[this.tableDataFile.FilePathColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when the Type column holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeNull() {
                return this.IsNull(this.tableDataFile.TypeColumn);
            }

            /// <summary>
            /// Stores DBNull in Type, after which the Type getter throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeNull() {
                this[this.tableDataFile.TypeColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
