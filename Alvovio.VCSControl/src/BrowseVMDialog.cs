/*
 * Shows a modal tree of the vCenter inventory where the user checks Windows virtual machines, and
 * hands back the checked ones as HostDetails entries. OnLoad runs LoadVirtualMachinesView, which
 * reads the discovery data set and marks VMs outside the local machine's domain with ErrorCode 2.
 * It then builds each VM's chain of ancestors through AddVCenterDataNode, keying every node by its
 * ReferenceValue. Check events cascade down to children and up to parents, and BeforeCheck with
 * IsVmOkForInstallSelect keeps VMs that have an error code or no host name from being checked. On
 * OK the tree is walked, and each checked VM node is looked up again by node name to fill
 * selectedVMs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Management;
using System.Windows.Forms;

using CCCommonInterfaces;
using LogFrmWork;
using System.Web.Services.Protocols;
using Alvovio.Installer.Common;


namespace Alvovio.VCSControl
{
    /// <summary>
    /// SetLogObject must be called before ShowDialog, because loading logs through _logContext
    /// without a null check; SelectedMachines holds results only after OK has been clicked.
    /// </summary>
    public class BrowseVMDialog : Form, IBrowseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelVMSelection;
        /// <summary>
        /// Each node's Name holds its row's ReferenceValue and its Tag holds the row's Type;
        /// Nodes.Find and every VirtualMachine table lookup in this class depend on both.
        /// </summary>
        private ValtarenTreeView treeViewVMSelection;
        private System.Windows.Forms.TextBox textBoxVMDetails;
        private System.Windows.Forms.Label labelVMDetails;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private ILogContext _logContext;
        
        /// <summary>
        /// The three repository fields are static, so every instance of the dialog shares the
        /// helper, the discovery data and the page attributes.
        /// </summary>
        static vCenterDiscoveryHelper discoveryObj = new vCenterDiscoveryHelper();
        /// <summary>
        /// Assigned by LoadVirtualMachinesView; the check, select and OK handlers read it, so they
        /// rely on the load having run first.
        /// </summary>
        static VCenterDiscoveryRepository discoveryRepository = null;
        static BrowseVMDialogRepository pageRepository = new BrowseVMDialogRepository();
        /// <summary>
        /// When non-null, VMs whose short host name matches a row here are left out of the tree
        /// entirely.
        /// </summary>
        HostSelectionPageRepository.SelectedHostDetailsDataTable selectedHosts;

        /// <summary>
        /// Selected virtual machines by the user in the dialog.
        /// </summary>
        ArrayList selectedVMs = new ArrayList();

        /// <summary>
        /// enum used to get the icon index for the different nodes.
        /// </summary>
        enum TreeViewIcon:int
        {
            /// <summary>
            /// VCenter is 0, which is also the tree's default ImageIndex, so a node whose type
            /// SetNodeIcon does not match shows the vCenter image.
            /// </summary>
            VCenter,
            DataCenter,
            Folder,
            Cluster,
            VM,
            VM_Bad,
            ResourcePool,
            VirtualApp,
            OfflineVM,
            HostSystem
        };

        /// <summary>
        /// Holds whether the node is part of the domain or not
        /// which decides if allow selection for nodes out of domain
        /// </summary>
        bool isCurrentNodeInDomain = false;

        public BrowseVMDialog()
        {
            InitializeComponent();
            // Adds a PageAttributes row to the shared repository on every construction;
            // SetReloadVirtualMachines reads and writes only row 0.
            pageRepository.PageAttributes.AddPageAttributesRow(true);

            // Images must be added in the same order as the TreeViewIcon values, because those
            // values are used as indexes; the tenth image, Server_alert, is what HostSystem (9)
            // shows.
            imageList.Images.Add(Resources.VCenter);
            imageList.Images.Add(Resources.Datacenter);
            imageList.Images.Add(Resources.Folder);
            imageList.Images.Add(Resources.Cluster);
            imageList.Images.Add(Resources.VM);
            imageList.Images.Add(Resources.VM_Bad);
            imageList.Images.Add(Resources.Resource_pool);
            imageList.Images.Add(Resources.Virtual_App);
            imageList.Images.Add(Resources.OfflineVm);
            imageList.Images.Add(Resources.Server_alert);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelVMSelection = new System.Windows.Forms.Label();
            this.treeViewVMSelection = new ValtarenTreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.textBoxVMDetails = new System.Windows.Forms.TextBox();
            this.labelVMDetails = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelVMSelection
            // 
            this.labelVMSelection.AutoSize = true;
            this.labelVMSelection.Location = new System.Drawing.Point(9, 9);
            this.labelVMSelection.Name = "labelVMSelection";
            this.labelVMSelection.Size = new System.Drawing.Size(120, 13);
            this.labelVMSelection.TabIndex = 0;
            this.labelVMSelection.Text = "Select virtual machines:";
            // 
            // treeViewVMSelection
            // 
            this.treeViewVMSelection.CheckBoxes = true;
            this.treeViewVMSelection.ImageIndex = 0;
            this.treeViewVMSelection.ImageList = this.imageList;
            this.treeViewVMSelection.Location = new System.Drawing.Point(12, 25);
            this.treeViewVMSelection.Name = "treeViewVMSelection";
            this.treeViewVMSelection.SelectedImageIndex = 0;
            this.treeViewVMSelection.ShowNodeToolTips = true;
            this.treeViewVMSelection.Size = new System.Drawing.Size(556, 238);
            this.treeViewVMSelection.TabIndex = 1;
            this.treeViewVMSelection.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewVMSelection_AfterCheck);
            this.treeViewVMSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewVMSelection_AfterSelect);
            this.treeViewVMSelection.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewVMSelection_BeforeCheck);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // textBoxVMDetails
            // 
            this.textBoxVMDetails.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxVMDetails.Location = new System.Drawing.Point(12, 291);
            this.textBoxVMDetails.Multiline = true;
            this.textBoxVMDetails.Name = "textBoxVMDetails";
            this.textBoxVMDetails.ReadOnly = true;
            this.textBoxVMDetails.Size = new System.Drawing.Size(556, 38);
            this.textBoxVMDetails.TabIndex = 2;
            // 
            // labelVMDetails
            // 
            this.labelVMDetails.AutoSize = true;
            this.labelVMDetails.Location = new System.Drawing.Point(9, 273);
            this.labelVMDetails.Name = "labelVMDetails";
            this.labelVMDetails.Size = new System.Drawing.Size(122, 13);
            this.labelVMDetails.TabIndex = 6;
            this.labelVMDetails.Text = "Virtual machines details:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(412, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(493, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // BrowseVMDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(580, 379);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelVMDetails);
            this.Controls.Add(this.textBoxVMDetails);
            this.Controls.Add(this.treeViewVMSelection);
            this.Controls.Add(this.labelVMSelection);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseVMDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "vCenter Server Browser";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Hide the ShowDialog function from Form
        /// </summary>
        new public void ShowDialog()
        {
            // The default functionality is to return DialogResult based on the user clicking
            // OK or Cancel buttons. Hence we hide the function.
            base.ShowDialog();
        }
        
        public void SetLogObject(ILogContext context)
        {
            _logContext = context;
        }

        public void SetReloadVirtualMachines(bool bRreload)
        {
            // A row is added only when the table is empty, so row 0 exists for the assignment
            // below.
            if (pageRepository.PageAttributes.Count == 0)
            {
                pageRepository.PageAttributes.AddPageAttributesRow(bRreload);
            }

            pageRepository.PageAttributes[0].ReloadVirtualMachines = bRreload;
        }

		/// <summary>
		/// Returns the list of VMs selected by the user.
		/// </summary>
		/// <returns>ArrayList</returns>
        public ArrayList SelectedMachines()
        {
            // Returns the same list instance each time; btnOK_Click clears and refills it on every
            // OK.
            return selectedVMs;
        }

        public void SetSelectedSystems(HostSelectionPageRepository.SelectedHostDetailsDataTable selectedHosts)
        {
            this.selectedHosts = selectedHosts;
        }

        protected override void OnLoad(EventArgs e)
        {
            _logContext.LogFunctionEntry(System.Reflection.MethodBase.GetCurrentMethod().Name);
            base.OnLoad(e);

            try
            {
                // Exceptions that escape the load are logged at info level and the dialog still
                // opens, possibly with an empty tree.
                LoadVirtualMachinesView();
            }
            catch (Exception exp)
            {
                _logContext.LogInfo(System.Reflection.MethodBase.GetCurrentMethod().Name, exp.Message);
            }            
            
            _logContext.LogFunctionExit(System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public void LoadVirtualMachinesView()
        {
            _logContext.LogFunctionEntry(System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Clears details left over from an earlier selection.
                textBoxVMDetails.Text = "";

                DataSet dsVCProperties = null;
                discoveryObj.GetDataRW(ref dsVCProperties);

                // If the returned data set is not a VCenterDiscoveryRepository this is null, the
                // next line throws, and the catch below logs it; the tree keeps its old nodes
                // because it is cleared only later.
                discoveryRepository = dsVCProperties as VCenterDiscoveryRepository;

                _logContext.LogInfo(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("{0} VMs retrieved from vCenter Server", discoveryRepository.VirtualMachine.Count.ToString()));
                
                // GetHostDomain also sets isCurrentNodeInDomain, so it must run before the check
                // below.
                string mEnrollHostDomain = GetHostDomain();

                // Enrollment host is a standalone machine, so do not allow vms out of its domain
                if (!isCurrentNodeInDomain)
                {
                    // With an empty domain, and multi-domain off, only VMs whose host name has no
                    // dot (empty vmDomain) or equals the local machine name escape ErrorCode 2.
                    mEnrollHostDomain = "";
                }

                _logContext.LogInfo(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("Current domain is {0}", mEnrollHostDomain));

                // Only Windows VMs are kept, sorted by VMName, so within each parent the VM nodes
                // are added in name order.
                string selectFilter = string.Format("Platform = 'Windows'");

                VCenterDiscoveryRepository.VirtualMachineRow[] filteredVMs = discoveryRepository.VirtualMachine.Select(selectFilter, "VMName") as 
                                                                             VCenterDiscoveryRepository.VirtualMachineRow[];

                treeViewVMSelection.Nodes.Clear();

                foreach (VCenterDiscoveryRepository.VirtualMachineRow vmRow in filteredVMs)
                {
                    string vmDomain = "";

                    // For HostName "vm1.x.y" the split gives ["vm1","x","y"], vmDomain becomes
                    // "x.y" and computername becomes "vm1".
                    string[] hostSplit = vmRow.HostName.Split(new char[] { '.' });

                    if (hostSplit.Length > 1)
                    {
                        // Get the domain name without the host name
                        vmDomain = vmRow.HostName.Substring(hostSplit[0].Length + 1);
                    }

                    HostSelectionPageRepository.SelectedHostDetailsRow selectedHost = null;

                    if (selectedHosts != null)
                    {
                        // For an empty HostName, Split returns one empty string, so computername
                        // and vmDomain are both empty.
                        string computername = vmRow.HostName.Substring(0, hostSplit[0].Length);

                        selectedHost = selectedHosts.FindByHostName(computername);
                    }

                    if (selectedHost == null)
                    {
                        // The VM is flagged only if all three hold: multi-domain is off, the
                        // domain differs ignoring case, and the full host name differs from the
                        // local machine name; row 0 of DomainCheck must exist.
                        if (!discoveryRepository.DomainCheck[0].AllowMultiDomain
                            && string.Compare(vmDomain, mEnrollHostDomain, true) != 0
                            && string.Compare(vmRow.HostName, Environment.MachineName, true) != 0)
                        {
                            // The flag is written into the shared row, so SetNodeIcon greys the
                            // VM, IsVmOkForInstallSelect blocks its checkbox and AfterSelect
                            // explains it.
                            vmRow.ErrorCode = 2;
                        }
                    
                        AddVirtualMachineInView(vmRow);
                    }
                }
            }
            catch (Exception exp)
            {
                _logContext.LogError(System.Reflection.MethodBase.GetCurrentMethod().Name, exp.Message);
            }
            _logContext.LogFunctionExit(System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void AddVirtualMachineInView(VCenterDiscoveryRepository.VirtualMachineRow vmRow)
        {
            try
            {
                // Finds the inventory row with the same ReferenceValue; a VM with no such row
                // never appears in the tree.
                string virtualMachineReference = string.Format("ReferenceValue = '{0}'", vmRow.ReferenceValue);

                VCenterDiscoveryRepository.vCenterDataRow[] vCenterDataRows = discoveryRepository.vCenterData.Select(virtualMachineReference, "Name") as 
                                                                              VCenterDiscoveryRepository.vCenterDataRow[];

                if (vCenterDataRows.Length > 0)
                {
                    AddVCenterDataNode(vCenterDataRows[0], vmRow.HostName, vmRow.ErrorCode);
                }
            }
            catch (Exception exp)
            {
                _logContext.LogError(System.Reflection.MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }

        private void AddVCenterDataNode(VCenterDiscoveryRepository.vCenterDataRow vCenterDataRow, string hostName, int errorCode)
        {
            // The key search covers the whole tree, so an ancestor shared by several VMs is
            // created only once.
            TreeNode[] treeNodes = treeViewVMSelection.Nodes.Find(vCenterDataRow.ReferenceValue, true);
            if (treeNodes.Length > 0)
            {
                return;
            }

            if (!vCenterDataRow.IsParentNull() && vCenterDataRow.Parent.Length > 0)
            {
                string parentReferenceValue = string.Format("ReferenceValue = '{0}'", vCenterDataRow.Parent);

                VCenterDiscoveryRepository.vCenterDataRow[] parentRows = discoveryRepository.vCenterData.Select(parentReferenceValue) as 
                                                                         VCenterDiscoveryRepository.vCenterDataRow[];
                
                if (parentRows.Length > 0)
                {
                    // Recursion adds ancestors first, so the Find on the next line can locate the
                    // parent; for VM, folder, datacenter, root, the nodes are added root,
                    // datacenter, folder, VM.
                    AddVCenterDataNode(parentRows[0], hostName, errorCode);
                    TreeNode[] parentNodes = treeViewVMSelection.Nodes.Find(parentRows[0].ReferenceValue, true);

                    string nodeText = FormatNodeText(vCenterDataRow, hostName);
                    
                    // Add(key, text) sets the node's Name to the ReferenceValue, which later
                    // lookups use.
                    TreeNode node = parentNodes[0].Nodes.Add(vCenterDataRow.ReferenceValue, nodeText);
                     node.Tag = vCenterDataRow.Type;
                    // hostName and errorCode are passed unchanged up the ancestor chain, but only
                    // a VirtualMachine node uses them.
                    SetNodeIcon(ref node, vCenterDataRow.Type, hostName, errorCode);
                }
            }
            else
            {
                // This is the node belonging to vCenter, since no parents exist
                string nodeText = FormatNodeText(vCenterDataRow, hostName);
                TreeNode vCenterNode = treeViewVMSelection.Nodes.Add(vCenterDataRow.ReferenceValue, nodeText);

                vCenterNode.Tag = vCenterDataRow.Type;
                vCenterNode.ImageIndex = vCenterNode.SelectedImageIndex = (int)TreeViewIcon.VCenter;
            }
        }

        /// <summary>
        /// Based upon the type set the appropriate icon for the node.
        /// </summary>
        /// <param name="node">TreeNode</param>
        /// <param name="type">Type</param>
        private void SetNodeIcon(ref TreeNode node, string type, string hostname, int errorCode)
        {
            // An unmatched type leaves the node's ImageIndex at -1, so the tree's default index 0
            // applies.
            switch (type)
            {
                case "Datacenter":
                    node.ImageIndex = node.SelectedImageIndex = (int)TreeViewIcon.DataCenter;
                    break;

                case "Folder":
                    node.ImageIndex = node.SelectedImageIndex = (int)TreeViewIcon.Folder;
                    break;

                case "ClusterComputeResource":
                    node.ImageIndex = node.SelectedImageIndex = (int)TreeViewIcon.Cluster;
                    break;

                case "VirtualMachine":
                    // Uses the same rule as IsVmOkForInstallSelect: a nonzero error code or an
                    // empty host name gives the greyed VM_Bad icon.
                    node.ImageIndex = node.SelectedImageIndex = (errorCode == 0) && (hostname.Length > 0) ? (int)TreeViewIcon.VM : (int)TreeViewIcon.VM_Bad;
                    if (node.ImageIndex == (int)TreeViewIcon.VM_Bad)
                    {
                        node.ForeColor = Color.Gray;
                    }
                    break;

                case "ResourcePool":
                    node.ImageIndex = node.SelectedImageIndex = (int)TreeViewIcon.ResourcePool;
                    break;

                case "VirtualApp":
                    node.ImageIndex = node.SelectedImageIndex = (int)TreeViewIcon.VirtualApp;
                    break;

                case "HostSystem":
                    node.ImageIndex = node.SelectedImageIndex = (int)TreeViewIcon.HostSystem;
                    break;
            }
        }

        private string FormatNodeText(VCenterDiscoveryRepository.vCenterDataRow vCenterDataRow, string hostName)
        {
            string nodeText = "";
            // Both branches return Name, so the text is the inventory name for every type and
            // hostName does not affect it.
            if (vCenterDataRow.Type == "VirtualMachine")
            {
                nodeText = vCenterDataRow.Name;
            }
            else
            {
                nodeText = vCenterDataRow.Name;
            }

            return nodeText;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _logContext.LogFunctionEntry(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Clearing first keeps a repeated OK from adding duplicates; Close follows without
            // setting DialogResult.
            selectedVMs.Clear();
            StoreSelectedVirtualMachines();

            Close();
            _logContext.LogFunctionExit(System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Iterates over the tree view and traverses in an in-order fashion to get the selected virtual machines. 
        /// </summary>
        private bool StoreSelectedVirtualMachines()
        {
            bool selectionSuccessful = false;
            
            // An empty tree returns false; btnOK_Click ignores the result.
            if (treeViewVMSelection.Nodes.Count < 1)
            {
                return selectionSuccessful;
            }

            // The first node present will be the vCenter server node.
            StoreSelectedVirtualMachine(treeViewVMSelection.Nodes[0]);
            selectionSuccessful = true;

            return selectionSuccessful;
        }

        /// <summary>
        /// Stores the selected virtual machine in the selectedVMs ArrayList.
        /// </summary>
        /// <param name="treeNode">TreeNode</param>
        private void StoreSelectedVirtualMachine(TreeNode treeNode)
        {
            // Every node gets a Tag in AddVCenterDataNode, so Tag is not null here; only checked
            // VM nodes are stored.
            if (treeNode.Checked && string.Compare(treeNode.Tag.ToString(), "VirtualMachine") == 0)
            {
                string virtualMachineReference = string.Format("ReferenceValue = '{0}'", treeNode.Name);

                // The node's Name is the VM's ReferenceValue; a checked VM with no matching row is
                // skipped.
                VCenterDiscoveryRepository.VirtualMachineRow[] virtualMachineRow = discoveryRepository.VirtualMachine.Select(virtualMachineReference) as 
                                                                                    VCenterDiscoveryRepository.VirtualMachineRow[];

                string hostName = "";

                if (virtualMachineRow.Length > 0)
                {
                    hostName = virtualMachineRow[0].HostName;
                    HostDetails hd = new HostDetails();
                    hd.hostName = hostName;
                    hd.vmName = virtualMachineRow[0].VMName;
                    selectedVMs.Add(hd);
                }
            }

            // Visiting the first child and then the next sibling reaches every node depth-first,
            // and starting from Nodes[0] also covers the other top-level nodes through NextNode.
            if (treeNode.Nodes.Count > 0)
            {
                StoreSelectedVirtualMachine(treeNode.Nodes[0]);
            }

            if (treeNode.NextNode != null)
            {
                StoreSelectedVirtualMachine(treeNode.NextNode);
            }
        }

        /// <summary>
        /// Returns the domain of the local machine.
        /// </summary>
        private string GetHostDomain()
        {
            string enrollmentHostDomain = "";
            try
            {
                // Reads Win32_ComputerSystem through WMI, which reports the machine's DomainRole
                // and Domain.
                ManagementObjectSearcher mngObjectSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystem");

                foreach (ManagementObject ms in mngObjectSearcher.Get())
                {
                    // Only ever sets the flag to true, so once set it stays true for this dialog
                    // instance.
                    if (ms["DomainRole"].ToString() != "2" && ms["DomainRole"].ToString() != "0") // 2 - Standalone Server and 0 - Standalone Workstation
                        isCurrentNodeInDomain = true;

                    // Get domain of the machine 
                    enrollmentHostDomain = ms["Domain"].ToString();
                    // Only the first returned instance is used.
                    break;
                }
            }
            catch (ManagementException)
            {
                // Fall back to the domain name of the current user
                enrollmentHostDomain = System.Environment.UserDomainName;
            }

            // After a WMI failure the user's domain is returned and isCurrentNodeInDomain is left
            // unchanged.
            return enrollmentHostDomain;
        }

        private void treeViewVMSelection_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checked changes made in code report TreeViewAction.Unknown, so the cascades below do
            // not re-enter this handler.
            if (e.Action != TreeViewAction.Unknown)
            {
                CheckAllChildNodes(e.Node, e.Node.Checked);
                SynchParentNode(e.Node, e.Node.Checked);
            }
        }

        private void CheckAllChildNodes(TreeNode treeNode, bool check)
        {
            // Checking goes through IsVmOkForInstallSelect, while unchecking is always applied;
            // BeforeCheck also fires for these changes made in code.
            if (!(treeNode.Checked))
            {
                if (IsVmOkForInstallSelect(treeNode))
                {
                    treeNode.Checked = check;
                }
            }
            else
            {
                treeNode.Checked = check;
            }

            foreach (TreeNode childNode in treeNode.Nodes)
            {
                CheckAllChildNodes(childNode, check);
            }
        }

        private void SynchParentNode(TreeNode treeNode, bool check)
        {
            TreeNode parentNode;

            // Checking a node checks every ancestor up to the root; ancestors pass BeforeCheck
            // because they have no VirtualMachine row.
            if (check)
            {
                parentNode = treeNode.Parent;
                while (parentNode != null)
                {
                    parentNode.Checked = true;

                    parentNode = parentNode.Parent;
                }
            }
            else
            {
                // Unchecking clears the parent only when none of its children is still checked,
                // then repeats one level up; unchecking the last checked VM in a folder clears the
                // folder, and the datacenter too if the folder's siblings are unchecked.
                parentNode = treeNode.Parent;
                if (parentNode != null)
                {
                    bool unCheckParentNode = true;

                    foreach (TreeNode childNode in parentNode.Nodes)
                    {
                        if (childNode.Checked == true)
                        {
                            unCheckParentNode = false;
                            break;
                        }
                    }

                    if (unCheckParentNode)
                    {
                        parentNode.Checked = false;
                        SynchParentNode(parentNode, check);
                    }
                }
            }
        }

        /// <summary>
        /// Check that if the user selected a proper VM in the tree.
        /// If the user selects a vm which has some errors then the VM details part should inform about it.
        /// Also the VM should not be allowed to get checked.  
        /// </summary>
        /// <param name="e">TreeViewCancelEventArgs</param>
        private void treeViewVMSelection_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Only a change to checked can be cancelled; unchecking is always allowed.
            if(e.Node.Checked == false)
            {
                // Avoid checking the VM if there is some problem with the same
                // Cancels the event thus conveying that further check should not be done
                // for this node
                if(!IsVmOkForInstallSelect(e.Node))
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks if a node is valid for the installation.
        /// </summary>
        /// <param name="node">TreeNode</param>
        /// <returns>bool</returns>
        private bool IsVmOkForInstallSelect(TreeNode node)
        {
            bool result = true;
            
            string virtualMachineReference = node.Name;
            string selectFilter = string.Format("ReferenceValue = '{0}'", virtualMachineReference);

            VCenterDiscoveryRepository.VirtualMachineRow[] virtualMachineRow = discoveryRepository.VirtualMachine.Select(selectFilter) as 
                                                                                    VCenterDiscoveryRepository.VirtualMachineRow[];

            // Nodes with no VirtualMachine row (folders, datacenters and the like) are always
            // allowed.
            if (virtualMachineRow.Length > 0)
            {
                if (virtualMachineRow[0].ErrorCode != 0
                    || virtualMachineRow[0].HostName.Length == 0)
                {
                    _logContext.LogInfo(System.Reflection.MethodBase.GetCurrentMethod().Name, "Non Zero error code for VM");
                    result = false;
                }
            }

            return result;
        }

        private void treeViewVMSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a node that is not a VM leaves the details box empty.
            textBoxVMDetails.Text = "";

            string virtualMachineReference = string.Format("ReferenceValue = '{0}'", e.Node.Name);

            VCenterDiscoveryRepository.VirtualMachineRow[] virtualMachineRow = discoveryRepository.VirtualMachine.Select(virtualMachineReference) as 
                                                                                    VCenterDiscoveryRepository.VirtualMachineRow[];

            if (virtualMachineRow.Length > 0)
            {
                string displayHostName = virtualMachineRow[0].HostName.Length > 0 ? virtualMachineRow[0].HostName : "Not Available";
                string displayIP = virtualMachineRow[0].IP.Length > 0 ? virtualMachineRow[0].IP : "Not Available";
                string errorString = "";

                // ErrorCode 2 is the other-domain flag set in LoadVirtualMachinesView; any other
                // code shows the VMware Tools status instead.
                if (virtualMachineRow[0].ErrorCode == 2)
                {
                    errorString = "VM is in another Domain.";
                }
                else
                {
                    errorString = "VMware Tools Status: ";
                    switch (virtualMachineRow[0].vmwareTools)
                    {
                        case "guestToolsRunning":
                            errorString += "OK.";
                            break;

                        case "guestToolsNeedUpgrade":
                            errorString += "Older version installed.";
                            break;

                        case "guestToolsNotRunning":
                            errorString += "Not Running.";
                            break;

                        case "guestToolsNotInstalled":
                            errorString += "Not Installed.";
                            break;
                        default:
                            errorString += "Unknown.";
                            break;
                    }
                }

                // Convey VM is not supportable if error occurrs or HostName not aquired
                if (virtualMachineRow[0].ErrorCode != 0
                    || virtualMachineRow[0].HostName.Length < 1)
                {
                    // For a flagged VM named "vm1.x.y" the box reads "Host Name: vm1.x.y", then on
                    // a new line "VM is in another Domain. Cannot be selected for install."
                    errorString += " Cannot be selected for install.";
                }

                textBoxVMDetails.Text = string.Format("Host Name: {0}{1}{2}", displayHostName, Environment.NewLine, errorString);
            }
        }

    }
}
