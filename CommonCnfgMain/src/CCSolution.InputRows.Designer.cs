namespace CommonCnfgMain {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CCSolution : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class InputRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int ChildStep_Id {
                get {
                    try {
                        return ((int)(this[this.tableInput.ChildStep_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ChildStep_Id\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.ChildStep_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string InputTableName {
                get {
                    return ((string)(this[this.tableInput.InputTableNameColumn]));
                }
                set {
                    this[this.tableInput.InputTableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string DestFilter {
                get {
                    try {
                        return ((string)(this[this.tableInput.DestFilterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DestFilter\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.DestFilterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int CreateNewRows {
                get {
                    if (this.IsCreateNewRowsNull()) {
                        return 0;
                    }
                    else {
                        return ((int)(this[this.tableInput.CreateNewRowsColumn]));
                    }
                }
                set {
                    this[this.tableInput.CreateNewRowsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string SrcTableName {
                get {
                    try {
                        return ((string)(this[this.tableInput.SrcTableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SrcTableName\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.SrcTableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int SrcStepNo {
                get {
                    try {
                        return ((int)(this[this.tableInput.SrcStepNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SrcStepNo\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.SrcStepNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Filter {
                get {
                    try {
                        return ((string)(this[this.tableInput.FilterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filter\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.FilterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string SortBy {
                get {
                    try {
                        return ((string)(this[this.tableInput.SortByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SortBy\' in table \'Input\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInput.SortByColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public ChildStepRow ChildStepRow {
                get {
                    return ((ChildStepRow)(this.GetParentRow(this.Table.ParentRelations["ChildStep_Input"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ChildStep_Input"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsChildStep_IdNull() {
                return this.IsNull(this.tableInput.ChildStep_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetChildStep_IdNull() {
                this[this.tableInput.ChildStep_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsDestFilterNull() {
                return this.IsNull(this.tableInput.DestFilterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetDestFilterNull() {
                this[this.tableInput.DestFilterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsCreateNewRowsNull() {
                return this.IsNull(this.tableInput.CreateNewRowsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetCreateNewRowsNull() {
                this[this.tableInput.CreateNewRowsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSrcTableNameNull() {
                return this.IsNull(this.tableInput.SrcTableNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSrcTableNameNull() {
                this[this.tableInput.SrcTableNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSrcStepNoNull() {
                return this.IsNull(this.tableInput.SrcStepNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSrcStepNoNull() {
                this[this.tableInput.SrcStepNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsFilterNull() {
                return this.IsNull(this.tableInput.FilterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetFilterNull() {
                this[this.tableInput.FilterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSortByNull() {
                return this.IsNull(this.tableInput.SortByColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSortByNull() {
                this[this.tableInput.SortByColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public InputColumnRow[] GetInputColumnRows() {
                if ((this.Table.ChildRelations["Input_InputColumn"] == null)) {
                    return new InputColumnRow[0];
                }
                else {
                    return ((InputColumnRow[])(base.GetChildRows(this.Table.ChildRelations["Input_InputColumn"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class InputColumnRow : global::System.Data.DataRow {
            
            private InputColumnDataTable tableInputColumn;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            internal InputColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInputColumn = ((InputColumnDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int InputColumn_Id {
                get {
                    return ((int)(this[this.tableInputColumn.InputColumn_IdColumn]));
                }
                set {
                    this[this.tableInputColumn.InputColumn_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int Input_Id {
                get {
                    try {
                        return ((int)(this[this.tableInputColumn.Input_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Input_Id\' in table \'InputColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInputColumn.Input_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string InputColName {
                get {
                    return ((string)(this[this.tableInputColumn.InputColNameColumn]));
                }
                set {
                    this[this.tableInputColumn.InputColNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string SrcColName {
                get {
                    try {
                        return ((string)(this[this.tableInputColumn.SrcColNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SrcColName\' in table \'InputColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInputColumn.SrcColNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public InputRow InputRow {
                get {
                    return ((InputRow)(this.GetParentRow(this.Table.ParentRelations["Input_InputColumn"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Input_InputColumn"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsInput_IdNull() {
                return this.IsNull(this.tableInputColumn.Input_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetInput_IdNull() {
                this[this.tableInputColumn.Input_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSrcColNameNull() {
                return this.IsNull(this.tableInputColumn.SrcColNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSrcColNameNull() {
                this[this.tableInputColumn.SrcColNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public ValuesRow[] GetValuesRows() {
                if ((this.Table.ChildRelations["InputColumn_Values"] == null)) {
                    return new ValuesRow[0];
                }
                else {
                    return ((ValuesRow[])(base.GetChildRows(this.Table.ChildRelations["InputColumn_Values"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ValuesRow : global::System.Data.DataRow {
            
            private ValuesDataTable tableValues;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            internal ValuesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableValues = ((ValuesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int InputColumn_Id {
                get {
                    try {
                        return ((int)(this[this.tableValues.InputColumn_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputColumn_Id\' in table \'Values\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValues.InputColumn_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Value {
                get {
                    try {
                        return ((string)(this[this.tableValues.ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Value\' in table \'Values\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValues.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableValues.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'Values\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValues.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public InputColumnRow InputColumnRow {
                get {
                    return ((InputColumnRow)(this.GetParentRow(this.Table.ParentRelations["InputColumn_Values"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["InputColumn_Values"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsInputColumn_IdNull() {
                return this.IsNull(this.tableValues.InputColumn_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetInputColumn_IdNull() {
                this[this.tableValues.InputColumn_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableValues.ValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetValueNull() {
                this[this.tableValues.ValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableValues.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetIDNull() {
                this[this.tableValues.IDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class NextExecUnitRow : global::System.Data.DataRow {
            
            private NextExecUnitDataTable tableNextExecUnit;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            internal NextExecUnitRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableNextExecUnit = ((NextExecUnitDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string SrcTableName {
                get {
                    try {
                        return ((string)(this[this.tableNextExecUnit.SrcTableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SrcTableName\' in table \'NextExecUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNextExecUnit.SrcTableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int SrcStepNo {
                get {
                    try {
                        return ((int)(this[this.tableNextExecUnit.SrcStepNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SrcStepNo\' in table \'NextExecUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNextExecUnit.SrcStepNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Filter {
                get {
                    try {
                        return ((string)(this[this.tableNextExecUnit.FilterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filter\' in table \'NextExecUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNextExecUnit.FilterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string CallBackStepFunc {
                get {
                    try {
                        return ((string)(this[this.tableNextExecUnit.CallBackStepFuncColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CallBackStepFunc\' in table \'NextExecUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNextExecUnit.CallBackStepFuncColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int NextExecUnitNo {
                get {
                    try {
                        return ((int)(this[this.tableNextExecUnit.NextExecUnitNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NextExecUnitNo\' in table \'NextExecUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNextExecUnit.NextExecUnitNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool LHSDefault {
                get {
                    try {
                        return ((bool)(this[this.tableNextExecUnit.LHSDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LHSDefault\' in table \'NextExecUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNextExecUnit.LHSDefaultColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int ExecUnitNo {
                get {
                    try {
                        return ((int)(this[this.tableNextExecUnit.ExecUnitNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExecUnitNo\' in table \'NextExecUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableNextExecUnit.ExecUnitNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public ExecutionUnitRow ExecutionUnitRow {
                get {
                    return ((ExecutionUnitRow)(this.GetParentRow(this.Table.ParentRelations["ExecutionUnit_NextExecUnit"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ExecutionUnit_NextExecUnit"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSrcTableNameNull() {
                return this.IsNull(this.tableNextExecUnit.SrcTableNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSrcTableNameNull() {
                this[this.tableNextExecUnit.SrcTableNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSrcStepNoNull() {
                return this.IsNull(this.tableNextExecUnit.SrcStepNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSrcStepNoNull() {
                this[this.tableNextExecUnit.SrcStepNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsFilterNull() {
                return this.IsNull(this.tableNextExecUnit.FilterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetFilterNull() {
                this[this.tableNextExecUnit.FilterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsCallBackStepFuncNull() {
                return this.IsNull(this.tableNextExecUnit.CallBackStepFuncColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetCallBackStepFuncNull() {
                this[this.tableNextExecUnit.CallBackStepFuncColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsNextExecUnitNoNull() {
                return this.IsNull(this.tableNextExecUnit.NextExecUnitNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetNextExecUnitNoNull() {
                this[this.tableNextExecUnit.NextExecUnitNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsLHSDefaultNull() {
                return this.IsNull(this.tableNextExecUnit.LHSDefaultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetLHSDefaultNull() {
                this[this.tableNextExecUnit.LHSDefaultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsExecUnitNoNull() {
                return this.IsNull(this.tableNextExecUnit.ExecUnitNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetExecUnitNoNull() {
                this[this.tableNextExecUnit.ExecUnitNoColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FilterVarRow : global::System.Data.DataRow {
            
            private FilterVarDataTable tableFilterVar;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            internal FilterVarRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFilterVar = ((FilterVarDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string FilterVarName {
                get {
                    return ((string)(this[this.tableFilterVar.FilterVarNameColumn]));
                }
                set {
                    this[this.tableFilterVar.FilterVarNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public int SrcStepNo {
                get {
                    return ((int)(this[this.tableFilterVar.SrcStepNoColumn]));
                }
                set {
                    this[this.tableFilterVar.SrcStepNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string SrcTableName {
                get {
                    return ((string)(this[this.tableFilterVar.SrcTableNameColumn]));
                }
                set {
                    this[this.tableFilterVar.SrcTableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string SrcColName {
                get {
                    return ((string)(this[this.tableFilterVar.SrcColNameColumn]));
                }
                set {
                    this[this.tableFilterVar.SrcColNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string Filter {
                get {
                    try {
                        return ((string)(this[this.tableFilterVar.FilterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filter\' in table \'FilterVar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFilterVar.FilterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string SortBy {
                get {
                    try {
                        return ((string)(this[this.tableFilterVar.SortByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SortBy\' in table \'FilterVar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFilterVar.SortByColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public string FeatureName {
                get {
                    try {
                        return ((string)(this[this.tableFilterVar.FeatureNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FeatureName\' in table \'FilterVar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFilterVar.FeatureNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public SolutionRow SolutionRow {
                get {
                    return ((SolutionRow)(this.GetParentRow(this.Table.ParentRelations["Solution_FilterVar"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Solution_FilterVar"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsFilterNull() {
                return this.IsNull(this.tableFilterVar.FilterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetFilterNull() {
                this[this.tableFilterVar.FilterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsSortByNull() {
                return this.IsNull(this.tableFilterVar.SortByColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetSortByNull() {
                this[this.tableFilterVar.SortByColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public bool IsFeatureNameNull() {
                return this.IsNull(this.tableFilterVar.FeatureNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public void SetFeatureNameNull() {
                this[this.tableFilterVar.FeatureNameColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SolutionRowChangeEvent : global::System.EventArgs {
            
            private SolutionRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public SolutionRowChangeEvent(SolutionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public SolutionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class StepRowChangeEvent : global::System.EventArgs {
            
            private StepRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public StepRowChangeEvent(StepRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public StepRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExecutionUnitRowChangeEvent : global::System.EventArgs {
            
            private ExecutionUnitRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public ExecutionUnitRowChangeEvent(ExecutionUnitRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public ExecutionUnitRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ChildStepRowChangeEvent : global::System.EventArgs {
            
            private ChildStepRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public ChildStepRowChangeEvent(ChildStepRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public ChildStepRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
