#pragma warning disable 1591

namespace CalneVia {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class VALTARENRep : global::System.Data.DataSet {
        public partial class ProdSolutionsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocalOnly {
                get {
                    try {
                        return ((bool)(this[this.tableProdSolutions.IsLocalOnlyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsLocalOnly\' in table \'ProdSolutions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdSolutions.IsLocalOnlyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTitleNull() {
                return this.IsNull(this.tableProdSolutions.TitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTitleNull() {
                this[this.tableProdSolutions.TitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubTitleNull() {
                return this.IsNull(this.tableProdSolutions.SubTitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubTitleNull() {
                this[this.tableProdSolutions.SubTitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsRebootRequiredNull() {
                return this.IsNull(this.tableProdSolutions.IsRebootRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsRebootRequiredNull() {
                this[this.tableProdSolutions.IsRebootRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsAvailableNull() {
                return this.IsNull(this.tableProdSolutions.IsAvailableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsAvailableNull() {
                this[this.tableProdSolutions.IsAvailableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsInstalledNull() {
                return this.IsNull(this.tableProdSolutions.IsInstalledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsInstalledNull() {
                this[this.tableProdSolutions.IsInstalledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsSelectedNull() {
                return this.IsNull(this.tableProdSolutions.IsSelectedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsSelectedNull() {
                this[this.tableProdSolutions.IsSelectedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsInstallPathSelectableNull() {
                return this.IsNull(this.tableProdSolutions.IsInstallPathSelectableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsInstallPathSelectableNull() {
                this[this.tableProdSolutions.IsInstallPathSelectableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiskSpaceRequiredNull() {
                return this.IsNull(this.tableProdSolutions.DiskSpaceRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiskSpaceRequiredNull() {
                this[this.tableProdSolutions.DiskSpaceRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsOptionSelectionRequiredNull() {
                return this.IsNull(this.tableProdSolutions.IsOptionSelectionRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsOptionSelectionRequiredNull() {
                this[this.tableProdSolutions.IsOptionSelectionRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsLicenseableNull() {
                return this.IsNull(this.tableProdSolutions.IsLicenseableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsLicenseableNull() {
                this[this.tableProdSolutions.IsLicenseableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsLocalOnlyNull() {
                return this.IsNull(this.tableProdSolutions.IsLocalOnlyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsLocalOnlyNull() {
                this[this.tableProdSolutions.IsLocalOnlyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProdParentSolutionsRow[] GetProdParentSolutionsRows() {
                if ((this.Table.ChildRelations["FK_ProdSolutions_ProdMustExistSolutions"] == null)) {
                    return new ProdParentSolutionsRow[0];
                }
                else {
                    return ((ProdParentSolutionsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ProdSolutions_ProdMustExistSolutions"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IncludedSolutionsRow[] GetIncludedSolutionsRows() {
                if ((this.Table.ChildRelations["FK_ProdSolutions_IncludedSolutions"] == null)) {
                    return new IncludedSolutionsRow[0];
                }
                else {
                    return ((IncludedSolutionsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ProdSolutions_IncludedSolutions"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProdOptionsRow[] GetProdOptionsRows() {
                if ((this.Table.ChildRelations["ProdSolutions_ProdOptions"] == null)) {
                    return new ProdOptionsRow[0];
                }
                else {
                    return ((ProdOptionsRow[])(base.GetChildRows(this.Table.ChildRelations["ProdSolutions_ProdOptions"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class ProdOptionsRow : global::System.Data.DataRow {
            
            private ProdOptionsDataTable tableProdOptions;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProdOptionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProdOptions = ((ProdOptionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    return ((string)(this[this.tableProdOptions.IDColumn]));
                }
                set {
                    this[this.tableProdOptions.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolutionID {
                get {
                    try {
                        return ((string)(this[this.tableProdOptions.SolutionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SolutionID\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.SolutionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupTitle {
                get {
                    try {
                        return ((string)(this[this.tableProdOptions.GroupTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupTitle\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.GroupTitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    try {
                        return ((string)(this[this.tableProdOptions.TitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Title\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRebootRequired {
                get {
                    try {
                        return ((bool)(this[this.tableProdOptions.IsRebootRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsRebootRequired\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.IsRebootRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAvailable {
                get {
                    try {
                        return ((bool)(this[this.tableProdOptions.IsAvailableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsAvailable\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.IsAvailableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstalled {
                get {
                    try {
                        return ((bool)(this[this.tableProdOptions.IsInstalledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsInstalled\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.IsInstalledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelected {
                get {
                    try {
                        return ((bool)(this[this.tableProdOptions.IsSelectedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsSelected\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.IsSelectedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultSelected {
                get {
                    try {
                        return ((bool)(this[this.tableProdOptions.IsDefaultSelectedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDefaultSelected\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.IsDefaultSelectedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupSubTitle {
                get {
                    try {
                        return ((string)(this[this.tableProdOptions.GroupSubTitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupSubTitle\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.GroupSubTitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableProdOptions.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DiskSpaceRequired {
                get {
                    try {
                        return ((long)(this[this.tableProdOptions.DiskSpaceRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiskSpaceRequired\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.DiskSpaceRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLicenseable {
                get {
                    try {
                        return ((bool)(this[this.tableProdOptions.IsLicenseableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsLicenseable\' in table \'ProdOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProdOptions.IsLicenseableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProdSolutionsRow ProdSolutionsRow {
                get {
                    return ((ProdSolutionsRow)(this.GetParentRow(this.Table.ParentRelations["ProdSolutions_ProdOptions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProdSolutions_ProdOptions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSolutionIDNull() {
                return this.IsNull(this.tableProdOptions.SolutionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSolutionIDNull() {
                this[this.tableProdOptions.SolutionIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupTitleNull() {
                return this.IsNull(this.tableProdOptions.GroupTitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupTitleNull() {
                this[this.tableProdOptions.GroupTitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTitleNull() {
                return this.IsNull(this.tableProdOptions.TitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTitleNull() {
                this[this.tableProdOptions.TitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsRebootRequiredNull() {
                return this.IsNull(this.tableProdOptions.IsRebootRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsRebootRequiredNull() {
                this[this.tableProdOptions.IsRebootRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsAvailableNull() {
                return this.IsNull(this.tableProdOptions.IsAvailableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsAvailableNull() {
                this[this.tableProdOptions.IsAvailableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsInstalledNull() {
                return this.IsNull(this.tableProdOptions.IsInstalledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsInstalledNull() {
                this[this.tableProdOptions.IsInstalledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsSelectedNull() {
                return this.IsNull(this.tableProdOptions.IsSelectedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsSelectedNull() {
                this[this.tableProdOptions.IsSelectedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDefaultSelectedNull() {
                return this.IsNull(this.tableProdOptions.IsDefaultSelectedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDefaultSelectedNull() {
                this[this.tableProdOptions.IsDefaultSelectedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupSubTitleNull() {
                return this.IsNull(this.tableProdOptions.GroupSubTitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupSubTitleNull() {
                this[this.tableProdOptions.GroupSubTitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableProdOptions.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableProdOptions.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiskSpaceRequiredNull() {
                return this.IsNull(this.tableProdOptions.DiskSpaceRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiskSpaceRequiredNull() {
                this[this.tableProdOptions.DiskSpaceRequiredColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsLicenseableNull() {
                return this.IsNull(this.tableProdOptions.IsLicenseableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsLicenseableNull() {
                this[this.tableProdOptions.IsLicenseableColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public partial class HostInfoRow : global::System.Data.DataRow {
            
            private HostInfoDataTable tableHostInfo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HostInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHostInfo = ((HostInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HostName {
                get {
                    return ((string)(this[this.tableHostInfo.HostNameColumn]));
                }
                set {
                    this[this.tableHostInfo.HostNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Domain {
                get {
                    return ((string)(this[this.tableHostInfo.DomainColumn]));
                }
                set {
                    this[this.tableHostInfo.DomainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InstallDir {
                get {
                    try {
                        return ((string)(this[this.tableHostInfo.InstallDirColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstallDir\' in table \'HostInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostInfo.InstallDirColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultInstallLocation {
                get {
                    try {
                        return ((string)(this[this.tableHostInfo.DefaultInstallLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultInstallLocation\' in table \'HostInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostInfo.DefaultInstallLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OsType {
                get {
                    try {
                        return ((string)(this[this.tableHostInfo.OsTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OsType\' in table \'HostInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostInfo.OsTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DiscoveryErrorValue {
                get {
                    try {
                        return ((int)(this[this.tableHostInfo.DiscoveryErrorValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiscoveryErrorValue\' in table \'HostInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostInfo.DiscoveryErrorValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DiscoveryErrorMsg {
                get {
                    try {
                        return ((string)(this[this.tableHostInfo.DiscoveryErrorMsgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiscoveryErrorMsg\' in table \'HostInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostInfo.DiscoveryErrorMsgColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpgrade {
                get {
                    try {
                        return ((bool)(this[this.tableHostInfo.IsUpgradeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsUpgrade\' in table \'HostInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostInfo.IsUpgradeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstallPathEditable {
                get {
                    try {
                        return ((bool)(this[this.tableHostInfo.IsInstallPathEditableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsInstallPathEditable\' in table \'HostInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostInfo.IsInstallPathEditableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LicenseType {
                get {
                    try {
                        return ((int)(this[this.tableHostInfo.LicenseTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LicenseType\' in table \'HostInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostInfo.LicenseTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstallDirNull() {
                return this.IsNull(this.tableHostInfo.InstallDirColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstallDirNull() {
                this[this.tableHostInfo.InstallDirColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultInstallLocationNull() {
                return this.IsNull(this.tableHostInfo.DefaultInstallLocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultInstallLocationNull() {
                this[this.tableHostInfo.DefaultInstallLocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOsTypeNull() {
                return this.IsNull(this.tableHostInfo.OsTypeColumn);
            }
        }
    }
}

#pragma warning restore 1591
