namespace Alvovio.VCS.Wizards.SQLDMPage
{
    partial class DMSQLScriptTypeEditor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label scriptPathLabel;
        private System.Windows.Forms.TextBox scriptPathTextBox;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Button browseScript;
        private System.Windows.Forms.Label labelUserContext;
        private System.Windows.Forms.Button selectUserButton;
        private System.Windows.Forms.OpenFileDialog sqlScriptopenFileDialog;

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
            this.userNameLabel = new System.Windows.Forms.Label();
            this.scriptPathLabel = new System.Windows.Forms.Label();
            this.scriptPathTextBox = new System.Windows.Forms.TextBox();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.browseScript = new System.Windows.Forms.Button();
            this.labelUserContext = new System.Windows.Forms.Label();
            this.selectUserButton = new System.Windows.Forms.Button();
            this.sqlScriptopenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(5, 105);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(99, 13);
            this.userNameLabel.TabIndex = 4;
            this.userNameLabel.Text = "Domain\\User Name:";
            // 
            // scriptPathLabel
            // 
            this.scriptPathLabel.AutoSize = true;
            this.scriptPathLabel.Location = new System.Drawing.Point(5, 9);
            this.scriptPathLabel.Name = "scriptPathLabel";
            this.scriptPathLabel.Size = new System.Drawing.Size(196, 13);
            this.scriptPathLabel.TabIndex = 0;
            this.scriptPathLabel.Text = "Execute this script to determine health:";
            // 
            // scriptPathTextBox
            // 
            this.scriptPathTextBox.Location = new System.Drawing.Point(8, 25);
            this.scriptPathTextBox.Name = "scriptPathTextBox";
            this.scriptPathTextBox.ReadOnly = true;
            this.scriptPathTextBox.Size = new System.Drawing.Size(313, 21);
            this.scriptPathTextBox.TabIndex = 1;
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(103, 103);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(170, 21);
            this.userNameTextBox.TabIndex = 5;
            this.userNameTextBox.TextChanged += new System.EventHandler(this.userNameTextBox_TextChanged);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(103, 134);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(170, 21);
            this.passwordTextBox.TabIndex = 8;
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(5, 138);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(57, 13);
            this.passwordLabel.TabIndex = 6;
            this.passwordLabel.Text = "Password:";
            // 
            // browseScript
            // 
            this.browseScript.Location = new System.Drawing.Point(327, 23);
            this.browseScript.Name = "browseScript";
            this.browseScript.Size = new System.Drawing.Size(34, 23);
            this.browseScript.TabIndex = 2;
            this.browseScript.Text = "...";
            this.browseScript.UseVisualStyleBackColor = true;
            this.browseScript.Click += new System.EventHandler(this.browseScript_Click);
            // 
            // labelUserContext
            // 
            this.labelUserContext.AutoSize = true;
            this.labelUserContext.Location = new System.Drawing.Point(5, 76);
            this.labelUserContext.Name = "labelUserContext";
            this.labelUserContext.Size = new System.Drawing.Size(223, 13);
            this.labelUserContext.TabIndex = 3;
            this.labelUserContext.Text = "Run the scripts under following user context:";
            // 
            // selectUserButton
            // 
            this.selectUserButton.Location = new System.Drawing.Point(277, 102);
            this.selectUserButton.Name = "selectUserButton";
            this.selectUserButton.Size = new System.Drawing.Size(86, 23);
            this.selectUserButton.TabIndex = 7;
            this.selectUserButton.Text = "Select &User ...";
            this.selectUserButton.UseVisualStyleBackColor = true;
            this.selectUserButton.Click += new System.EventHandler(this.selectUserButton_Click);
            // 
            // sqlScriptopenFileDialog
            // 
            this.sqlScriptopenFileDialog.FileName = "openFileDialog1";
            this.sqlScriptopenFileDialog.Filter = "SQL Scripts (*.sql) | *.sql";
            // 
            // DMSQLScriptTypeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selectUserButton);
            this.Controls.Add(this.browseScript);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.scriptPathTextBox);
            this.Controls.Add(this.scriptPathLabel);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.labelUserContext);
            this.Controls.Add(this.userNameLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DMSQLScriptTypeEditor";
            this.Size = new System.Drawing.Size(368, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
