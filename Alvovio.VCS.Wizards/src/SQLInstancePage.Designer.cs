namespace Alvovio.VCS.Wizards
{
    partial class SQLInstancePage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox InstanceName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox VolumeName;
        private System.Windows.Forms.Button AddVolume;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView VolumeList;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox RegRepVolume;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox InstanceID;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListView InstanceList;
        private System.Windows.Forms.CheckBox AgentServiceCheck;
        private System.Windows.Forms.CheckBox AnalysisCheck;
        private System.Windows.Forms.CheckBox MSSearchCheck;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.InstanceName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.VolumeName = new System.Windows.Forms.TextBox();
            this.AddVolume = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.VolumeList = new System.Windows.Forms.ListView();
            this.label5 = new System.Windows.Forms.Label();
            this.RegRepVolume = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.InstanceID = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.InstanceList = new System.Windows.Forms.ListView();
            this.AgentServiceCheck = new System.Windows.Forms.CheckBox();
            this.AnalysisCheck = new System.Windows.Forms.CheckBox();
            this.MSSearchCheck = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "SQL Instance Name:";
            // 
            // InstanceName
            // 
            this.InstanceName.Location = new System.Drawing.Point(161, 8);
            this.InstanceName.Name = "InstanceName";
            this.InstanceName.Size = new System.Drawing.Size(164, 21);
            this.InstanceName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(156, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Volumes used by SQL instance:";
            // 
            // VolumeName
            // 
            this.VolumeName.Location = new System.Drawing.Point(161, 105);
            this.VolumeName.Name = "VolumeName";
            this.VolumeName.Size = new System.Drawing.Size(164, 21);
            this.VolumeName.TabIndex = 10;
            // 
            // AddVolume
            // 
            this.AddVolume.Location = new System.Drawing.Point(331, 105);
            this.AddVolume.Name = "AddVolume";
            this.AddVolume.Size = new System.Drawing.Size(75, 23);
            this.AddVolume.TabIndex = 11;
            this.AddVolume.Text = "Add";
            this.AddVolume.UseVisualStyleBackColor = true;
            this.AddVolume.Click += new System.EventHandler(this.AddVolume_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Selected Volums";
            // 
            // VolumeList
            // 
            this.VolumeList.Location = new System.Drawing.Point(3, 150);
            this.VolumeList.Name = "VolumeList";
            this.VolumeList.Size = new System.Drawing.Size(409, 60);
            this.VolumeList.TabIndex = 13;
            this.VolumeList.UseCompatibleStateImageBehavior = false;
            this.VolumeList.View = System.Windows.Forms.View.List;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "RegRep Volume:";
            // 
            // RegRepVolume
            // 
            this.RegRepVolume.Location = new System.Drawing.Point(161, 78);
            this.RegRepVolume.Name = "RegRepVolume";
            this.RegRepVolume.Size = new System.Drawing.Size(164, 21);
            this.RegRepVolume.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(331, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "InstanceID:";
            // 
            // InstanceID
            // 
            this.InstanceID.Location = new System.Drawing.Point(401, 8);
            this.InstanceID.Name = "InstanceID";
            this.InstanceID.Size = new System.Drawing.Size(38, 21);
            this.InstanceID.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 231);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "Add SQL Instance";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // InstanceList
            // 
            this.InstanceList.Location = new System.Drawing.Point(3, 260);
            this.InstanceList.Name = "InstanceList";
            this.InstanceList.Size = new System.Drawing.Size(409, 74);
            this.InstanceList.TabIndex = 15;
            this.InstanceList.UseCompatibleStateImageBehavior = false;
            this.InstanceList.View = System.Windows.Forms.View.List;
            // 
            // AgentServiceCheck
            // 
            this.AgentServiceCheck.AutoSize = true;
            this.AgentServiceCheck.Location = new System.Drawing.Point(161, 35);
            this.AgentServiceCheck.Name = "AgentServiceCheck";
            this.AgentServiceCheck.Size = new System.Drawing.Size(93, 17);
            this.AgentServiceCheck.TabIndex = 4;
            this.AgentServiceCheck.Text = "Agent Service";
            this.AgentServiceCheck.UseVisualStyleBackColor = true;
            // 
            // AnalysisCheck
            // 
            this.AnalysisCheck.AutoSize = true;
            this.AnalysisCheck.Location = new System.Drawing.Point(260, 35);
            this.AnalysisCheck.Name = "AnalysisCheck";
            this.AnalysisCheck.Size = new System.Drawing.Size(103, 17);
            this.AnalysisCheck.TabIndex = 5;
            this.AnalysisCheck.Text = "Analysis Service";
            this.AnalysisCheck.UseVisualStyleBackColor = true;
            // 
            // MSSearchCheck
            // 
            this.MSSearchCheck.AutoSize = true;
            this.MSSearchCheck.Location = new System.Drawing.Point(362, 35);
            this.MSSearchCheck.Name = "MSSearchCheck";
            this.MSSearchCheck.Size = new System.Drawing.Size(76, 17);
            this.MSSearchCheck.TabIndex = 6;
            this.MSSearchCheck.Text = "MS Search";
            this.MSSearchCheck.UseVisualStyleBackColor = true;
            // 
            // SQLInstancePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.MSSearchCheck);
            this.Controls.Add(this.AnalysisCheck);
            this.Controls.Add(this.AgentServiceCheck);
            this.Controls.Add(this.InstanceList);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.InstanceID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.RegRepVolume);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.VolumeList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.AddVolume);
            this.Controls.Add(this.VolumeName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.InstanceName);
            this.Controls.Add(this.label1);
            this.Name = "SQLInstancePage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
