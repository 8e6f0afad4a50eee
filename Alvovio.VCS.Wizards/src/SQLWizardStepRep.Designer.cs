using System;

namespace Alvovio.VCS.Wizards
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("SQLWizardStepRep")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class SQLWizardStepRep : global::System.Data.DataSet
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass()
        {
            this.DataSetName = "SQLWizardStepRep";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/SQLWizardStepRep.xsd";

            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableSQLServer = new SQLServerDataTable();

            this.Tables.Add(this.tableSQLServer);
            this.tableRegRepVolume = new RegRepVolumeDataTable();
            this.Tables.Add(this.tableRegRepVolume);
            this.tableVolume = new VolumeDataTable();
            this.Tables.Add(this.tableVolume);
            this.tableWelcomeFile = new WelcomeFileDataTable();
            this.Tables.Add(this.tableWelcomeFile);
            this.tableDataBase = new DataBaseDataTable();
            this.Tables.Add(this.tableDataBase);
            this.tableDetailMonitor = new DetailMonitorDataTable();
            this.Tables.Add(this.tableDetailMonitor);
            this.tableSQLFileDetailMonitor = new SQLFileDetailMonitorDataTable();
            this.Tables.Add(this.tableSQLFileDetailMonitor);
            this.tableDBListDetailMonitor = new DBListDetailMonitorDataTable();
            this.Tables.Add(this.tableDBListDetailMonitor);
            this.tableSystemDetailMonitor = new SystemDetailMonitorDataTable();
            this.Tables.Add(this.tableSystemDetailMonitor);
            this.tableSQLVersion = new SQLVersionDataTable();
            this.Tables.Add(this.tableSQLVersion);
            this.tableDataBasePage = new DataBasePageDataTable();
            this.Tables.Add(this.tableDataBasePage);
            this.tableAgent = new AgentDataTable();
            this.Tables.Add(this.tableAgent);
            this.tableAnalysis = new AnalysisDataTable();
            this.Tables.Add(this.tableAnalysis);
            this.tableFileStream = new FileStreamDataTable();
            this.Tables.Add(this.tableFileStream);
            this.tableDiscoveryResultValidation = new DiscoveryResultValidationDataTable();
            this.Tables.Add(this.tableDiscoveryResultValidation);
            this.tableDataFile = new DataFileDataTable();
            this.Tables.Add(this.tableDataFile);
            this.tableMSSearch = new MSSearchDataTable();
            this.Tables.Add(this.tableMSSearch);
            this.tableCanGoNext = new CanGoNextDataTable();
            this.Tables.Add(this.tableCanGoNext);
            this.tableUpdateDNS = new UpdateDNSDataTable();
            this.Tables.Add(this.tableUpdateDNS);
            this.tableTasks = new TasksDataTable();
            this.Tables.Add(this.tableTasks);
            this.tableSelectedSQLVersion = new SelectedSQLVersionDataTable();
            this.Tables.Add(this.tableSelectedSQLVersion);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SQLServer_Volume", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableVolume.InstanceNameColumn});
            this.tableVolume.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SQLServer_DataBase", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableDataBase.InstanceNameColumn});
            this.tableDataBase.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SQLServer_DetailMonitor", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableDetailMonitor.InstanceNameColumn});
            this.tableDetailMonitor.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DetailMonitor_SQLFileDetailMonitor", new global::System.Data.DataColumn[] {
                            this.tableDetailMonitor.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableSQLFileDetailMonitor.InstanceNameColumn});
            this.tableSQLFileDetailMonitor.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_DetailMonitor_DBListDetailMonitor", new global::System.Data.DataColumn[] {
                            this.tableDetailMonitor.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableDBListDetailMonitor.InstanceNameColumn});
            this.tableDBListDetailMonitor.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SQLServer_Agent", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableAgent.InstanceNameColumn});
            this.tableAgent.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SQLServer_Analysis", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableAnalysis.InstanceNameColumn});
            this.tableAnalysis.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SQLServer_FileStream", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableFileStream.InstanceNameColumn});
            this.tableFileStream.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("DataBase_DataFile", new global::System.Data.DataColumn[] {
                            this.tableDataBase.InstanceNameColumn,
                            this.tableDataBase.DatabaseNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableDataFile.InstanceNameColumn,
                            this.tableDataFile.DatabaseNameColumn});
            this.tableDataFile.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SQLServer_MSSearch", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableMSSearch.InstanceNameColumn});
            this.tableMSSearch.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;

            this.relationFK_SQLServer_Volume = new global::System.Data.DataRelation("FK_SQLServer_Volume", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableVolume.InstanceNameColumn}, false);
            this.Relations.Add(this.relationFK_SQLServer_Volume);
            this.relationFK_SQLServer_DetailMonitor = new global::System.Data.DataRelation("FK_SQLServer_DetailMonitor", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableDetailMonitor.InstanceNameColumn}, false);
            this.Relations.Add(this.relationFK_SQLServer_DetailMonitor);
            this.relationFK_DetailMonitor_SQLFileDetailMonitor = new global::System.Data.DataRelation("FK_DetailMonitor_SQLFileDetailMonitor", new global::System.Data.DataColumn[] {
                            this.tableDetailMonitor.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableSQLFileDetailMonitor.InstanceNameColumn}, false);
            this.Relations.Add(this.relationFK_DetailMonitor_SQLFileDetailMonitor);
            this.relationFK_DetailMonitor_DBListDetailMonitor = new global::System.Data.DataRelation("FK_DetailMonitor_DBListDetailMonitor", new global::System.Data.DataColumn[] {
                            this.tableDetailMonitor.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableDBListDetailMonitor.InstanceNameColumn}, false);
            this.Relations.Add(this.relationFK_DetailMonitor_DBListDetailMonitor);
            this.relationFK_SQLServer_Agent = new global::System.Data.DataRelation("FK_SQLServer_Agent", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableAgent.InstanceNameColumn}, false);
            this.Relations.Add(this.relationFK_SQLServer_Agent);
            this.relationFK_SQLServer_Analysis = new global::System.Data.DataRelation("FK_SQLServer_Analysis", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableAnalysis.InstanceNameColumn}, false);
            this.Relations.Add(this.relationFK_SQLServer_Analysis);
            this.relationFK_SQLServer_FileStream = new global::System.Data.DataRelation("FK_SQLServer_FileStream", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableFileStream.InstanceNameColumn}, false);
            this.Relations.Add(this.relationFK_SQLServer_FileStream);
            this.relationFK_SQLServer_MSSearch = new global::System.Data.DataRelation("FK_SQLServer_MSSearch", new global::System.Data.DataColumn[] {
                            this.tableSQLServer.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableMSSearch.InstanceNameColumn}, false);
            this.Relations.Add(this.relationFK_SQLServer_MSSearch);
            this.relationSQLFileDetailMonitor_SystemDetailMonitor = new global::System.Data.DataRelation("SQLFileDetailMonitor_SystemDetailMonitor", new global::System.Data.DataColumn[] {
                            this.tableSQLFileDetailMonitor.InstanceNameColumn}, new global::System.Data.DataColumn[] {
                            this.tableSystemDetailMonitor.InstanceNameColumn}, false);
            this.Relations.Add(this.relationSQLFileDetailMonitor_SystemDetailMonitor);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSQLServer()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeRegRepVolume()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeVolume()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeWelcomeFile()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDataBase()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDetailMonitor()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSQLFileDetailMonitor()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDBListDetailMonitor()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSystemDetailMonitor()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSQLVersion()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDataBasePage()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAgent()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAnalysis()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeFileStream()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDiscoveryResultValidation()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDataFile()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMSSearch()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCanGoNext()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeUpdateDNS()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTasks()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSelectedSQLVersion()
        {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e)
        {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove))
            {
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs)
        {
            SQLWizardStepRep ds = new SQLWizardStepRep();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace))
            {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try
                {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                    {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        if ((s1.Length == s2.Length))
                        {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length)
                                        && (s1.ReadByte() == s2.ReadByte())); )
                            {
                                ;
                            }
                            if ((s1.Position == s1.Length))
                            {
                                return type;
                            }
                        }
                    }
                }
                finally
                {
                    if ((s1 != null))
                    {
                        s1.Close();
                    }
                    if ((s2 != null))
                    {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }

        public void InitializeRepository()
        {
            DiscoveryResultValidation.AddDiscoveryResultValidationRow(false, false);
            RegRepVolume.AddRegRepVolumeRow("");
            CanGoNext.AddCanGoNextRow(true);
            UpdateDNS.AddUpdateDNSRow(true);
            SelectedSQLVersion.AddSelectedSQLVersionRow("");
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SQLServerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable
        {

            private global::System.Data.DataColumn columnInstanceName;

            private global::System.Data.DataColumn columnResourceHandle;

            private global::System.Data.DataColumn columnInstanceID;

            private global::System.Data.DataColumn columnIsSelected;

            private global::System.Data.DataColumn columnIsMSSearchSelected;

            private global::System.Data.DataColumn columnIsAgSelected;

            private global::System.Data.DataColumn columnIsAnalysisSelected;

            private global::System.Data.DataColumn columnIsFileStreamSelected;

            private global::System.Data.DataColumn columnMode;
            private global::System.Data.DataColumn columnResourceState;
            private global::System.Data.DataColumn columnIsOlapInstalled;
            private global::System.Data.DataColumn columnOlapDataDirectoryPath;
            private global::System.Data.DataColumn columnMasterDBDataPath;
            private global::System.Data.DataColumn columnMasterDBLogPath;
            private global::System.Data.DataColumn columnIsDetailMonitoringEnabled;
            private global::System.Data.DataColumn columnIsStorageValid;
            private global::System.Data.DataColumn columnIsMSSearchInstalled;
            private global::System.Data.DataColumn columnIsDeepDiscoverySuccess;
            private global::System.Data.DataColumn columnSQLVersion;
            private global::System.Data.DataColumn columnIsFilestreamInstalled;
            private global::System.Data.DataColumn columnIsFilestreamEnabled;

            private SQLServerRowChangeEventHandler sqlServerRowChanging;
            private SQLServerRowChangeEventHandler sqlServerRowChanged;
            private SQLServerRowChangeEventHandler sqlServerRowDeleting;
            private SQLServerRowChangeEventHandler sqlServerRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SQLServerDataTable()
            {
                this.TableName = "SQLServer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SQLServerDataTable(global::System.Data.DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SQLServerDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context)
            {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InstanceNameColumn
            {
                get
                {
                    return this.columnInstanceName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceHandleColumn
            {
                get
                {
                    return this.columnResourceHandle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InstanceIDColumn
            {
                get
                {
                    return this.columnInstanceID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsSelectedColumn
            {
                get
                {
                    return this.columnIsSelected;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsMSSearchSelectedColumn
            {
                get
                {
                    return this.columnIsMSSearchSelected;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsAgSelectedColumn
            {
                get
                {
                    return this.columnIsAgSelected;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsAnalysisSelectedColumn
            {
                get
                {
                    return this.columnIsAnalysisSelected;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsFileStreamSelectedColumn
            {
                get
                {
                    return this.columnIsFileStreamSelected;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModeColumn
            {
                get
                {
                    return this.columnMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceStateColumn
            {
                get
                {
                    return this.columnResourceState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsOlapInstalledColumn
            {
                get
                {
                    return this.columnIsOlapInstalled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OlapDataDirectoryPathColumn
            {
                get
                {
                    return this.columnOlapDataDirectoryPath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MasterDBDataPathColumn
            {
                get
                {
                    return this.columnMasterDBDataPath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MasterDBLogPathColumn
            {
                get
                {
                    return this.columnMasterDBLogPath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDetailMonitoringEnabledColumn
            {
                get
                {
                    return this.columnIsDetailMonitoringEnabled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsStorageValidColumn
            {
                get
                {
                    return this.columnIsStorageValid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsMSSearchInstalledColumn
            {
                get
                {
                    return this.columnIsMSSearchInstalled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDeepDiscoverySuccessColumn
            {
                get
                {
                    return this.columnIsDeepDiscoverySuccess;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SQLVersionColumn
            {
                get
                {
                    return this.columnSQLVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsFilestreamInstalledColumn
            {
                get
                {
                    return this.columnIsFilestreamInstalled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsFilestreamEnabledColumn
            {
                get
                {
                    return this.columnIsFilestreamEnabled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SQLServerRow this[int index]
            {
                get
                {
                    return ((SQLServerRow)(this.Rows[index]));
                }
            }

            public event SQLServerRowChangeEventHandler SQLServerRowChanging
            {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.sqlServerRowChanging += (value);
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.sqlServerRowChanging -= (value);
                }
            }

            public event SQLServerRowChangeEventHandler SQLServerRowChanged
            {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.sqlServerRowChanged += (value);
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.sqlServerRowChanged -= (value);
                }
            }

            public event SQLServerRowChangeEventHandler SQLServerRowDeleting
            {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.sqlServerRowDeleting += (value);
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.sqlServerRowDeleting -= (value);
                }
            }

            public event SQLServerRowChangeEventHandler SQLServerRowDeleted
            {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.sqlServerRowDeleted += (value);
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.sqlServerRowDeleted -= (value);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSQLServerRow(SQLServerRow row)
            {
                this.Rows.Add(row);
            }
        }
    }
}
