namespace CalneVia {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class VALTARENRep : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            global::System.Data.ForeignKeyConstraint fkc;
            global::System.Data.DataColumn[] parentColumnsArray;
            global::System.Data.DataColumn[] childColumnsArray;
            global::System.Data.DataColumn[] parentColumnsArray_2;
            global::System.Data.DataColumn[] childColumnsArray_2;
            global::System.Data.DataColumn[] parentColumnsArray_3;
            global::System.Data.DataColumn[] childColumnsArray_3;
            global::System.Data.DataColumn[] parentColumnsArray_4;
            global::System.Data.DataColumn[] childColumnsArray_4;
            global::System.Data.DataColumn[] parentColumnsArray_5;
            global::System.Data.DataColumn[] childColumnsArray_5;
            global::System.Data.DataColumn[] parentColumnsArray_6;
            global::System.Data.DataColumn[] childColumnsArray_6;
            global::System.Data.DataColumn[] parentColumnsArray_7;
            global::System.Data.DataColumn[] childColumnsArray_7;
            global::System.Data.DataColumn[] parentColumnsArray_8;
            global::System.Data.DataColumn[] childColumnsArray_8;
            global::System.Data.DataColumn[] parentColumnsArray_9;
            global::System.Data.DataColumn[] childColumnsArray_9;
            global::System.Data.DataColumn[] parentColumnsArray_10;
            global::System.Data.DataColumn[] childColumnsArray_10;
            global::System.Data.DataColumn[] parentColumnsArray_11;
            global::System.Data.DataColumn[] childColumnsArray_11;
            global::System.Data.DataColumn[] parentColumnsArray_12;
            global::System.Data.DataColumn[] parentColumnsArray_13;
            global::System.Data.DataColumn[] parentColumnsArray_14;
            global::System.Data.DataColumn[] childColumnsArray_12;
            global::System.Data.DataColumn[] childColumnsArray_13;
            childColumnsArray_13 = null;
            childColumnsArray_12 = null;
            parentColumnsArray_14 = null;
            parentColumnsArray_13 = null;
            parentColumnsArray_12 = null;
            childColumnsArray_11 = null;
            childColumnsArray_10 = null;
            childColumnsArray_9 = null;
            childColumnsArray_8 = null;
            childColumnsArray_7 = null;
            fkc = null;
            parentColumnsArray_11 = null;
            parentColumnsArray_10 = null;
            parentColumnsArray_9 = null;
            parentColumnsArray_8 = null;
            parentColumnsArray_7 = null;
            parentColumnsArray_6 = null;
            parentColumnsArray_5 = null;
            parentColumnsArray_4 = null;
            parentColumnsArray_3 = null;
            parentColumnsArray_2 = null;
            childColumnsArray_6 = null;
            childColumnsArray_5 = null;
            childColumnsArray_4 = null;
            childColumnsArray_3 = null;
            childColumnsArray_2 = null;
            childColumnsArray = null;
            parentColumnsArray = null;
            this.DataSetName = "VALTARENRep";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/VALTARENRep.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableInstallParams = new InstallParamsDataTable();
            base.Tables.Add(this.tableInstallParams);
            this.tableVxProxyEvent = new VxProxyEventDataTable();
            base.Tables.Add(this.tableVxProxyEvent);
            this.tableInstallMode = new InstallModeDataTable();
            base.Tables.Add(this.tableInstallMode);
            this.tableSolutions = new SolutionsDataTable();
            base.Tables.Add(this.tableSolutions);
            this.tableProdSolutions = new ProdSolutionsDataTable();
            base.Tables.Add(this.tableProdSolutions);
            this.tableProdOptions = new ProdOptionsDataTable();
            base.Tables.Add(this.tableProdOptions);
            this.tableHostInfo = new HostInfoDataTable();
            base.Tables.Add(this.tableHostInfo);
            this.tableDomains = new DomainsDataTable();
            base.Tables.Add(this.tableDomains);
            this.tableDomainNodes = new DomainNodesDataTable();
            base.Tables.Add(this.tableDomainNodes);
            this.tableIncludedSolutions = new IncludedSolutionsDataTable();
            base.Tables.Add(this.tableIncludedSolutions);
            this.tableAddedSolution = new AddedSolutionDataTable();
            base.Tables.Add(this.tableAddedSolution);
            this.tableAddedOptions = new AddedOptionsDataTable();
            base.Tables.Add(this.tableAddedOptions);
            this.tableProdParentSolutions = new ProdParentSolutionsDataTable();
            base.Tables.Add(this.tableProdParentSolutions);
            this.tableImplementationTasks = new ImplementationTasksDataTable();
            base.Tables.Add(this.tableImplementationTasks);
            this.tableHostsSelectedForUpgrade = new HostsSelectedForUpgradeDataTable();
            base.Tables.Add(this.tableHostsSelectedForUpgrade);
            this.tableProdAttributes = new ProdAttributesDataTable();
            base.Tables.Add(this.tableProdAttributes);
            this.tableIsVALTARENInitialized = new IsVALTARENInitializedDataTable();
            base.Tables.Add(this.tableIsVALTARENInitialized);
            this.tableHostSolutions = new HostSolutionsDataTable();
            base.Tables.Add(this.tableHostSolutions);
            this.tableHostOptions = new HostOptionsDataTable();
            base.Tables.Add(this.tableHostOptions);
            this.tableLicenseKeyInfo = new LicenseKeyInfoDataTable();
            base.Tables.Add(this.tableLicenseKeyInfo);
            parentColumnsArray = new global::System.Data.DataColumn[1];
            parentColumnsArray[0] = this.tableProdSolutions.IDColumn;
            childColumnsArray = new global::System.Data.DataColumn[1];
            childColumnsArray[0] = this.tableProdOptions.SolutionIDColumn;
            fkc = new global::System.Data.ForeignKeyConstraint("ProdSolutions_ProdOptions", parentColumnsArray, childColumnsArray);
            this.tableProdOptions.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            parentColumnsArray_14 = new global::System.Data.DataColumn[1];
            parentColumnsArray_14[0] = this.tableDomains.NameColumn;
            childColumnsArray_13 = new global::System.Data.DataColumn[1];
            childColumnsArray_13[0] = this.tableDomainNodes.DomainNameColumn;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Domains_DomainNodes", parentColumnsArray_14, childColumnsArray_13);
            this.tableDomainNodes.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            parentColumnsArray_13 = new global::System.Data.DataColumn[1];
            parentColumnsArray_13[0] = this.tableProdSolutions.IDColumn;
            childColumnsArray_12 = new global::System.Data.DataColumn[1];
            childColumnsArray_12[0] = this.tableIncludedSolutions.ParentSolutionIDColumn;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ProdSolutions_IncludedSolutions", parentColumnsArray_13, childColumnsArray_12);
            this.tableIncludedSolutions.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            parentColumnsArray_12 = new global::System.Data.DataColumn[1];
            parentColumnsArray_12[0] = this.tableProdSolutions.IDColumn;
            childColumnsArray_11 = new global::System.Data.DataColumn[1];
            childColumnsArray_11[0] = this.tableProdParentSolutions.ChildSolutionIDColumn;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ProdSolutions_ProdMustExistSolutions", parentColumnsArray_12, childColumnsArray_11);
            this.tableProdParentSolutions.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            parentColumnsArray_11 = new global::System.Data.DataColumn[2];
            parentColumnsArray_11[0] = this.tableHostInfo.HostNameColumn;
            parentColumnsArray_11[1] = this.tableHostInfo.DomainColumn;
            childColumnsArray_10 = new global::System.Data.DataColumn[2];
            childColumnsArray_10[0] = this.tableHostSolutions.HostNameColumn;
            childColumnsArray_10[1] = this.tableHostSolutions.DomainColumn;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HostInfo_SystemSolution", parentColumnsArray_11, childColumnsArray_10);
            this.tableHostSolutions.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            parentColumnsArray_10 = new global::System.Data.DataColumn[3];
            parentColumnsArray_10[0] = this.tableHostSolutions.HostNameColumn;
            parentColumnsArray_10[1] = this.tableHostSolutions.DomainColumn;
            parentColumnsArray_10[2] = this.tableHostSolutions.SolutionIDColumn;
            childColumnsArray_9 = new global::System.Data.DataColumn[3];
            childColumnsArray_9[0] = this.tableHostOptions.HostNameColumn;
            childColumnsArray_9[1] = this.tableHostOptions.DomainColumn;
            childColumnsArray_9[2] = this.tableHostOptions.SolutionIDColumn;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SystemSolution_SystemOptions", parentColumnsArray_10, childColumnsArray_9);
            this.tableHostOptions.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            parentColumnsArray_9 = new global::System.Data.DataColumn[2];
            parentColumnsArray_9[0] = this.tableHostInfo.HostNameColumn;
            parentColumnsArray_9[1] = this.tableHostInfo.DomainColumn;
            childColumnsArray_8 = new global::System.Data.DataColumn[2];
            childColumnsArray_8[0] = this.tableLicenseKeyInfo.HostNameColumn;
            childColumnsArray_8[1] = this.tableLicenseKeyInfo.DomainColumn;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_HostInfo_LicenseKeyInfo", parentColumnsArray_9, childColumnsArray_8);
            this.tableLicenseKeyInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            parentColumnsArray_2 = new global::System.Data.DataColumn[1];
            parentColumnsArray_2[0] = this.tableProdSolutions.IDColumn;
            childColumnsArray_2 = new global::System.Data.DataColumn[1];
            childColumnsArray_2[0] = this.tableProdOptions.SolutionIDColumn;
            this.relationProdSolutions_ProdOptions = new global::System.Data.DataRelation("ProdSolutions_ProdOptions", parentColumnsArray_2, childColumnsArray_2, false);
            this.Relations.Add(this.relationProdSolutions_ProdOptions);
            parentColumnsArray_3 = new global::System.Data.DataColumn[1];
            parentColumnsArray_3[0] = this.tableDomains.NameColumn;
            childColumnsArray_3 = new global::System.Data.DataColumn[1];
            childColumnsArray_3[0] = this.tableDomainNodes.DomainNameColumn;
            this.relationFK_Domains_DomainNodes = new global::System.Data.DataRelation("FK_Domains_DomainNodes", parentColumnsArray_3, childColumnsArray_3, false);
            this.Relations.Add(this.relationFK_Domains_DomainNodes);
            parentColumnsArray_4 = new global::System.Data.DataColumn[1];
            parentColumnsArray_4[0] = this.tableProdSolutions.IDColumn;
            childColumnsArray_4 = new global::System.Data.DataColumn[1];
            childColumnsArray_4[0] = this.tableIncludedSolutions.ParentSolutionIDColumn;
            this.relationFK_ProdSolutions_IncludedSolutions = new global::System.Data.DataRelation("FK_ProdSolutions_IncludedSolutions", parentColumnsArray_4, childColumnsArray_4, false);
            this.Relations.Add(this.relationFK_ProdSolutions_IncludedSolutions);
            parentColumnsArray_5 = new global::System.Data.DataColumn[1];
            parentColumnsArray_5[0] = this.tableProdSolutions.IDColumn;
            childColumnsArray_5 = new global::System.Data.DataColumn[1];
            childColumnsArray_5[0] = this.tableProdParentSolutions.ChildSolutionIDColumn;
            this.relationFK_ProdSolutions_ProdMustExistSolutions = new global::System.Data.DataRelation("FK_ProdSolutions_ProdMustExistSolutions", parentColumnsArray_5, childColumnsArray_5, false);
            this.Relations.Add(this.relationFK_ProdSolutions_ProdMustExistSolutions);
            parentColumnsArray_6 = new global::System.Data.DataColumn[2];
            parentColumnsArray_6[0] = this.tableHostInfo.HostNameColumn;
            parentColumnsArray_6[1] = this.tableHostInfo.DomainColumn;
            childColumnsArray_6 = new global::System.Data.DataColumn[2];
            childColumnsArray_6[0] = this.tableHostSolutions.HostNameColumn;
            childColumnsArray_6[1] = this.tableHostSolutions.DomainColumn;
            this.relationFK_HostInfo_SystemSolution = new global::System.Data.DataRelation("FK_HostInfo_SystemSolution", parentColumnsArray_6, childColumnsArray_6, false);
            this.Relations.Add(this.relationFK_HostInfo_SystemSolution);
            parentColumnsArray_7 = new global::System.Data.DataColumn[3];
            parentColumnsArray_7[0] = this.tableHostSolutions.HostNameColumn;
            parentColumnsArray_7[1] = this.tableHostSolutions.DomainColumn;
            parentColumnsArray_7[2] = this.tableHostSolutions.SolutionIDColumn;
            childColumnsArray_7 = new global::System.Data.DataColumn[3];
            childColumnsArray_7[0] = this.tableHostOptions.HostNameColumn;
            childColumnsArray_7[1] = this.tableHostOptions.DomainColumn;
            childColumnsArray_7[2] = this.tableHostOptions.SolutionIDColumn;
            this.relationFK_SystemSolution_SystemOptions = new global::System.Data.DataRelation("FK_SystemSolution_SystemOptions", parentColumnsArray_7, childColumnsArray_7, false);
            this.Relations.Add(this.relationFK_SystemSolution_SystemOptions);
            parentColumnsArray_8 = new global::System.Data.DataColumn[2];
            parentColumnsArray_8[0] = this.tableHostInfo.HostNameColumn;
            parentColumnsArray_8[1] = this.tableHostInfo.DomainColumn;
            childColumnsArray_3 = new global::System.Data.DataColumn[2];
            childColumnsArray_3[0] = this.tableLicenseKeyInfo.HostNameColumn;
            childColumnsArray_3[1] = this.tableLicenseKeyInfo.DomainColumn;
            this.relationFK_HostInfo_LicenseKeyInfo = new global::System.Data.DataRelation("FK_HostInfo_LicenseKeyInfo", parentColumnsArray_8, childColumnsArray_3, false);
            this.Relations.Add(this.relationFK_HostInfo_LicenseKeyInfo);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeInstallParams() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeVxProxyEvent() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeInstallMode() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeSolutions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeProdSolutions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeProdOptions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeHostInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeDomains() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeDomainNodes() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeIncludedSolutions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeAddedSolution() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeAddedOptions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeProdParentSolutions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeImplementationTasks() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeHostsSelectedForUpgrade() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeProdAttributes() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeIsVALTARENInitialized() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeHostSolutions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeHostOptions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ShouldSerializeLicenseKeyInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            VALTARENRep ds = new VALTARENRep();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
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
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class InstallParamsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnHostName;
            
