namespace AttestOnlineSync.UserControls
{
    partial class VismaSettingsControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CommonFilesLabel = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.TBCommonFiles = new System.Windows.Forms.TextBox();
            this.btnInstallIntegrationMenu = new System.Windows.Forms.Button();
            this.TBIntegrationPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelectAdkDLLPath = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CommonFilesLabel);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.TBCommonFiles);
            this.groupBox1.Controls.Add(this.btnInstallIntegrationMenu);
            this.groupBox1.Controls.Add(this.TBIntegrationPath);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSelectAdkDLLPath);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(468, 215);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Visma Administration";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // CommonFilesLabel
            // 
            this.CommonFilesLabel.AutoSize = true;
            this.CommonFilesLabel.Location = new System.Drawing.Point(6, 24);
            this.CommonFilesLabel.Name = "CommonFilesLabel";
            this.CommonFilesLabel.Size = new System.Drawing.Size(239, 13);
            this.CommonFilesLabel.TabIndex = 13;
            this.CommonFilesLabel.Text = "Visma Administrations mapp för gemensamma filer";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Location = new System.Drawing.Point(299, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Bl&äddra";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // TBCommonFiles
            // 
            this.TBCommonFiles.AccessibleDescription = "";
            this.TBCommonFiles.AccessibleName = "";
            this.TBCommonFiles.Location = new System.Drawing.Point(9, 40);
            this.TBCommonFiles.Name = "TBCommonFiles";
            this.TBCommonFiles.Size = new System.Drawing.Size(365, 20);
            this.TBCommonFiles.TabIndex = 2;
            // 
            // btnInstallIntegrationMenu
            // 
            this.btnInstallIntegrationMenu.Location = new System.Drawing.Point(9, 173);
            this.btnInstallIntegrationMenu.Name = "btnInstallIntegrationMenu";
            this.btnInstallIntegrationMenu.Size = new System.Drawing.Size(144, 23);
            this.btnInstallIntegrationMenu.TabIndex = 7;
            this.btnInstallIntegrationMenu.Text = "Installera integrationsmeny";
            this.btnInstallIntegrationMenu.UseVisualStyleBackColor = true;
            this.btnInstallIntegrationMenu.Click += new System.EventHandler(this.BtnInstallIntegrationMenu_Click);
            // 
            // TBIntegrationPath
            // 
            this.TBIntegrationPath.Location = new System.Drawing.Point(9, 119);
            this.TBIntegrationPath.Name = "TBIntegrationPath";
            this.TBIntegrationPath.Size = new System.Drawing.Size(365, 20);
            this.TBIntegrationPath.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Visma Integration - Används om Integration strular";
            // 
            // btnSelectAdkDLLPath
            // 
            this.btnSelectAdkDLLPath.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectAdkDLLPath.Location = new System.Drawing.Point(299, 143);
            this.btnSelectAdkDLLPath.Name = "btnSelectAdkDLLPath";
            this.btnSelectAdkDLLPath.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAdkDLLPath.TabIndex = 5;
            this.btnSelectAdkDLLPath.Text = "Bl&äddra";
            this.btnSelectAdkDLLPath.UseVisualStyleBackColor = false;
            this.btnSelectAdkDLLPath.Click += new System.EventHandler(this.BtnSelectAdkDLLPath_Click);
            // 
            // VismaSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "VismaSettingsControl";
            this.Size = new System.Drawing.Size(480, 465);
            this.Load += new System.EventHandler(this.VismaSettingsControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label CommonFilesLabel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox TBCommonFiles;
        private System.Windows.Forms.Button btnInstallIntegrationMenu;
        private System.Windows.Forms.TextBox TBIntegrationPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSelectAdkDLLPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
