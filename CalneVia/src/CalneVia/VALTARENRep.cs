/*
 * Strongly typed row wrappers for five tables of the VALTARENRep DataSet: install parameters,
 * proxy progress events, install mode, solution names and product solution entries. Each property
 * reads or writes one column through the base DataRow indexer, keyed by a column object of the
 * row's table, so no lookup by column name happens at call time. Getters cast the stored object to
 * the column's CLR type. A DBNull makes that cast fail, and the getter rethrows it as
 * StrongTypingException; ProdSolutionsRow.ID is the one exception and lets the
 * InvalidCastException through. Callers that may meet missing values check the paired IsXNull
 * method before reading, and SetXNull clears a value by storing DBNull.
 */
namespace CalneVia {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class VALTARENRep : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class InstallParamsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Host name string of the install parameters row. Reading a DBNull value throws
            /// instead of returning null, so call IsHostNameNull first whenever the column may be
            /// empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HostName {
                get {
                    // Holds the cast failure so the StrongTypingException raised below can carry
                    // it as its InnerException.
                    global::System.InvalidCastException e = null;
                    try {
                        // Casting DBNull.Value to string raises InvalidCastException. That is the
                        // only way control leaves this try without returning, so the throw after
                        // the catch runs only for a failed cast.
                        return ((string)(this[this.tableInstallParams.HostNameColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        // The exception is kept rather than rethrown so that callers always see
                        // StrongTypingException, a DataException, whatever the cast failure was.
                        e = e1;
                    }
                    // Reached only after a failed cast. The message names DBNull because that is
                    // the case this pattern guards, and the original exception stays attached for
                    // diagnosis.
                    throw new global::System.Data.StrongTypingException("The value for column \'HostName\' in table \'InstallParams\' is DBNull.", e);
                }
                set {
                    // Writes through the DataRow indexer, which raises the table's column change
                    // events and converts the value to the column's data type; a string is stored
                    // as given.
                    this[this.tableInstallParams.HostNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Install directory string, read and written like HostName: a DBNull throws
            /// StrongTypingException on read, so test IsInstallDirNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstallDir {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableInstallParams.InstallDirColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'InstallDir\' in table \'InstallParams\' is DBNull.", e);
                }
                set {
                    this[this.tableInstallParams.InstallDirColumn] = value;
                }
            }
            
            /// <summary>
            /// In this table Mode is a string. InstallModeRow.Mode further down is an int column of
            /// another table, so moving a value between them needs an explicit conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mode {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableInstallParams.ModeColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Mode\' in table \'InstallParams\' is DBNull.", e);
                }
                set {
                    this[this.tableInstallParams.ModeColumn] = value;
                }
            }

            /// <summary>
            /// Solution name string for the install parameters row. It follows the same null rule
            /// as the other columns: check IsSolutionNull before reading, or be ready for
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Solution {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableInstallParams.SolutionColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Solution\' in table \'InstallParams\' is DBNull.", e);
                }
                set {
                    this[this.tableInstallParams.SolutionColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull is true when the stored value is DBNull, so a true result here means
            /// reading HostName would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHostNameNull() {
                return this.IsNull(this.tableInstallParams.HostNameColumn);
            }
            
            /// <summary>
            /// Stores Convert.DBNull, which is DBNull.Value. Afterwards IsHostNameNull returns true
            /// and the HostName getter throws until a string is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHostNameNull() {
                this[this.tableInstallParams.HostNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for InstallDir; when it returns false, the getter's cast to string succeeds
            /// for any stored string value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstallDirNull() {
                return this.IsNull(this.tableInstallParams.InstallDirColumn);
            }
            
            /// <summary>
            /// Clears InstallDir by storing DBNull; the change goes through the same indexer as the
            /// setter, so column change events fire the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstallDirNull() {
                this[this.tableInstallParams.InstallDirColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the string Mode column of InstallParams only. It has no link to
            /// InstallModeRow.IsModeNull, which checks a separate table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModeNull() {
                return this.IsNull(this.tableInstallParams.ModeColumn);
            }
            
            /// <summary>
            /// Marks Mode as missing; a later read of Mode on this row throws StrongTypingException
            /// until a value is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModeNull() {
                this[this.tableInstallParams.ModeColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when Solution holds DBNull, the state in which the Solution getter
            /// would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSolutionNull() {
                return this.IsNull(this.tableInstallParams.SolutionColumn);
            }
            
            /// <summary>
            /// Puts DBNull into Solution, reversing any earlier assignment made through the
            /// Solution setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSolutionNull() {
                this[this.tableInstallParams.SolutionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class VxProxyEventRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Reference to the owning table, kept so each accessor can reach its typed column
            /// object without casting this.Table again.
            /// </summary>
            private VxProxyEventDataTable tableVxProxyEvent;
            
            /// <summary>
            /// Internal because rows are built from a DataRowBuilder that the owning table
            /// supplies, so code outside the assembly gets rows through the table instead of
            /// constructing them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VxProxyEventRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast assumes the builder came from a VxProxyEventDataTable. A row built for
                // any other table type would throw InvalidCastException here, before any property
                // could be used.
                this.tableVxProxyEvent = ((VxProxyEventDataTable)(this.Table));
            }
            
            /// <summary>
            /// Node name string of the event. A DBNull value throws StrongTypingException on read,
            /// so check IsNodeNameNull when the event may lack a node.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NodeName {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableVxProxyEvent.NodeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'NodeName\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.NodeNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Domain name string of the event. It is stored separately from NodeName and nothing
            /// here combines or validates the two.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DomainName {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableVxProxyEvent.DomainNameColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'DomainName\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.DomainNameColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter unboxes the stored object with (int), which works only when the object is
            /// a boxed Int32. DBNull, or any other boxed type, raises InvalidCastException, and the
            /// getter turns that into StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EventType {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((int)(this[this.tableVxProxyEvent.EventTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'EventType\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.EventTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer stage of the event. The accessor passes any int through unchanged; for
            /// example, a stored 3 reads back as 3, and no range check happens at this level.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EventStage {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((int)(this[this.tableVxProxyEvent.EventStageColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'EventStage\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.EventStageColumn] = value;
                }
            }
            
