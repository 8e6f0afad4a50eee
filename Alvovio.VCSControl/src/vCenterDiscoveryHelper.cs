using System;
using System.Data;
using System.Xml;

using CCCommonInterfaces;

namespace Alvovio.VCSControl
{
    /// <summary>
    /// Reads the vCenter Server inventory into the VCenterDiscoveryRepository that every instance
    /// shares. The inventory is the XML file named by the VCENTER_INVENTORY setting: nested
    /// elements named by their managed object type (Folder, Datacenter, ClusterComputeResource,
    /// HostSystem, ResourcePool, VirtualApp, VirtualMachine) with ref and name attributes; a
    /// VirtualMachine also has hostName, ipAddress, guestFamily and toolsStatus.
    /// That file is the vCenter inventory stand-in (stubs/vcenter): no vCenter Server is queried.
    /// </summary>
    public class vCenterDiscoveryHelper : CStep
    {
        static VCenterDiscoveryRepository discoveryRepository = null;

        public vCenterDiscoveryHelper()
        {
            if (discoveryRepository == null)
            {
                discoveryRepository = new VCenterDiscoveryRepository();
                // VMs of another domain are refused unless this is set (by the solution's input).
                discoveryRepository.DomainCheck.AddDomainCheckRow(false);
            }
            m_dsStepRep = discoveryRepository;
        }

        public override int GetDataRW(ref DataSet o_pdsStepDS)
        {
            if (discoveryRepository.vCenterData.Rows.Count == 0)
            {
                DiscoverInventory();
            }
            return base.GetDataRW(ref o_pdsStepDS);
        }

        /// <summary>
        /// Reads the inventory again, in place of what was read before.
        /// </summary>
        private void DiscoverInventory()
        {
            GetLogObject().LogFunctionEntry("DiscoverInventory");
            discoveryRepository.VirtualMachine.Clear();
            discoveryRepository.vCenterData.Clear();
            try
            {
                XmlDocument inventory = new XmlDocument();
                inventory.Load(Environment.GetEnvironmentVariable("VCENTER_INVENTORY"));
                AddInventoryObject(inventory.DocumentElement, null);
            }
            catch (Exception exp)
            {
                GetLogObject().LogError("DiscoverInventory", exp.Message);
            }
            GetLogObject().LogFunctionExit("DiscoverInventory");
        }

        private void AddInventoryObject(XmlElement inventoryObject, string parentReference)
        {
            string reference = inventoryObject.GetAttribute("ref");
            string name = inventoryObject.GetAttribute("name");

            discoveryRepository.vCenterData.AddvCenterDataRow(reference, name, inventoryObject.LocalName, parentReference);
            if (inventoryObject.LocalName == "VirtualMachine")
            {
                // guestFamily is windowsGuest, linuxGuest, ...
                string guestFamily = inventoryObject.GetAttribute("guestFamily");
                string platform = guestFamily.StartsWith("windows") ? "Windows" : guestFamily.StartsWith("linux") ? "Linux" : "Other";
                discoveryRepository.VirtualMachine.AddVirtualMachineRow(reference, inventoryObject.GetAttribute("hostName"), name,
                    inventoryObject.GetAttribute("ipAddress"), inventoryObject.GetAttribute("toolsStatus"), platform, 0);
            }

            foreach (XmlNode child in inventoryObject.ChildNodes)
            {
                if (child is XmlElement)
                {
                    AddInventoryObject((XmlElement)child, reference);
                }
            }
        }
    }
}
