/*
 * Implements one wizard page that collects a server address, port and login credentials through a
 * single credentials control and keeps them in a page repository dataset. Showing the page copies
 * the first repository row into the control when the repository's reset flag asks for it. Pressing
 * Next validates the control, compares it with the stored row, writes it back only when something
 * differs and records the changed state for the wizard. GetDataRW hands the same repository object
 * to the wizard framework, so the values saved here are the ones other steps read.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alvovio.CCF.UMIFramework;
using Alvovio.CCF.UMIFramework.CredentialPageFramework;

namespace Alvovio.VCS.AgentPack
{ 
	/// <summary>
	/// The page owns one repository instance for its whole lifetime, and every read and write goes
	/// through row 0 of its CredentialsInput table.
	/// </summary>
	public class CredentialsInputPage  : FormContainer.WizardPageStep
        {       
        private CredentialsInputPageRepository PageData;       
        private const string _defaultBrokerPort = "14159"; // default broker port for agent pack
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        
     
        private Alvovio.CCF.Controls.UserCredentialsControl userCredentialsControl;
        
        
        /// <summary>
        /// The control is built before the repository so that PopulatePage, which runs later from
        /// OnSetActive, always has both to work with.
        /// </summary>
        public CredentialsInputPage()
        {
            InitializeComponent();
            PageData = new CredentialsInputPageRepository();
            PageData.InitializeRepository();
        }

        // all wizard pages are supposed to implemented this method.
        // the return code is supposed to be BPC_CHANGEPAGE_OK for all back, next buttons
        public override int GetDataRW(ref DataSet o_pdsStepDS)
        {
            // Passes the live repository out by reference, not a copy, so later edits on this page
            // are visible through the returned dataset.
            o_pdsStepDS = PageData;
            return (int)BPConfPageOpCode.BPC_CHANGEPAGE_OK;
        }

        /// <summary>
        /// Only copies stored values into the control when the RePopulatePage flag is set;
        /// otherwise the control keeps whatever the user last typed.
        /// </summary>
        public override bool OnSetActive()
        {
            bool bRePopulateRequired = PageData.PageResetInfo[0].RePopulatePage;
            if (bRePopulateRequired)
            {

                //Get the credentials and populate the user name and password

                PopulatePage();
            }
            return base.OnSetActive();
        }

        /// <summary>
        /// With an empty CredentialsInput table the control keeps its designer defaults, but the
        /// flag is still cleared.
        /// </summary>
        private void PopulatePage()
        {
            if (PageData.CredentialsInput.Count > 0)
            {
                userCredentialsControl.PMIP = PageData.CredentialsInput[0].PMIP;
                // The port is stored as text in the row and converted here; SaveRepository
                // converts it back with ToString.
                userCredentialsControl.PMPort = Int32.Parse(PageData.CredentialsInput[0].PMPort);
                userCredentialsControl.IsLoggedInUser = PageData.CredentialsInput[0].UseLoggedinUser;
                userCredentialsControl.UserName = PageData.CredentialsInput[0].User;
                userCredentialsControl.DomainName = PageData.CredentialsInput[0].Domain;
                userCredentialsControl.DomainType = PageData.CredentialsInput[0].DomainType;
                // When the logged-in user option is set, the stored password is left out and the
                // control's password is not touched.
                if (!PageData.CredentialsInput[0].UseLoggedinUser)
                {
                    userCredentialsControl.Password = PageData.CredentialsInput[0].Password;
                }

            }
            
            // Clearing the flag stops the next OnSetActive from overwriting the user's edits with
            // stored values.
            PageData.PageResetInfo[0].RePopulatePage = false;
        }

        //return BPC_CHANGEPAGE_OK to go to next page. Any other return code would halt things from progressing
        public override int OnWizardNext()
        {
           
            // A veto code keeps the wizard on this page after ValidateInput has already shown its
            // message.
            if (!ValidateInput())
                return (int)BPConfPageOpCode.BPC_CHANGEPAGE_VETO;
            
            // The result is also stored in PageDataChanged so other steps reading the repository
            // can tell whether the credentials changed.
            PageData.PageResetInfo[0].PageDataChanged = IsRepopulateRequired();
            if (PageData.PageResetInfo[0].PageDataChanged)
            {
                SaveRepository();
            }

			//capture credential info in case of NextButton pressed by user:
			if(PageData.CredInputData.Count<=0)
			{
				// Adds a row only once, passing the whole CredentialsInput table as its single
				// value.
				PageData.CredInputData.AddCredInputDataRow((object)PageData.CredentialsInput);
			}

            return base.OnWizardNext();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.userCredentialsControl = new Alvovio.CCF.Controls.UserCredentialsControl();
            this.SuspendLayout();
            // 
            // userCredentialsControl
            // 
            this.userCredentialsControl.DefaultDomainTypes = new string[] {
        "unixpwd",
        "nt",
        "nis",
        "nisplus",
        "vx",
        "ldap",
        "pam"};
            this.userCredentialsControl.DomainName = "EXAMPLEDOM01";
            this.userCredentialsControl.DomainType = "nt";
            this.userCredentialsControl.IsLoggedInUser = true;
            this.userCredentialsControl.Location = new System.Drawing.Point(0, 0);
            this.userCredentialsControl.Name = "userCredentialsControl";
            this.userCredentialsControl.Password = "";
            this.userCredentialsControl.PMIP = "";
            this.userCredentialsControl.PMPort = 14151;
            this.userCredentialsControl.Size = new System.Drawing.Size(394, 274);
            this.userCredentialsControl.TabIndex = 0;
            this.userCredentialsControl.UserName = "Administrator";
            // 
            // CredentialsInputPage
            // 
            this.Controls.Add(this.userCredentialsControl);
            this.Name = "CredentialsInputPage";
            this.Size = new System.Drawing.Size(462, 319);
            this.ResumeLayout(false);

        }
        #endregion

        #region PageExceptionHanlding

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so the user sees one message
        /// at a time.
        /// </summary>
        private bool ValidateInput()
        {
            //Will return false if any of the user input validations fail else true.
            if (userCredentialsControl.PMIP.Length == 0)
            {
                AgentpackConfiguration.umiMsgBox.ShowMessage("Err_1001_PMIPEMPTY", Messages.Err_1001_PMIPEMPTY);
                return false;
            }

            if (!ValidateIP(userCredentialsControl.PMIP))
            {
                AgentpackConfiguration.umiMsgBox.ShowMessage("Err_1005_IPFORMAT", Messages.Err_1005_IPFORMAT);
                return false;
            }

            if (userCredentialsControl.PMPort <= 0)
            {
                AgentpackConfiguration.umiMsgBox.ShowMessage("Err_1007_PMPORT", Messages.Err_1007_PMPORT);
                return false;
            }

            // User name, password and domain are only required when the logged-in user option is
            // off.
            if (!userCredentialsControl.IsLoggedInUser)
            {
                if (userCredentialsControl.UserName.Length == 0)
                {
                    AgentpackConfiguration.umiMsgBox.ShowMessage("Err_1008_USEREMPTY", Messages.Err_1008_USEREMPTY);
                    return false;
                }

                if (userCredentialsControl.Password.Length == 0)
                {
                    AgentpackConfiguration.umiMsgBox.ShowMessage("Err_1006_PASSWDEMPTY", Messages.Err_1006_PASSWDEMPTY);
                    return false;
                }

                if (userCredentialsControl.DomainName.Length == 0)
                {
                    AgentpackConfiguration.umiMsgBox.ShowMessage("Err_1004_DOMAINEMPTY", Messages.Err_1004_DOMAINEMPTY);
                    return false;
                }
            }

            return true;
        }        

        /// <summary>
        /// Rewrites row 0 in place when it exists, otherwise adds the first row with the same
        /// values in the table's column order.
        /// </summary>
        private void SaveRepository()
        {
            //Populate data repository with user input from UI.
            if (PageData.CredentialsInput.Count > 0)
            {
                PageData.CredentialsInput[0].PMIP = userCredentialsControl.PMIP;
                PageData.CredentialsInput[0].PMPort = userCredentialsControl.PMPort.ToString();
                PageData.CredentialsInput[0].UseLoggedinUser = userCredentialsControl.IsLoggedInUser;
                PageData.CredentialsInput[0].User = userCredentialsControl.UserName;
                PageData.CredentialsInput[0].Password = userCredentialsControl.Password;
                PageData.CredentialsInput[0].Domain = userCredentialsControl.DomainName;
                PageData.CredentialsInput[0].DomainType = userCredentialsControl.DomainType;              
                // The broker address always mirrors the server IP, and the broker port is always
                // the fixed constant rather than anything the user typed.
                PageData.CredentialsInput[0].AuthBrokerIP = userCredentialsControl.PMIP;
                PageData.CredentialsInput[0].AuthBrokerPort = _defaultBrokerPort;
            }
            else
            {
                PageData.CredentialsInput.AddCredentialsInputRow(userCredentialsControl.PMIP, userCredentialsControl.PMPort.ToString(),
                                                        userCredentialsControl.DomainName, userCredentialsControl.UserName,
                                                        userCredentialsControl.Password, userCredentialsControl.DomainType, userCredentialsControl.PMIP, _defaultBrokerPort, userCredentialsControl.IsLoggedInUser);
            }
        }

        /// <summary>
        /// Reports whether the control differs from the stored row; any difference at all means the
        /// repository is saved again.
        /// </summary>
        private bool IsRepopulateRequired()
        {
            if (PageData.CredentialsInput.Count > 0)
            {
                if (!PageData.CredentialsInput[0].PMIP.Equals(userCredentialsControl.PMIP))
                {
                    return true;
                }


                // The comparison is on text, so a stored "014151" against a control value of 14151
                // (shown as "14151") counts as changed.
                if (!PageData.CredentialsInput[0].PMPort.Equals(userCredentialsControl.PMPort.ToString()))
                {
                    return true;
                }

                if (PageData.CredentialsInput[0].UseLoggedinUser != userCredentialsControl.IsLoggedInUser)
                {
                    return true;
                }

                // With the logged-in user option on, differences in user, password, domain or
                // domain type are ignored. For example, changing only the domain name then returns
                // false.
                if (!userCredentialsControl.IsLoggedInUser)
                {
                    if (!PageData.CredentialsInput[0].User.Equals(userCredentialsControl.UserName))
                    {
                        return true;
                    }

                    if (!PageData.CredentialsInput[0].Password.Equals(userCredentialsControl.Password))
                    {
                        return true;
                    }


                    if (!PageData.CredentialsInput[0].Domain.Equals(userCredentialsControl.DomainName))
                    {
                        return true;
                    }


                    if (!PageData.CredentialsInput[0].DomainType.Equals(userCredentialsControl.DomainType))
                    {
                        return true;
                    }
                }



            }
            else
            {
                // No stored row yet always counts as a change, so the first Next always saves.
                return true;
            }
            return false;
        }

        #endregion

        private bool ValidateIP(string IPAddr)
        {
            Regex re = new Regex(@"[0-9]+[.][0-9]+[.][0-9]+[.][0-9]+");
            if (!re.IsMatch(IPAddr))
            {
                return false;
            }
            if (IPAddr.Equals("0.0.0.0") || IPAddr.Equals("255.255.255.255"))
            {
                return false;
            }
            return true;
        }
    }
}
