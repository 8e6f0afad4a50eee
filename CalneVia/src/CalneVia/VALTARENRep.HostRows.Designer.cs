namespace CalneVia {
    using System;
    
    
    public partial class VALTARENRep : global::System.Data.DataSet {
        public partial class HostInfoRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOsTypeNull() {
                this[this.tableHostInfo.OsTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsDiscoveryErrorValueNull() {
                return this.IsNull(this.tableHostInfo.DiscoveryErrorValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiscoveryErrorValueNull() {
                this[this.tableHostInfo.DiscoveryErrorValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsDiscoveryErrorMsgNull() {
                return this.IsNull(this.tableHostInfo.DiscoveryErrorMsgColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiscoveryErrorMsgNull() {
                this[this.tableHostInfo.DiscoveryErrorMsgColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsUpgradeNull() {
                return this.IsNull(this.tableHostInfo.IsUpgradeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsUpgradeNull() {
                this[this.tableHostInfo.IsUpgradeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsInstallPathEditableNull() {
                return this.IsNull(this.tableHostInfo.IsInstallPathEditableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsInstallPathEditableNull() {
                this[this.tableHostInfo.IsInstallPathEditableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsLicenseTypeNull() {
                return this.IsNull(this.tableHostInfo.LicenseTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLicenseTypeNull() {
                this[this.tableHostInfo.LicenseTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseKeyInfoRow[] GetLicenseKeyInfoRows() {
                if ((this.Table.ChildRelations["FK_HostInfo_LicenseKeyInfo"] == null)) {
                    return new LicenseKeyInfoRow[0];
                }
                else {
                    return ((LicenseKeyInfoRow[])(base.GetChildRows(this.Table.ChildRelations["FK_HostInfo_LicenseKeyInfo"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HostSolutionsRow[] GetHostSolutionsRows() {
                if ((this.Table.ChildRelations["FK_HostInfo_SystemSolution"] == null)) {
                    return new HostSolutionsRow[0];
                }
                else {
                    return ((HostSolutionsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_HostInfo_SystemSolution"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class DomainsRow : global::System.Data.DataRow {
            
            private DomainsDataTable tableDomains;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DomainsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDomains = ((DomainsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDomains.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Domains\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDomains.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsNameNull() {
                return this.IsNull(this.tableDomains.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDomains.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DomainNodesRow[] GetDomainNodesRows() {
                if ((this.Table.ChildRelations["FK_Domains_DomainNodes"] == null)) {
                    return new DomainNodesRow[0];
                }
                else {
                    return ((DomainNodesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Domains_DomainNodes"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class DomainNodesRow : global::System.Data.DataRow {
            
            private DomainNodesDataTable tableDomainNodes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DomainNodesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDomainNodes = ((DomainNodesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DomainName {
                get {
                    try {
                        return ((string)(this[this.tableDomainNodes.DomainNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DomainName\' in table \'DomainNodes\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDomainNodes.DomainNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDomainNodes.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DomainNodes\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDomainNodes.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DomainsRow DomainsRow {
                get {
                    return ((DomainsRow)(this.GetParentRow(this.Table.ParentRelations["FK_Domains_DomainNodes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Domains_DomainNodes"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsDomainNameNull() {
                return this.IsNull(this.tableDomainNodes.DomainNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDomainNameNull() {
                this[this.tableDomainNodes.DomainNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsNameNull() {
                return this.IsNull(this.tableDomainNodes.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDomainNodes.NameColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class IncludedSolutionsRow : global::System.Data.DataRow {
            
            private IncludedSolutionsDataTable tableIncludedSolutions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IncludedSolutionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIncludedSolutions = ((IncludedSolutionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ParentSolutionID {
                get {
                    try {
                        return ((string)(this[this.tableIncludedSolutions.ParentSolutionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentSolutionID\' in table \'IncludedSolutions\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableIncludedSolutions.ParentSolutionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    try {
                        return ((string)(this[this.tableIncludedSolutions.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ID\' in table \'IncludedSolutions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIncludedSolutions.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProdSolutionsRow ProdSolutionsRow {
                get {
                    return ((ProdSolutionsRow)(this.GetParentRow(this.Table.ParentRelations["FK_ProdSolutions_IncludedSolutions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ProdSolutions_IncludedSolutions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsParentSolutionIDNull() {
                return this.IsNull(this.tableIncludedSolutions.ParentSolutionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentSolutionIDNull() {
                this[this.tableIncludedSolutions.ParentSolutionIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIDNull() {
                return this.IsNull(this.tableIncludedSolutions.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableIncludedSolutions.IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class AddedSolutionRow : global::System.Data.DataRow {
            
            private AddedSolutionDataTable tableAddedSolution;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AddedSolutionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAddedSolution = ((AddedSolutionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolutionID {
                get {
                    try {
                        return ((string)(this[this.tableAddedSolution.SolutionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SolutionID\' in table \'AddedSolution\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAddedSolution.SolutionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsSolutionIDNull() {
                return this.IsNull(this.tableAddedSolution.SolutionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSolutionIDNull() {
                this[this.tableAddedSolution.SolutionIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class AddedOptionsRow : global::System.Data.DataRow {
            
            private AddedOptionsDataTable tableAddedOptions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AddedOptionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAddedOptions = ((AddedOptionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OptionID {
                get {
                    try {
                        return ((string)(this[this.tableAddedOptions.OptionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OptionID\' in table \'AddedOptions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAddedOptions.OptionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsOptionIDNull() {
                return this.IsNull(this.tableAddedOptions.OptionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOptionIDNull() {
                this[this.tableAddedOptions.OptionIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class ProdParentSolutionsRow : global::System.Data.DataRow {
            
            private ProdParentSolutionsDataTable tableProdParentSolutions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProdParentSolutionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProdParentSolutions = ((ProdParentSolutionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    return ((string)(this[this.tableProdParentSolutions.IDColumn]));
                }
                set {
                    this[this.tableProdParentSolutions.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ChildSolutionID {
                get {
                    return ((string)(this[this.tableProdParentSolutions.ChildSolutionIDColumn]));
                }
                set {
                    this[this.tableProdParentSolutions.ChildSolutionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProdSolutionsRow ProdSolutionsRow {
                get {
                    return ((ProdSolutionsRow)(this.GetParentRow(this.Table.ParentRelations["FK_ProdSolutions_ProdMustExistSolutions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ProdSolutions_ProdMustExistSolutions"]);
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class ImplementationTasksRow : global::System.Data.DataRow {
            
            private ImplementationTasksDataTable tableImplementationTasks;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ImplementationTasksRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableImplementationTasks = ((ImplementationTasksDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TaskId {
                get {
                    return ((int)(this[this.tableImplementationTasks.TaskIdColumn]));
                }
                set {
                    this[this.tableImplementationTasks.TaskIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaskMode {
                get {
                    try {
                        return ((string)(this[this.tableImplementationTasks.TaskModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaskMode\' in table \'ImplementationTasks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableImplementationTasks.TaskModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaskName {
                get {
                    try {
                        return ((string)(this[this.tableImplementationTasks.TaskNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaskName\' in table \'ImplementationTasks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableImplementationTasks.TaskNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaskStatus {
                get {
                    try {
                        return ((string)(this[this.tableImplementationTasks.TaskStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaskStatus\' in table \'ImplementationTasks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableImplementationTasks.TaskStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsTaskModeNull() {
                return this.IsNull(this.tableImplementationTasks.TaskModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskModeNull() {
                this[this.tableImplementationTasks.TaskModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsTaskNameNull() {
                return this.IsNull(this.tableImplementationTasks.TaskNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskNameNull() {
                this[this.tableImplementationTasks.TaskNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsTaskStatusNull() {
                return this.IsNull(this.tableImplementationTasks.TaskStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskStatusNull() {
                this[this.tableImplementationTasks.TaskStatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class HostsSelectedForUpgradeRow : global::System.Data.DataRow {
            
            private HostsSelectedForUpgradeDataTable tableHostsSelectedForUpgrade;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HostsSelectedForUpgradeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHostsSelectedForUpgrade = ((HostsSelectedForUpgradeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SystemName {
                get {
                    try {
                        return ((string)(this[this.tableHostsSelectedForUpgrade.SystemNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SystemName\' in table \'HostsSelectedForUpgrade\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableHostsSelectedForUpgrade.SystemNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsSystemNameNull() {
                return this.IsNull(this.tableHostsSelectedForUpgrade.SystemNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSystemNameNull() {
                this[this.tableHostsSelectedForUpgrade.SystemNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class ProdAttributesRow : global::System.Data.DataRow {
            
            private ProdAttributesDataTable tableProdAttributes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProdAttributesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProdAttributes = ((ProdAttributesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPreInstallTasksRequired {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    try {
                        return ((bool)(this[this.tableProdAttributes.IsPreInstallTasksRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsPreInstallTasksRequired\' in table \'ProdAttributes\' is " +
                                "DBNull.", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set {
                    this[this.tableProdAttributes.IsPreInstallTasksRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIsPreInstallTasksRequiredNull() {
                return this.IsNull(this.tableProdAttributes.IsPreInstallTasksRequiredColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsPreInstallTasksRequiredNull() {
                this[this.tableProdAttributes.IsPreInstallTasksRequiredColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public class IsVALTARENInitializedRow : global::System.Data.DataRow {
            
            private IsVALTARENInitializedDataTable tableIsVALTARENInitialized;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IsVALTARENInitializedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIsVALTARENInitialized = ((IsVALTARENInitializedDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Initiated {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    try {
                        return ((bool)(this[this.tableIsVALTARENInitialized.InitiatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Initiated\' in table \'IsVALTARENInitialized\' is DBNull.", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set {
                    this[this.tableIsVALTARENInitialized.InitiatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsInitiatedNull() {
                return this.IsNull(this.tableIsVALTARENInitialized.InitiatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInitiatedNull() {
                this[this.tableIsVALTARENInitialized.InitiatedColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Reflection.DefaultMember("Item")]
        public partial class HostSolutionsRow : global::System.Data.DataRow {
            
            private HostSolutionsDataTable tableHostSolutions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HostSolutionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHostSolutions = ((HostSolutionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HostName {
                get {
                    return ((string)(this[this.tableHostSolutions.HostNameColumn]));
                }
                set {
                    this[this.tableHostSolutions.HostNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Domain {
                get {
                    try {
                        return ((string)(this[this.tableHostSolutions.DomainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Domain\' in table \'HostSolutions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostSolutions.DomainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SolutionID {
                get {
                    return ((string)(this[this.tableHostSolutions.SolutionIDColumn]));
                }
                set {
                    this[this.tableHostSolutions.SolutionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Title {
                get {
                    try {
                        return ((string)(this[this.tableHostSolutions.TitleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Title\' in table \'HostSolutions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostSolutions.TitleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelected {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    try {
                        return ((bool)(this[this.tableHostSolutions.IsSelectedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsSelected\' in table \'HostSolutions\' is DBNull.", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set {
                    this[this.tableHostSolutions.IsSelectedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DiskSpaceRequired {
                get {
                    try {
                        return ((long)(this[this.tableHostSolutions.DiskSpaceRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiskSpaceRequired\' in table \'HostSolutions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHostSolutions.DiskSpaceRequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOptionSelectionRequired {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                get {
                    try {
                        return ((bool)(this[this.tableHostSolutions.IsOptionSelectionRequiredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsOptionSelectionRequired\' in table \'HostSolutions\' is " +
                                "DBNull.", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set {
                    this[this.tableHostSolutions.IsOptionSelectionRequiredColumn] = value;
                }
            }
        }
    }
}
