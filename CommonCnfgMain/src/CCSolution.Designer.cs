#pragma warning disable 1591

namespace CommonCnfgMain {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CCSolution : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FilterVarDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public event FilterVarRowChangeEventHandler FilterVarRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.filterVarRowChanging = ((FilterVarRowChangeEventHandler)(global::System.Delegate.Combine(this.filterVarRowChanging, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.filterVarRowChanging = ((FilterVarRowChangeEventHandler)(global::System.Delegate.Remove(this.filterVarRowChanging, value)));
                }
            }
            
            public event FilterVarRowChangeEventHandler FilterVarRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.filterVarRowChanged = ((FilterVarRowChangeEventHandler)(global::System.Delegate.Combine(this.filterVarRowChanged, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.filterVarRowChanged = ((FilterVarRowChangeEventHandler)(global::System.Delegate.Remove(this.filterVarRowChanged, value)));
                }
            }
            
            public event FilterVarRowChangeEventHandler FilterVarRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.filterVarRowDeleting = ((FilterVarRowChangeEventHandler)(global::System.Delegate.Combine(this.filterVarRowDeleting, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.filterVarRowDeleting = ((FilterVarRowChangeEventHandler)(global::System.Delegate.Remove(this.filterVarRowDeleting, value)));
                }
            }
            
            public event FilterVarRowChangeEventHandler FilterVarRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.filterVarRowDeleted = ((FilterVarRowChangeEventHandler)(global::System.Delegate.Combine(this.filterVarRowDeleted, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.filterVarRowDeleted = ((FilterVarRowChangeEventHandler)(global::System.Delegate.Remove(this.filterVarRowDeleted, value)));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected FilterVarDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal FilterVarDataTable(global::System.Data.DataTable table) {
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
            

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FilterVarDataTable() {
                this.TableName = "FilterVar";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn FilterVarNameColumn {
                get {
                    return this.columnFilterVarName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SrcStepNoColumn {
                get {
                    return this.columnSrcStepNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SrcTableNameColumn {
                get {
                    return this.columnSrcTableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SrcColNameColumn {
                get {
                    return this.columnSrcColName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn FilterColumn {
                get {
                    return this.columnFilter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SortByColumn {
                get {
                    return this.columnSortBy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn FeatureNameColumn {
                get {
                    return this.columnFeatureName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FilterVarRow this[int index] {
                get {
                    return ((FilterVarRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FilterVarRow AddFilterVarRow(string FilterVarName, int SrcStepNo, string SrcTableName, string SrcColName, string Filter, string SortBy, SolutionRow parentSolutionRowBySolution_FilterVar) {
                FilterVarRow rowFilterVarRow = ((FilterVarRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        FilterVarName,
                        SrcStepNo,
                        SrcTableName,
                        SrcColName,
                        Filter,
                        SortBy,
                        null};
                if ((parentSolutionRowBySolution_FilterVar != null)) {
                    columnValuesArray[6] = parentSolutionRowBySolution_FilterVar[1];
                }
                rowFilterVarRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFilterVarRow);
                return rowFilterVarRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddFilterVarRow(FilterVarRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FilterVarRow FindByFilterVarName(string FilterVarName) {
                return ((FilterVarRow)(this.Rows.Find(new object[] {
                            FilterVarName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                FilterVarDataTable cln = ((FilterVarDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FilterVarDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnFilterVarName = base.Columns["FilterVarName"];
                this.columnSrcStepNo = base.Columns["SrcStepNo"];
                this.columnSrcTableName = base.Columns["SrcTableName"];
                this.columnSrcColName = base.Columns["SrcColName"];
                this.columnFilter = base.Columns["Filter"];
                this.columnSortBy = base.Columns["SortBy"];
                this.columnFeatureName = base.Columns["FeatureName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnFilterVarName = new global::System.Data.DataColumn("FilterVarName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilterVarName);
                this.columnSrcStepNo = new global::System.Data.DataColumn("SrcStepNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrcStepNo);
                this.columnSrcTableName = new global::System.Data.DataColumn("SrcTableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrcTableName);
                this.columnSrcColName = new global::System.Data.DataColumn("SrcColName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrcColName);
                this.columnFilter = new global::System.Data.DataColumn("Filter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilter);
                this.columnSortBy = new global::System.Data.DataColumn("SortBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortBy);
                this.columnFeatureName = new global::System.Data.DataColumn("FeatureName", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnFeatureName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CCSolutionKey1", new global::System.Data.DataColumn[] {
                                this.columnFilterVarName}, true));
                this.columnFilterVarName.AllowDBNull = false;
                this.columnFilterVarName.Unique = true;
                this.columnSrcStepNo.AllowDBNull = false;
                this.columnSrcTableName.AllowDBNull = false;
                this.columnSrcColName.AllowDBNull = false;
                this.columnFeatureName.Namespace = "http://tempuri.org/CCSolution.xsd";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FilterVarRow NewFilterVarRow() {
                return ((FilterVarRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FilterVarRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(FilterVarRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.filterVarRowChanged != null)) {
                    this.filterVarRowChanged(this, new FilterVarRowChangeEvent(((FilterVarRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.filterVarRowChanging != null)) {
                    this.filterVarRowChanging(this, new FilterVarRowChangeEvent(((FilterVarRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.filterVarRowDeleted != null)) {
                    this.filterVarRowDeleted(this, new FilterVarRowChangeEvent(((FilterVarRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.filterVarRowDeleting != null)) {
                    this.filterVarRowDeleting(this, new FilterVarRowChangeEvent(((FilterVarRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveFilterVarRow(FilterVarRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                CCSolution ds = new CCSolution();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "FilterVarDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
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
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SolutionRow : global::System.Data.DataRow {
            
            private SolutionDataTable tableSolution;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal SolutionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSolution = ((SolutionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string VersionNo {
                get {
                    try {
                        return ((string)(this[this.tableSolution.VersionNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VersionNo\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.VersionNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string FeatureName {
                get {
                    return ((string)(this[this.tableSolution.FeatureNameColumn]));
                }
                set {
                    this[this.tableSolution.FeatureNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool SingleInstance {
                get {
                    if (this.IsSingleInstanceNull()) {
                        return false;
                    }
                    else {
                        return ((bool)(this[this.tableSolution.SingleInstanceColumn]));
                    }
                }
                set {
                    this[this.tableSolution.SingleInstanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public short OrgID {
                get {
                    try {
                        return ((short)(this[this.tableSolution.OrgIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OrgID\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.OrgIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string FeatureTitle {
                get {
                    try {
                        return ((string)(this[this.tableSolution.FeatureTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FeatureTitle\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.FeatureTitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string HelpFileName {
                get {
                    try {
                        return ((string)(this[this.tableSolution.HelpFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HelpFileName\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.HelpFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string HelpFacility {
                get {
                    try {
                        return ((string)(this[this.tableSolution.HelpFacilityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HelpFacility\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.HelpFacilityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int StepNo {
                get {
                    if (this.IsStepNoNull()) {
                        return 0;
                    }
                    else {
                        return ((int)(this[this.tableSolution.StepNoColumn]));
                    }
                }
                set {
                    this[this.tableSolution.StepNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Multithreaded {
                get {
                    if (this.IsMultithreadedNull()) {
                        return true;
                    }
                    else {
                        return ((bool)(this[this.tableSolution.MultithreadedColumn]));
                    }
                }
                set {
                    this[this.tableSolution.MultithreadedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int NormalWait {
                get {
                    try {
                        return ((int)(this[this.tableSolution.NormalWaitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NormalWait\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.NormalWaitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int CancelWait {
                get {
                    try {
                        return ((int)(this[this.tableSolution.CancelWaitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CancelWait\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.CancelWaitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string ResourceContext {
                get {
                    try {
                        return ((string)(this[this.tableSolution.ResourceContextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ResourceContext\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.ResourceContextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string GuiContainerConfiguration {
                get {
                    try {
                        return ((string)(this[this.tableSolution.GuiContainerConfigurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GuiContainerConfiguration\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.GuiContainerConfigurationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string LogFileName {
                get {
                    if (this.IsLogFileNameNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSolution.LogFileNameColumn]));
                    }
                }
                set {
                    this[this.tableSolution.LogFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string LogKeyName {
                get {
                    if (this.IsLogKeyNameNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSolution.LogKeyNameColumn]));
                    }
                }
                set {
                    this[this.tableSolution.LogKeyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string LogDirValueName {
                get {
                    if (this.IsLogDirValueNameNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSolution.LogDirValueNameColumn]));
                    }
                }
                set {
                    this[this.tableSolution.LogDirValueNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string LogMnemonic {
                get {
                    if (this.IsLogMnemonicNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSolution.LogMnemonicColumn]));
                    }
                }
                set {
                    this[this.tableSolution.LogMnemonicColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string LogLevelValueName {
                get {
                    if (this.IsLogLevelValueNameNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableSolution.LogLevelValueNameColumn]));
                    }
                }
                set {
                    this[this.tableSolution.LogLevelValueNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint ProductID {
                get {
                    try {
                        return ((uint)(this[this.tableSolution.ProductIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductID\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public uint CCFFacilityCode {
                get {
                    try {
                        return ((uint)(this[this.tableSolution.CCFFacilityCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CCFFacilityCode\' in table \'Solution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSolution.CCFFacilityCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsVersionNoNull() {
                return this.IsNull(this.tableSolution.VersionNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetVersionNoNull() {
                this[this.tableSolution.VersionNoColumn] = global::System.Convert.DBNull;
            }

            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSingleInstanceNull() {
                return this.IsNull(this.tableSolution.SingleInstanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetSingleInstanceNull() {
                this[this.tableSolution.SingleInstanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsOrgIDNull() {
                return this.IsNull(this.tableSolution.OrgIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetOrgIDNull() {
                this[this.tableSolution.OrgIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsFeatureTitleNull() {
                return this.IsNull(this.tableSolution.FeatureTitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetFeatureTitleNull() {
                this[this.tableSolution.FeatureTitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsHelpFileNameNull() {
                return this.IsNull(this.tableSolution.HelpFileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetHelpFileNameNull() {
                this[this.tableSolution.HelpFileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsHelpFacilityNull() {
                return this.IsNull(this.tableSolution.HelpFacilityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetHelpFacilityNull() {
                this[this.tableSolution.HelpFacilityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsStepNoNull() {
                return this.IsNull(this.tableSolution.StepNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetStepNoNull() {
                this[this.tableSolution.StepNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsMultithreadedNull() {
                return this.IsNull(this.tableSolution.MultithreadedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetMultithreadedNull() {
                this[this.tableSolution.MultithreadedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsNormalWaitNull() {
                return this.IsNull(this.tableSolution.NormalWaitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetNormalWaitNull() {
                this[this.tableSolution.NormalWaitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCancelWaitNull() {
                return this.IsNull(this.tableSolution.CancelWaitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetCancelWaitNull() {
                this[this.tableSolution.CancelWaitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsResourceContextNull() {
                return this.IsNull(this.tableSolution.ResourceContextColumn);
            }
        }
    }
}

#pragma warning restore 1591
