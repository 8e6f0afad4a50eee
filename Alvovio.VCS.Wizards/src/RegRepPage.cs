/*
 * Wizard page where the user picks, from the shared drives that the SQL wizard step reports, the
 * mount point for the registry replication data. On activation it loads the shared wizard dataset
 * once, refills the drop-down list, and restores the saved choice or falls back to the first
 * drive. Both a selection change and Next write the choice into the first RegRepVolume row.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using FormContainer;

namespace Alvovio.VCS.Wizards
{
    public class RegRepPage : WizardPageStep
    {
        SQLWizardStepRep sqlWizardStepRep;
        private System.ComponentModel.IContainer components;
        private Button browseBtn;
        private Label folderLocationLabel;
        private Label regRepInfoLabel;
        private ComboBox regRepFolderPath;
        private Label regRepRecomendLabel;
        private SQLWizardStep sqlWizardStep = new SQLWizardStep();

        public RegRepPage()
        {
            InitializeComponent();
        }

        public override bool OnSetActive()
        {
         
            // The dataset is fetched only on the first activation. Later visits reuse the same
            // object, so a path chosen earlier survives Back and Next.
            if(sqlWizardStepRep == null)
            {
                DataSet ds = null;
                sqlWizardStep.GetDataRW(ref ds);
                sqlWizardStepRep = ds as SQLWizardStepRep;                
            }

            browseBtn.Visible = false;
            
            // The list is cleared and refilled on every activation, so it reflects the drives
            // reported at that moment and not those of an earlier visit.
            ArrayList allSharedDrives = sqlWizardStep.GetAvailableSharedDrives();
            regRepFolderPath.Items.Clear();
            foreach (string volInstance_ in allSharedDrives)
            {
                regRepFolderPath.Items.Add(volInstance_);
            }

            // A saved mount point wins over the default. With none saved and at least one drive,
            // the first drive is shown. With no drives, the text is left as it was.
            if (sqlWizardStepRep.RegRepVolume[0].MountPoint.Length > 0)
            {
                regRepFolderPath.Text = sqlWizardStepRep.RegRepVolume[0].MountPoint;
            }
            else if (regRepFolderPath.Items.Count > 0)
            {
                regRepFolderPath.Text = regRepFolderPath.Items[0].ToString();
            }
            
            // The path cannot be changed while isAnyRegRepResourceOnline reports true.
            if (sqlWizardStep.isAnyRegRepResourceOnline())
            {
                regRepFolderPath.Enabled = false;
            }
            else
            {
                regRepFolderPath.Enabled = true;
            }
            
            return base.OnSetActive();
        }
       
        private void browseBtn_Click(object sender, EventArgs e)
        {
        }

        public override int OnWizardNext()
        {
            int index = base.OnWizardNext();
            ErrorProvider ep = new ErrorProvider();
            ArrayList arrayUpdList = new ArrayList();
            // An empty path turns the result into -1 and shows the error with the ErrorProvider
            // icon. Otherwise the base result is returned and the path is stored.
            if (regRepFolderPath.Text.Length == 0)
            {
                index = -1;
                GetGuiContainer().UpdateStatus(Messages.Err_40006_EmptyReplicationPath, ep.Icon.ToBitmap());
            }
            else
            {
                sqlWizardStepRep.RegRepVolume[0].MountPoint = regRepFolderPath.Text;
            }

            return index;
        }

        private void regRepFolderPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the pick as soon as it is made, not only when Next is pressed.
            sqlWizardStepRep.RegRepVolume[0].MountPoint = regRepFolderPath.Text;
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
            this.browseBtn = new System.Windows.Forms.Button();
            this.folderLocationLabel = new System.Windows.Forms.Label();
            this.regRepInfoLabel = new System.Windows.Forms.Label();
            this.regRepFolderPath = new System.Windows.Forms.ComboBox();
            this.regRepRecomendLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // browseBtn
            // 
            this.browseBtn.Location = new System.Drawing.Point(422, 41);
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.Size = new System.Drawing.Size(75, 23);
            this.browseBtn.TabIndex = 1;
            this.browseBtn.Text = "B&rowse";
            this.browseBtn.UseVisualStyleBackColor = true;
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            // 
            // folderLocationLabel
            // 
            this.folderLocationLabel.AutoSize = true;
            this.folderLocationLabel.Location = new System.Drawing.Point(7, 46);
            this.folderLocationLabel.Name = "folderLocationLabel";
            this.folderLocationLabel.Size = new System.Drawing.Size(157, 13);
            this.folderLocationLabel.TabIndex = 2;
            this.folderLocationLabel.Text = "Registry Replication Data Path:";
            // 
            // regRepInfoLabel
            // 
            this.regRepInfoLabel.Location = new System.Drawing.Point(7, 7);
            this.regRepInfoLabel.Name = "regRepInfoLabel";
            this.regRepInfoLabel.Size = new System.Drawing.Size(488, 34);
            this.regRepInfoLabel.TabIndex = 3;
            this.regRepInfoLabel.Text = "Specify a path where you want the RegRep agent to store the SQL registry data.";
            // 
            // regRepFolderPath
            // 
            this.regRepFolderPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regRepFolderPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.regRepFolderPath.FormattingEnabled = true;
            this.regRepFolderPath.Location = new System.Drawing.Point(170, 42);
            this.regRepFolderPath.Name = "regRepFolderPath";
            this.regRepFolderPath.Size = new System.Drawing.Size(246, 21);
            this.regRepFolderPath.TabIndex = 4;

            this.regRepFolderPath.SelectedIndexChanged += new System.EventHandler(this.regRepFolderPath_SelectedIndexChanged);
            // 
            // regRepRecomendLabel
            // 
            this.regRepRecomendLabel.Location = new System.Drawing.Point(7, 82);
            this.regRepRecomendLabel.Name = "regRepRecomendLabel";
            this.regRepRecomendLabel.Size = new System.Drawing.Size(488, 43);
            this.regRepRecomendLabel.TabIndex = 5;
            this.regRepRecomendLabel.Text = "Alvovio recommends that you specify different mounts for storing SQL database an" +
                "d registry information.";
            // 
            // RegRepPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.regRepRecomendLabel);
            this.Controls.Add(this.regRepFolderPath);
            this.Controls.Add(this.regRepInfoLabel);
            this.Controls.Add(this.folderLocationLabel);
            this.Controls.Add(this.browseBtn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RegRepPage";
            this.Size = new System.Drawing.Size(503, 293);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
    }
}