            /// <summary>
            /// MSI name string attached to the event. Reading it while DBNull throws, so test
            /// IsMsiNameNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MsiName {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableVxProxyEvent.MsiNameColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'MsiName\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.MsiNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Total number of components for the operation, stored as a plain int. This accessor
            /// does not compare it with CurrentComponent or require it to be positive.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TotalComponents {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((int)(this[this.tableVxProxyEvent.TotalComponentsColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'TotalComponents\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.TotalComponentsColumn] = value;
                }
            }
            
            /// <summary>
            /// Index or count of the current component, stored independently of TotalComponents. A
            /// row may hold CurrentComponent 5 with TotalComponents 3, because no check here
            /// relates them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CurrentComponent {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((int)(this[this.tableVxProxyEvent.CurrentComponentColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'CurrentComponent\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.CurrentComponentColumn] = value;
                }
            }
            
            /// <summary>
            /// Free text details string of the event, with the same DBNull rule as the other string
            /// columns: the getter throws and IsDetailsNull is the guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Details {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableVxProxyEvent.DetailsColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Details\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.DetailsColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer code of the current operation, unboxed from the column and returned
            /// unchanged; a DBNull surfaces as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CurrentOperation {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((int)(this[this.tableVxProxyEvent.CurrentOperationColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'CurrentOperation\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.CurrentOperationColumn] = value;
                }
            }
            
            /// <summary>
            /// Status text of the task. It is a string column, unlike the bool IsFailed and
            /// IsOperationOver flags, and the accessor does not keep them consistent with each
            /// other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaskStatus {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableVxProxyEvent.TaskStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'TaskStatus\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.TaskStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull is not treated as false: a row whose IsFailed is unset throws on read, so
            /// callers deciding failure must check IsIsFailedNull to tell "unknown" from false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFailed {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableVxProxyEvent.IsFailedColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsFailed\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.IsFailedColumn] = value;
                }
            }
            
            /// <summary>
            /// Completion percentage stored as int with no clamping here. Assigning 150 or -1
            /// stores that number as is, and reading it back returns the same value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TaskCompletionPercent {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((int)(this[this.tableVxProxyEvent.TaskCompletionPercentColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'TaskCompletionPercent\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.TaskCompletionPercentColumn] = value;
                }
            }
            
            /// <summary>
            /// Flag for whether the operation is over. As with IsFailed, an unset value throws on
            /// read instead of yielding false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOperationOver {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableVxProxyEvent.IsOperationOverColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsOperationOver\' in table \'VxProxyEvent\' is DBNull.", e);
                }
                set {
                    this[this.tableVxProxyEvent.IsOperationOverColumn] = value;
                }
            }
            
            /// <summary>
            /// True when NodeName holds DBNull. Only then does the NodeName getter's string cast
            /// fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNodeNameNull() {
                return this.IsNull(this.tableVxProxyEvent.NodeNameColumn);
            }
            
            /// <summary>
            /// Stores DBNull in NodeName so the event can record that no node name is known.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNodeNameNull() {
                this[this.tableVxProxyEvent.NodeNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for DomainName reads. For example, after SetDomainNameNull it returns true,
            /// and reading DomainName would throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDomainNameNull() {
                return this.IsNull(this.tableVxProxyEvent.DomainNameColumn);
            }
            
            /// <summary>
            /// Clears DomainName to DBNull; assigning a string through the DomainName setter makes
            /// IsDomainNameNull false again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDomainNameNull() {
                this[this.tableVxProxyEvent.DomainNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Because EventType is an int and cannot hold null, this method is the only way to
            /// learn through the typed API that the event type is missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEventTypeNull() {
                return this.IsNull(this.tableVxProxyEvent.EventTypeColumn);
            }
            
            /// <summary>
            /// Puts DBNull into the int column EventType, which a plain int setter cannot express.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEventTypeNull() {
                this[this.tableVxProxyEvent.EventTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when EventStage is unset; read EventStage only after this returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEventStageNull() {
                return this.IsNull(this.tableVxProxyEvent.EventStageColumn);
            }
            
            /// <summary>
            /// Clears EventStage to DBNull, the value the EventStage getter reports through
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEventStageNull() {
                this[this.tableVxProxyEvent.EventStageColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the MsiName string getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMsiNameNull() {
                return this.IsNull(this.tableVxProxyEvent.MsiNameColumn);
            }
            
            /// <summary>
            /// Stores DBNull in MsiName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMsiNameNull() {
                this[this.tableVxProxyEvent.MsiNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lets a caller detect a missing component total before reading it, so no exception is
            /// needed for that case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalComponentsNull() {
                return this.IsNull(this.tableVxProxyEvent.TotalComponentsColumn);
            }
            
            /// <summary>
            /// Marks the component total unknown; TotalComponents reads fail until a number is set
            /// again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalComponentsNull() {
                this[this.tableVxProxyEvent.TotalComponentsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when CurrentComponent holds DBNull rather than an int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentComponentNull() {
                return this.IsNull(this.tableVxProxyEvent.CurrentComponentColumn);
            }
            
            /// <summary>
            /// Stores DBNull in CurrentComponent, independent of the TotalComponents column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentComponentNull() {
                this[this.tableVxProxyEvent.CurrentComponentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the Details string getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDetailsNull() {
                return this.IsNull(this.tableVxProxyEvent.DetailsColumn);
            }
            
            /// <summary>
            /// Clears Details to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDetailsNull() {
                this[this.tableVxProxyEvent.DetailsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when no operation code is stored, which a caller cannot detect from the int
            /// property itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentOperationNull() {
                return this.IsNull(this.tableVxProxyEvent.CurrentOperationColumn);
            }
            
            /// <summary>
            /// Stores DBNull in CurrentOperation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentOperationNull() {
                this[this.tableVxProxyEvent.CurrentOperationColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the TaskStatus string getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskStatusNull() {
                return this.IsNull(this.tableVxProxyEvent.TaskStatusColumn);
            }
            
            /// <summary>
            /// Clears TaskStatus to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskStatusNull() {
                this[this.tableVxProxyEvent.TaskStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The doubled "Is" comes from the column name IsFailed. True means the failure flag is
            /// unset, not that the task failed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsFailedNull() {
                return this.IsNull(this.tableVxProxyEvent.IsFailedColumn);
            }
            
            /// <summary>
            /// Sets IsFailed to DBNull, a third state beside true and false, which the IsFailed
            /// getter reports by throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsFailedNull() {
                this[this.tableVxProxyEvent.IsFailedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the percentage is missing. A stored 0 is a value, so it gives false here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskCompletionPercentNull() {
                return this.IsNull(this.tableVxProxyEvent.TaskCompletionPercentColumn);
            }
            
            /// <summary>
            /// Clears the percentage to DBNull instead of resetting it to 0, so readers must use
            /// IsTaskCompletionPercentNull to see the difference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskCompletionPercentNull() {
                this[this.tableVxProxyEvent.TaskCompletionPercentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True only when IsOperationOver holds DBNull; a stored false still returns false
            /// here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsOperationOverNull() {
                return this.IsNull(this.tableVxProxyEvent.IsOperationOverColumn);
            }
            
            /// <summary>
            /// Puts the IsOperationOver flag back to the unset state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsOperationOverNull() {
                this[this.tableVxProxyEvent.IsOperationOverColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class InstallModeRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table reference used by the Mode accessors below.
            /// </summary>
            private InstallModeDataTable tableInstallMode;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InstallModeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Assumes the row builder belongs to an InstallModeDataTable; any other table type
                // makes this cast throw during row creation.
                this.tableInstallMode = ((InstallModeDataTable)(this.Table));
            }
            
            /// <summary>
            /// Integer mode, separate from the string Mode column in InstallParamsRow. The unbox
            /// needs a boxed Int32, and DBNull is rethrown as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mode {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((int)(this[this.tableInstallMode.ModeColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Mode\' in table \'InstallMode\' is DBNull.", e);
                }
                set {
                    this[this.tableInstallMode.ModeColumn] = value;
                }
            }
            
            /// <summary>
            /// The only typed way to see a missing mode, since the int property cannot return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModeNull() {
                return this.IsNull(this.tableInstallMode.ModeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the int Mode column, which the int setter cannot do.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModeNull() {
                this[this.tableInstallMode.ModeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class SolutionsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table reference used for the single Solution column.
            /// </summary>
            private SolutionsDataTable tableSolutions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SolutionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast ties this row to SolutionsDataTable and fails with InvalidCastException
                // for a builder from another table type.
                this.tableSolutions = ((SolutionsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Solution name string. Reading it when DBNull throws StrongTypingException, and
            /// IsSolutionNull is the guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Solution {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableSolutions.SolutionColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Solution\' in table \'Solutions\' is DBNull.", e);
                }
                set {
                    this[this.tableSolutions.SolutionColumn] = value;
                }
            }
            
            /// <summary>
            /// True when this row's Solution holds DBNull; it has no connection to the
            /// InstallParams Solution column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSolutionNull() {
                return this.IsNull(this.tableSolutions.SolutionColumn);
            }
            
            /// <summary>
            /// Clears the Solution value to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSolutionNull() {
                this[this.tableSolutions.SolutionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public partial class ProdSolutionsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table reference shared by all the ProdSolutions accessors below.
            /// </summary>
            private ProdSolutionsDataTable tableProdSolutions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProdSolutionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Cast to ProdSolutionsDataTable; a builder from another table type makes the
                // row's construction fail here.
                this.tableProdSolutions = ((ProdSolutionsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike every other getter in these row classes, ID has no try/catch and no IsIDNull
            /// or SetIDNull pair. A DBNull in this column therefore reaches the caller as a bare
            /// InvalidCastException rather than StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    return ((string)(this[this.tableProdSolutions.IDColumn]));
                }
                set {
                    this[this.tableProdSolutions.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Display title string of the product solution; test IsTitleNull before reading
            /// whenever the value may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableProdSolutions.TitleColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Title\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.TitleColumn] = value;
                }
            }
            
            /// <summary>
            /// Secondary title string, read and written like Title, with its own DBNull rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SubTitle {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableProdSolutions.SubTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'SubTitle\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.SubTitleColumn] = value;
                }
            }
            
            /// <summary>
            /// Whether the solution needs a reboot. An unset value throws on read instead of
            /// counting as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRebootRequired {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableProdSolutions.IsRebootRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsRebootRequired\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.IsRebootRequiredColumn] = value;
                }
            }
            
            /// <summary>
            /// Availability flag. Like the other bool columns it has three states, true, false and
            /// DBNull, and the last one throws when read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAvailable {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableProdSolutions.IsAvailableColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsAvailable\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.IsAvailableColumn] = value;
                }
            }
            
            /// <summary>
            /// Installed flag, stored independently of IsAvailable and IsSelected; this accessor
            /// enforces no combination of them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstalled {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableProdSolutions.IsInstalledColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsInstalled\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.IsInstalledColumn] = value;
                }
            }
            
            /// <summary>
            /// Selection flag. The setter writes the value directly, and an unset value throws on
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelected {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableProdSolutions.IsSelectedColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsSelected\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.IsSelectedColumn] = value;
                }
            }
            
            /// <summary>
            /// Whether the install path can be chosen for this solution; the flag is returned as
            /// stored, and DBNull throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstallPathSelectable {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableProdSolutions.IsInstallPathSelectableColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsInstallPathSelectable\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.IsInstallPathSelectableColumn] = value;
                }
            }
            
            /// <summary>
            /// Disk space is a long, not an int. The getter's unbox needs a boxed Int64, so other
            /// code must read it as long; for example, 5000000000 fits here but would not fit an
            /// int column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DiskSpaceRequired {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((long)(this[this.tableProdSolutions.DiskSpaceRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'DiskSpaceRequired\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.DiskSpaceRequiredColumn] = value;
                }
            }
            
            /// <summary>
            /// Whether an option must be selected for this solution; a stored bool is returned
            /// unchanged, and DBNull is rethrown as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOptionSelectionRequired {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableProdSolutions.IsOptionSelectionRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsOptionSelectionRequired\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.IsOptionSelectionRequiredColumn] = value;
                }
            }
            
            /// <summary>
            /// Licensing flag, the last ProdSolutions column here; like the other bool columns, a
            /// DBNull makes the read throw instead of returning false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLicenseable {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableProdSolutions.IsLicenseableColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsLicenseable\' in table \'ProdSolutions\' is DBNull.", e);
                }
                set {
                    this[this.tableProdSolutions.IsLicenseableColumn] = value;
                }
            }
        }
    }
}
