namespace Alvovio.VCS.Wizards.SQLDMPage
{
    partial class SQLDMInputEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.failoverOnDMFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.configureDMCheckBox = new System.Windows.Forms.CheckBox();
            this.dmInputsPanel = new System.Windows.Forms.Panel();
            this.dmInputTypePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.optionScriptBasedMonitoring = new System.Windows.Forms.RadioButton();
            this.optionDatabaseMonitoring = new System.Windows.Forms.RadioButton();
            this.detailMonitorInterval = new System.Windows.Forms.NumericUpDown();
            this.dmCycleLabel = new System.Windows.Forms.Label();
            this.instanceNameLabel = new System.Windows.Forms.Label();
            this.dmsqlScriptTypeEditor = new Alvovio.VCS.Wizards.SQLDMPage.DMSQLScriptTypeEditor();
            this.dmDatabaseTypeEditor = new Alvovio.VCS.Wizards.SQLDMPage.DMDatabaseTypeEditor();
            this.dmInputsPanel.SuspendLayout();
            this.dmInputTypePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailMonitorInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // failoverOnDMFailureCheckBox
            // 
            this.failoverOnDMFailureCheckBox.AutoSize = true;
            this.failoverOnDMFailureCheckBox.Location = new System.Drawing.Point(3, 290);
            this.failoverOnDMFailureCheckBox.Name = "failoverOnDMFailureCheckBox";
            this.failoverOnDMFailureCheckBox.Size = new System.Drawing.Size(231, 17);
            this.failoverOnDMFailureCheckBox.TabIndex = 5;
            this.failoverOnDMFailureCheckBox.Text = "Fault service group if detail monitoring fails";
            this.failoverOnDMFailureCheckBox.UseVisualStyleBackColor = true;
            this.failoverOnDMFailureCheckBox.CheckedChanged += new System.EventHandler(this.failoverOnDMFailureCheckBox_CheckedChanged);
            // 
            // configureDMCheckBox
            // 
            this.configureDMCheckBox.AutoSize = true;
            this.configureDMCheckBox.Location = new System.Drawing.Point(3, 3);
            this.configureDMCheckBox.Name = "configureDMCheckBox";
            this.configureDMCheckBox.Size = new System.Drawing.Size(164, 17);
            this.configureDMCheckBox.TabIndex = 0;
            this.configureDMCheckBox.Text = "Enable detail monitoring for: ";
            this.configureDMCheckBox.UseVisualStyleBackColor = true;
            this.configureDMCheckBox.CheckedChanged += new System.EventHandler(this.configureDMCheckBox_CheckedChanged);
            // 
            // dmInputsPanel
            // 
            this.dmInputsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dmInputsPanel.Controls.Add(this.dmInputTypePanel);
            this.dmInputsPanel.Controls.Add(this.optionScriptBasedMonitoring);
            this.dmInputsPanel.Controls.Add(this.optionDatabaseMonitoring);
            this.dmInputsPanel.Controls.Add(this.detailMonitorInterval);
            this.dmInputsPanel.Controls.Add(this.dmCycleLabel);
            this.dmInputsPanel.Controls.Add(this.failoverOnDMFailureCheckBox);
            this.dmInputsPanel.Location = new System.Drawing.Point(3, 26);
            this.dmInputsPanel.Name = "dmInputsPanel";
            this.dmInputsPanel.Size = new System.Drawing.Size(394, 312);
            this.dmInputsPanel.TabIndex = 2;
            // 
            // dmInputTypePanel
            // 
            this.dmInputTypePanel.Controls.Add(this.dmDatabaseTypeEditor);
            this.dmInputTypePanel.Controls.Add(this.dmsqlScriptTypeEditor);
            this.dmInputTypePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.dmInputTypePanel.Location = new System.Drawing.Point(24, 80);
            this.dmInputTypePanel.Margin = new System.Windows.Forms.Padding(0);
            this.dmInputTypePanel.Name = "dmInputTypePanel";
            this.dmInputTypePanel.Size = new System.Drawing.Size(368, 200);
            this.dmInputTypePanel.TabIndex = 4;
            this.dmInputTypePanel.WrapContents = false;
            // 
            // optionScriptBasedMonitoring
            // 
            this.optionScriptBasedMonitoring.AutoSize = true;
            this.optionScriptBasedMonitoring.Location = new System.Drawing.Point(6, 60);
            this.optionScriptBasedMonitoring.Name = "optionScriptBasedMonitoring";
            this.optionScriptBasedMonitoring.Size = new System.Drawing.Size(158, 17);
            this.optionScriptBasedMonitoring.TabIndex = 3;
            this.optionScriptBasedMonitoring.TabStop = true;
            this.optionScriptBasedMonitoring.Text = "SQL script based monitoring";
            this.optionScriptBasedMonitoring.UseVisualStyleBackColor = true;
            // 
            // optionDatabaseMonitoring
            // 
            this.optionDatabaseMonitoring.AutoSize = true;
            this.optionDatabaseMonitoring.Location = new System.Drawing.Point(6, 36);
            this.optionDatabaseMonitoring.Name = "optionDatabaseMonitoring";
            this.optionDatabaseMonitoring.Size = new System.Drawing.Size(124, 17);
            this.optionDatabaseMonitoring.TabIndex = 2;
            this.optionDatabaseMonitoring.TabStop = true;
            this.optionDatabaseMonitoring.Text = "Database monitoring";
            this.optionDatabaseMonitoring.UseVisualStyleBackColor = true;
            this.optionDatabaseMonitoring.CheckedChanged += new System.EventHandler(this.optionDatabaseMonitoring_CheckedChanged);
            // 
            // detailMonitorInterval
            // 
            this.detailMonitorInterval.Location = new System.Drawing.Point(309, 8);
            this.detailMonitorInterval.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.detailMonitorInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.detailMonitorInterval.Name = "detailMonitorInterval";
            this.detailMonitorInterval.Size = new System.Drawing.Size(47, 21);
            this.detailMonitorInterval.TabIndex = 1;
            this.detailMonitorInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.detailMonitorInterval.ValueChanged += new System.EventHandler(this.detailMonitorInterval_ValueChanged);
            // 
            // dmCycleLabel
            // 
            this.dmCycleLabel.AutoSize = true;
            this.dmCycleLabel.Location = new System.Drawing.Point(3, 10);
            this.dmCycleLabel.Name = "dmCycleLabel";
            this.dmCycleLabel.Size = new System.Drawing.Size(300, 13);
            this.dmCycleLabel.TabIndex = 0;
            this.dmCycleLabel.Text = "Monitor cycles after which detail monitoring would be invoked";
            // 
            // instanceNameLabel
            // 
            this.instanceNameLabel.AutoSize = true;
            this.instanceNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instanceNameLabel.Location = new System.Drawing.Point(160, 4);
            this.instanceNameLabel.Name = "instanceNameLabel";
            this.instanceNameLabel.Size = new System.Drawing.Size(213, 13);
            this.instanceNameLabel.TabIndex = 1;
            this.instanceNameLabel.Text = "<Instance Name Would Come Here>";
            // 
            // dmsqlScriptTypeEditor
            // 
            this.dmsqlScriptTypeEditor.DetailMonitoringInfo = null;
            this.dmsqlScriptTypeEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dmsqlScriptTypeEditor.Location = new System.Drawing.Point(0, 200);
            this.dmsqlScriptTypeEditor.Margin = new System.Windows.Forms.Padding(0);
            this.dmsqlScriptTypeEditor.Name = "dmsqlScriptTypeEditor";
            this.dmsqlScriptTypeEditor.Size = new System.Drawing.Size(368, 200);
            this.dmsqlScriptTypeEditor.TabIndex = 1;
            // 
            // dmDatabaseTypeEditor
            // 
            this.dmDatabaseTypeEditor.DetailMonitoringInfo = null;
            this.dmDatabaseTypeEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dmDatabaseTypeEditor.Location = new System.Drawing.Point(0, 0);
            this.dmDatabaseTypeEditor.Margin = new System.Windows.Forms.Padding(0);
            this.dmDatabaseTypeEditor.Name = "dmDatabaseTypeEditor";
            this.dmDatabaseTypeEditor.Size = new System.Drawing.Size(368, 200);
            this.dmDatabaseTypeEditor.TabIndex = 2;
            // 
            // SQLDMInputEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.instanceNameLabel);
            this.Controls.Add(this.dmInputsPanel);
            this.Controls.Add(this.configureDMCheckBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SQLDMInputEditor";
            this.Size = new System.Drawing.Size(397, 339);
            this.dmInputsPanel.ResumeLayout(false);
            this.dmInputsPanel.PerformLayout();
            this.dmInputTypePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailMonitorInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox failoverOnDMFailureCheckBox;
        private System.Windows.Forms.CheckBox configureDMCheckBox;
        private System.Windows.Forms.Panel dmInputsPanel;
        private System.Windows.Forms.Label instanceNameLabel;
        private System.Windows.Forms.Label dmCycleLabel;
        private System.Windows.Forms.NumericUpDown detailMonitorInterval;
        private System.Windows.Forms.RadioButton optionDatabaseMonitoring;
        private System.Windows.Forms.RadioButton optionScriptBasedMonitoring;
        private System.Windows.Forms.FlowLayoutPanel dmInputTypePanel;
        private DMDatabaseTypeEditor dmDatabaseTypeEditor;
        private DMSQLScriptTypeEditor dmsqlScriptTypeEditor;


    }
}
