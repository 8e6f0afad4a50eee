namespace CommonCnfgMain {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CCSolution : global::System.Data.DataSet {
        
        public partial class SolutionRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceContextNull() {
                this[this.tableSolution.ResourceContextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGuiContainerConfigurationNull() {
                return this.IsNull(this.tableSolution.GuiContainerConfigurationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGuiContainerConfigurationNull() {
                this[this.tableSolution.GuiContainerConfigurationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLogFileNameNull() {
                return this.IsNull(this.tableSolution.LogFileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLogFileNameNull() {
                this[this.tableSolution.LogFileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLogKeyNameNull() {
                return this.IsNull(this.tableSolution.LogKeyNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLogKeyNameNull() {
                this[this.tableSolution.LogKeyNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLogDirValueNameNull() {
                return this.IsNull(this.tableSolution.LogDirValueNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLogDirValueNameNull() {
                this[this.tableSolution.LogDirValueNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLogMnemonicNull() {
                return this.IsNull(this.tableSolution.LogMnemonicColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLogMnemonicNull() {
                this[this.tableSolution.LogMnemonicColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLogLevelValueNameNull() {
                return this.IsNull(this.tableSolution.LogLevelValueNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLogLevelValueNameNull() {
                this[this.tableSolution.LogLevelValueNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductIDNull() {
                return this.IsNull(this.tableSolution.ProductIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductIDNull() {
                this[this.tableSolution.ProductIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCCFFacilityCodeNull() {
                return this.IsNull(this.tableSolution.CCFFacilityCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCCFFacilityCodeNull() {
                this[this.tableSolution.CCFFacilityCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StepRow[] GetStepRows() {
                if ((this.Table.ChildRelations["Solution_Step"] == null)) {
                    return new StepRow[0];
                }
                else {
                    return ((StepRow[])(base.GetChildRows(this.Table.ChildRelations["Solution_Step"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExecutionUnitRow[] GetExecutionUnitRows() {
                if ((this.Table.ChildRelations["Solution_ExecutionUnit"] == null)) {
                    return new ExecutionUnitRow[0];
                }
                else {
                    return ((ExecutionUnitRow[])(base.GetChildRows(this.Table.ChildRelations["Solution_ExecutionUnit"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FilterVarRow[] GetFilterVarRows() {
                if ((this.Table.ChildRelations["Solution_FilterVar"] == null)) {
                    return new FilterVarRow[0];
                }
                else {
                    return ((FilterVarRow[])(base.GetChildRows(this.Table.ChildRelations["Solution_FilterVar"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMemberAttribute("Item")]
        public class StepRow : global::System.Data.DataRow {
            
            private StepDataTable tableStep;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StepRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStep = ((StepDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StepNo {
                get {
                    return ((int)(this[this.tableStep.StepNoColumn]));
                }
                set {
                    this[this.tableStep.StepNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StepAlias {
                get {
                    try {
                        return ((string)(this[this.tableStep.StepAliasColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StepAlias\' in table \'Step\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStep.StepAliasColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModuleName {
                get {
                    return ((string)(this[this.tableStep.ModuleNameColumn]));
                }
                set {
                    this[this.tableStep.ModuleNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClassName {
                get {
                    return ((string)(this[this.tableStep.ClassNameColumn]));
                }
                set {
                    this[this.tableStep.ClassNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GUI {
                get {
                    return ((bool)(this[this.tableStep.GUIColumn]));
                }
                set {
                    this[this.tableStep.GUIColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FeatureName {
                get {
                    try {
                        return ((string)(this[this.tableStep.FeatureNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FeatureName\' in table \'Step\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStep.FeatureNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolutionRow SolutionRow {
                get {
                    return ((SolutionRow)(this.GetParentRow(this.Table.ParentRelations["Solution_Step"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Solution_Step"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStepAliasNull() {
                return this.IsNull(this.tableStep.StepAliasColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStepAliasNull() {
                this[this.tableStep.StepAliasColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeatureNameNull() {
                return this.IsNull(this.tableStep.FeatureNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeatureNameNull() {
                this[this.tableStep.FeatureNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildStepRow[] GetChildStepRows() {
                if ((this.Table.ChildRelations["StepChildStep"] == null)) {
                    return new ChildStepRow[0];
                }
                else {
                    return ((ChildStepRow[])(base.GetChildRows(this.Table.ChildRelations["StepChildStep"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMemberAttribute("Item")]
        public class ExecutionUnitRow : global::System.Data.DataRow {
            
            private ExecutionUnitDataTable tableExecutionUnit;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ExecutionUnitRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableExecutionUnit = ((ExecutionUnitDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExecUnitNo {
                get {
                    return ((int)(this[this.tableExecutionUnit.ExecUnitNoColumn]));
                }
                set {
                    this[this.tableExecutionUnit.ExecUnitNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Multithreaded {
                get {
                    if (this.IsMultithreadedNull()) {
                        return true;
                    }
                    else {
                        return ((bool)(this[this.tableExecutionUnit.MultithreadedColumn]));
                    }
                }
                set {
                    this[this.tableExecutionUnit.MultithreadedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HelpFileName {
                get {
                    try {
                        return ((string)(this[this.tableExecutionUnit.HelpFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HelpFileName\' in table \'ExecutionUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExecutionUnit.HelpFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HelpFacility {
                get {
                    try {
                        return ((string)(this[this.tableExecutionUnit.HelpFacilityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HelpFacility\' in table \'ExecutionUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExecutionUnit.HelpFacilityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FlushLHS {
                get {
                    if (this.IsFlushLHSNull()) {
                        return false;
                    }
                    else {
                        return ((bool)(this[this.tableExecutionUnit.FlushLHSColumn]));
                    }
                }
                set {
                    this[this.tableExecutionUnit.FlushLHSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FeatureName {
                get {
                    try {
                        return ((string)(this[this.tableExecutionUnit.FeatureNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FeatureName\' in table \'ExecutionUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExecutionUnit.FeatureNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResourceContext {
                get {
                    try {
                        return ((string)(this[this.tableExecutionUnit.ResourceContextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceContext\' in table \'ExecutionUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExecutionUnit.ResourceContextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolutionRow SolutionRow {
                get {
                    return ((SolutionRow)(this.GetParentRow(this.Table.ParentRelations["Solution_ExecutionUnit"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Solution_ExecutionUnit"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMultithreadedNull() {
                return this.IsNull(this.tableExecutionUnit.MultithreadedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMultithreadedNull() {
                this[this.tableExecutionUnit.MultithreadedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHelpFileNameNull() {
                return this.IsNull(this.tableExecutionUnit.HelpFileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHelpFileNameNull() {
                this[this.tableExecutionUnit.HelpFileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHelpFacilityNull() {
                return this.IsNull(this.tableExecutionUnit.HelpFacilityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHelpFacilityNull() {
                this[this.tableExecutionUnit.HelpFacilityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFlushLHSNull() {
                return this.IsNull(this.tableExecutionUnit.FlushLHSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFlushLHSNull() {
                this[this.tableExecutionUnit.FlushLHSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeatureNameNull() {
                return this.IsNull(this.tableExecutionUnit.FeatureNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeatureNameNull() {
                this[this.tableExecutionUnit.FeatureNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceContextNull() {
                return this.IsNull(this.tableExecutionUnit.ResourceContextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceContextNull() {
                this[this.tableExecutionUnit.ResourceContextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildStepRow[] GetChildStepRows() {
                if ((this.Table.ChildRelations["ExecutionUnit_ChildStep"] == null)) {
                    return new ChildStepRow[0];
                }
                else {
                    return ((ChildStepRow[])(base.GetChildRows(this.Table.ChildRelations["ExecutionUnit_ChildStep"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NextExecUnitRow[] GetNextExecUnitRows() {
                if ((this.Table.ChildRelations["ExecutionUnit_NextExecUnit"] == null)) {
                    return new NextExecUnitRow[0];
                }
                else {
                    return ((NextExecUnitRow[])(base.GetChildRows(this.Table.ChildRelations["ExecutionUnit_NextExecUnit"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMemberAttribute("Item")]
        public class ChildStepRow : global::System.Data.DataRow {
            
            private ChildStepDataTable tableChildStep;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChildStepRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableChildStep = ((ChildStepDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StepNo {
                get {
                    try {
                        return ((int)(this[this.tableChildStep.StepNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StepNo\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.StepNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StepName {
                get {
                    try {
                        return ((string)(this[this.tableChildStep.StepNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StepName\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.StepNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mode {
                get {
                    if (this.IsModeNull()) {
                        return 0;
                    }
                    else {
                        return ((int)(this[this.tableChildStep.ModeColumn]));
                    }
                }
                set {
                    this[this.tableChildStep.ModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MasterCompleteMode {
                get {
                    if (this.IsMasterCompleteModeNull()) {
                        return 0;
                    }
                    else {
                        return ((int)(this[this.tableChildStep.MasterCompleteModeColumn]));
                    }
                }
                set {
                    this[this.tableChildStep.MasterCompleteModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    try {
                        return ((string)(this[this.tableChildStep.TitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Title\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SubTitle {
                get {
                    try {
                        return ((string)(this[this.tableChildStep.SubTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SubTitle\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.SubTitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LHSEntry {
                get {
                    try {
                        return ((string)(this[this.tableChildStep.LHSEntryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LHSEntry\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.LHSEntryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HelpID {
                get {
                    try {
                        return ((string)(this[this.tableChildStep.HelpIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HelpID\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.HelpIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Master {
                get {
                    try {
                        return ((bool)(this[this.tableChildStep.MasterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Master\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.MasterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ChildStep_Id {
                get {
                    return ((int)(this[this.tableChildStep.ChildStep_IdColumn]));
                }
                set {
                    this[this.tableChildStep.ChildStep_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExecUnitNo {
                get {
                    try {
                        return ((int)(this[this.tableChildStep.ExecUnitNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExecUnitNo\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.ExecUnitNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NextBtnCaption {
                get {
                    try {
                        return ((string)(this[this.tableChildStep.NextBtnCaptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NextBtnCaption\' in table \'ChildStep\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableChildStep.NextBtnCaptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExecutionUnitRow ExecutionUnitRow {
                get {
                    return ((ExecutionUnitRow)(this.GetParentRow(this.Table.ParentRelations["ExecutionUnit_ChildStep"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ExecutionUnit_ChildStep"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StepRow StepRow {
                get {
                    return ((StepRow)(this.GetParentRow(this.Table.ParentRelations["StepChildStep"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["StepChildStep"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStepNoNull() {
                return this.IsNull(this.tableChildStep.StepNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStepNoNull() {
                this[this.tableChildStep.StepNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStepNameNull() {
                return this.IsNull(this.tableChildStep.StepNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStepNameNull() {
                this[this.tableChildStep.StepNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModeNull() {
                return this.IsNull(this.tableChildStep.ModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModeNull() {
                this[this.tableChildStep.ModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMasterCompleteModeNull() {
                return this.IsNull(this.tableChildStep.MasterCompleteModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMasterCompleteModeNull() {
                this[this.tableChildStep.MasterCompleteModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTitleNull() {
                return this.IsNull(this.tableChildStep.TitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTitleNull() {
                this[this.tableChildStep.TitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubTitleNull() {
                return this.IsNull(this.tableChildStep.SubTitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubTitleNull() {
                this[this.tableChildStep.SubTitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLHSEntryNull() {
                return this.IsNull(this.tableChildStep.LHSEntryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLHSEntryNull() {
                this[this.tableChildStep.LHSEntryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHelpIDNull() {
                return this.IsNull(this.tableChildStep.HelpIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHelpIDNull() {
                this[this.tableChildStep.HelpIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMasterNull() {
                return this.IsNull(this.tableChildStep.MasterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMasterNull() {
                this[this.tableChildStep.MasterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExecUnitNoNull() {
                return this.IsNull(this.tableChildStep.ExecUnitNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExecUnitNoNull() {
                this[this.tableChildStep.ExecUnitNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNextBtnCaptionNull() {
                return this.IsNull(this.tableChildStep.NextBtnCaptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNextBtnCaptionNull() {
                this[this.tableChildStep.NextBtnCaptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputRow[] GetInputRows() {
                if ((this.Table.ChildRelations["ChildStep_Input"] == null)) {
                    return new InputRow[0];
                }
                else {
                    return ((InputRow[])(base.GetChildRows(this.Table.ChildRelations["ChildStep_Input"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMemberAttribute("Item")]
        public partial class InputRow : global::System.Data.DataRow {
            
            private InputDataTable tableInput;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InputRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInput = ((InputDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Input_Id {
                get {
                    return ((int)(this[this.tableInput.Input_IdColumn]));
                }
                set {
                    this[this.tableInput.Input_IdColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
