namespace CalneVia {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class VALTARENRep : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HostSolutionsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocalOnly {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableHostSolutions.IsLocalOnlyColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsLocalOnly\' in table \'HostSolutions\' is DBNull.", e);
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tableHostSolutions.IsLocalOnlyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnabled {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableHostSolutions.IsEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsEnabled\' in table \'HostSolutions\' is DBNull.", e);
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tableHostSolutions.IsEnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HostInfoRow HostInfoRowParent {
                get {
                    return ((HostInfoRow)(this.GetParentRow(this.Table.ParentRelations["FK_HostInfo_SystemSolution"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_HostInfo_SystemSolution"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsDomainNull() {
                return this.IsNull(this.tableHostSolutions.DomainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDomainNull() {
                this[this.tableHostSolutions.DomainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsTitleNull() {
                return this.IsNull(this.tableHostSolutions.TitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTitleNull() {
                this[this.tableHostSolutions.TitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsSelectedNull() {
                return this.IsNull(this.tableHostSolutions.IsSelectedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsSelectedNull() {
                this[this.tableHostSolutions.IsSelectedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsDiskSpaceRequiredNull() {
                return this.IsNull(this.tableHostSolutions.DiskSpaceRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiskSpaceRequiredNull() {
                this[this.tableHostSolutions.DiskSpaceRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsOptionSelectionRequiredNull() {
                return this.IsNull(this.tableHostSolutions.IsOptionSelectionRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsOptionSelectionRequiredNull() {
                this[this.tableHostSolutions.IsOptionSelectionRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsLocalOnlyNull() {
                return this.IsNull(this.tableHostSolutions.IsLocalOnlyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsLocalOnlyNull() {
                this[this.tableHostSolutions.IsLocalOnlyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsEnabledNull() {
                return this.IsNull(this.tableHostSolutions.IsEnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsEnabledNull() {
                this[this.tableHostSolutions.IsEnabledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HostOptionsRow[] GetHostOptionsRows() {
                if ((this.Table.ChildRelations["FK_SystemSolution_SystemOptions"] == null)) {
                    return new HostOptionsRow[0];
                }
                else {
                    return ((HostOptionsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_SystemSolution_SystemOptions"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Reflection.DefaultMember("Item")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class HostOptionsRow : global::System.Data.DataRow {
            private HostOptionsDataTable tableHostOptions;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HostOptionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHostOptions = ((HostOptionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HostName {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableHostOptions.HostNameColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'HostName\' in table \'HostOptions\' is DBNull.", e);
                }
                set {
                    this[this.tableHostOptions.HostNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Domain {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableHostOptions.DomainColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Domain\' in table \'HostOptions\' is DBNull.", e);
                }
                set {
                    this[this.tableHostOptions.DomainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OptionID {
                get {
                    return ((string)(this[this.tableHostOptions.OptionIDColumn]));
                }
                set {
                    this[this.tableHostOptions.OptionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolutionID {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableHostOptions.SolutionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'SolutionID\' in table \'HostOptions\' is DBNull.", e);
                }
                set {
                    this[this.tableHostOptions.SolutionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableHostOptions.TitleColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Title\' in table \'HostOptions\' is DBNull.", e);
                }
                set {
                    this[this.tableHostOptions.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupTitle {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableHostOptions.GroupTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'GroupTitle\' in table \'HostOptions\' is DBNull.", e);
                }
                set {
                    this[this.tableHostOptions.GroupTitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupSubTitle {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableHostOptions.GroupSubTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'GroupSubTitle\' in table \'HostOptions\' is DBNull.", e);
                }
                set {
                    this[this.tableHostOptions.GroupSubTitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableHostOptions.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'HostOptions\' is DBNull.", e);
                }
                set {
                    this[this.tableHostOptions.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DiskSpaceRequired {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((long)(this[this.tableHostOptions.DiskSpaceRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'DiskSpaceRequired\' in table \'HostOptions\' is DBNull.", e);
                }
                set {
                    this[this.tableHostOptions.DiskSpaceRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnabled {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableHostOptions.IsEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsEnabled\' in table \'HostOptions\' is DBNull.", e);
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tableHostOptions.IsEnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelected {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableHostOptions.IsSelectedColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsSelected\' in table \'HostOptions\' is DBNull.", e);
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tableHostOptions.IsSelectedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HostSolutionsRow SystemSolutionRowParent {
                get {
                    return ((HostSolutionsRow)(this.GetParentRow(this.Table.ParentRelations["FK_SystemSolution_SystemOptions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SystemSolution_SystemOptions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsHostNameNull() {
                return this.IsNull(this.tableHostOptions.HostNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHostNameNull() {
                this[this.tableHostOptions.HostNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsDomainNull() {
                return this.IsNull(this.tableHostOptions.DomainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDomainNull() {
                this[this.tableHostOptions.DomainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsSolutionIDNull() {
                return this.IsNull(this.tableHostOptions.SolutionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSolutionIDNull() {
                this[this.tableHostOptions.SolutionIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsTitleNull() {
                return this.IsNull(this.tableHostOptions.TitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTitleNull() {
                this[this.tableHostOptions.TitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsGroupTitleNull() {
                return this.IsNull(this.tableHostOptions.GroupTitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupTitleNull() {
                this[this.tableHostOptions.GroupTitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsGroupSubTitleNull() {
                return this.IsNull(this.tableHostOptions.GroupSubTitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupSubTitleNull() {
                this[this.tableHostOptions.GroupSubTitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableHostOptions.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableHostOptions.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsDiskSpaceRequiredNull() {
                return this.IsNull(this.tableHostOptions.DiskSpaceRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiskSpaceRequiredNull() {
                this[this.tableHostOptions.DiskSpaceRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsEnabledNull() {
                return this.IsNull(this.tableHostOptions.IsEnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsEnabledNull() {
                this[this.tableHostOptions.IsEnabledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsSelectedNull() {
                return this.IsNull(this.tableHostOptions.IsSelectedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsSelectedNull() {
                this[this.tableHostOptions.IsSelectedColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Reflection.DefaultMember("Item")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LicenseKeyInfoRow : global::System.Data.DataRow {
            private LicenseKeyInfoDataTable tableLicenseKeyInfo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LicenseKeyInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLicenseKeyInfo = ((LicenseKeyInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HostName {
                get {
                    return ((string)(this[this.tableLicenseKeyInfo.HostNameColumn]));
                }
                set {
                    this[this.tableLicenseKeyInfo.HostNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Domain {
                get {
                    return ((string)(this[this.tableLicenseKeyInfo.DomainColumn]));
                }
                set {
                    this[this.tableLicenseKeyInfo.DomainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LicenseKey {
                get {
                    return ((string)(this[this.tableLicenseKeyInfo.LicenseKeyColumn]));
                }
                set {
                    this[this.tableLicenseKeyInfo.LicenseKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductName {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableLicenseKeyInfo.ProductNameColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'ProductName\' in table \'LicenseKeyInfo\' is DBNull.", e);
                }
                set {
                    this[this.tableLicenseKeyInfo.ProductNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string KeyType {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableLicenseKeyInfo.KeyTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'KeyType\' in table \'LicenseKeyInfo\' is DBNull.", e);
                }
                set {
                    this[this.tableLicenseKeyInfo.KeyTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string KeyVersion {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableLicenseKeyInfo.KeyVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'KeyVersion\' in table \'LicenseKeyInfo\' is DBNull.", e);
                }
                set {
                    this[this.tableLicenseKeyInfo.KeyVersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string KeyTier {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableLicenseKeyInfo.KeyTierColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'KeyTier\' in table \'LicenseKeyInfo\' is DBNull.", e);
                }
                set {
                    this[this.tableLicenseKeyInfo.KeyTierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolutionID {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableLicenseKeyInfo.SolutionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'SolutionID\' in table \'LicenseKeyInfo\' is DBNull.", e);
                }
                set {
                    this[this.tableLicenseKeyInfo.SolutionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SiteKey {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableLicenseKeyInfo.SiteKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'SiteKey\' in table \'LicenseKeyInfo\' is DBNull.", e);
                }
                set {
                    this[this.tableLicenseKeyInfo.SiteKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string KeyFeatures {
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((string)(this[this.tableLicenseKeyInfo.KeyFeaturesColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'KeyFeatures\' in table \'LicenseKeyInfo\' is DBNull.", e);
                }
                set {
                    this[this.tableLicenseKeyInfo.KeyFeaturesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseKey {
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    global::System.InvalidCastException e = null;
                    try {
                        return ((bool)(this[this.tableLicenseKeyInfo.IsBaseKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e1) {
                        e = e1;
                    }
                    throw new global::System.Data.StrongTypingException("The value for column \'IsBaseKey\' in table \'LicenseKeyInfo\' is DBNull.", e);
                }
                [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tableLicenseKeyInfo.IsBaseKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HostInfoRow HostInfoRowParent {
                get {
                    return ((HostInfoRow)(this.GetParentRow(this.Table.ParentRelations["FK_HostInfo_LicenseKeyInfo"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_HostInfo_LicenseKeyInfo"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsProductNameNull() {
                return this.IsNull(this.tableLicenseKeyInfo.ProductNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductNameNull() {
                this[this.tableLicenseKeyInfo.ProductNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsKeyTypeNull() {
                return this.IsNull(this.tableLicenseKeyInfo.KeyTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKeyTypeNull() {
                this[this.tableLicenseKeyInfo.KeyTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsKeyVersionNull() {
                return this.IsNull(this.tableLicenseKeyInfo.KeyVersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKeyVersionNull() {
                this[this.tableLicenseKeyInfo.KeyVersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsKeyTierNull() {
                return this.IsNull(this.tableLicenseKeyInfo.KeyTierColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKeyTierNull() {
                this[this.tableLicenseKeyInfo.KeyTierColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsSolutionIDNull() {
                return this.IsNull(this.tableLicenseKeyInfo.SolutionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSolutionIDNull() {
                this[this.tableLicenseKeyInfo.SolutionIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsSiteKeyNull() {
                return this.IsNull(this.tableLicenseKeyInfo.SiteKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSiteKeyNull() {
                this[this.tableLicenseKeyInfo.SiteKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsKeyFeaturesNull() {
                return this.IsNull(this.tableLicenseKeyInfo.KeyFeaturesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKeyFeaturesNull() {
                this[this.tableLicenseKeyInfo.KeyFeaturesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsBaseKeyNull() {
                return this.IsNull(this.tableLicenseKeyInfo.IsBaseKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsBaseKeyNull() {
                this[this.tableLicenseKeyInfo.IsBaseKeyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InstallParamsRowChangeEvent : global::System.EventArgs {
            private InstallParamsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InstallParamsRowChangeEvent(InstallParamsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InstallParamsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        public partial class VxProxyEventRowChangeEvent : global::System.EventArgs {
            private VxProxyEventRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VxProxyEventRowChangeEvent(VxProxyEventRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VxProxyEventRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
    }
}
#pragma warning restore 1591
