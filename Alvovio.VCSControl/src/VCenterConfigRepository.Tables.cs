/*
 * Defines table types for VCenterConfigRepository, plus InstallMode's row, event arguments and
 * handler delegate. Each table constructor names the table and, for every table except FilePath,
 * adds typed columns. Each Add...Row method appends one row whose values follow the order of those
 * columns. SRMDetails is the only table here that overrides row creation, so only its rows come
 * back as a typed class; the other tables hold plain DataRow objects.
 */
using System;
using System.Data;

namespace Alvovio.VCSControl {
    /// <summary>
    ///The tables of VCenterConfigRepository besides InstallMode, with the columns InitializeRepository fills.
    ///</summary>
    public partial class VCenterConfigRepository {

        /// <summary>
        /// Has no column accessors, so values are read through the DataRow indexer by column name.
        /// </summary>
        public class InstallModeRow : DataRow {

            internal InstallModeRow(DataRowBuilder rb) : 
                    base(rb) {
            }
        }

        /// <summary>
        /// Pairs the row with the DataRowAction applied to it, for handlers of type
        /// InstallModeRowChangeEventHandler.
        /// </summary>
        public class InstallModeRowChangeEvent : EventArgs {

            private InstallModeRow eventRow;

            private DataRowAction eventAction;

            public InstallModeRowChangeEvent(InstallModeRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InstallModeRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void InstallModeRowChangeEventHandler(object sender, InstallModeRowChangeEvent e);

        public class FilePathDataTable : DataTable {

            /// <summary>
            /// Adds no columns, so the table holds only the columns later added to its Columns
            /// collection.
            /// </summary>
            public FilePathDataTable() {
                this.TableName = "FilePath";
            }

            /// <summary>
            /// Takes only the name of the given table; its columns and rows are not carried over.
            /// </summary>
            internal FilePathDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }
        }

        public class PluginRegisterDataTable : DataTable {

            public PluginRegisterDataTable() {
                this.TableName = "PluginRegister";
                this.Columns.Add("Register", typeof(bool));
            }

            internal PluginRegisterDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public void AddPluginRegisterRow(bool Register) {
                // Rows.Add with an object array builds a plain DataRow, filling columns by
                // position; Register is the only column here.
                this.Rows.Add(new object[] { Register });
            }
        }

        public class vCenterInventoryDataTable : DataTable {

            public vCenterInventoryDataTable() {
                this.TableName = "vCenterInventory";
                // The order of these three columns is the order AddvCenterInventoryRow relies on.
                this.Columns.Add("Discovered", typeof(bool));
                this.Columns.Add("Refresh", typeof(bool));
                this.Columns.Add("WindowsOnly", typeof(bool));
            }

            internal vCenterInventoryDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public void AddvCenterInventoryRow(bool Discovered, bool Refresh, bool WindowsOnly) {
                // Values go in by position, so (true, false, true) sets Discovered true, Refresh
                // false and WindowsOnly true.
                this.Rows.Add(new object[] { Discovered, Refresh, WindowsOnly });
            }
        }

        /// <summary>
        /// Uses the same table name and column as BrowseVMDialogRepository's PageAttributes, but as
        /// a separate type whose rows are plain DataRow objects.
        /// </summary>
        public class PageAttributesDataTable : DataTable {

            public PageAttributesDataTable() {
                this.TableName = "PageAttributes";
                this.Columns.Add("ReloadVirtualMachines", typeof(bool));
            }

            internal PageAttributesDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public void AddPageAttributesRow(bool ReloadVirtualMachines) {
                this.Rows.Add(new object[] { ReloadVirtualMachines });
            }
        }

        public class vCenterDetailsDataTable : DataTable {

            public vCenterDetailsDataTable() {
                this.TableName = "vCenterDetails";
                this.Columns.Add("vCenterIP", typeof(string));
                // vCenterPort is a string column, so the port is stored as text, not as a number.
                this.Columns.Add("vCenterPort", typeof(string));
                this.Columns.Add("vCenterUser", typeof(string));
                this.Columns.Add("vCenterPassword", typeof(string));
                this.Columns.Add("vCenterVersion", typeof(string));
            }

            internal vCenterDetailsDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public void AddvCenterDetailsRow(string vCenterIP, string vCenterPort, string vCenterUser, string vCenterPassword, string vCenterVersion) {
                // The five arguments map by position onto the five columns, in the order the
                // constructor added them.
                this.Rows.Add(new object[] { vCenterIP, vCenterPort, vCenterUser, vCenterPassword, vCenterVersion });
            }
        }

