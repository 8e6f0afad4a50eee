/*
 * Runs the VM browser dialog and the SRM input page outside the wizard engine. PageContext
 * supplies logging, language and a message box that records every text shown. The static
 * constructor points VCENTER_INVENTORY at an inventory file beside the test binaries unless it is
 * already set, and Rediscover has the discovery helper read that file again before each browser
 * test. Private controls are reached through Field by their field names and driven as a user
 * would. Saved input is read back through VCenterConfig, and one test runs the engine as a
 * separate process and checks its log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alvovio.Installer.Common;
using Alvovio.VCSControl;
using CCCommonInterfaces;
using LogFrmWork;
using Xunit;

namespace VCSControl.Tests
{
    /// <summary>Context and message box of a page run outside the engine; the box records its texts.</summary>
    class PageContext : IContextInfo, ICCGUIStepContainer
    {
        /// <summary>
        /// Holds every text passed to ShowMessage, in order; the tests compare it with the expected
        /// errors or check that it is empty.
        /// </summary>
        public List<string> Messages = new List<string>();
        public ILogContext GetLogObject() { return new CLogContext(null, 0); }
        public ICCGUIStepContainer GetGuiContainer() { return this; }
        public IStep GetSolnPlugin() { return null; }
        public int GetLCID() { return 1033; }
        public object GetStepInfo(long lStepKey) { return null; }
        public void OnGUIEvent(IStep objStep, enumGUIEvent enumEvt) { }
        public void SetContext(IContextInfo objCtxt) { }
        public enumMSGResults ShowMessage(object objOwner, string strMsg, string strCaption, enumMSGFLAGS flags, enumMSGDEFAULTBTN defBtn, enumMSGICON icon, string strHelpLink, object objExtra)
        {
            Messages.Add(strMsg);
            // The box always answers OK, so a page that asks a question goes on as if it were
            // confirmed.
            return enumMSGResults.OK;
        }
        public int ShowPage(IStep objStep, ArrayList arrLHSPanel) { return 0; }
        public void Finish() { }
        public void UpdateStatus(string strStatus) { }
        public void UpdateStatus(string strStatus, Bitmap bmpIcon) { }
        public void UpdateProgressStatus(string strStatus) { }
    }

    public class VCenterTests
    {
        static VCenterTests()
        {
            if (Environment.GetEnvironmentVariable("VCENTER_INVENTORY") == null)
            {
                // Set only when absent, so a run can supply another inventory; the path is
                // relative to the test binaries.
                Environment.SetEnvironmentVariable("VCENTER_INVENTORY", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../stubs/vcenter/inventory.xml"));
            }
        }

        static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by its exact name; if the field is renamed, GetField
            // returns null and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static TreeNode Node(TreeView tree, string text)
        {
            // Searches the whole tree depth first and returns the first node with that text, or
            // null.
            return Flatten(tree.Nodes).FirstOrDefault(n => n.Text == text);
        }

        static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Flatten(node.Nodes))
                    yield return child;
            }
        }

        /// <summary>Has the inventory read afresh, as the dialog's GetDataRW does while none has been read.</summary>
        static VCenterDiscoveryRepository Rediscover()
        {
            vCenterDiscoveryHelper helper = new vCenterDiscoveryHelper();
            DataSet ds = null;
            // The first call supplies the DataSet; the second, made after vCenterData has been
            // emptied, is the one that reads the inventory.
            helper.GetDataRW(ref ds);
            ((VCenterDiscoveryRepository)ds).vCenterData.Clear();
            helper.GetDataRW(ref ds);
            return (VCenterDiscoveryRepository)ds;
        }

        /// <summary>Opens the dialog as a program would, without blocking; returns its tree.</summary>
        static TreeView OpenBrowser(BrowseVMDialog dialog, params string[] selected)
        {
            HostSelectionPageRepository hosts = new HostSelectionPageRepository();
            foreach (string host in selected)
                hosts.SelectedHostDetails.AddSelectedHostDetailsRow(host);
            dialog.SetLogObject(new CLogContext(null, 0));
            dialog.SetSelectedSystems(hosts.SelectedHostDetails);
            // Show, unlike ShowDialog, returns at once, so the test keeps running with the dialog
            // open.
            dialog.Show();
            return Field<TreeView>(dialog, "treeViewVMSelection");
        }

        [Fact]
        public void BrowseVMs_ListsWindowsVMsInTheirTree_SkipsSelected_ReturnsChecked()
        {
            Rediscover();
            using (BrowseVMDialog dialog = new BrowseVMDialog())
            {
                TreeView tree = OpenBrowser(dialog, "APP02");

                // Windows VMs only, the already selected APP02 left out, each under its inventory parents.
                Assert.Equal(new[] { "BILL-DB", "FIN-APP", "NEW-VM", "SQL01", "WEB01" },
                    Flatten(tree.Nodes).Where(n => (string)n.Tag == "VirtualMachine").Select(n => n.Text).OrderBy(t => t));
                // FullPath joins the node texts from the root with the tree's separator, which is
                // swapped for / before comparing.
                Assert.Equal("vcenter01.corp.example/DC-East/Cluster-Prod/Finance/Billing/BILL-DB", Node(tree, "BILL-DB").FullPath.Replace(tree.PathSeparator, "/"));

                // A VM without a host name is grey and cannot be checked.
                TreeNode newVm = Node(tree, "NEW-VM");
                Assert.Equal(Color.Gray, newVm.ForeColor);
                newVm.Checked = true;
                // The dialog undoes the check, so Checked reads false right after it is set.
                Assert.False(newVm.Checked);

                Node(tree, "WEB01").Checked = true;
                Node(tree, "BILL-DB").Checked = true;
                Field<Button>(dialog, "btnOK").PerformClick();

                // Each selected machine pairs the host name recorded for the VM with the VM's own
                // name, for example billdb with BILL-DB.
                Assert.Equal(new[] { "billdb/BILL-DB", "web01/WEB01" },
                    dialog.SelectedMachines().Cast<HostDetails>().Select(h => h.hostName + "/" + h.vmName).OrderBy(t => t));
            }
        }

        [Fact]
        public void BrowseVMs_OtherDomainIsGreyUnlessMultiDomainAllowed()
        {
            // The repository from the first read is the one changed below; each pass re-reads the
            // inventory before its setting is applied.
            VCenterDiscoveryRepository repository = Rediscover();
            // This machine is in no domain: only single-label host names are in its domain.
            foreach (bool allowMultiDomain in new[] { false, true })
            {
                Rediscover();
                repository.DomainCheck[0].AllowMultiDomain = allowMultiDomain;
                using (BrowseVMDialog dialog = new BrowseVMDialog())
                {
                    TreeNode finApp = Node(OpenBrowser(dialog), "FIN-APP");
                    finApp.Checked = true;
                    // FIN-APP stays checked only when multiple domains are allowed, and its row's
                    // ErrorCode is then 0 instead of 2.
                    Assert.Equal(allowMultiDomain, finApp.Checked);
                    Assert.Equal(allowMultiDomain ? 0 : 2, repository.VirtualMachine.Select("VMName = 'FIN-APP'").Cast<VCenterDiscoveryRepository.VirtualMachineRow>().Single().ErrorCode);
                }
            }
            // Resets the setting so that later tests start with multiple domains off.
            repository.DomainCheck[0].AllowMultiDomain = false;
        }

        static SRMInputPage NewSRMPage(PageContext context, string host, string user, string password)
        {
            SRMInputPage page = new SRMInputPage();
            page.SetContext(context);
            // Fills the private text boxes directly; the caller then calls OnWizardNext as the
            // wizard would.
            Field<TextBox>(page, "textBoxAppHAConsoleIP").Text = host;
            Field<TextBox>(page, "textBoxAppHAConsoleUser").Text = user;
            Field<TextBox>(page, "textBoxAppHAConsolePassword").Text = password;
            return page;
        }

        [Theory]
        [InlineData("console01", "corp admin", "secret")]
        public void SRMInput_InvalidInputShowsErrorAndStays(string host, string user, string password)
        {
            PageContext context = new PageContext();
            // This input is refused: OnWizardNext returns -1 to keep the page and shows exactly
            // one message, the resource error text.
            Assert.Equal(-1, NewSRMPage(context, host, user, password).OnWizardNext());
            Assert.Equal(new[] { Strings_Error_InvalidSRMInput() }, context.Messages);
        }

        static string Strings_Error_InvalidSRMInput()
        {
            // The expected text is read from the assembly's internal resource class, so the check
            // matches whatever text the resources give; an empty text would make the comparison
            // prove nothing, so it is rejected first.
            string text = (string)typeof(SRMInputPage).Assembly.GetType("Alvovio.VCSControl.Strings")
                .GetProperty("Error_InvalidSRMInput", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.False(string.IsNullOrEmpty(text));
            return text;
        }

        [Fact]
        public void SRMInput_ValidInputIsSavedInVCenterConfig()
        {
            PageContext context = new PageContext();
            // The saved host loses its surrounding spaces while the password keeps its leading
            // space, as the read-back below shows.
            Assert.Equal(0, NewSRMPage(context, " console01.corp.example ", "admin", " pass word").OnWizardNext());
            Assert.Empty(context.Messages);

            DataSet ds = null;
            new VCenterConfig().GetDataRW(ref ds);
            VCenterConfigRepository.SRMDetailsRow srm = ((VCenterConfigRepository)ds).SRMDetails[0];
            Assert.Equal(new[] { "console01.corp.example", "admin", " pass word" }, new[] { srm.AppHaConsoleIP, srm.AppHaConsoleUser, srm.AppHaConsolePassword });
        }

        [Fact]
        public void SRMSolution_RunsItsPageAndSavesVCenterConfigThroughTheEngine()
        {
            string log = Path.Combine(Path.GetTempPath(), "vCenterSRMInput.log");
            // Deleted first, so the final check sees only a log written by this run.
            File.Delete(log);
            ProcessStartInfo start = new ProcessStartInfo("mono", "CommonCnfgMain.exe -s vCenterSRM-Solution.xml -q");
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process engine = Process.Start(start))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot stall
                // the engine while the test waits.
                string output = engine.StandardOutput.ReadToEnd();
                Assert.True(engine.WaitForExit(60000));
                Assert.Equal(0, engine.ExitCode);
                Assert.Contains("Page: Console", output);
            }
            Assert.Contains("<SRMDetails>", File.ReadAllText(log));
        }

        [Fact]
        public void SRMInput_HostBoxRefusesCharactersOutsideItsPattern()
        {
            TextBox host = Field<TextBox>(NewSRMPage(new PageContext(), "", "", ""), "textBoxAppHAConsoleIP");
            MethodInfo onKeyPress = typeof(TextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            // Each character goes through the box's protected OnKeyPress, and only unhandled ones
            // are appended; "-a b-1." gives "ab-1.", so the leading hyphen and the space are
            // refused and the later hyphen is accepted.
            foreach (char c in "-a b-1.")
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                onKeyPress.Invoke(host, new object[] { e });
                if (!e.Handled)
                    host.AppendText(c.ToString());
            }
            Assert.Equal("ab-1.", host.Text);
        }
    }
}
