/*
 * Wizard page that collects an ApplicationHA console host name or IP address, a user name and a
 * password. GetDataRW hands the wizard a static UserInputPageRepository. OnWizardNext validates
 * the three fields and writes them into row 0 of SRMDetails in the repository obtained from
 * VCenterConfig.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using CCCommonInterfaces;
using FormContainer;
using LogFrmWork;
using Alvovio.Widgets;
using Alvovio.Installer.Common;

namespace Alvovio.VCSControl
{
    public class SRMInputPage : WizardPageStep
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The expression requires a leading letter or digit, followed by letters, digits, hyphens,
        /// dots or underscores.
        /// </summary>
        private ConstrainedTextBox textBoxAppHAConsoleIP;
        private System.Windows.Forms.TextBox textBoxAppHAConsolePassword;
        private System.Windows.Forms.TextBox textBoxAppHAConsoleUser;

        string strAppHAConsoleIp = "";
        string strAppHAConsoleUser = "";
        string strAppHAConsolePassword = "";

        /// <summary>
        /// Static, so every instance of this page returns the same data set from GetDataRW.
        /// </summary>
        static UserInputPageRepository pageRepository = new UserInputPageRepository();
        
        public SRMInputPage()
        {
            InitializeComponent();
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
            this.textBoxAppHAConsoleIP = new ConstrainedTextBox();
            this.textBoxAppHAConsolePassword = new System.Windows.Forms.TextBox();
            this.textBoxAppHAConsoleUser = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label labelAppControlServerIp = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelAppControlPassword = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelAppControlUser = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelAppControlServerIp
            // 
            labelAppControlServerIp.AutoSize = true;
            labelAppControlServerIp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelAppControlServerIp.Location = new System.Drawing.Point(6, 10);
            labelAppControlServerIp.Name = "labelAppControlServerIp";
            labelAppControlServerIp.Size = new System.Drawing.Size(189, 13);
            labelAppControlServerIp.TabIndex = 9;
            labelAppControlServerIp.Text = "ApplicationHA Console Hostname / IP:";
            // 
            // labelAppControlPassword
            // 
            labelAppControlPassword.AutoSize = true;
            labelAppControlPassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelAppControlPassword.Location = new System.Drawing.Point(138, 62);
            labelAppControlPassword.Name = "labelAppControlPassword";
            labelAppControlPassword.Size = new System.Drawing.Size(57, 13);
            labelAppControlPassword.TabIndex = 13;
            labelAppControlPassword.Text = "Password:";
            // 
            // labelAppControlUser
            // 
            labelAppControlUser.AutoSize = true;
            labelAppControlUser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelAppControlUser.Location = new System.Drawing.Point(133, 36);
            labelAppControlUser.Name = "labelAppControlUser";
            labelAppControlUser.Size = new System.Drawing.Size(63, 13);
            labelAppControlUser.TabIndex = 12;
            labelAppControlUser.Text = "User Name:";
            // 
            // textBoxAppHAConsoleIP
            // 
            this.textBoxAppHAConsoleIP.Beep = false;
            this.textBoxAppHAConsoleIP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAppHAConsoleIP.IsOnlyASCIIAllowed = false;
            this.textBoxAppHAConsoleIP.Location = new System.Drawing.Point(201, 7);
            this.textBoxAppHAConsoleIP.Name = "textBoxAppHAConsoleIP";
            this.textBoxAppHAConsoleIP.RegularExpression = "^[a-zA-Z0-9][a-zA-Z0-9-\\._]*$";
            this.textBoxAppHAConsoleIP.Size = new System.Drawing.Size(230, 20);
            this.textBoxAppHAConsoleIP.TabIndex = 1;
            // 
            // textBoxAppHAConsolePassword
            // 
            this.textBoxAppHAConsolePassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAppHAConsolePassword.Location = new System.Drawing.Point(201, 59);
            this.textBoxAppHAConsolePassword.Name = "textBoxAppHAConsolePassword";
            this.textBoxAppHAConsolePassword.Size = new System.Drawing.Size(230, 20);
            this.textBoxAppHAConsolePassword.TabIndex = 3;
            this.textBoxAppHAConsolePassword.UseSystemPasswordChar = true;
            // 
            // textBoxAppHAConsoleUser
            // 
            this.textBoxAppHAConsoleUser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAppHAConsoleUser.Location = new System.Drawing.Point(201, 33);
            this.textBoxAppHAConsoleUser.Name = "textBoxAppHAConsoleUser";
            this.textBoxAppHAConsoleUser.Size = new System.Drawing.Size(230, 20);
            this.textBoxAppHAConsoleUser.TabIndex = 2;
            // 
            // SRMInputPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxAppHAConsolePassword);
            this.Controls.Add(this.textBoxAppHAConsoleUser);
            this.Controls.Add(labelAppControlPassword);
            this.Controls.Add(labelAppControlUser);
            this.Controls.Add(this.textBoxAppHAConsoleIP);
            this.Controls.Add(labelAppControlServerIp);
            this.Name = "SRMInputPage";
            this.Size = new System.Drawing.Size(462, 319);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region IWizardPage
        
        // IWizardPage --> Function is called to get the DataRow used by the step
        public override int GetDataRW(ref DataSet o_pdsStepDS)
        {
            o_pdsStepDS = pageRepository;

            return 0;
        }

        // IWizardPage --> Function called when an installation Step is Activated
        public override bool OnSetActive()
        {
            bool ret = base.OnSetActive();

            GetLogObject().LogFunctionEntry(MethodBase.GetCurrentMethod().Name);

            GetLogObject().LogFunctionExit(MethodBase.GetCurrentMethod().Name);

            return ret;
        }

        public override int OnWizardNext()
        {
            GetLogObject().LogFunctionEntry(MethodBase.GetCurrentMethod().Name);

            try
            {
                // Get the data entered by the user in the textboxes
                strAppHAConsoleIp = textBoxAppHAConsoleIP.Text.Trim();
                strAppHAConsoleUser = textBoxAppHAConsoleUser.Text.Trim();
                // The password is not trimmed, so leading and trailing spaces are kept.
                strAppHAConsolePassword = textBoxAppHAConsolePassword.Text;

                VCenterConfig mVcenterConfig = new VCenterConfig();

                DataSet dsVCProperties = null;
                // This local hides the static pageRepository field; the values go to the
                // VCenterConfig repository, not to the one GetDataRW returns.
                VCenterConfigRepository pageRepository = null;

                mVcenterConfig.GetDataRW(ref dsVCProperties);
                pageRepository = dsVCProperties as VCenterConfigRepository;

                // Any empty field, or a user name containing a space, is rejected: "a b" splits
                // into two parts.
                if (strAppHAConsoleIp.Length == 0 || strAppHAConsoleUser.Length == 0 || strAppHAConsolePassword.Length == 0
                    || (strAppHAConsoleUser.Split(' ').Length > 1))
                {
                    GetGuiContainer().ShowMessage(null, Strings.Error_InvalidSRMInput, "", enumMSGFLAGS.MB_OK, enumMSGDEFAULTBTN.MB_BUTTON1, enumMSGICON.MB_ICONERROR, "", null);
                    // Returns -1 without calling base.OnWizardNext.
                    return -1;
                }

                // Row 0 must exist; otherwise the exception is logged as fatal and
                // base.OnWizardNext still runs.
                pageRepository.SRMDetails[0].AppHaConsoleUser = strAppHAConsoleUser;
                pageRepository.SRMDetails[0].AppHaConsoleIP = strAppHAConsoleIp;
                pageRepository.SRMDetails[0].AppHaConsolePassword = strAppHAConsolePassword;

            }
            catch (Exception exc)
            {
                GetLogObject().LogFatalError(MethodBase.GetCurrentMethod().Name, exc.Message);
            }
            GetLogObject().LogFunctionExit(MethodBase.GetCurrentMethod().Name);
            return base.OnWizardNext();
        }

        #endregion

      
    }
}