            private global::System.Data.DataColumn columnInstallDir;
            
            private global::System.Data.DataColumn columnMode;
            
            private global::System.Data.DataColumn columnSolution;
            
            private InstallParamsRowChangeEventHandler installParamsRowChangingHandler;
            
            private InstallParamsRowChangeEventHandler installParamsRowChangedHandler;
            
            private InstallParamsRowChangeEventHandler installParamsRowDeletingHandler;
            
            private InstallParamsRowChangeEventHandler installParamsRowDeletedHandler;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected InstallParamsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InstallParamsDataTable(global::System.Data.DataTable table) {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InstallParamsDataTable() {
                this.TableName = "InstallParams";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public event InstallParamsRowChangeEventHandler InstallParamsRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.installParamsRowChangingHandler = ((InstallParamsRowChangeEventHandler)(global::System.Delegate.Combine(this.installParamsRowChangingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.installParamsRowChangingHandler = ((InstallParamsRowChangeEventHandler)(global::System.Delegate.Remove(this.installParamsRowChangingHandler, value)));
                }
            }
            
            protected void raise_InstallParamsRowChanging(object value0, InstallParamsRowChangeEvent value1) {
                global::CalneVia.VALTARENRep.InstallParamsRowChangeEventHandler handler1 = null;
                handler1 = this.installParamsRowChangingHandler;
                if ((handler1 != null)) {
                    handler1(value0, value1);
                }
            }
            
            public event InstallParamsRowChangeEventHandler InstallParamsRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.installParamsRowChangedHandler = ((InstallParamsRowChangeEventHandler)(global::System.Delegate.Combine(this.installParamsRowChangedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.installParamsRowChangedHandler = ((InstallParamsRowChangeEventHandler)(global::System.Delegate.Remove(this.installParamsRowChangedHandler, value)));
                }
            }
            
            protected void raise_InstallParamsRowChanged(object value0, InstallParamsRowChangeEvent value1) {
                global::CalneVia.VALTARENRep.InstallParamsRowChangeEventHandler handler1 = null;
                handler1 = this.installParamsRowChangedHandler;
                if ((handler1 != null)) {
                    handler1(value0, value1);
                }
            }
            
            public event InstallParamsRowChangeEventHandler InstallParamsRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.installParamsRowDeletingHandler = ((InstallParamsRowChangeEventHandler)(global::System.Delegate.Combine(this.installParamsRowDeletingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.installParamsRowDeletingHandler = ((InstallParamsRowChangeEventHandler)(global::System.Delegate.Remove(this.installParamsRowDeletingHandler, value)));
                }
            }
            
            protected void raise_InstallParamsRowDeleting(object value0, InstallParamsRowChangeEvent value1) {
                global::CalneVia.VALTARENRep.InstallParamsRowChangeEventHandler handler1 = null;
                handler1 = this.installParamsRowDeletingHandler;
                if ((handler1 != null)) {
                    handler1(value0, value1);
                }
            }
            
            public event InstallParamsRowChangeEventHandler InstallParamsRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.installParamsRowDeletedHandler = ((InstallParamsRowChangeEventHandler)(global::System.Delegate.Combine(this.installParamsRowDeletedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.installParamsRowDeletedHandler = ((InstallParamsRowChangeEventHandler)(global::System.Delegate.Remove(this.installParamsRowDeletedHandler, value)));
                }
            }
            
            protected void raise_InstallParamsRowDeleted(object value0, InstallParamsRowChangeEvent value1) {
                global::CalneVia.VALTARENRep.InstallParamsRowChangeEventHandler handler1 = null;
                handler1 = this.installParamsRowDeletedHandler;
                if ((handler1 != null)) {
                    handler1(value0, value1);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HostNameColumn {
                get {
                    return this.columnHostName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InstallDirColumn {
                get {
                    return this.columnInstallDir;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModeColumn {
                get {
                    return this.columnMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SolutionColumn {
                get {
                    return this.columnSolution;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InstallParamsRow this[int index] {
                get {
                    return ((InstallParamsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InstallParamsRow AddInstallParamsRow(string HostName, string InstallDir, string Mode, string Solution) {
                InstallParamsRow rowInstallParamsRow = ((InstallParamsRow)(this.NewRow()));
                rowInstallParamsRow.ItemArray = new object[] {
                        HostName,
                        InstallDir,
                        Mode,
                        Solution};
                this.Rows.Add(rowInstallParamsRow);
                return rowInstallParamsRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddInstallParamsRow(InstallParamsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                InstallParamsDataTable cln = ((InstallParamsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new InstallParamsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHostName = base.Columns["HostName"];
                this.columnInstallDir = base.Columns["InstallDir"];
                this.columnMode = base.Columns["Mode"];
                this.columnSolution = base.Columns["Solution"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHostName = new global::System.Data.DataColumn("HostName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHostName);
                this.columnInstallDir = new global::System.Data.DataColumn("InstallDir", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInstallDir);
                this.columnMode = new global::System.Data.DataColumn("Mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMode);
                this.columnSolution = new global::System.Data.DataColumn("Solution", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolution);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InstallParamsRow NewInstallParamsRow() {
                return ((InstallParamsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InstallParamsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(InstallParamsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                this.raise_InstallParamsRowChanged(this, new InstallParamsRowChangeEvent(((InstallParamsRow)(e.Row)), e.Action));
            }
        }
    }
}
