namespace Alvovio.VCS.Wizards.SQLDMPage
{
    partial class DMDatabaseTypeEditor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label dmInfoLabel;
        private System.Windows.Forms.CheckedListBox databaseListBox;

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
            this.dmInfoLabel = new System.Windows.Forms.Label();
            this.databaseListBox = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // dmInfoLabel
            // 
            this.dmInfoLabel.AutoSize = true;
            this.dmInfoLabel.Location = new System.Drawing.Point(3, 13);
            this.dmInfoLabel.Name = "dmInfoLabel";
            this.dmInfoLabel.Size = new System.Drawing.Size(307, 13);
            this.dmInfoLabel.TabIndex = 1;
            this.dmInfoLabel.Text = "Select the databases whose connectivity should be monitored:";
            // 
            // databaseListBox
            // 
            this.databaseListBox.CheckOnClick = true;
            this.databaseListBox.FormattingEnabled = true;
            this.databaseListBox.HorizontalScrollbar = true;
            this.databaseListBox.Location = new System.Drawing.Point(6, 38);
            this.databaseListBox.Name = "databaseListBox";
            this.databaseListBox.Size = new System.Drawing.Size(359, 148);
            this.databaseListBox.TabIndex = 2;
            this.databaseListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.databaseListBox_ItemCheck);
            // 
            // DMDatabaseTypeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.databaseListBox);
            this.Controls.Add(this.dmInfoLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DMDatabaseTypeEditor";
            this.Size = new System.Drawing.Size(368, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
