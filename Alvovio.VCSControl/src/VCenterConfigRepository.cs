using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.IO;
using System.Collections;


namespace Alvovio.VCSControl {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("VCenterConfigRepository")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class VCenterConfigRepository : DataSet {

        private InstallModeDataTable tableInstallMode;

        private FilePathDataTable tableFilePath;

        private PluginRegisterDataTable tablePluginRegister;

        private vCenterInventoryDataTable tablevCenterInventory;

        private vCenterDetailsDataTable tablevCenterDetails;

        private PageAttributesDataTable tablePageAttributes;

        private GuestStateDataTable tableGuestState;

        private HostInfoDataTable tableHostInfo;

        private SRMDetailsDataTable tableSRMDetails;

        private GuestDetailsDataTable tableGuestDetails;

        private SkipPluginRegistrationDataTable tableSkipPluginRegistration;

        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [Serializable()]
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class InstallModeDataTable : DataTable, System.Collections.IEnumerable {

            private DataColumn columnMode;

            public event InstallModeRowChangeEventHandler InstallModeRowChanging;

            public event InstallModeRowChangeEventHandler InstallModeRowChanged;

            public event InstallModeRowChangeEventHandler InstallModeRowDeleting;

            public event InstallModeRowChangeEventHandler InstallModeRowDeleted;

            [DebuggerNonUserCode()]
            public InstallModeDataTable() {
                this.TableName = "InstallMode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode()]
            internal InstallModeDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode()]
            protected InstallModeDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [DebuggerNonUserCode()]
            public DataColumn ModeColumn {
                get {
                    return this.columnMode;
                }
            }

            [DebuggerNonUserCode()]
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [DebuggerNonUserCode()]
            public InstallModeRow this[int index] {
                get {
                    return ((InstallModeRow)(this.Rows[index]));
                }
            }


            [DebuggerNonUserCode()]
            public void AddInstallModeRow(InstallModeRow row) {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode()]
            public InstallModeRow AddInstallModeRow(int Mode) {
                InstallModeRow rowInstallModeRow = ((InstallModeRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Mode};
                rowInstallModeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInstallModeRow);
                return rowInstallModeRow;
            }

            [DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                InstallModeDataTable cln = ((InstallModeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new InstallModeDataTable();
            }

            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnMode = base.Columns["Mode"];
            }

            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnMode = new DataColumn("Mode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMode);
            }

            [DebuggerNonUserCode()]
            public InstallModeRow NewInstallModeRow() {
                return ((InstallModeRow)(this.NewRow()));
            }

            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new InstallModeRow(builder);
            }

            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(InstallModeRow);
            }

            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InstallModeRowChanged != null)) {
                    this.InstallModeRowChanged(this, new InstallModeRowChangeEvent(((InstallModeRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InstallModeRowChanging != null)) {
                    this.InstallModeRowChanging(this, new InstallModeRowChangeEvent(((InstallModeRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InstallModeRowDeleted != null)) {
                    this.InstallModeRowDeleted(this, new InstallModeRowChangeEvent(((InstallModeRow)(e.Row)), e.Action));
                }
            }
        }

        [DebuggerNonUserCode()]
        public VCenterConfigRepository() {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        [DebuggerNonUserCode()]
        protected VCenterConfigRepository(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if ((ds.Tables["InstallMode"] != null)) {
                    base.Tables.Add(new InstallModeDataTable(ds.Tables["InstallMode"]));
                }
                if ((ds.Tables["FilePath"] != null)) {
                    base.Tables.Add(new FilePathDataTable(ds.Tables["FilePath"]));
                }
                if ((ds.Tables["PluginRegister"] != null)) {
                    base.Tables.Add(new PluginRegisterDataTable(ds.Tables["PluginRegister"]));
                }
                if ((ds.Tables["vCenterInventory"] != null)) {
                    base.Tables.Add(new vCenterInventoryDataTable(ds.Tables["vCenterInventory"]));
                }
                if ((ds.Tables["vCenterDetails"] != null)) {
                    base.Tables.Add(new vCenterDetailsDataTable(ds.Tables["vCenterDetails"]));
                }
                if ((ds.Tables["PageAttributes"] != null)) {
                    base.Tables.Add(new PageAttributesDataTable(ds.Tables["PageAttributes"]));
                }
                if ((ds.Tables["GuestState"] != null)) {
                    base.Tables.Add(new GuestStateDataTable(ds.Tables["GuestState"]));
                }
                if ((ds.Tables["HostInfo"] != null)) {
                    base.Tables.Add(new HostInfoDataTable(ds.Tables["HostInfo"]));
                }
                if ((ds.Tables["SRMDetails"] != null)) {
                    base.Tables.Add(new SRMDetailsDataTable(ds.Tables["SRMDetails"]));
                }
                if ((ds.Tables["GuestDetails"] != null)) {
                    base.Tables.Add(new GuestDetailsDataTable(ds.Tables["GuestDetails"]));
                }
                if ((ds.Tables["SkipPluginRegistration"] != null)) {
                    base.Tables.Add(new SkipPluginRegistrationDataTable(ds.Tables["SkipPluginRegistration"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public InstallModeDataTable InstallMode {
            get {
                return this.tableInstallMode;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public FilePathDataTable FilePath {
            get {
                return this.tableFilePath;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public PluginRegisterDataTable PluginRegister {
            get {
                return this.tablePluginRegister;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public vCenterInventoryDataTable vCenterInventory {
            get {
                return this.tablevCenterInventory;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public vCenterDetailsDataTable vCenterDetails {
            get {
                return this.tablevCenterDetails;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public PageAttributesDataTable PageAttributes {
            get {
                return this.tablePageAttributes;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public GuestStateDataTable GuestState {
            get {
                return this.tableGuestState;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public HostInfoDataTable HostInfo {
            get {
                return this.tableHostInfo;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public SRMDetailsDataTable SRMDetails {
            get {
                return this.tableSRMDetails;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public GuestDetailsDataTable GuestDetails {
            get {
                return this.tableGuestDetails;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [DebuggerNonUserCode()]
        public SkipPluginRegistrationDataTable SkipPluginRegistration {
            get {
                return this.tableSkipPluginRegistration;
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DebuggerNonUserCode()]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [DebuggerNonUserCode()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [DebuggerNonUserCode()]
        public override DataSet Clone() {
            VCenterConfigRepository cln = ((VCenterConfigRepository)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [DebuggerNonUserCode()]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [DebuggerNonUserCode()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [DebuggerNonUserCode()]
        protected override void ReadXmlSerializable(XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["InstallMode"] != null)) {
                    base.Tables.Add(new InstallModeDataTable(ds.Tables["InstallMode"]));
                }
                if ((ds.Tables["FilePath"] != null)) {
                    base.Tables.Add(new FilePathDataTable(ds.Tables["FilePath"]));
                }
                if ((ds.Tables["PluginRegister"] != null)) {
                    base.Tables.Add(new PluginRegisterDataTable(ds.Tables["PluginRegister"]));
                }
                if ((ds.Tables["vCenterInventory"] != null)) {
                    base.Tables.Add(new vCenterInventoryDataTable(ds.Tables["vCenterInventory"]));
                }
                if ((ds.Tables["vCenterDetails"] != null)) {
                    base.Tables.Add(new vCenterDetailsDataTable(ds.Tables["vCenterDetails"]));
                }
                if ((ds.Tables["PageAttributes"] != null)) {
                    base.Tables.Add(new PageAttributesDataTable(ds.Tables["PageAttributes"]));
                }
                if ((ds.Tables["GuestState"] != null)) {
                    base.Tables.Add(new GuestStateDataTable(ds.Tables["GuestState"]));
                }
                if ((ds.Tables["HostInfo"] != null)) {
                    base.Tables.Add(new HostInfoDataTable(ds.Tables["HostInfo"]));
                }
                if ((ds.Tables["SRMDetails"] != null)) {
                    base.Tables.Add(new SRMDetailsDataTable(ds.Tables["SRMDetails"]));
                }
                if ((ds.Tables["GuestDetails"] != null)) {
                    base.Tables.Add(new GuestDetailsDataTable(ds.Tables["GuestDetails"]));
                }
                if ((ds.Tables["SkipPluginRegistration"] != null)) {
                    base.Tables.Add(new SkipPluginRegistrationDataTable(ds.Tables["SkipPluginRegistration"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [DebuggerNonUserCode()]
        protected override XmlSchema GetSchemaSerializable() {
            MemoryStream stream = new MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [DebuggerNonUserCode()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [DebuggerNonUserCode()]
        internal void InitVars(bool initTable) {
            this.tableInstallMode = ((InstallModeDataTable)(base.Tables["InstallMode"]));
            if ((initTable == true)) {
                if ((this.tableInstallMode != null)) {
                    this.tableInstallMode.InitVars();
                }
            }
            this.tableFilePath = ((FilePathDataTable)(base.Tables["FilePath"]));
            if ((initTable == true)) {
                if ((this.tableFilePath != null)) {
                    this.tableFilePath.InitVars();
                }
            }
            this.tablePluginRegister = ((PluginRegisterDataTable)(base.Tables["PluginRegister"]));
            if ((initTable == true)) {
                if ((this.tablePluginRegister != null)) {
                    this.tablePluginRegister.InitVars();
                }
            }
            this.tablevCenterInventory = ((vCenterInventoryDataTable)(base.Tables["vCenterInventory"]));
            if ((initTable == true)) {
                if ((this.tablevCenterInventory != null)) {
                    this.tablevCenterInventory.InitVars();
                }
            }
            this.tablevCenterDetails = ((vCenterDetailsDataTable)(base.Tables["vCenterDetails"]));
            if ((initTable == true)) {
                if ((this.tablevCenterDetails != null)) {
                    this.tablevCenterDetails.InitVars();
                }
            }
            this.tablePageAttributes = ((PageAttributesDataTable)(base.Tables["PageAttributes"]));
            if ((initTable == true)) {
                if ((this.tablePageAttributes != null)) {
                    this.tablePageAttributes.InitVars();
                }
            }
            this.tableGuestState = ((GuestStateDataTable)(base.Tables["GuestState"]));
            if ((initTable == true)) {
                if ((this.tableGuestState != null)) {
                    this.tableGuestState.InitVars();
                }
            }
            this.tableHostInfo = ((HostInfoDataTable)(base.Tables["HostInfo"]));
            if ((initTable == true)) {
                if ((this.tableHostInfo != null)) {
                    this.tableHostInfo.InitVars();
                }
            }
            this.tableSRMDetails = ((SRMDetailsDataTable)(base.Tables["SRMDetails"]));
            if ((initTable == true)) {
                if ((this.tableSRMDetails != null)) {
                    this.tableSRMDetails.InitVars();
                }
            }
            this.tableGuestDetails = ((GuestDetailsDataTable)(base.Tables["GuestDetails"]));
            if ((initTable == true)) {
                if ((this.tableGuestDetails != null)) {
                    this.tableGuestDetails.InitVars();
                }
            }
            this.tableSkipPluginRegistration = ((SkipPluginRegistrationDataTable)(base.Tables["SkipPluginRegistration"]));
            if ((initTable == true)) {
                if ((this.tableSkipPluginRegistration != null)) {
                    this.tableSkipPluginRegistration.InitVars();
                }
            }
        }

        [DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "VCenterConfigRepository";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/VCenterConfigRepository.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableInstallMode = new InstallModeDataTable();
            base.Tables.Add(this.tableInstallMode);
            this.tableFilePath = new FilePathDataTable();
            base.Tables.Add(this.tableFilePath);
            this.tablePluginRegister = new PluginRegisterDataTable();
            base.Tables.Add(this.tablePluginRegister);
            this.tablevCenterInventory = new vCenterInventoryDataTable();
            base.Tables.Add(this.tablevCenterInventory);
            this.tablevCenterDetails = new vCenterDetailsDataTable();
            base.Tables.Add(this.tablevCenterDetails);
            this.tablePageAttributes = new PageAttributesDataTable();
            base.Tables.Add(this.tablePageAttributes);
            this.tableGuestState = new GuestStateDataTable();
            base.Tables.Add(this.tableGuestState);
            this.tableHostInfo = new HostInfoDataTable();
            base.Tables.Add(this.tableHostInfo);
            this.tableSRMDetails = new SRMDetailsDataTable();
            base.Tables.Add(this.tableSRMDetails);
            this.tableGuestDetails = new GuestDetailsDataTable();
            base.Tables.Add(this.tableGuestDetails);
            this.tableSkipPluginRegistration = new SkipPluginRegistrationDataTable();
            base.Tables.Add(this.tableSkipPluginRegistration);
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializeInstallMode() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializeFilePath() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializePluginRegister() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializevCenterInventory() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializevCenterDetails() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializePageAttributes() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializeGuestState() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializeHostInfo() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializeSRMDetails() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializeGuestDetails() {
            return false;
        }

        [DebuggerNonUserCode()]
        private bool ShouldSerializeSkipPluginRegistration() {
            return false;
        }

        [DebuggerNonUserCode()]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [DebuggerNonUserCode()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            VCenterConfigRepository ds = new VCenterConfigRepository();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                MemoryStream s1 = new MemoryStream();
                MemoryStream s2 = new MemoryStream();
                try {
                    XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }

        public void InitializeRepository()
        {
            InstallMode.AddInstallModeRow(1);
            PluginRegister.AddPluginRegisterRow(false);         // Default is don't register
            vCenterInventory.AddvCenterInventoryRow(false, false, true);    // Default settings for inventory
            PageAttributes.AddPageAttributesRow(false);
            vCenterDetails.AddvCenterDetailsRow("", "", "", "", "");
            SRMDetails.AddSRMDetailsRow("", "", "", false); // Default settings for SRM
            GuestState.AddGuestStateRow(false);
            HostInfo.AddHostInfoRow(false);
            GuestDetails.AddGuestDetailsRow("", "", "", true);  // Default settings for VM
            SkipPluginRegistration.AddSkipPluginRegistrationRow(false);
        }
    }
}
