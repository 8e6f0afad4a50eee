namespace CalneVia {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the DataSet body and the tables the
    ///row classes of VALTARENRep.cs and the other VALTARENRep.*.Designer.cs files belong to.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VALTARENRep : global::System.Data.DataSet {
        
        private InstallParamsDataTable tableInstallParams;
        
        private VxProxyEventDataTable tableVxProxyEvent;
        
        private InstallModeDataTable tableInstallMode;
        
        private SolutionsDataTable tableSolutions;
        
        private ProdSolutionsDataTable tableProdSolutions;
        
        private ProdOptionsDataTable tableProdOptions;
        
        private HostInfoDataTable tableHostInfo;
        
        private DomainsDataTable tableDomains;
        
        private DomainNodesDataTable tableDomainNodes;
        
        private IncludedSolutionsDataTable tableIncludedSolutions;
        
        private AddedSolutionDataTable tableAddedSolution;
        
        private AddedOptionsDataTable tableAddedOptions;
        
        private ProdParentSolutionsDataTable tableProdParentSolutions;
        
        private ImplementationTasksDataTable tableImplementationTasks;
        
        private HostsSelectedForUpgradeDataTable tableHostsSelectedForUpgrade;
        
        private ProdAttributesDataTable tableProdAttributes;
        
        private IsVALTARENInitializedDataTable tableIsVALTARENInitialized;
        
        private HostSolutionsDataTable tableHostSolutions;
        
        private HostOptionsDataTable tableHostOptions;
        
        private LicenseKeyInfoDataTable tableLicenseKeyInfo;
        
        private global::System.Data.DataRelation relationProdSolutions_ProdOptions;
        
        private global::System.Data.DataRelation relationFK_Domains_DomainNodes;
        
        private global::System.Data.DataRelation relationFK_ProdSolutions_IncludedSolutions;
        
        private global::System.Data.DataRelation relationFK_ProdSolutions_ProdMustExistSolutions;
        
        private global::System.Data.DataRelation relationFK_HostInfo_SystemSolution;
        
        private global::System.Data.DataRelation relationFK_SystemSolution_SystemOptions;
        
        private global::System.Data.DataRelation relationFK_HostInfo_LicenseKeyInfo;
        
        public VALTARENRep() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public InstallParamsDataTable InstallParams {
            get {
                return this.tableInstallParams;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public VxProxyEventDataTable VxProxyEvent {
            get {
                return this.tableVxProxyEvent;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public InstallModeDataTable InstallMode {
            get {
                return this.tableInstallMode;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public SolutionsDataTable Solutions {
            get {
                return this.tableSolutions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public ProdSolutionsDataTable ProdSolutions {
            get {
                return this.tableProdSolutions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public ProdOptionsDataTable ProdOptions {
            get {
                return this.tableProdOptions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public HostInfoDataTable HostInfo {
            get {
                return this.tableHostInfo;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public DomainsDataTable Domains {
            get {
                return this.tableDomains;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public DomainNodesDataTable DomainNodes {
            get {
                return this.tableDomainNodes;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public IncludedSolutionsDataTable IncludedSolutions {
            get {
                return this.tableIncludedSolutions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public AddedSolutionDataTable AddedSolution {
            get {
                return this.tableAddedSolution;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public AddedOptionsDataTable AddedOptions {
            get {
                return this.tableAddedOptions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public ProdParentSolutionsDataTable ProdParentSolutions {
            get {
                return this.tableProdParentSolutions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public ImplementationTasksDataTable ImplementationTasks {
            get {
                return this.tableImplementationTasks;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public HostsSelectedForUpgradeDataTable HostsSelectedForUpgrade {
            get {
                return this.tableHostsSelectedForUpgrade;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public ProdAttributesDataTable ProdAttributes {
            get {
                return this.tableProdAttributes;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public IsVALTARENInitializedDataTable IsVALTARENInitialized {
            get {
                return this.tableIsVALTARENInitialized;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public HostSolutionsDataTable HostSolutions {
            get {
                return this.tableHostSolutions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public HostOptionsDataTable HostOptions {
            get {
                return this.tableHostOptions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public LicenseKeyInfoDataTable LicenseKeyInfo {
            get {
                return this.tableLicenseKeyInfo;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            VALTARENRep cln = ((VALTARENRep)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        internal void InitVars() {
            this.tableInstallParams = ((InstallParamsDataTable)(base.Tables["InstallParams"]));
            if ((this.tableInstallParams != null)) {
                this.tableInstallParams.InitVars();
            }
            this.tableVxProxyEvent = ((VxProxyEventDataTable)(base.Tables["VxProxyEvent"]));
            if ((this.tableVxProxyEvent != null)) {
                this.tableVxProxyEvent.InitVars();
            }
            this.tableInstallMode = ((InstallModeDataTable)(base.Tables["InstallMode"]));
            if ((this.tableInstallMode != null)) {
                this.tableInstallMode.InitVars();
            }
            this.tableSolutions = ((SolutionsDataTable)(base.Tables["Solutions"]));
            if ((this.tableSolutions != null)) {
                this.tableSolutions.InitVars();
            }
            this.tableProdSolutions = ((ProdSolutionsDataTable)(base.Tables["ProdSolutions"]));
            if ((this.tableProdSolutions != null)) {
                this.tableProdSolutions.InitVars();
            }
            this.tableProdOptions = ((ProdOptionsDataTable)(base.Tables["ProdOptions"]));
            if ((this.tableProdOptions != null)) {
                this.tableProdOptions.InitVars();
            }
            this.tableHostInfo = ((HostInfoDataTable)(base.Tables["HostInfo"]));
            if ((this.tableHostInfo != null)) {
                this.tableHostInfo.InitVars();
            }
            this.tableDomains = ((DomainsDataTable)(base.Tables["Domains"]));
            if ((this.tableDomains != null)) {
                this.tableDomains.InitVars();
            }
            this.tableDomainNodes = ((DomainNodesDataTable)(base.Tables["DomainNodes"]));
            if ((this.tableDomainNodes != null)) {
                this.tableDomainNodes.InitVars();
            }
            this.tableIncludedSolutions = ((IncludedSolutionsDataTable)(base.Tables["IncludedSolutions"]));
            if ((this.tableIncludedSolutions != null)) {
                this.tableIncludedSolutions.InitVars();
            }
            this.tableAddedSolution = ((AddedSolutionDataTable)(base.Tables["AddedSolution"]));
            if ((this.tableAddedSolution != null)) {
                this.tableAddedSolution.InitVars();
            }
            this.tableAddedOptions = ((AddedOptionsDataTable)(base.Tables["AddedOptions"]));
            if ((this.tableAddedOptions != null)) {
                this.tableAddedOptions.InitVars();
            }
            this.tableProdParentSolutions = ((ProdParentSolutionsDataTable)(base.Tables["ProdParentSolutions"]));
            if ((this.tableProdParentSolutions != null)) {
                this.tableProdParentSolutions.InitVars();
            }
            this.tableImplementationTasks = ((ImplementationTasksDataTable)(base.Tables["ImplementationTasks"]));
            if ((this.tableImplementationTasks != null)) {
                this.tableImplementationTasks.InitVars();
            }
            this.tableHostsSelectedForUpgrade = ((HostsSelectedForUpgradeDataTable)(base.Tables["HostsSelectedForUpgrade"]));
            if ((this.tableHostsSelectedForUpgrade != null)) {
                this.tableHostsSelectedForUpgrade.InitVars();
            }
            this.tableProdAttributes = ((ProdAttributesDataTable)(base.Tables["ProdAttributes"]));
            if ((this.tableProdAttributes != null)) {
                this.tableProdAttributes.InitVars();
            }
            this.tableIsVALTARENInitialized = ((IsVALTARENInitializedDataTable)(base.Tables["IsVALTARENInitialized"]));
            if ((this.tableIsVALTARENInitialized != null)) {
                this.tableIsVALTARENInitialized.InitVars();
            }
            this.tableHostSolutions = ((HostSolutionsDataTable)(base.Tables["HostSolutions"]));
            if ((this.tableHostSolutions != null)) {
                this.tableHostSolutions.InitVars();
            }
            this.tableHostOptions = ((HostOptionsDataTable)(base.Tables["HostOptions"]));
            if ((this.tableHostOptions != null)) {
                this.tableHostOptions.InitVars();
            }
            this.tableLicenseKeyInfo = ((LicenseKeyInfoDataTable)(base.Tables["LicenseKeyInfo"]));
            if ((this.tableLicenseKeyInfo != null)) {
                this.tableLicenseKeyInfo.InitVars();
            }
            this.relationProdSolutions_ProdOptions = this.Relations["ProdSolutions_ProdOptions"];
            this.relationFK_Domains_DomainNodes = this.Relations["FK_Domains_DomainNodes"];
            this.relationFK_ProdSolutions_IncludedSolutions = this.Relations["FK_ProdSolutions_IncludedSolutions"];
            this.relationFK_ProdSolutions_ProdMustExistSolutions = this.Relations["FK_ProdSolutions_ProdMustExistSolutions"];
            this.relationFK_HostInfo_SystemSolution = this.Relations["FK_HostInfo_SystemSolution"];
            this.relationFK_SystemSolution_SystemOptions = this.Relations["FK_SystemSolution_SystemOptions"];
            this.relationFK_HostInfo_LicenseKeyInfo = this.Relations["FK_HostInfo_LicenseKeyInfo"];
        }
        
        public delegate void InstallParamsRowChangeEventHandler(object sender, InstallParamsRowChangeEvent e);
        
        public partial class InstallParamsDataTable {
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                this.raise_InstallParamsRowChanging(this, new InstallParamsRowChangeEvent(((InstallParamsRow)(e.Row)), e.Action));
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                this.raise_InstallParamsRowDeleting(this, new InstallParamsRowChangeEvent(((InstallParamsRow)(e.Row)), e.Action));
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                this.raise_InstallParamsRowDeleted(this, new InstallParamsRowChangeEvent(((InstallParamsRow)(e.Row)), e.Action));
            }
        }
        
        public partial class InstallParamsRow {
            
            private InstallParamsDataTable tableInstallParams;
            
            internal InstallParamsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInstallParams = ((InstallParamsDataTable)(this.Table));
            }
        }
        
        public partial class VxProxyEventRowChangeEvent {
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class VxProxyEventDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnNodeName;
            
            private global::System.Data.DataColumn columnDomainName;
            
            private global::System.Data.DataColumn columnEventType;
            
            private global::System.Data.DataColumn columnEventStage;
            
            private global::System.Data.DataColumn columnMsiName;
            
            private global::System.Data.DataColumn columnTotalComponents;
            
            private global::System.Data.DataColumn columnCurrentComponent;
            
            private global::System.Data.DataColumn columnDetails;
            
            private global::System.Data.DataColumn columnCurrentOperation;
            
            private global::System.Data.DataColumn columnTaskStatus;
            
            private global::System.Data.DataColumn columnIsFailed;
            
            private global::System.Data.DataColumn columnTaskCompletionPercent;
            
            private global::System.Data.DataColumn columnIsOperationOver;
            
            public VxProxyEventDataTable() {
                this.TableName = "VxProxyEvent";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn NodeNameColumn {
                get {
                    return this.columnNodeName;
                }
            }
            
            public global::System.Data.DataColumn DomainNameColumn {
                get {
                    return this.columnDomainName;
                }
            }
            
            public global::System.Data.DataColumn EventTypeColumn {
                get {
                    return this.columnEventType;
                }
            }
            
            public global::System.Data.DataColumn EventStageColumn {
                get {
                    return this.columnEventStage;
                }
            }
            
            public global::System.Data.DataColumn MsiNameColumn {
                get {
                    return this.columnMsiName;
                }
            }
            
            public global::System.Data.DataColumn TotalComponentsColumn {
                get {
                    return this.columnTotalComponents;
                }
            }
            
            public global::System.Data.DataColumn CurrentComponentColumn {
                get {
                    return this.columnCurrentComponent;
                }
            }
            
            public global::System.Data.DataColumn DetailsColumn {
                get {
                    return this.columnDetails;
                }
            }
            
            public global::System.Data.DataColumn CurrentOperationColumn {
                get {
                    return this.columnCurrentOperation;
                }
            }
            
            public global::System.Data.DataColumn TaskStatusColumn {
                get {
                    return this.columnTaskStatus;
                }
            }
            
            public global::System.Data.DataColumn IsFailedColumn {
                get {
                    return this.columnIsFailed;
                }
            }
            
            public global::System.Data.DataColumn TaskCompletionPercentColumn {
                get {
                    return this.columnTaskCompletionPercent;
                }
            }
            
            public global::System.Data.DataColumn IsOperationOverColumn {
                get {
                    return this.columnIsOperationOver;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public VxProxyEventRow this[int index] {
                get {
                    return ((VxProxyEventRow)(this.Rows[index]));
                }
            }
            
            public VxProxyEventRow AddVxProxyEventRow(string NodeName, string DomainName, int EventType, int EventStage, string MsiName, int TotalComponents, int CurrentComponent, string Details, int CurrentOperation, string TaskStatus, bool IsFailed, int TaskCompletionPercent, bool IsOperationOver) {
                VxProxyEventRow rowVxProxyEventRow = ((VxProxyEventRow)(this.NewRow()));
                rowVxProxyEventRow.ItemArray = new object[] {
                        NodeName,
                        DomainName,
                        EventType,
                        EventStage,
                        MsiName,
                        TotalComponents,
                        CurrentComponent,
                        Details,
                        CurrentOperation,
                        TaskStatus,
                        IsFailed,
                        TaskCompletionPercent,
                        IsOperationOver};
                this.Rows.Add(rowVxProxyEventRow);
                return rowVxProxyEventRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                VxProxyEventDataTable cln = ((VxProxyEventDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new VxProxyEventDataTable();
            }
            
            internal void InitVars() {
                this.columnNodeName = base.Columns["NodeName"];
                this.columnDomainName = base.Columns["DomainName"];
                this.columnEventType = base.Columns["EventType"];
                this.columnEventStage = base.Columns["EventStage"];
                this.columnMsiName = base.Columns["MsiName"];
                this.columnTotalComponents = base.Columns["TotalComponents"];
                this.columnCurrentComponent = base.Columns["CurrentComponent"];
                this.columnDetails = base.Columns["Details"];
                this.columnCurrentOperation = base.Columns["CurrentOperation"];
                this.columnTaskStatus = base.Columns["TaskStatus"];
                this.columnIsFailed = base.Columns["IsFailed"];
                this.columnTaskCompletionPercent = base.Columns["TaskCompletionPercent"];
                this.columnIsOperationOver = base.Columns["IsOperationOver"];
            }
            
            private void InitClass() {
                this.columnNodeName = new global::System.Data.DataColumn("NodeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeName);
                this.columnDomainName = new global::System.Data.DataColumn("DomainName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomainName);
                this.columnEventType = new global::System.Data.DataColumn("EventType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventType);
                this.columnEventStage = new global::System.Data.DataColumn("EventStage", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventStage);
                this.columnMsiName = new global::System.Data.DataColumn("MsiName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMsiName);
                this.columnTotalComponents = new global::System.Data.DataColumn("TotalComponents", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalComponents);
                this.columnCurrentComponent = new global::System.Data.DataColumn("CurrentComponent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentComponent);
                this.columnDetails = new global::System.Data.DataColumn("Details", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetails);
                this.columnCurrentOperation = new global::System.Data.DataColumn("CurrentOperation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentOperation);
                this.columnTaskStatus = new global::System.Data.DataColumn("TaskStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskStatus);
                this.columnIsFailed = new global::System.Data.DataColumn("IsFailed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsFailed);
                this.columnTaskCompletionPercent = new global::System.Data.DataColumn("TaskCompletionPercent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskCompletionPercent);
                this.columnIsOperationOver = new global::System.Data.DataColumn("IsOperationOver", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOperationOver);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VxProxyEventRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(VxProxyEventRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class InstallModeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMode;
            
            public InstallModeDataTable() {
                this.TableName = "InstallMode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn ModeColumn {
                get {
                    return this.columnMode;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public InstallModeRow this[int index] {
                get {
                    return ((InstallModeRow)(this.Rows[index]));
                }
            }
            
            public InstallModeRow AddInstallModeRow(int Mode) {
                InstallModeRow rowInstallModeRow = ((InstallModeRow)(this.NewRow()));
                rowInstallModeRow.ItemArray = new object[] {
                        Mode};
                this.Rows.Add(rowInstallModeRow);
                return rowInstallModeRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                InstallModeDataTable cln = ((InstallModeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new InstallModeDataTable();
            }
            
            internal void InitVars() {
                this.columnMode = base.Columns["Mode"];
            }
            
            private void InitClass() {
                this.columnMode = new global::System.Data.DataColumn("Mode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMode);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InstallModeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(InstallModeRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SolutionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnSolution;
            
            public SolutionsDataTable() {
                this.TableName = "Solutions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn SolutionColumn {
                get {
                    return this.columnSolution;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public SolutionsRow this[int index] {
                get {
                    return ((SolutionsRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                SolutionsDataTable cln = ((SolutionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SolutionsDataTable();
            }
            
            internal void InitVars() {
                this.columnSolution = base.Columns["Solution"];
            }
            
            private void InitClass() {
                this.columnSolution = new global::System.Data.DataColumn("Solution", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolution);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SolutionsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SolutionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProdSolutionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnTitle;
            
            private global::System.Data.DataColumn columnSubTitle;
            
            private global::System.Data.DataColumn columnIsRebootRequired;
            
            private global::System.Data.DataColumn columnIsAvailable;
            
            private global::System.Data.DataColumn columnIsInstalled;
            
            private global::System.Data.DataColumn columnIsSelected;
            
            private global::System.Data.DataColumn columnIsInstallPathSelectable;
            
            private global::System.Data.DataColumn columnDiskSpaceRequired;
            
            private global::System.Data.DataColumn columnIsOptionSelectionRequired;
            
            private global::System.Data.DataColumn columnIsLicenseable;
            
            private global::System.Data.DataColumn columnIsLocalOnly;
            
            public ProdSolutionsDataTable() {
                this.TableName = "ProdSolutions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            public global::System.Data.DataColumn SubTitleColumn {
                get {
                    return this.columnSubTitle;
                }
            }
            
            public global::System.Data.DataColumn IsRebootRequiredColumn {
                get {
                    return this.columnIsRebootRequired;
                }
            }
            
            public global::System.Data.DataColumn IsAvailableColumn {
                get {
                    return this.columnIsAvailable;
                }
            }
            
            public global::System.Data.DataColumn IsInstalledColumn {
                get {
                    return this.columnIsInstalled;
                }
            }
            
            public global::System.Data.DataColumn IsSelectedColumn {
                get {
                    return this.columnIsSelected;
                }
            }
            
            public global::System.Data.DataColumn IsInstallPathSelectableColumn {
                get {
                    return this.columnIsInstallPathSelectable;
                }
            }
            
            public global::System.Data.DataColumn DiskSpaceRequiredColumn {
                get {
                    return this.columnDiskSpaceRequired;
                }
            }
            
            public global::System.Data.DataColumn IsOptionSelectionRequiredColumn {
                get {
                    return this.columnIsOptionSelectionRequired;
                }
            }
            
            public global::System.Data.DataColumn IsLicenseableColumn {
                get {
                    return this.columnIsLicenseable;
                }
            }
            
            public global::System.Data.DataColumn IsLocalOnlyColumn {
                get {
                    return this.columnIsLocalOnly;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ProdSolutionsRow this[int index] {
                get {
                    return ((ProdSolutionsRow)(this.Rows[index]));
                }
            }
            
            public ProdSolutionsRow AddProdSolutionsRow(string ID, string Title, string SubTitle, bool IsRebootRequired, bool IsAvailable, bool IsInstalled, bool IsSelected, bool IsInstallPathSelectable, long DiskSpaceRequired, bool IsOptionSelectionRequired, bool IsLicenseable, bool IsLocalOnly) {
                ProdSolutionsRow rowProdSolutionsRow = ((ProdSolutionsRow)(this.NewRow()));
                rowProdSolutionsRow.ItemArray = new object[] {
                        ID,
                        Title,
                        SubTitle,
                        IsRebootRequired,
                        IsAvailable,
                        IsInstalled,
                        IsSelected,
                        IsInstallPathSelectable,
                        DiskSpaceRequired,
                        IsOptionSelectionRequired,
                        IsLicenseable,
                        IsLocalOnly};
                this.Rows.Add(rowProdSolutionsRow);
                return rowProdSolutionsRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ProdSolutionsDataTable cln = ((ProdSolutionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProdSolutionsDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnTitle = base.Columns["Title"];
                this.columnSubTitle = base.Columns["SubTitle"];
                this.columnIsRebootRequired = base.Columns["IsRebootRequired"];
                this.columnIsAvailable = base.Columns["IsAvailable"];
                this.columnIsInstalled = base.Columns["IsInstalled"];
                this.columnIsSelected = base.Columns["IsSelected"];
                this.columnIsInstallPathSelectable = base.Columns["IsInstallPathSelectable"];
                this.columnDiskSpaceRequired = base.Columns["DiskSpaceRequired"];
                this.columnIsOptionSelectionRequired = base.Columns["IsOptionSelectionRequired"];
                this.columnIsLicenseable = base.Columns["IsLicenseable"];
                this.columnIsLocalOnly = base.Columns["IsLocalOnly"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnSubTitle = new global::System.Data.DataColumn("SubTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubTitle);
                this.columnIsRebootRequired = new global::System.Data.DataColumn("IsRebootRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsRebootRequired);
                this.columnIsAvailable = new global::System.Data.DataColumn("IsAvailable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAvailable);
                this.columnIsInstalled = new global::System.Data.DataColumn("IsInstalled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsInstalled);
                this.columnIsSelected = new global::System.Data.DataColumn("IsSelected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSelected);
                this.columnIsInstallPathSelectable = new global::System.Data.DataColumn("IsInstallPathSelectable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsInstallPathSelectable);
                this.columnDiskSpaceRequired = new global::System.Data.DataColumn("DiskSpaceRequired", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiskSpaceRequired);
                this.columnIsOptionSelectionRequired = new global::System.Data.DataColumn("IsOptionSelectionRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOptionSelectionRequired);
                this.columnIsLicenseable = new global::System.Data.DataColumn("IsLicenseable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsLicenseable);
                this.columnIsLocalOnly = new global::System.Data.DataColumn("IsLocalOnly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsLocalOnly);
                this.columnID.AllowDBNull = false;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProdSolutionsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ProdSolutionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProdOptionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnSolutionID;
            
            private global::System.Data.DataColumn columnGroupTitle;
            
            private global::System.Data.DataColumn columnTitle;
            
            private global::System.Data.DataColumn columnIsRebootRequired;
            
            private global::System.Data.DataColumn columnIsAvailable;
            
            private global::System.Data.DataColumn columnIsInstalled;
            
            private global::System.Data.DataColumn columnIsSelected;
            
            private global::System.Data.DataColumn columnIsDefaultSelected;
            
            private global::System.Data.DataColumn columnGroupSubTitle;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnDiskSpaceRequired;
            
            private global::System.Data.DataColumn columnIsLicenseable;
            
            public ProdOptionsDataTable() {
                this.TableName = "ProdOptions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn SolutionIDColumn {
                get {
                    return this.columnSolutionID;
                }
            }
            
            public global::System.Data.DataColumn GroupTitleColumn {
                get {
                    return this.columnGroupTitle;
                }
            }
            
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            public global::System.Data.DataColumn IsRebootRequiredColumn {
                get {
                    return this.columnIsRebootRequired;
                }
            }
            
            public global::System.Data.DataColumn IsAvailableColumn {
                get {
                    return this.columnIsAvailable;
                }
            }
            
            public global::System.Data.DataColumn IsInstalledColumn {
                get {
                    return this.columnIsInstalled;
                }
            }
            
            public global::System.Data.DataColumn IsSelectedColumn {
                get {
                    return this.columnIsSelected;
                }
            }
            
            public global::System.Data.DataColumn IsDefaultSelectedColumn {
                get {
                    return this.columnIsDefaultSelected;
                }
            }
            
            public global::System.Data.DataColumn GroupSubTitleColumn {
                get {
                    return this.columnGroupSubTitle;
                }
            }
            
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public global::System.Data.DataColumn DiskSpaceRequiredColumn {
                get {
                    return this.columnDiskSpaceRequired;
                }
            }
            
            public global::System.Data.DataColumn IsLicenseableColumn {
                get {
                    return this.columnIsLicenseable;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ProdOptionsRow this[int index] {
                get {
                    return ((ProdOptionsRow)(this.Rows[index]));
                }
            }
            
            public ProdOptionsRow AddProdOptionsRow(string ID, string SolutionID, string GroupTitle, string Title, bool IsRebootRequired, bool IsAvailable, bool IsInstalled, bool IsSelected, bool IsDefaultSelected, string GroupSubTitle, string Description, long DiskSpaceRequired, bool IsLicenseable) {
                ProdOptionsRow rowProdOptionsRow = ((ProdOptionsRow)(this.NewRow()));
                rowProdOptionsRow.ItemArray = new object[] {
                        ID,
                        SolutionID,
                        GroupTitle,
                        Title,
                        IsRebootRequired,
                        IsAvailable,
                        IsInstalled,
                        IsSelected,
                        IsDefaultSelected,
                        GroupSubTitle,
                        Description,
                        DiskSpaceRequired,
                        IsLicenseable};
                this.Rows.Add(rowProdOptionsRow);
                return rowProdOptionsRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ProdOptionsDataTable cln = ((ProdOptionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProdOptionsDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSolutionID = base.Columns["SolutionID"];
                this.columnGroupTitle = base.Columns["GroupTitle"];
                this.columnTitle = base.Columns["Title"];
                this.columnIsRebootRequired = base.Columns["IsRebootRequired"];
                this.columnIsAvailable = base.Columns["IsAvailable"];
                this.columnIsInstalled = base.Columns["IsInstalled"];
                this.columnIsSelected = base.Columns["IsSelected"];
                this.columnIsDefaultSelected = base.Columns["IsDefaultSelected"];
                this.columnGroupSubTitle = base.Columns["GroupSubTitle"];
                this.columnDescription = base.Columns["Description"];
                this.columnDiskSpaceRequired = base.Columns["DiskSpaceRequired"];
                this.columnIsLicenseable = base.Columns["IsLicenseable"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnSolutionID = new global::System.Data.DataColumn("SolutionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolutionID);
                this.columnGroupTitle = new global::System.Data.DataColumn("GroupTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupTitle);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnIsRebootRequired = new global::System.Data.DataColumn("IsRebootRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsRebootRequired);
                this.columnIsAvailable = new global::System.Data.DataColumn("IsAvailable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAvailable);
                this.columnIsInstalled = new global::System.Data.DataColumn("IsInstalled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsInstalled);
                this.columnIsSelected = new global::System.Data.DataColumn("IsSelected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSelected);
                this.columnIsDefaultSelected = new global::System.Data.DataColumn("IsDefaultSelected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDefaultSelected);
                this.columnGroupSubTitle = new global::System.Data.DataColumn("GroupSubTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupSubTitle);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnDiskSpaceRequired = new global::System.Data.DataColumn("DiskSpaceRequired", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiskSpaceRequired);
                this.columnIsLicenseable = new global::System.Data.DataColumn("IsLicenseable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsLicenseable);
                this.columnID.AllowDBNull = false;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProdOptionsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ProdOptionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class HostInfoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnHostName;
            
            private global::System.Data.DataColumn columnDomain;
            
            private global::System.Data.DataColumn columnInstallDir;
            
            private global::System.Data.DataColumn columnDefaultInstallLocation;
            
            private global::System.Data.DataColumn columnOsType;
            
            private global::System.Data.DataColumn columnDiscoveryErrorValue;
            
            private global::System.Data.DataColumn columnDiscoveryErrorMsg;
            
            private global::System.Data.DataColumn columnIsUpgrade;
            
            private global::System.Data.DataColumn columnIsInstallPathEditable;
            
            private global::System.Data.DataColumn columnLicenseType;
            
            public HostInfoDataTable() {
                this.TableName = "HostInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn HostNameColumn {
                get {
                    return this.columnHostName;
                }
            }
            
            public global::System.Data.DataColumn DomainColumn {
                get {
                    return this.columnDomain;
                }
            }
            
            public global::System.Data.DataColumn InstallDirColumn {
                get {
                    return this.columnInstallDir;
                }
            }
            
            public global::System.Data.DataColumn DefaultInstallLocationColumn {
                get {
                    return this.columnDefaultInstallLocation;
                }
            }
            
            public global::System.Data.DataColumn OsTypeColumn {
                get {
                    return this.columnOsType;
                }
            }
            
            public global::System.Data.DataColumn DiscoveryErrorValueColumn {
                get {
                    return this.columnDiscoveryErrorValue;
                }
            }
            
            public global::System.Data.DataColumn DiscoveryErrorMsgColumn {
                get {
                    return this.columnDiscoveryErrorMsg;
                }
            }
            
            public global::System.Data.DataColumn IsUpgradeColumn {
                get {
                    return this.columnIsUpgrade;
                }
            }
            
            public global::System.Data.DataColumn IsInstallPathEditableColumn {
                get {
                    return this.columnIsInstallPathEditable;
                }
            }
            
            public global::System.Data.DataColumn LicenseTypeColumn {
                get {
                    return this.columnLicenseType;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public HostInfoRow this[int index] {
                get {
                    return ((HostInfoRow)(this.Rows[index]));
                }
            }
            
            public HostInfoRow AddHostInfoRow(string HostName, string Domain, string InstallDir, string DefaultInstallLocation, string OsType, int DiscoveryErrorValue, string DiscoveryErrorMsg, bool IsUpgrade, bool IsInstallPathEditable, int LicenseType) {
                HostInfoRow rowHostInfoRow = ((HostInfoRow)(this.NewRow()));
                rowHostInfoRow.ItemArray = new object[] {
                        HostName,
                        Domain,
                        InstallDir,
                        DefaultInstallLocation,
                        OsType,
                        DiscoveryErrorValue,
                        DiscoveryErrorMsg,
                        IsUpgrade,
                        IsInstallPathEditable,
                        LicenseType};
                this.Rows.Add(rowHostInfoRow);
                return rowHostInfoRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                HostInfoDataTable cln = ((HostInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new HostInfoDataTable();
            }
            
            internal void InitVars() {
                this.columnHostName = base.Columns["HostName"];
                this.columnDomain = base.Columns["Domain"];
                this.columnInstallDir = base.Columns["InstallDir"];
                this.columnDefaultInstallLocation = base.Columns["DefaultInstallLocation"];
                this.columnOsType = base.Columns["OsType"];
                this.columnDiscoveryErrorValue = base.Columns["DiscoveryErrorValue"];
                this.columnDiscoveryErrorMsg = base.Columns["DiscoveryErrorMsg"];
                this.columnIsUpgrade = base.Columns["IsUpgrade"];
                this.columnIsInstallPathEditable = base.Columns["IsInstallPathEditable"];
                this.columnLicenseType = base.Columns["LicenseType"];
            }
            
            private void InitClass() {
                this.columnHostName = new global::System.Data.DataColumn("HostName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHostName);
                this.columnDomain = new global::System.Data.DataColumn("Domain", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomain);
                this.columnInstallDir = new global::System.Data.DataColumn("InstallDir", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInstallDir);
                this.columnDefaultInstallLocation = new global::System.Data.DataColumn("DefaultInstallLocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultInstallLocation);
                this.columnOsType = new global::System.Data.DataColumn("OsType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOsType);
                this.columnDiscoveryErrorValue = new global::System.Data.DataColumn("DiscoveryErrorValue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscoveryErrorValue);
                this.columnDiscoveryErrorMsg = new global::System.Data.DataColumn("DiscoveryErrorMsg", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscoveryErrorMsg);
                this.columnIsUpgrade = new global::System.Data.DataColumn("IsUpgrade", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsUpgrade);
                this.columnIsInstallPathEditable = new global::System.Data.DataColumn("IsInstallPathEditable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsInstallPathEditable);
                this.columnLicenseType = new global::System.Data.DataColumn("LicenseType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseType);
                this.columnHostName.AllowDBNull = false;
                this.columnDomain.AllowDBNull = false;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HostInfoRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(HostInfoRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DomainsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnName;
            
            public DomainsDataTable() {
                this.TableName = "Domains";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public DomainsRow this[int index] {
                get {
                    return ((DomainsRow)(this.Rows[index]));
                }
            }
            
            public DomainsRow AddDomainsRow(string Name) {
                DomainsRow rowDomainsRow = ((DomainsRow)(this.NewRow()));
                rowDomainsRow.ItemArray = new object[] {
                        Name};
                this.Rows.Add(rowDomainsRow);
                return rowDomainsRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                DomainsDataTable cln = ((DomainsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new DomainsDataTable();
            }
            
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
            }
            
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DomainsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DomainsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DomainNodesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnDomainName;
            
            private global::System.Data.DataColumn columnName;
            
            public DomainNodesDataTable() {
                this.TableName = "DomainNodes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn DomainNameColumn {
                get {
                    return this.columnDomainName;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public DomainNodesRow this[int index] {
                get {
                    return ((DomainNodesRow)(this.Rows[index]));
                }
            }
            
            public DomainNodesRow AddDomainNodesRow(string DomainName, string Name) {
                DomainNodesRow rowDomainNodesRow = ((DomainNodesRow)(this.NewRow()));
                rowDomainNodesRow.ItemArray = new object[] {
                        DomainName,
                        Name};
                this.Rows.Add(rowDomainNodesRow);
                return rowDomainNodesRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                DomainNodesDataTable cln = ((DomainNodesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new DomainNodesDataTable();
            }
            
            internal void InitVars() {
                this.columnDomainName = base.Columns["DomainName"];
                this.columnName = base.Columns["Name"];
            }
            
            private void InitClass() {
                this.columnDomainName = new global::System.Data.DataColumn("DomainName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomainName);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DomainNodesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DomainNodesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class IncludedSolutionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnParentSolutionID;
            
            private global::System.Data.DataColumn columnID;
            
            public IncludedSolutionsDataTable() {
                this.TableName = "IncludedSolutions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn ParentSolutionIDColumn {
                get {
                    return this.columnParentSolutionID;
                }
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public IncludedSolutionsRow this[int index] {
                get {
                    return ((IncludedSolutionsRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                IncludedSolutionsDataTable cln = ((IncludedSolutionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new IncludedSolutionsDataTable();
            }
            
            internal void InitVars() {
                this.columnParentSolutionID = base.Columns["ParentSolutionID"];
                this.columnID = base.Columns["ID"];
            }
            
            private void InitClass() {
                this.columnParentSolutionID = new global::System.Data.DataColumn("ParentSolutionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentSolutionID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IncludedSolutionsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(IncludedSolutionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class AddedSolutionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnSolutionID;
            
            public AddedSolutionDataTable() {
                this.TableName = "AddedSolution";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn SolutionIDColumn {
                get {
                    return this.columnSolutionID;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public AddedSolutionRow this[int index] {
                get {
                    return ((AddedSolutionRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                AddedSolutionDataTable cln = ((AddedSolutionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new AddedSolutionDataTable();
            }
            
            internal void InitVars() {
                this.columnSolutionID = base.Columns["SolutionID"];
            }
            
            private void InitClass() {
                this.columnSolutionID = new global::System.Data.DataColumn("SolutionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolutionID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AddedSolutionRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(AddedSolutionRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class AddedOptionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnOptionID;
            
            public AddedOptionsDataTable() {
                this.TableName = "AddedOptions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn OptionIDColumn {
                get {
                    return this.columnOptionID;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public AddedOptionsRow this[int index] {
                get {
                    return ((AddedOptionsRow)(this.Rows[index]));
                }
            }
            
            public AddedOptionsRow AddAddedOptionsRow(string OptionID) {
                AddedOptionsRow rowAddedOptionsRow = ((AddedOptionsRow)(this.NewRow()));
                rowAddedOptionsRow.ItemArray = new object[] {
                        OptionID};
                this.Rows.Add(rowAddedOptionsRow);
                return rowAddedOptionsRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                AddedOptionsDataTable cln = ((AddedOptionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new AddedOptionsDataTable();
            }
            
            internal void InitVars() {
                this.columnOptionID = base.Columns["OptionID"];
            }
            
            private void InitClass() {
                this.columnOptionID = new global::System.Data.DataColumn("OptionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionID);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AddedOptionsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(AddedOptionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProdParentSolutionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnChildSolutionID;
            
            public ProdParentSolutionsDataTable() {
                this.TableName = "ProdParentSolutions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn ChildSolutionIDColumn {
                get {
                    return this.columnChildSolutionID;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ProdParentSolutionsRow this[int index] {
                get {
                    return ((ProdParentSolutionsRow)(this.Rows[index]));
                }
            }
            
            public ProdParentSolutionsRow AddProdParentSolutionsRow(string ID, string ChildSolutionID) {
                ProdParentSolutionsRow rowProdParentSolutionsRow = ((ProdParentSolutionsRow)(this.NewRow()));
                rowProdParentSolutionsRow.ItemArray = new object[] {
                        ID,
                        ChildSolutionID};
                this.Rows.Add(rowProdParentSolutionsRow);
                return rowProdParentSolutionsRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ProdParentSolutionsDataTable cln = ((ProdParentSolutionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProdParentSolutionsDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnChildSolutionID = base.Columns["ChildSolutionID"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnChildSolutionID = new global::System.Data.DataColumn("ChildSolutionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChildSolutionID);
                this.columnID.AllowDBNull = false;
                this.columnChildSolutionID.AllowDBNull = false;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProdParentSolutionsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ProdParentSolutionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ImplementationTasksDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnTaskId;
            
            private global::System.Data.DataColumn columnTaskMode;
            
            private global::System.Data.DataColumn columnTaskName;
            
            private global::System.Data.DataColumn columnTaskStatus;
            
            public ImplementationTasksDataTable() {
                this.TableName = "ImplementationTasks";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn TaskIdColumn {
                get {
                    return this.columnTaskId;
                }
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
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ImplementationTasksRow this[int index] {
                get {
                    return ((ImplementationTasksRow)(this.Rows[index]));
                }
            }
            
            public ImplementationTasksRow AddImplementationTasksRow(int TaskId, string TaskMode, string TaskName, string TaskStatus) {
                ImplementationTasksRow rowImplementationTasksRow = ((ImplementationTasksRow)(this.NewRow()));
                rowImplementationTasksRow.ItemArray = new object[] {
                        TaskId,
                        TaskMode,
                        TaskName,
                        TaskStatus};
                this.Rows.Add(rowImplementationTasksRow);
                return rowImplementationTasksRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ImplementationTasksDataTable cln = ((ImplementationTasksDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ImplementationTasksDataTable();
            }
            
            internal void InitVars() {
                this.columnTaskId = base.Columns["TaskId"];
                this.columnTaskMode = base.Columns["TaskMode"];
                this.columnTaskName = base.Columns["TaskName"];
                this.columnTaskStatus = base.Columns["TaskStatus"];
            }
            
            private void InitClass() {
                this.columnTaskId = new global::System.Data.DataColumn("TaskId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskId);
                this.columnTaskMode = new global::System.Data.DataColumn("TaskMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskMode);
                this.columnTaskName = new global::System.Data.DataColumn("TaskName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskName);
                this.columnTaskStatus = new global::System.Data.DataColumn("TaskStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskStatus);
                this.columnTaskId.AllowDBNull = false;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ImplementationTasksRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ImplementationTasksRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class HostsSelectedForUpgradeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnSystemName;
            
            public HostsSelectedForUpgradeDataTable() {
                this.TableName = "HostsSelectedForUpgrade";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn SystemNameColumn {
                get {
                    return this.columnSystemName;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public HostsSelectedForUpgradeRow this[int index] {
                get {
                    return ((HostsSelectedForUpgradeRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                HostsSelectedForUpgradeDataTable cln = ((HostsSelectedForUpgradeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new HostsSelectedForUpgradeDataTable();
            }
            
            internal void InitVars() {
                this.columnSystemName = base.Columns["SystemName"];
            }
            
            private void InitClass() {
                this.columnSystemName = new global::System.Data.DataColumn("SystemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystemName);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HostsSelectedForUpgradeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(HostsSelectedForUpgradeRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProdAttributesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIsPreInstallTasksRequired;
            
            public ProdAttributesDataTable() {
                this.TableName = "ProdAttributes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn IsPreInstallTasksRequiredColumn {
                get {
                    return this.columnIsPreInstallTasksRequired;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public ProdAttributesRow this[int index] {
                get {
                    return ((ProdAttributesRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ProdAttributesDataTable cln = ((ProdAttributesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProdAttributesDataTable();
            }
            
            internal void InitVars() {
                this.columnIsPreInstallTasksRequired = base.Columns["IsPreInstallTasksRequired"];
            }
            
            private void InitClass() {
                this.columnIsPreInstallTasksRequired = new global::System.Data.DataColumn("IsPreInstallTasksRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsPreInstallTasksRequired);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProdAttributesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ProdAttributesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class IsVALTARENInitializedDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnInitiated;
            
            public IsVALTARENInitializedDataTable() {
                this.TableName = "IsVALTARENInitialized";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn InitiatedColumn {
                get {
                    return this.columnInitiated;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public IsVALTARENInitializedRow this[int index] {
                get {
                    return ((IsVALTARENInitializedRow)(this.Rows[index]));
                }
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                IsVALTARENInitializedDataTable cln = ((IsVALTARENInitializedDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new IsVALTARENInitializedDataTable();
            }
            
            internal void InitVars() {
                this.columnInitiated = base.Columns["Initiated"];
            }
            
            private void InitClass() {
                this.columnInitiated = new global::System.Data.DataColumn("Initiated", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitiated);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IsVALTARENInitializedRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(IsVALTARENInitializedRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class HostSolutionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnHostName;
            
            private global::System.Data.DataColumn columnDomain;
            
            private global::System.Data.DataColumn columnSolutionID;
            
            private global::System.Data.DataColumn columnTitle;
            
            private global::System.Data.DataColumn columnIsSelected;
            
            private global::System.Data.DataColumn columnDiskSpaceRequired;
            
            private global::System.Data.DataColumn columnIsOptionSelectionRequired;
            
            private global::System.Data.DataColumn columnIsLocalOnly;
            
            private global::System.Data.DataColumn columnIsEnabled;
            
            public HostSolutionsDataTable() {
                this.TableName = "HostSolutions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn HostNameColumn {
                get {
                    return this.columnHostName;
                }
            }
            
            public global::System.Data.DataColumn DomainColumn {
                get {
                    return this.columnDomain;
                }
            }
            
            public global::System.Data.DataColumn SolutionIDColumn {
                get {
                    return this.columnSolutionID;
                }
            }
            
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            public global::System.Data.DataColumn IsSelectedColumn {
                get {
                    return this.columnIsSelected;
                }
            }
            
            public global::System.Data.DataColumn DiskSpaceRequiredColumn {
                get {
                    return this.columnDiskSpaceRequired;
                }
            }
            
            public global::System.Data.DataColumn IsOptionSelectionRequiredColumn {
                get {
                    return this.columnIsOptionSelectionRequired;
                }
            }
            
            public global::System.Data.DataColumn IsLocalOnlyColumn {
                get {
                    return this.columnIsLocalOnly;
                }
            }
            
            public global::System.Data.DataColumn IsEnabledColumn {
                get {
                    return this.columnIsEnabled;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public HostSolutionsRow this[int index] {
                get {
                    return ((HostSolutionsRow)(this.Rows[index]));
                }
            }
            
            public HostSolutionsRow AddHostSolutionsRow(string HostName, string Domain, string SolutionID, string Title, bool IsSelected, long DiskSpaceRequired, bool IsOptionSelectionRequired, bool IsLocalOnly, bool IsEnabled) {
                HostSolutionsRow rowHostSolutionsRow = ((HostSolutionsRow)(this.NewRow()));
                rowHostSolutionsRow.ItemArray = new object[] {
                        HostName,
                        Domain,
                        SolutionID,
                        Title,
                        IsSelected,
                        DiskSpaceRequired,
                        IsOptionSelectionRequired,
                        IsLocalOnly,
                        IsEnabled};
                this.Rows.Add(rowHostSolutionsRow);
                return rowHostSolutionsRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                HostSolutionsDataTable cln = ((HostSolutionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new HostSolutionsDataTable();
            }
            
            internal void InitVars() {
                this.columnHostName = base.Columns["HostName"];
                this.columnDomain = base.Columns["Domain"];
                this.columnSolutionID = base.Columns["SolutionID"];
                this.columnTitle = base.Columns["Title"];
                this.columnIsSelected = base.Columns["IsSelected"];
                this.columnDiskSpaceRequired = base.Columns["DiskSpaceRequired"];
                this.columnIsOptionSelectionRequired = base.Columns["IsOptionSelectionRequired"];
                this.columnIsLocalOnly = base.Columns["IsLocalOnly"];
                this.columnIsEnabled = base.Columns["IsEnabled"];
            }
            
            private void InitClass() {
                this.columnHostName = new global::System.Data.DataColumn("HostName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHostName);
                this.columnDomain = new global::System.Data.DataColumn("Domain", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomain);
                this.columnSolutionID = new global::System.Data.DataColumn("SolutionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolutionID);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnIsSelected = new global::System.Data.DataColumn("IsSelected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSelected);
                this.columnDiskSpaceRequired = new global::System.Data.DataColumn("DiskSpaceRequired", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiskSpaceRequired);
                this.columnIsOptionSelectionRequired = new global::System.Data.DataColumn("IsOptionSelectionRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOptionSelectionRequired);
                this.columnIsLocalOnly = new global::System.Data.DataColumn("IsLocalOnly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsLocalOnly);
                this.columnIsEnabled = new global::System.Data.DataColumn("IsEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsEnabled);
                this.columnHostName.AllowDBNull = false;
                this.columnSolutionID.AllowDBNull = false;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HostSolutionsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(HostSolutionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class HostOptionsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnHostName;
            
            private global::System.Data.DataColumn columnDomain;
            
            private global::System.Data.DataColumn columnOptionID;
            
            private global::System.Data.DataColumn columnSolutionID;
            
            private global::System.Data.DataColumn columnTitle;
            
            private global::System.Data.DataColumn columnGroupTitle;
            
            private global::System.Data.DataColumn columnGroupSubTitle;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnDiskSpaceRequired;
            
            private global::System.Data.DataColumn columnIsEnabled;
            
            private global::System.Data.DataColumn columnIsSelected;
            
            public HostOptionsDataTable() {
                this.TableName = "HostOptions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn HostNameColumn {
                get {
                    return this.columnHostName;
                }
            }
            
            public global::System.Data.DataColumn DomainColumn {
                get {
                    return this.columnDomain;
                }
            }
            
            public global::System.Data.DataColumn OptionIDColumn {
                get {
                    return this.columnOptionID;
                }
            }
            
            public global::System.Data.DataColumn SolutionIDColumn {
                get {
                    return this.columnSolutionID;
                }
            }
            
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            public global::System.Data.DataColumn GroupTitleColumn {
                get {
                    return this.columnGroupTitle;
                }
            }
            
            public global::System.Data.DataColumn GroupSubTitleColumn {
                get {
                    return this.columnGroupSubTitle;
                }
            }
            
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public global::System.Data.DataColumn DiskSpaceRequiredColumn {
                get {
                    return this.columnDiskSpaceRequired;
                }
            }
            
            public global::System.Data.DataColumn IsEnabledColumn {
                get {
                    return this.columnIsEnabled;
                }
            }
            
            public global::System.Data.DataColumn IsSelectedColumn {
                get {
                    return this.columnIsSelected;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public HostOptionsRow this[int index] {
                get {
                    return ((HostOptionsRow)(this.Rows[index]));
                }
            }
            
            public HostOptionsRow AddHostOptionsRow(string HostName, string Domain, string OptionID, string SolutionID, string Title, string GroupTitle, string GroupSubTitle, string Description, long DiskSpaceRequired, bool IsEnabled, bool IsSelected) {
                HostOptionsRow rowHostOptionsRow = ((HostOptionsRow)(this.NewRow()));
                rowHostOptionsRow.ItemArray = new object[] {
                        HostName,
                        Domain,
                        OptionID,
                        SolutionID,
                        Title,
                        GroupTitle,
                        GroupSubTitle,
                        Description,
                        DiskSpaceRequired,
                        IsEnabled,
                        IsSelected};
                this.Rows.Add(rowHostOptionsRow);
                return rowHostOptionsRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                HostOptionsDataTable cln = ((HostOptionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new HostOptionsDataTable();
            }
            
            internal void InitVars() {
                this.columnHostName = base.Columns["HostName"];
                this.columnDomain = base.Columns["Domain"];
                this.columnOptionID = base.Columns["OptionID"];
                this.columnSolutionID = base.Columns["SolutionID"];
                this.columnTitle = base.Columns["Title"];
                this.columnGroupTitle = base.Columns["GroupTitle"];
                this.columnGroupSubTitle = base.Columns["GroupSubTitle"];
                this.columnDescription = base.Columns["Description"];
                this.columnDiskSpaceRequired = base.Columns["DiskSpaceRequired"];
                this.columnIsEnabled = base.Columns["IsEnabled"];
                this.columnIsSelected = base.Columns["IsSelected"];
            }
            
            private void InitClass() {
                this.columnHostName = new global::System.Data.DataColumn("HostName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHostName);
                this.columnDomain = new global::System.Data.DataColumn("Domain", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomain);
                this.columnOptionID = new global::System.Data.DataColumn("OptionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionID);
                this.columnSolutionID = new global::System.Data.DataColumn("SolutionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolutionID);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnGroupTitle = new global::System.Data.DataColumn("GroupTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupTitle);
                this.columnGroupSubTitle = new global::System.Data.DataColumn("GroupSubTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupSubTitle);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnDiskSpaceRequired = new global::System.Data.DataColumn("DiskSpaceRequired", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiskSpaceRequired);
                this.columnIsEnabled = new global::System.Data.DataColumn("IsEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsEnabled);
                this.columnIsSelected = new global::System.Data.DataColumn("IsSelected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSelected);
                this.columnOptionID.AllowDBNull = false;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HostOptionsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(HostOptionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class LicenseKeyInfoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnHostName;
            
            private global::System.Data.DataColumn columnDomain;
            
            private global::System.Data.DataColumn columnLicenseKey;
            
            private global::System.Data.DataColumn columnProductName;
            
            private global::System.Data.DataColumn columnKeyType;
            
            private global::System.Data.DataColumn columnKeyVersion;
            
            private global::System.Data.DataColumn columnKeyTier;
            
            private global::System.Data.DataColumn columnSolutionID;
            
            private global::System.Data.DataColumn columnSiteKey;
            
            private global::System.Data.DataColumn columnKeyFeatures;
            
            private global::System.Data.DataColumn columnIsBaseKey;
            
            public LicenseKeyInfoDataTable() {
                this.TableName = "LicenseKeyInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn HostNameColumn {
                get {
                    return this.columnHostName;
                }
            }
            
            public global::System.Data.DataColumn DomainColumn {
                get {
                    return this.columnDomain;
                }
            }
            
            public global::System.Data.DataColumn LicenseKeyColumn {
                get {
                    return this.columnLicenseKey;
                }
            }
            
            public global::System.Data.DataColumn ProductNameColumn {
                get {
                    return this.columnProductName;
                }
            }
            
            public global::System.Data.DataColumn KeyTypeColumn {
                get {
                    return this.columnKeyType;
                }
            }
            
            public global::System.Data.DataColumn KeyVersionColumn {
                get {
                    return this.columnKeyVersion;
                }
            }
            
            public global::System.Data.DataColumn KeyTierColumn {
                get {
                    return this.columnKeyTier;
                }
            }
            
            public global::System.Data.DataColumn SolutionIDColumn {
                get {
                    return this.columnSolutionID;
                }
            }
            
            public global::System.Data.DataColumn SiteKeyColumn {
                get {
                    return this.columnSiteKey;
                }
            }
            
            public global::System.Data.DataColumn KeyFeaturesColumn {
                get {
                    return this.columnKeyFeatures;
                }
            }
            
            public global::System.Data.DataColumn IsBaseKeyColumn {
                get {
                    return this.columnIsBaseKey;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public LicenseKeyInfoRow this[int index] {
                get {
                    return ((LicenseKeyInfoRow)(this.Rows[index]));
                }
            }
            
            public LicenseKeyInfoRow AddLicenseKeyInfoRow(string HostName, string Domain, string LicenseKey, string ProductName, string KeyType, string KeyVersion, string KeyTier, string SolutionID, string SiteKey, string KeyFeatures, bool IsBaseKey) {
                LicenseKeyInfoRow rowLicenseKeyInfoRow = ((LicenseKeyInfoRow)(this.NewRow()));
                rowLicenseKeyInfoRow.ItemArray = new object[] {
                        HostName,
                        Domain,
                        LicenseKey,
                        ProductName,
                        KeyType,
                        KeyVersion,
                        KeyTier,
                        SolutionID,
                        SiteKey,
                        KeyFeatures,
                        IsBaseKey};
                this.Rows.Add(rowLicenseKeyInfoRow);
                return rowLicenseKeyInfoRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                LicenseKeyInfoDataTable cln = ((LicenseKeyInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new LicenseKeyInfoDataTable();
            }
            
            internal void InitVars() {
                this.columnHostName = base.Columns["HostName"];
                this.columnDomain = base.Columns["Domain"];
                this.columnLicenseKey = base.Columns["LicenseKey"];
                this.columnProductName = base.Columns["ProductName"];
                this.columnKeyType = base.Columns["KeyType"];
                this.columnKeyVersion = base.Columns["KeyVersion"];
                this.columnKeyTier = base.Columns["KeyTier"];
                this.columnSolutionID = base.Columns["SolutionID"];
                this.columnSiteKey = base.Columns["SiteKey"];
                this.columnKeyFeatures = base.Columns["KeyFeatures"];
                this.columnIsBaseKey = base.Columns["IsBaseKey"];
            }
            
            private void InitClass() {
                this.columnHostName = new global::System.Data.DataColumn("HostName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHostName);
                this.columnDomain = new global::System.Data.DataColumn("Domain", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomain);
                this.columnLicenseKey = new global::System.Data.DataColumn("LicenseKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseKey);
                this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.columnKeyType = new global::System.Data.DataColumn("KeyType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKeyType);
                this.columnKeyVersion = new global::System.Data.DataColumn("KeyVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKeyVersion);
                this.columnKeyTier = new global::System.Data.DataColumn("KeyTier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKeyTier);
                this.columnSolutionID = new global::System.Data.DataColumn("SolutionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolutionID);
                this.columnSiteKey = new global::System.Data.DataColumn("SiteKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteKey);
                this.columnKeyFeatures = new global::System.Data.DataColumn("KeyFeatures", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKeyFeatures);
                this.columnIsBaseKey = new global::System.Data.DataColumn("IsBaseKey", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsBaseKey);
                this.columnHostName.AllowDBNull = false;
                this.columnDomain.AllowDBNull = false;
                this.columnLicenseKey.AllowDBNull = false;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LicenseKeyInfoRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(LicenseKeyInfoRow);
            }
        }
        
    }
}
