/*
 * Holds three tables, which the constructor adds to the DataSet and exposes through typed
 * properties. VirtualMachine rows carry six string columns and an int ErrorCode. vCenterData rows
 * carry a reference, name and type, plus a Parent that can be DBNull. DomainCheck holds one bool
 * flag. Each table overrides NewRowFromBuilder and GetRowType, so NewRow and the indexers return
 * typed rows, and each Add...Row method fills those rows by column position.
 */
using System;
using System.Data;

namespace Alvovio.VCSControl
{
    /// <summary>
    /// What vCenterDiscoveryHelper found on the vCenter Server: the inventory objects
    /// (vCenterData, linked through Parent), the virtual machines and whether VMs of another
    /// domain may be chosen (DomainCheck row 0).
    /// </summary>
    public class VCenterDiscoveryRepository : DataSet
    {
        /// <summary>
        /// The three tables are created at declaration, so the constructor only needs to attach
        /// them.
        /// </summary>
        private VirtualMachineDataTable tableVirtualMachine = new VirtualMachineDataTable();
        private vCenterDataDataTable tablevCenterData = new vCenterDataDataTable();
        private DomainCheckDataTable tableDomainCheck = new DomainCheckDataTable();

        public VCenterDiscoveryRepository()
        {
            this.DataSetName = "VCenterDiscoveryRepository";
            this.Namespace = "http://tempuri.org/VCenterDiscoveryRepository.xsd";
            this.Tables.Add(tableVirtualMachine);
            this.Tables.Add(tablevCenterData);
            this.Tables.Add(tableDomainCheck);
        }

        public VirtualMachineDataTable VirtualMachine
        {
            get { return tableVirtualMachine; }
        }

        public vCenterDataDataTable vCenterData
        {
            get { return tablevCenterData; }
        }

        public DomainCheckDataTable DomainCheck
        {
            get { return tableDomainCheck; }
        }

        public class VirtualMachineDataTable : DataTable
        {
            public VirtualMachineDataTable()
            {
                this.TableName = "VirtualMachine";
                // Columns are added in this order: ReferenceValue first, then HostName, VMName,
                // IP, vmwareTools and Platform. ErrorCode comes seventh, and
                // AddVirtualMachineRow's ItemArray depends on this order.
                foreach (string column in new string[] { "ReferenceValue", "HostName", "VMName", "IP", "vmwareTools", "Platform" })
                {
                    this.Columns.Add(column, typeof(string));
                }
                // ErrorCode is the only non-string column, so its value must convert to int or
                // Rows.Add throws.
                this.Columns.Add("ErrorCode", typeof(int));
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public VirtualMachineRow AddVirtualMachineRow(string ReferenceValue, string HostName, string VMName, string IP, string vmwareTools, string Platform, int ErrorCode)
            {
                VirtualMachineRow row = (VirtualMachineRow)this.NewRow();
                row.ItemArray = new object[] { ReferenceValue, HostName, VMName, IP, vmwareTools, Platform, ErrorCode };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VirtualMachineRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(VirtualMachineRow);
            }
        }

        public class VirtualMachineRow : DataRow
        {
            internal VirtualMachineRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// These accessors only read. Values come in through AddVirtualMachineRow, and a column
            /// left DBNull makes its getter throw InvalidCastException.
            /// </summary>
            public string ReferenceValue { get { return (string)this["ReferenceValue"]; } }
            public string HostName { get { return (string)this["HostName"]; } }
            public string VMName { get { return (string)this["VMName"]; } }
            public string IP { get { return (string)this["IP"]; } }
            public string vmwareTools { get { return (string)this["vmwareTools"]; } }

            /// <summary>
            /// Unlike the string columns, ErrorCode can be changed after the row is added.
            /// </summary>
            public int ErrorCode
            {
                get { return (int)this["ErrorCode"]; }
                set { this["ErrorCode"] = value; }
            }
        }

        public class vCenterDataDataTable : DataTable
        {
            public vCenterDataDataTable()
            {
                this.TableName = "vCenterData";
                // All four columns are strings, added in the order AddvCenterDataRow fills them.
                foreach (string column in new string[] { "ReferenceValue", "Name", "Type", "Parent" })
                {
                    this.Columns.Add(column, typeof(string));
                }
            }

            public vCenterDataRow AddvCenterDataRow(string ReferenceValue, string Name, string Type, string Parent)
            {
                vCenterDataRow row = (vCenterDataRow)this.NewRow();
                // ItemArray fills ReferenceValue, Name, Type and Parent by position. Passing null
                // for Parent stores DBNull.
                row.ItemArray = new object[] { ReferenceValue, Name, Type, Parent };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vCenterDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vCenterDataRow);
            }
        }

        public class vCenterDataRow : DataRow
        {
            internal vCenterDataRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string ReferenceValue { get { return (string)this["ReferenceValue"]; } }
            public string Name { get { return (string)this["Name"]; } }
            public string Type { get { return (string)this["Type"]; } }
            /// <summary>
            /// Throws InvalidCastException on DBNull, so check IsParentNull first on a row that has
            /// no parent.
            /// </summary>
            public string Parent { get { return (string)this["Parent"]; } }

            public bool IsParentNull()
            {
                // True when Parent holds DBNull, which a null Parent passed to AddvCenterDataRow
                // produces.
                return this.IsNull("Parent");
            }
        }

        public class DomainCheckDataTable : DataTable
        {
            public DomainCheckDataTable()
            {
                this.TableName = "DomainCheck";
                this.Columns.Add("AllowMultiDomain", typeof(bool));
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row a DomainCheckRow. Reading
            /// row 0 of an empty table throws IndexOutOfRangeException.
            /// </summary>
            public DomainCheckRow this[int index]
            {
                get { return (DomainCheckRow)this.Rows[index]; }
            }

            public DomainCheckRow AddDomainCheckRow(bool AllowMultiDomain)
            {
                DomainCheckRow row = (DomainCheckRow)this.NewRow();
                // The single value goes by position into AllowMultiDomain.
                row.ItemArray = new object[] { AllowMultiDomain };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DomainCheckRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DomainCheckRow);
            }
        }

        public class DomainCheckRow : DataRow
        {
            internal DomainCheckRow(DataRowBuilder rb) : base(rb)
            {
            }

            public bool AllowMultiDomain
            {
                // The column has no default, so a row whose value was never set holds DBNull, and
                // this cast then throws InvalidCastException.
                get { return (bool)this["AllowMultiDomain"]; }
                set { this["AllowMultiDomain"] = value; }
            }
        }
    }
}
