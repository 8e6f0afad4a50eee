#pragma warning disable 1591

namespace CommonCnfgMain {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the DataSet body, its tables and
    ///relations (the row classes are in CCSolution.Designer.cs, .StepRows and .InputRows).
    ///</summary>
    public partial class CCSolution : global::System.Data.DataSet {
        
        private SolutionDataTable tableSolution;
        private StepDataTable tableStep;
        private ExecutionUnitDataTable tableExecutionUnit;
        private ChildStepDataTable tableChildStep;
        private InputDataTable tableInput;
        private InputColumnDataTable tableInputColumn;
        private ValuesDataTable tableValues;
        private NextExecUnitDataTable tableNextExecUnit;
        private FilterVarDataTable tableFilterVar;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public CCSolution() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public SolutionDataTable Solution {
            get {
                return this.tableSolution;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public StepDataTable Step {
            get {
                return this.tableStep;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public ExecutionUnitDataTable ExecutionUnit {
            get {
                return this.tableExecutionUnit;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public ChildStepDataTable ChildStep {
            get {
                return this.tableChildStep;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public InputDataTable Input {
            get {
                return this.tableInput;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public InputColumnDataTable InputColumn {
            get {
                return this.tableInputColumn;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public ValuesDataTable Values {
            get {
                return this.tableValues;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public NextExecUnitDataTable NextExecUnit {
            get {
                return this.tableNextExecUnit;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        public FilterVarDataTable FilterVar {
            get {
                return this.tableFilterVar;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "CCSolution";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/CCSolution.xsd";
            this.EnforceConstraints = true;
            this.tableSolution = new SolutionDataTable();
            base.Tables.Add(this.tableSolution);
            this.tableStep = new StepDataTable();
            base.Tables.Add(this.tableStep);
            this.tableExecutionUnit = new ExecutionUnitDataTable();
            base.Tables.Add(this.tableExecutionUnit);
            this.tableChildStep = new ChildStepDataTable();
            base.Tables.Add(this.tableChildStep);
            this.tableInput = new InputDataTable();
            base.Tables.Add(this.tableInput);
            this.tableInputColumn = new InputColumnDataTable();
            base.Tables.Add(this.tableInputColumn);
            this.tableValues = new ValuesDataTable();
            base.Tables.Add(this.tableValues);
            this.tableNextExecUnit = new NextExecUnitDataTable();
            base.Tables.Add(this.tableNextExecUnit);
            this.tableFilterVar = new FilterVarDataTable();
            base.Tables.Add(this.tableFilterVar);
            global::System.Data.DataRelation relation;
            relation = new global::System.Data.DataRelation("Solution_Step", new global::System.Data.DataColumn[] {
                        this.tableSolution.FeatureNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableStep.FeatureNameColumn}, true);
            relation.Nested = true;
            this.Relations.Add(relation);
            relation = new global::System.Data.DataRelation("Solution_ExecutionUnit", new global::System.Data.DataColumn[] {
                        this.tableSolution.FeatureNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableExecutionUnit.FeatureNameColumn}, true);
            relation.Nested = true;
            this.Relations.Add(relation);
            relation = new global::System.Data.DataRelation("Solution_FilterVar", new global::System.Data.DataColumn[] {
                        this.tableSolution.FeatureNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableFilterVar.FeatureNameColumn}, true);
            relation.Nested = true;
            this.Relations.Add(relation);
            relation = new global::System.Data.DataRelation("ExecutionUnit_ChildStep", new global::System.Data.DataColumn[] {
                        this.tableExecutionUnit.ExecUnitNoColumn}, new global::System.Data.DataColumn[] {
                        this.tableChildStep.ExecUnitNoColumn}, true);
            relation.Nested = true;
            this.Relations.Add(relation);
            relation = new global::System.Data.DataRelation("ExecutionUnit_NextExecUnit", new global::System.Data.DataColumn[] {
                        this.tableExecutionUnit.ExecUnitNoColumn}, new global::System.Data.DataColumn[] {
                        this.tableNextExecUnit.ExecUnitNoColumn}, true);
            relation.Nested = true;
            this.Relations.Add(relation);
            relation = new global::System.Data.DataRelation("ChildStep_Input", new global::System.Data.DataColumn[] {
                        this.tableChildStep.ChildStep_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableInput.ChildStep_IdColumn}, true);
            relation.Nested = true;
            this.Relations.Add(relation);
            relation = new global::System.Data.DataRelation("Input_InputColumn", new global::System.Data.DataColumn[] {
                        this.tableInput.Input_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputColumn.Input_IdColumn}, true);
            relation.Nested = true;
            this.Relations.Add(relation);
            relation = new global::System.Data.DataRelation("InputColumn_Values", new global::System.Data.DataColumn[] {
                        this.tableInputColumn.InputColumn_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableValues.InputColumn_IdColumn}, true);
            relation.Nested = true;
            this.Relations.Add(relation);
            relation = new global::System.Data.DataRelation("StepChildStep", new global::System.Data.DataColumn[] {
                        this.tableStep.StepNoColumn}, new global::System.Data.DataColumn[] {
                        this.tableChildStep.StepNoColumn}, true);
            this.Relations.Add(relation);
        }

        public delegate void FilterVarRowChangeEventHandler(object sender, FilterVarRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SolutionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnVersionNo;
            private global::System.Data.DataColumn columnFeatureName;
            private global::System.Data.DataColumn columnSingleInstance;
            private global::System.Data.DataColumn columnOrgID;
            private global::System.Data.DataColumn columnFeatureTitle;
            private global::System.Data.DataColumn columnHelpFileName;
            private global::System.Data.DataColumn columnHelpFacility;
            private global::System.Data.DataColumn columnStepNo;
            private global::System.Data.DataColumn columnMultithreaded;
            private global::System.Data.DataColumn columnNormalWait;
            private global::System.Data.DataColumn columnCancelWait;
            private global::System.Data.DataColumn columnResourceContext;
            private global::System.Data.DataColumn columnGuiContainerConfiguration;
            private global::System.Data.DataColumn columnLogFileName;
            private global::System.Data.DataColumn columnLogKeyName;
            private global::System.Data.DataColumn columnLogDirValueName;
            private global::System.Data.DataColumn columnLogMnemonic;
            private global::System.Data.DataColumn columnLogLevelValueName;
            private global::System.Data.DataColumn columnProductID;
            private global::System.Data.DataColumn columnCCFFacilityCode;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SolutionDataTable() {
                this.TableName = "Solution";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn VersionNoColumn { get { return this.columnVersionNo; } }
            public global::System.Data.DataColumn FeatureNameColumn { get { return this.columnFeatureName; } }
            public global::System.Data.DataColumn SingleInstanceColumn { get { return this.columnSingleInstance; } }
            public global::System.Data.DataColumn OrgIDColumn { get { return this.columnOrgID; } }
            public global::System.Data.DataColumn FeatureTitleColumn { get { return this.columnFeatureTitle; } }
            public global::System.Data.DataColumn HelpFileNameColumn { get { return this.columnHelpFileName; } }
            public global::System.Data.DataColumn HelpFacilityColumn { get { return this.columnHelpFacility; } }
            public global::System.Data.DataColumn StepNoColumn { get { return this.columnStepNo; } }
            public global::System.Data.DataColumn MultithreadedColumn { get { return this.columnMultithreaded; } }
            public global::System.Data.DataColumn NormalWaitColumn { get { return this.columnNormalWait; } }
            public global::System.Data.DataColumn CancelWaitColumn { get { return this.columnCancelWait; } }
            public global::System.Data.DataColumn ResourceContextColumn { get { return this.columnResourceContext; } }
            public global::System.Data.DataColumn GuiContainerConfigurationColumn { get { return this.columnGuiContainerConfiguration; } }
            public global::System.Data.DataColumn LogFileNameColumn { get { return this.columnLogFileName; } }
            public global::System.Data.DataColumn LogKeyNameColumn { get { return this.columnLogKeyName; } }
            public global::System.Data.DataColumn LogDirValueNameColumn { get { return this.columnLogDirValueName; } }
            public global::System.Data.DataColumn LogMnemonicColumn { get { return this.columnLogMnemonic; } }
            public global::System.Data.DataColumn LogLevelValueNameColumn { get { return this.columnLogLevelValueName; } }
            public global::System.Data.DataColumn ProductIDColumn { get { return this.columnProductID; } }
            public global::System.Data.DataColumn CCFFacilityCodeColumn { get { return this.columnCCFFacilityCode; } }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SolutionRow this[int index] {
                get {
                    return ((SolutionRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnVersionNo = new global::System.Data.DataColumn("VersionNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionNo);
                this.columnFeatureName = new global::System.Data.DataColumn("FeatureName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeatureName);
                this.columnSingleInstance = new global::System.Data.DataColumn("SingleInstance", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSingleInstance);
                this.columnOrgID = new global::System.Data.DataColumn("OrgID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgID);
                this.columnFeatureTitle = new global::System.Data.DataColumn("FeatureTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeatureTitle);
                this.columnHelpFileName = new global::System.Data.DataColumn("HelpFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHelpFileName);
                this.columnHelpFacility = new global::System.Data.DataColumn("HelpFacility", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHelpFacility);
                this.columnStepNo = new global::System.Data.DataColumn("StepNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepNo);
                this.columnMultithreaded = new global::System.Data.DataColumn("Multithreaded", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMultithreaded);
                this.columnNormalWait = new global::System.Data.DataColumn("NormalWait", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNormalWait);
                this.columnCancelWait = new global::System.Data.DataColumn("CancelWait", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCancelWait);
                this.columnResourceContext = new global::System.Data.DataColumn("ResourceContext", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceContext);
                this.columnGuiContainerConfiguration = new global::System.Data.DataColumn("GuiContainerConfiguration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGuiContainerConfiguration);
                this.columnLogFileName = new global::System.Data.DataColumn("LogFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogFileName);
                this.columnLogKeyName = new global::System.Data.DataColumn("LogKeyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogKeyName);
                this.columnLogDirValueName = new global::System.Data.DataColumn("LogDirValueName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogDirValueName);
                this.columnLogMnemonic = new global::System.Data.DataColumn("LogMnemonic", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogMnemonic);
                this.columnLogLevelValueName = new global::System.Data.DataColumn("LogLevelValueName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogLevelValueName);
                this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnCCFFacilityCode = new global::System.Data.DataColumn("CCFFacilityCode", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCFFacilityCode);
                this.columnFeatureName.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SolutionRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(SolutionRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StepDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnStepNo;
            private global::System.Data.DataColumn columnStepAlias;
            private global::System.Data.DataColumn columnModuleName;
            private global::System.Data.DataColumn columnClassName;
            private global::System.Data.DataColumn columnGUI;
            private global::System.Data.DataColumn columnFeatureName;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public StepDataTable() {
                this.TableName = "Step";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn StepNoColumn { get { return this.columnStepNo; } }
            public global::System.Data.DataColumn StepAliasColumn { get { return this.columnStepAlias; } }
            public global::System.Data.DataColumn ModuleNameColumn { get { return this.columnModuleName; } }
            public global::System.Data.DataColumn ClassNameColumn { get { return this.columnClassName; } }
            public global::System.Data.DataColumn GUIColumn { get { return this.columnGUI; } }
            public global::System.Data.DataColumn FeatureNameColumn { get { return this.columnFeatureName; } }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public StepRow this[int index] {
                get {
                    return ((StepRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnStepNo = new global::System.Data.DataColumn("StepNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepNo);
                this.columnStepAlias = new global::System.Data.DataColumn("StepAlias", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepAlias);
                this.columnModuleName = new global::System.Data.DataColumn("ModuleName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModuleName);
                this.columnClassName = new global::System.Data.DataColumn("ClassName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClassName);
                this.columnGUI = new global::System.Data.DataColumn("GUI", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGUI);
                this.columnFeatureName = new global::System.Data.DataColumn("FeatureName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeatureName);
                this.columnStepNo.AllowDBNull = false;
                this.columnModuleName.AllowDBNull = false;
                this.columnClassName.AllowDBNull = false;
                this.columnGUI.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StepRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(StepRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ExecutionUnitDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnExecUnitNo;
            private global::System.Data.DataColumn columnMultithreaded;
            private global::System.Data.DataColumn columnHelpFileName;
            private global::System.Data.DataColumn columnHelpFacility;
            private global::System.Data.DataColumn columnFlushLHS;
            private global::System.Data.DataColumn columnFeatureName;
            private global::System.Data.DataColumn columnResourceContext;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ExecutionUnitDataTable() {
                this.TableName = "ExecutionUnit";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn ExecUnitNoColumn { get { return this.columnExecUnitNo; } }
            public global::System.Data.DataColumn MultithreadedColumn { get { return this.columnMultithreaded; } }
            public global::System.Data.DataColumn HelpFileNameColumn { get { return this.columnHelpFileName; } }
            public global::System.Data.DataColumn HelpFacilityColumn { get { return this.columnHelpFacility; } }
            public global::System.Data.DataColumn FlushLHSColumn { get { return this.columnFlushLHS; } }
            public global::System.Data.DataColumn FeatureNameColumn { get { return this.columnFeatureName; } }
            public global::System.Data.DataColumn ResourceContextColumn { get { return this.columnResourceContext; } }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ExecutionUnitRow this[int index] {
                get {
                    return ((ExecutionUnitRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnExecUnitNo = new global::System.Data.DataColumn("ExecUnitNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExecUnitNo);
                this.columnMultithreaded = new global::System.Data.DataColumn("Multithreaded", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMultithreaded);
                this.columnHelpFileName = new global::System.Data.DataColumn("HelpFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHelpFileName);
                this.columnHelpFacility = new global::System.Data.DataColumn("HelpFacility", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHelpFacility);
                this.columnFlushLHS = new global::System.Data.DataColumn("FlushLHS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlushLHS);
                this.columnFeatureName = new global::System.Data.DataColumn("FeatureName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeatureName);
                this.columnResourceContext = new global::System.Data.DataColumn("ResourceContext", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceContext);
                this.columnExecUnitNo.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ExecutionUnitRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(ExecutionUnitRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ChildStepDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnStepNo;
            private global::System.Data.DataColumn columnStepName;
            private global::System.Data.DataColumn columnMode;
            private global::System.Data.DataColumn columnMasterCompleteMode;
            private global::System.Data.DataColumn columnTitle;
            private global::System.Data.DataColumn columnSubTitle;
            private global::System.Data.DataColumn columnLHSEntry;
            private global::System.Data.DataColumn columnHelpID;
            private global::System.Data.DataColumn columnMaster;
            private global::System.Data.DataColumn columnChildStep_Id;
            private global::System.Data.DataColumn columnExecUnitNo;
            private global::System.Data.DataColumn columnNextBtnCaption;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ChildStepDataTable() {
                this.TableName = "ChildStep";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn StepNoColumn { get { return this.columnStepNo; } }
            public global::System.Data.DataColumn StepNameColumn { get { return this.columnStepName; } }
            public global::System.Data.DataColumn ModeColumn { get { return this.columnMode; } }
            public global::System.Data.DataColumn MasterCompleteModeColumn { get { return this.columnMasterCompleteMode; } }
            public global::System.Data.DataColumn TitleColumn { get { return this.columnTitle; } }
            public global::System.Data.DataColumn SubTitleColumn { get { return this.columnSubTitle; } }
            public global::System.Data.DataColumn LHSEntryColumn { get { return this.columnLHSEntry; } }
            public global::System.Data.DataColumn HelpIDColumn { get { return this.columnHelpID; } }
            public global::System.Data.DataColumn MasterColumn { get { return this.columnMaster; } }
            public global::System.Data.DataColumn ChildStep_IdColumn { get { return this.columnChildStep_Id; } }
            public global::System.Data.DataColumn ExecUnitNoColumn { get { return this.columnExecUnitNo; } }
            public global::System.Data.DataColumn NextBtnCaptionColumn { get { return this.columnNextBtnCaption; } }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ChildStepRow this[int index] {
                get {
                    return ((ChildStepRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnStepNo = new global::System.Data.DataColumn("StepNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepNo);
                this.columnStepName = new global::System.Data.DataColumn("StepName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepName);
                this.columnMode = new global::System.Data.DataColumn("Mode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMode);
                this.columnMasterCompleteMode = new global::System.Data.DataColumn("MasterCompleteMode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasterCompleteMode);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnSubTitle = new global::System.Data.DataColumn("SubTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubTitle);
                this.columnLHSEntry = new global::System.Data.DataColumn("LHSEntry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLHSEntry);
                this.columnHelpID = new global::System.Data.DataColumn("HelpID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHelpID);
                this.columnMaster = new global::System.Data.DataColumn("Master", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaster);
                this.columnChildStep_Id = new global::System.Data.DataColumn("ChildStep_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnChildStep_Id);
                this.columnExecUnitNo = new global::System.Data.DataColumn("ExecUnitNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExecUnitNo);
                this.columnNextBtnCaption = new global::System.Data.DataColumn("NextBtnCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNextBtnCaption);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CCSolutionKey_ChildStep_Id", new global::System.Data.DataColumn[] {
                                this.columnChildStep_Id}, true));
                this.columnChildStep_Id.AutoIncrement = true;
                this.columnChildStep_Id.Unique = true;
                this.columnChildStep_Id.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChildStepRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(ChildStepRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class InputDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnInput_Id;
            private global::System.Data.DataColumn columnChildStep_Id;
            private global::System.Data.DataColumn columnInputTableName;
            private global::System.Data.DataColumn columnDestFilter;
            private global::System.Data.DataColumn columnCreateNewRows;
            private global::System.Data.DataColumn columnSrcTableName;
            private global::System.Data.DataColumn columnSrcStepNo;
            private global::System.Data.DataColumn columnFilter;
            private global::System.Data.DataColumn columnSortBy;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public InputDataTable() {
                this.TableName = "Input";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn Input_IdColumn { get { return this.columnInput_Id; } }
            public global::System.Data.DataColumn ChildStep_IdColumn { get { return this.columnChildStep_Id; } }
            public global::System.Data.DataColumn InputTableNameColumn { get { return this.columnInputTableName; } }
            public global::System.Data.DataColumn DestFilterColumn { get { return this.columnDestFilter; } }
            public global::System.Data.DataColumn CreateNewRowsColumn { get { return this.columnCreateNewRows; } }
            public global::System.Data.DataColumn SrcTableNameColumn { get { return this.columnSrcTableName; } }
            public global::System.Data.DataColumn SrcStepNoColumn { get { return this.columnSrcStepNo; } }
            public global::System.Data.DataColumn FilterColumn { get { return this.columnFilter; } }
            public global::System.Data.DataColumn SortByColumn { get { return this.columnSortBy; } }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public InputRow this[int index] {
                get {
                    return ((InputRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnInput_Id = new global::System.Data.DataColumn("Input_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnInput_Id);
                this.columnChildStep_Id = new global::System.Data.DataColumn("ChildStep_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnChildStep_Id);
                this.columnInputTableName = new global::System.Data.DataColumn("InputTableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputTableName);
                this.columnDestFilter = new global::System.Data.DataColumn("DestFilter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestFilter);
                this.columnCreateNewRows = new global::System.Data.DataColumn("CreateNewRows", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateNewRows);
                this.columnSrcTableName = new global::System.Data.DataColumn("SrcTableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrcTableName);
                this.columnSrcStepNo = new global::System.Data.DataColumn("SrcStepNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrcStepNo);
                this.columnFilter = new global::System.Data.DataColumn("Filter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilter);
                this.columnSortBy = new global::System.Data.DataColumn("SortBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortBy);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CCSolutionKey_Input_Id", new global::System.Data.DataColumn[] {
                                this.columnInput_Id}, true));
                this.columnInput_Id.AutoIncrement = true;
                this.columnInput_Id.Unique = true;
                this.columnInput_Id.AllowDBNull = false;
                this.columnInputTableName.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InputRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(InputRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class InputColumnDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnInputColumn_Id;
            private global::System.Data.DataColumn columnInput_Id;
            private global::System.Data.DataColumn columnInputColName;
            private global::System.Data.DataColumn columnSrcColName;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public InputColumnDataTable() {
                this.TableName = "InputColumn";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn InputColumn_IdColumn { get { return this.columnInputColumn_Id; } }
            public global::System.Data.DataColumn Input_IdColumn { get { return this.columnInput_Id; } }
            public global::System.Data.DataColumn InputColNameColumn { get { return this.columnInputColName; } }
            public global::System.Data.DataColumn SrcColNameColumn { get { return this.columnSrcColName; } }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public InputColumnRow this[int index] {
                get {
                    return ((InputColumnRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnInputColumn_Id = new global::System.Data.DataColumn("InputColumn_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnInputColumn_Id);
                this.columnInput_Id = new global::System.Data.DataColumn("Input_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnInput_Id);
                this.columnInputColName = new global::System.Data.DataColumn("InputColName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputColName);
                this.columnSrcColName = new global::System.Data.DataColumn("SrcColName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrcColName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CCSolutionKey_InputColumn_Id", new global::System.Data.DataColumn[] {
                                this.columnInputColumn_Id}, true));
                this.columnInputColumn_Id.AutoIncrement = true;
                this.columnInputColumn_Id.Unique = true;
                this.columnInputColumn_Id.AllowDBNull = false;
                this.columnInputColName.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InputColumnRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(InputColumnRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ValuesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnInputColumn_Id;
            private global::System.Data.DataColumn columnValue;
            private global::System.Data.DataColumn columnID;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ValuesDataTable() {
                this.TableName = "Values";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn InputColumn_IdColumn { get { return this.columnInputColumn_Id; } }
            public global::System.Data.DataColumn ValueColumn { get { return this.columnValue; } }
            public global::System.Data.DataColumn IDColumn { get { return this.columnID; } }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ValuesRow this[int index] {
                get {
                    return ((ValuesRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnInputColumn_Id = new global::System.Data.DataColumn("InputColumn_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnInputColumn_Id);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ValuesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(ValuesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class NextExecUnitDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnSrcTableName;
            private global::System.Data.DataColumn columnSrcStepNo;
            private global::System.Data.DataColumn columnFilter;
            private global::System.Data.DataColumn columnCallBackStepFunc;
            private global::System.Data.DataColumn columnNextExecUnitNo;
            private global::System.Data.DataColumn columnLHSDefault;
            private global::System.Data.DataColumn columnExecUnitNo;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public NextExecUnitDataTable() {
                this.TableName = "NextExecUnit";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn SrcTableNameColumn { get { return this.columnSrcTableName; } }
            public global::System.Data.DataColumn SrcStepNoColumn { get { return this.columnSrcStepNo; } }
            public global::System.Data.DataColumn FilterColumn { get { return this.columnFilter; } }
            public global::System.Data.DataColumn CallBackStepFuncColumn { get { return this.columnCallBackStepFunc; } }
            public global::System.Data.DataColumn NextExecUnitNoColumn { get { return this.columnNextExecUnitNo; } }
            public global::System.Data.DataColumn LHSDefaultColumn { get { return this.columnLHSDefault; } }
            public global::System.Data.DataColumn ExecUnitNoColumn { get { return this.columnExecUnitNo; } }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public NextExecUnitRow this[int index] {
                get {
                    return ((NextExecUnitRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnSrcTableName = new global::System.Data.DataColumn("SrcTableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrcTableName);
                this.columnSrcStepNo = new global::System.Data.DataColumn("SrcStepNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrcStepNo);
                this.columnFilter = new global::System.Data.DataColumn("Filter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilter);
                this.columnCallBackStepFunc = new global::System.Data.DataColumn("CallBackStepFunc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCallBackStepFunc);
                this.columnNextExecUnitNo = new global::System.Data.DataColumn("NextExecUnitNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNextExecUnitNo);
                this.columnLHSDefault = new global::System.Data.DataColumn("LHSDefault", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLHSDefault);
                this.columnExecUnitNo = new global::System.Data.DataColumn("ExecUnitNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExecUnitNo);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NextExecUnitRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(NextExecUnitRow);
            }
        }

        public partial class FilterVarDataTable {
            
            private global::System.Data.DataColumn columnFilterVarName;
            private global::System.Data.DataColumn columnSrcStepNo;
            private global::System.Data.DataColumn columnSrcTableName;
            private global::System.Data.DataColumn columnSrcColName;
            private global::System.Data.DataColumn columnFilter;
            private global::System.Data.DataColumn columnSortBy;
            private global::System.Data.DataColumn columnFeatureName;
            private FilterVarRowChangeEventHandler filterVarRowChanging;
            private FilterVarRowChangeEventHandler filterVarRowChanged;
            private FilterVarRowChangeEventHandler filterVarRowDeleting;
            private FilterVarRowChangeEventHandler filterVarRowDeleted;
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FilterVarRowChangeEvent : global::System.EventArgs {
            
            private FilterVarRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FilterVarRowChangeEvent(FilterVarRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FilterVarRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