        public class GuestStateDataTable : DataTable {

            public GuestStateDataTable() {
                this.TableName = "GuestState";
                this.Columns.Add("IsGuest", typeof(bool));
            }

            internal GuestStateDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public void AddGuestStateRow(bool IsGuest) {
                this.Rows.Add(new object[] { IsGuest });
            }
        }

        public class HostInfoDataTable : DataTable {

            public HostInfoDataTable() {
                this.TableName = "HostInfo";
                this.Columns.Add("IsVirtualMachine", typeof(bool));
            }

            internal HostInfoDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public void AddHostInfoRow(bool IsVirtualMachine) {
                this.Rows.Add(new object[] { IsVirtualMachine });
            }
        }

        public class SRMDetailsDataTable : DataTable {

            public SRMDetailsDataTable() {
                this.TableName = "SRMDetails";
                this.Columns.Add("AppHaConsoleIP", typeof(string));
                this.Columns.Add("AppHaConsoleUser", typeof(string));
                this.Columns.Add("AppHaConsolePassword", typeof(string));
                // ConfigureSRM is the fourth column and the only bool in this table.
                this.Columns.Add("ConfigureSRM", typeof(bool));
            }

            internal SRMDetailsDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row an SRMDetailsRow. An index
            /// past Count throws IndexOutOfRangeException.
            /// </summary>
            public SRMDetailsRow this[int index] {
                get {
                    return ((SRMDetailsRow)(this.Rows[index]));
                }
            }

            public SRMDetailsRow AddSRMDetailsRow(string AppHaConsoleIP, string AppHaConsoleUser, string AppHaConsolePassword, bool ConfigureSRM) {
                // NewRow returns an SRMDetailsRow through the override below. ItemArray then fills
                // the four columns by position before the row is added.
                SRMDetailsRow rowSRMDetailsRow = ((SRMDetailsRow)(this.NewRow()));
                rowSRMDetailsRow.ItemArray = new object[] { AppHaConsoleIP, AppHaConsoleUser, AppHaConsolePassword, ConfigureSRM };
                this.Rows.Add(rowSRMDetailsRow);
                return rowSRMDetailsRow;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SRMDetailsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(SRMDetailsRow);
            }
        }

        public class SRMDetailsRow : DataRow {

            internal SRMDetailsRow(DataRowBuilder rb) : 
                    base(rb) {
            }

            /// <summary>
            /// A null passed to AddSRMDetailsRow is stored as DBNull, and this cast then throws
            /// InvalidCastException.
            /// </summary>
            public string AppHaConsoleIP {
                get {
                    return ((string)(this["AppHaConsoleIP"]));
                }
                set {
                    this["AppHaConsoleIP"] = value;
                }
            }

            public string AppHaConsoleUser {
                get {
                    return ((string)(this["AppHaConsoleUser"]));
                }
                set {
                    this["AppHaConsoleUser"] = value;
                }
            }

            public string AppHaConsolePassword {
                get {
                    return ((string)(this["AppHaConsolePassword"]));
                }
                set {
                    this["AppHaConsolePassword"] = value;
                }
            }
        }

        public class GuestDetailsDataTable : DataTable {

            public GuestDetailsDataTable() {
                this.TableName = "GuestDetails";
                this.Columns.Add("GuestName", typeof(string));
                this.Columns.Add("GuestIP", typeof(string));
                this.Columns.Add("GuestPlatform", typeof(string));
                // GuestName, GuestIP and GuestPlatform are strings and IsSupported is a bool, in
                // that order, matching AddGuestDetailsRow.
                this.Columns.Add("IsSupported", typeof(bool));
            }

            internal GuestDetailsDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public void AddGuestDetailsRow(string GuestName, string GuestIP, string GuestPlatform, bool IsSupported) {
                this.Rows.Add(new object[] { GuestName, GuestIP, GuestPlatform, IsSupported });
            }
        }

        public class SkipPluginRegistrationDataTable : DataTable {

            public SkipPluginRegistrationDataTable() {
                this.TableName = "SkipPluginRegistration";
                // Skip is the table's single bool column, filled by AddSkipPluginRegistrationRow.
                this.Columns.Add("Skip", typeof(bool));
            }

            internal SkipPluginRegistrationDataTable(DataTable table) {
                this.TableName = table.TableName;
            }

            internal void InitVars() {
            }

            public void AddSkipPluginRegistrationRow(bool Skip) {
                this.Rows.Add(new object[] { Skip });
            }
        }
    }
}
