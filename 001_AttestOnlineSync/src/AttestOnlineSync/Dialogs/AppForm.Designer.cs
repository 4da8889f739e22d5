namespace AttestOnlineSync.Dialogs
{
    partial class AppForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LogoTopStrip = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.labelVismaVersion = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.AppTitleLabel = new System.Windows.Forms.Label();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.linkaol = new System.Windows.Forms.LinkLabel();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSynchronize = new System.Windows.Forms.TabPage();
            this.tabControlSynchronize = new System.Windows.Forms.TabControl();
            this.tabPageStart = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.tabExportInvoices = new System.Windows.Forms.TabPage();
            this.dgResultInvoices = new System.Windows.Forms.DataGridView();
            this.tabExportAttachments = new System.Windows.Forms.TabPage();
            this.dgResultAttachments = new System.Windows.Forms.DataGridView();
            this.tabImportCerfied = new System.Windows.Forms.TabPage();
            this.dgResultCertified = new System.Windows.Forms.DataGridView();
            this.ResponseFromAOL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SetAsExportedVisma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabExportProjects = new System.Windows.Forms.TabPage();
            this.dgResultProject = new System.Windows.Forms.DataGridView();
            this.tabExportCertifiers = new System.Windows.Forms.TabPage();
            this.dgResultCertifiers = new System.Windows.Forms.DataGridView();
            this.tabBookingYear = new System.Windows.Forms.TabPage();
            this.lBookingYearResult = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabAccounts = new System.Windows.Forms.TabPage();
            this.lAccountsResult = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabProfitCentres = new System.Windows.Forms.TabPage();
            this.lProfitCentreResult = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabSuppliers = new System.Windows.Forms.TabPage();
            this.ResultSuppliersTxt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.resultList = new System.Windows.Forms.DataGridView();
            this.tabManual = new System.Windows.Forms.TabPage();
            this.tabControlManual = new System.Windows.Forms.TabControl();
            this.tabPageInvoices = new System.Windows.Forms.TabPage();
            this.dgResultInvoicesManual = new System.Windows.Forms.DataGridView();
            this.btnExportInvoices = new System.Windows.Forms.Button();
            this.tabPageAttachments = new System.Windows.Forms.TabPage();
            this.cbExportAttDebug = new System.Windows.Forms.CheckBox();
            this.dgResultAttachmentsManual = new System.Windows.Forms.DataGridView();
            this.buttonExportMarkedAttachments = new System.Windows.Forms.Button();
            this.tabPageCertified = new System.Windows.Forms.TabPage();
            this.dgResultCertifiedManual = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button6 = new System.Windows.Forms.Button();
            this.tabPageProjects = new System.Windows.Forms.TabPage();
            this.dgExportProjectsManual = new System.Windows.Forms.DataGridView();
            this.btnProjects = new System.Windows.Forms.Button();
            this.tabPageCertifiers = new System.Windows.Forms.TabPage();
            this.dgExportCertifiersManual = new System.Windows.Forms.DataGridView();
            this.btnAttest = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.bsinvoicesmanual = new System.Windows.Forms.BindingSource(this.components);
            this.bsresults = new System.Windows.Forms.BindingSource(this.components);
            this.pHeader = new System.Windows.Forms.Panel();
            this.labelAOL = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelVisma = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.pBody = new System.Windows.Forms.Panel();
            this.bsprof = new System.Windows.Forms.BindingSource(this.components);
            this.pBottom = new System.Windows.Forms.Panel();
            this.pbEnglishLang = new System.Windows.Forms.PictureBox();
            this.pbSwedishLang = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bsattachmentsmanual = new System.Windows.Forms.BindingSource(this.components);
            this.bscertifiedmanual = new System.Windows.Forms.BindingSource(this.components);
            this.bscertifiers = new System.Windows.Forms.BindingSource(this.components);
            this.bsprojectsmanual = new System.Windows.Forms.BindingSource(this.components);
            this.DocumentNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.responseFromAOLDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setAsExportedVismaDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsinvoices = new System.Windows.Forms.BindingSource(this.components);
            this.loepnrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultDisplayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filnamnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsattachments = new System.Windows.Forms.BindingSource(this.components);
            this.documentNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bscertified = new System.Windows.Forms.BindingSource(this.components);
            this.documentNumberDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setAsExportedVismaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loepnrDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultDisplayDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filnamnDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.documentNumberDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsprojects = new System.Windows.Forms.BindingSource(this.components);
            this.LogoTopStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageSynchronize.SuspendLayout();
            this.tabControlSynchronize.SuspendLayout();
            this.tabPageStart.SuspendLayout();
            this.tabExportInvoices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultInvoices)).BeginInit();
            this.tabExportAttachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultAttachments)).BeginInit();
            this.tabImportCerfied.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultCertified)).BeginInit();
            this.tabExportProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultProject)).BeginInit();
            this.tabExportCertifiers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultCertifiers)).BeginInit();
            this.tabBookingYear.SuspendLayout();
            this.tabAccounts.SuspendLayout();
            this.tabProfitCentres.SuspendLayout();
            this.tabSuppliers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultList)).BeginInit();
            this.tabManual.SuspendLayout();
            this.tabControlManual.SuspendLayout();
            this.tabPageInvoices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultInvoicesManual)).BeginInit();
            this.tabPageAttachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultAttachmentsManual)).BeginInit();
            this.tabPageCertified.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultCertifiedManual)).BeginInit();
            this.tabPageProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgExportProjectsManual)).BeginInit();
            this.tabPageCertifiers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgExportCertifiersManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsinvoicesmanual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsresults)).BeginInit();
            this.pHeader.SuspendLayout();
            this.pBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsprof)).BeginInit();
            this.pBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEnglishLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSwedishLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsattachmentsmanual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscertifiedmanual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscertifiers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsprojectsmanual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsinvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsattachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscertified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsprojects)).BeginInit();
            this.SuspendLayout();
            // 
            // LogoTopStrip
            // 
            this.LogoTopStrip.BackColor = System.Drawing.Color.White;
            this.LogoTopStrip.Controls.Add(this.pictureBox1);
            this.LogoTopStrip.Controls.Add(this.labelPath);
            this.LogoTopStrip.Controls.Add(this.labelVismaVersion);
            this.LogoTopStrip.Controls.Add(this.label5);
            this.LogoTopStrip.Controls.Add(this.label4);
            this.LogoTopStrip.Controls.Add(this.AppTitleLabel);
            this.LogoTopStrip.Controls.Add(this.LogoPictureBox);
            this.LogoTopStrip.Controls.Add(this.linkaol);
            resources.ApplyResources(this.LogoTopStrip, "LogoTopStrip");
            this.LogoTopStrip.ForeColor = System.Drawing.Color.Black;
            this.LogoTopStrip.Name = "LogoTopStrip";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelPath
            // 
            resources.ApplyResources(this.labelPath, "labelPath");
            this.labelPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.labelPath.Name = "labelPath";
            // 
            // labelVismaVersion
            // 
            resources.ApplyResources(this.labelVismaVersion, "labelVismaVersion");
            this.labelVismaVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.labelVismaVersion.Name = "labelVismaVersion";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.label4.Name = "label4";
            // 
            // AppTitleLabel
            // 
            resources.ApplyResources(this.AppTitleLabel, "AppTitleLabel");
            this.AppTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.AppTitleLabel.Name = "AppTitleLabel";
            // 
            // LogoPictureBox
            // 
            resources.ApplyResources(this.LogoPictureBox, "LogoPictureBox");
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.TabStop = false;
            this.LogoPictureBox.Tag = "www.vendor.example";
            // 
            // linkaol
            // 
            resources.ApplyResources(this.linkaol, "linkaol");
            this.linkaol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.linkaol.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(0)))), ((int)(((byte)(76)))));
            this.linkaol.Name = "linkaol";
            this.linkaol.TabStop = true;
            this.linkaol.Tag = "https://app.approvals.example";
            this.linkaol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkaol_LinkClicked);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.DefaultExt = "txt";
            resources.ApplyResources(this.OpenFileDialog, "OpenFileDialog");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSynchronize);
            this.tabControl.Controls.Add(this.tabManual);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageSynchronize
            // 
            this.tabPageSynchronize.BackColor = System.Drawing.Color.Transparent;
            this.tabPageSynchronize.Controls.Add(this.tabControlSynchronize);
            this.tabPageSynchronize.Controls.Add(this.resultList);
            resources.ApplyResources(this.tabPageSynchronize, "tabPageSynchronize");
            this.tabPageSynchronize.Name = "tabPageSynchronize";
            // 
            // tabControlSynchronize
            // 
            this.tabControlSynchronize.Controls.Add(this.tabPageStart);
            this.tabControlSynchronize.Controls.Add(this.tabExportInvoices);
            this.tabControlSynchronize.Controls.Add(this.tabExportAttachments);
            this.tabControlSynchronize.Controls.Add(this.tabImportCerfied);
            this.tabControlSynchronize.Controls.Add(this.tabExportProjects);
            this.tabControlSynchronize.Controls.Add(this.tabExportCertifiers);
            this.tabControlSynchronize.Controls.Add(this.tabBookingYear);
            this.tabControlSynchronize.Controls.Add(this.tabAccounts);
            this.tabControlSynchronize.Controls.Add(this.tabProfitCentres);
            this.tabControlSynchronize.Controls.Add(this.tabSuppliers);
            resources.ApplyResources(this.tabControlSynchronize, "tabControlSynchronize");
            this.tabControlSynchronize.Name = "tabControlSynchronize";
            this.tabControlSynchronize.SelectedIndex = 0;
            // 
            // tabPageStart
            // 
            this.tabPageStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.tabPageStart.Controls.Add(this.button1);
            resources.ApplyResources(this.tabPageStart, "tabPageStart");
            this.tabPageStart.Name = "tabPageStart";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.button1.Image = global::AttestOnlineSync.Properties.Resources.sinchronize_64;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.buttonSycnhronize_click);
            // 
            // tabExportInvoices
            // 
            this.tabExportInvoices.Controls.Add(this.dgResultInvoices);
            resources.ApplyResources(this.tabExportInvoices, "tabExportInvoices");
            this.tabExportInvoices.Name = "tabExportInvoices";
            this.tabExportInvoices.UseVisualStyleBackColor = true;
            // 
            // dgResultInvoices
            // 
            this.dgResultInvoices.AllowUserToAddRows = false;
            this.dgResultInvoices.AllowUserToDeleteRows = false;
            this.dgResultInvoices.AutoGenerateColumns = false;
            this.dgResultInvoices.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgResultInvoices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgResultInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgResultInvoices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DocumentNumber,
            this.responseFromAOLDataGridViewTextBoxColumn3,
            this.setAsExportedVismaDataGridViewTextBoxColumn3});
            this.dgResultInvoices.DataSource = this.bsinvoices;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgResultInvoices.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgResultInvoices, "dgResultInvoices");
            this.dgResultInvoices.Name = "dgResultInvoices";
            this.dgResultInvoices.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgResultInvoices.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.dgResultInvoices.RowsDefaultCellStyle = dataGridViewCellStyle4;
            // 
            // tabExportAttachments
            // 
            this.tabExportAttachments.Controls.Add(this.dgResultAttachments);
            resources.ApplyResources(this.tabExportAttachments, "tabExportAttachments");
            this.tabExportAttachments.Name = "tabExportAttachments";
            this.tabExportAttachments.UseVisualStyleBackColor = true;
            // 
            // dgResultAttachments
            // 
            this.dgResultAttachments.AllowUserToAddRows = false;
            this.dgResultAttachments.AllowUserToDeleteRows = false;
            this.dgResultAttachments.AutoGenerateColumns = false;
            this.dgResultAttachments.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgResultAttachments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgResultAttachments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loepnrDataGridViewTextBoxColumn,
            this.typeDataGridViewTextBoxColumn,
            this.resultDisplayDataGridViewTextBoxColumn,
            this.filnamnDataGridViewTextBoxColumn});
            this.dgResultAttachments.DataSource = this.bsattachments;
            resources.ApplyResources(this.dgResultAttachments, "dgResultAttachments");
            this.dgResultAttachments.Name = "dgResultAttachments";
            this.dgResultAttachments.ReadOnly = true;
            // 
            // tabImportCerfied
            // 
            this.tabImportCerfied.Controls.Add(this.dgResultCertified);
            resources.ApplyResources(this.tabImportCerfied, "tabImportCerfied");
            this.tabImportCerfied.Name = "tabImportCerfied";
            this.tabImportCerfied.UseVisualStyleBackColor = true;
            // 
            // dgResultCertified
            // 
            this.dgResultCertified.AllowUserToAddRows = false;
            this.dgResultCertified.AllowUserToDeleteRows = false;
            this.dgResultCertified.AutoGenerateColumns = false;
            this.dgResultCertified.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgResultCertified.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgResultCertified.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.documentNumberDataGridViewTextBoxColumn,
            this.ResponseFromAOL,
            this.SetAsExportedVisma});
            this.dgResultCertified.DataSource = this.bscertified;
            resources.ApplyResources(this.dgResultCertified, "dgResultCertified");
            this.dgResultCertified.Name = "dgResultCertified";
            this.dgResultCertified.ReadOnly = true;
            // 
            // ResponseFromAOL
            // 
            this.ResponseFromAOL.DataPropertyName = "ResponseFromAOL";
            resources.ApplyResources(this.ResponseFromAOL, "ResponseFromAOL");
            this.ResponseFromAOL.Name = "ResponseFromAOL";
            this.ResponseFromAOL.ReadOnly = true;
            // 
            // SetAsExportedVisma
            // 
            this.SetAsExportedVisma.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SetAsExportedVisma.DataPropertyName = "SetAsExportedVisma";
            resources.ApplyResources(this.SetAsExportedVisma, "SetAsExportedVisma");
            this.SetAsExportedVisma.Name = "SetAsExportedVisma";
            this.SetAsExportedVisma.ReadOnly = true;
            // 
            // tabExportProjects
            // 
            this.tabExportProjects.Controls.Add(this.dgResultProject);
            resources.ApplyResources(this.tabExportProjects, "tabExportProjects");
            this.tabExportProjects.Name = "tabExportProjects";
            this.tabExportProjects.UseVisualStyleBackColor = true;
            // 
            // dgResultProject
            // 
            this.dgResultProject.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgResultProject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgResultProject, "dgResultProject");
            this.dgResultProject.Name = "dgResultProject";
            // 
            // tabExportCertifiers
            // 
            this.tabExportCertifiers.Controls.Add(this.dgResultCertifiers);
            resources.ApplyResources(this.tabExportCertifiers, "tabExportCertifiers");
            this.tabExportCertifiers.Name = "tabExportCertifiers";
            this.tabExportCertifiers.UseVisualStyleBackColor = true;
            // 
            // dgResultCertifiers
            // 
            this.dgResultCertifiers.AllowUserToAddRows = false;
            this.dgResultCertifiers.AllowUserToDeleteRows = false;
            this.dgResultCertifiers.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgResultCertifiers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgResultCertifiers, "dgResultCertifiers");
            this.dgResultCertifiers.Name = "dgResultCertifiers";
            this.dgResultCertifiers.ReadOnly = true;
            // 
            // tabBookingYear
            // 
            this.tabBookingYear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.tabBookingYear.Controls.Add(this.lBookingYearResult);
            this.tabBookingYear.Controls.Add(this.label6);
            resources.ApplyResources(this.tabBookingYear, "tabBookingYear");
            this.tabBookingYear.Name = "tabBookingYear";
            // 
            // lBookingYearResult
            // 
            resources.ApplyResources(this.lBookingYearResult, "lBookingYearResult");
            this.lBookingYearResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.lBookingYearResult.Name = "lBookingYearResult";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.label6.Name = "label6";
            // 
            // tabAccounts
            // 
            this.tabAccounts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.tabAccounts.Controls.Add(this.lAccountsResult);
            this.tabAccounts.Controls.Add(this.label8);
            resources.ApplyResources(this.tabAccounts, "tabAccounts");
            this.tabAccounts.Name = "tabAccounts";
            // 
            // lAccountsResult
            // 
            resources.ApplyResources(this.lAccountsResult, "lAccountsResult");
            this.lAccountsResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.lAccountsResult.Name = "lAccountsResult";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.label8.Name = "label8";
            // 
            // tabProfitCentres
            // 
            this.tabProfitCentres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.tabProfitCentres.Controls.Add(this.lProfitCentreResult);
            this.tabProfitCentres.Controls.Add(this.label9);
            resources.ApplyResources(this.tabProfitCentres, "tabProfitCentres");
            this.tabProfitCentres.Name = "tabProfitCentres";
            // 
            // lProfitCentreResult
            // 
            resources.ApplyResources(this.lProfitCentreResult, "lProfitCentreResult");
            this.lProfitCentreResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.lProfitCentreResult.Name = "lProfitCentreResult";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.label9.Name = "label9";
            // 
            // tabSuppliers
            // 
            this.tabSuppliers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.tabSuppliers.Controls.Add(this.ResultSuppliersTxt);
            this.tabSuppliers.Controls.Add(this.label10);
            resources.ApplyResources(this.tabSuppliers, "tabSuppliers");
            this.tabSuppliers.Name = "tabSuppliers";
            // 
            // ResultSuppliersTxt
            // 
            resources.ApplyResources(this.ResultSuppliersTxt, "ResultSuppliersTxt");
            this.ResultSuppliersTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.ResultSuppliersTxt.Name = "ResultSuppliersTxt";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.label10.Name = "label10";
            // 
            // resultList
            // 
            this.resultList.AllowUserToAddRows = false;
            this.resultList.AllowUserToDeleteRows = false;
            this.resultList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.resultList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.resultList, "resultList");
            this.resultList.Name = "resultList";
            this.resultList.ReadOnly = true;
            // 
            // tabManual
            // 
            this.tabManual.Controls.Add(this.tabControlManual);
            this.tabManual.Controls.Add(this.button3);
            resources.ApplyResources(this.tabManual, "tabManual");
            this.tabManual.Name = "tabManual";
            this.tabManual.UseVisualStyleBackColor = true;
            // 
            // tabControlManual
            // 
            this.tabControlManual.Controls.Add(this.tabPageInvoices);
            this.tabControlManual.Controls.Add(this.tabPageAttachments);
            this.tabControlManual.Controls.Add(this.tabPageCertified);
            this.tabControlManual.Controls.Add(this.tabPageProjects);
            this.tabControlManual.Controls.Add(this.tabPageCertifiers);
            resources.ApplyResources(this.tabControlManual, "tabControlManual");
            this.tabControlManual.Name = "tabControlManual";
            this.tabControlManual.SelectedIndex = 0;
            // 
            // tabPageInvoices
            // 
            this.tabPageInvoices.Controls.Add(this.dgResultInvoicesManual);
            this.tabPageInvoices.Controls.Add(this.btnExportInvoices);
            resources.ApplyResources(this.tabPageInvoices, "tabPageInvoices");
            this.tabPageInvoices.Name = "tabPageInvoices";
            this.tabPageInvoices.UseVisualStyleBackColor = true;
            // 
            // dgResultInvoicesManual
            // 
            this.dgResultInvoicesManual.AllowUserToAddRows = false;
            this.dgResultInvoicesManual.AllowUserToDeleteRows = false;
            this.dgResultInvoicesManual.AutoGenerateColumns = false;
            this.dgResultInvoicesManual.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgResultInvoicesManual.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgResultInvoicesManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgResultInvoicesManual.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.documentNumberDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.setAsExportedVismaDataGridViewTextBoxColumn1});
            this.dgResultInvoicesManual.DataSource = this.bsinvoices;
            resources.ApplyResources(this.dgResultInvoicesManual, "dgResultInvoicesManual");
            this.dgResultInvoicesManual.Name = "dgResultInvoicesManual";
            this.dgResultInvoicesManual.ReadOnly = true;
            // 
            // btnExportInvoices
            // 
            this.btnExportInvoices.BackColor = System.Drawing.Color.DarkSeaGreen;
            resources.ApplyResources(this.btnExportInvoices, "btnExportInvoices");
            this.btnExportInvoices.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.btnExportInvoices.Image = global::AttestOnlineSync.Properties.Resources.cloud_upload_32;
            this.btnExportInvoices.Name = "btnExportInvoices";
            this.btnExportInvoices.UseVisualStyleBackColor = false;
            this.btnExportInvoices.Click += new System.EventHandler(this.btnExportInvoices_click);
            // 
            // tabPageAttachments
            // 
            this.tabPageAttachments.Controls.Add(this.cbExportAttDebug);
            this.tabPageAttachments.Controls.Add(this.dgResultAttachmentsManual);
            this.tabPageAttachments.Controls.Add(this.buttonExportMarkedAttachments);
            resources.ApplyResources(this.tabPageAttachments, "tabPageAttachments");
            this.tabPageAttachments.Name = "tabPageAttachments";
            this.tabPageAttachments.UseVisualStyleBackColor = true;
            // 
            // cbExportAttDebug
            // 
            resources.ApplyResources(this.cbExportAttDebug, "cbExportAttDebug");
            this.cbExportAttDebug.Name = "cbExportAttDebug";
            this.cbExportAttDebug.UseVisualStyleBackColor = true;
            // 
            // dgResultAttachmentsManual
            // 
            this.dgResultAttachmentsManual.AllowUserToAddRows = false;
            this.dgResultAttachmentsManual.AllowUserToDeleteRows = false;
            this.dgResultAttachmentsManual.AutoGenerateColumns = false;
            this.dgResultAttachmentsManual.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgResultAttachmentsManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgResultAttachmentsManual.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loepnrDataGridViewTextBoxColumn1,
            this.typeDataGridViewTextBoxColumn1,
            this.resultDisplayDataGridViewTextBoxColumn2,
            this.filnamnDataGridViewTextBoxColumn1});
            this.dgResultAttachmentsManual.DataSource = this.bsattachments;
            resources.ApplyResources(this.dgResultAttachmentsManual, "dgResultAttachmentsManual");
            this.dgResultAttachmentsManual.Name = "dgResultAttachmentsManual";
            this.dgResultAttachmentsManual.ReadOnly = true;
            // 
            // buttonExportMarkedAttachments
            // 
            this.buttonExportMarkedAttachments.BackColor = System.Drawing.Color.DarkSeaGreen;
            resources.ApplyResources(this.buttonExportMarkedAttachments, "buttonExportMarkedAttachments");
            this.buttonExportMarkedAttachments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.buttonExportMarkedAttachments.Image = global::AttestOnlineSync.Properties.Resources.attach_2_32;
            this.buttonExportMarkedAttachments.Name = "buttonExportMarkedAttachments";
            this.buttonExportMarkedAttachments.UseVisualStyleBackColor = false;
            this.buttonExportMarkedAttachments.Click += new System.EventHandler(this.buttonExportMarkedAttachments_Click);
            // 
            // tabPageCertified
            // 
            this.tabPageCertified.Controls.Add(this.dgResultCertifiedManual);
            this.tabPageCertified.Controls.Add(this.button6);
            resources.ApplyResources(this.tabPageCertified, "tabPageCertified");
            this.tabPageCertified.Name = "tabPageCertified";
            this.tabPageCertified.UseVisualStyleBackColor = true;
            // 
            // dgResultCertifiedManual
            // 
            this.dgResultCertifiedManual.AllowUserToAddRows = false;
            this.dgResultCertifiedManual.AllowUserToDeleteRows = false;
            this.dgResultCertifiedManual.AutoGenerateColumns = false;
            this.dgResultCertifiedManual.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgResultCertifiedManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgResultCertifiedManual.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.documentNumberDataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            this.dgResultCertifiedManual.DataSource = this.bscertified;
            resources.ApplyResources(this.dgResultCertifiedManual, "dgResultCertifiedManual");
            this.dgResultCertifiedManual.Name = "dgResultCertifiedManual";
            this.dgResultCertifiedManual.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "ResponseFromAOL";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "SetAsExportedVisma";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.DarkSeaGreen;
            resources.ApplyResources(this.button6, "button6");
            this.button6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.button6.Image = global::AttestOnlineSync.Properties.Resources.cloud_download_32;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // tabPageProjects
            // 
            this.tabPageProjects.Controls.Add(this.dgExportProjectsManual);
            this.tabPageProjects.Controls.Add(this.btnProjects);
            resources.ApplyResources(this.tabPageProjects, "tabPageProjects");
            this.tabPageProjects.Name = "tabPageProjects";
            this.tabPageProjects.UseVisualStyleBackColor = true;
            // 
            // dgExportProjectsManual
            // 
            this.dgExportProjectsManual.AllowUserToAddRows = false;
            this.dgExportProjectsManual.AllowUserToDeleteRows = false;
            this.dgExportProjectsManual.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgExportProjectsManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgExportProjectsManual, "dgExportProjectsManual");
            this.dgExportProjectsManual.Name = "dgExportProjectsManual";
            this.dgExportProjectsManual.ReadOnly = true;
            // 
            // btnProjects
            // 
            this.btnProjects.BackColor = System.Drawing.Color.DarkSeaGreen;
            resources.ApplyResources(this.btnProjects, "btnProjects");
            this.btnProjects.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.btnProjects.Image = global::AttestOnlineSync.Properties.Resources.clipboard_4_32;
            this.btnProjects.Name = "btnProjects";
            this.btnProjects.UseVisualStyleBackColor = false;
            this.btnProjects.Click += new System.EventHandler(this.btnProjects_Click_1);
            // 
            // tabPageCertifiers
            // 
            this.tabPageCertifiers.Controls.Add(this.dgExportCertifiersManual);
            this.tabPageCertifiers.Controls.Add(this.btnAttest);
            resources.ApplyResources(this.tabPageCertifiers, "tabPageCertifiers");
            this.tabPageCertifiers.Name = "tabPageCertifiers";
            this.tabPageCertifiers.UseVisualStyleBackColor = true;
            // 
            // dgExportCertifiersManual
            // 
            this.dgExportCertifiersManual.AllowUserToAddRows = false;
            this.dgExportCertifiersManual.AllowUserToDeleteRows = false;
            this.dgExportCertifiersManual.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(222)))), ((int)(((byte)(234)))));
            this.dgExportCertifiersManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgExportCertifiersManual, "dgExportCertifiersManual");
            this.dgExportCertifiersManual.Name = "dgExportCertifiersManual";
            this.dgExportCertifiersManual.ReadOnly = true;
            // 
            // btnAttest
            // 
            this.btnAttest.BackColor = System.Drawing.Color.DarkSeaGreen;
            resources.ApplyResources(this.btnAttest, "btnAttest");
            this.btnAttest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.btnAttest.Image = global::AttestOnlineSync.Properties.Resources.group_32;
            this.btnAttest.Name = "btnAttest";
            this.btnAttest.UseVisualStyleBackColor = false;
            this.btnAttest.Click += new System.EventHandler(this.btnAttest_Click_2);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // pHeader
            // 
            this.pHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.pHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pHeader.Controls.Add(this.labelAOL);
            this.pHeader.Controls.Add(this.label3);
            this.pHeader.Controls.Add(this.labelVisma);
            this.pHeader.Controls.Add(this.label2);
            this.pHeader.Controls.Add(this.label1);
            this.pHeader.Controls.Add(this.cbProfile);
            resources.ApplyResources(this.pHeader, "pHeader");
            this.pHeader.Name = "pHeader";
            // 
            // labelAOL
            // 
            resources.ApplyResources(this.labelAOL, "labelAOL");
            this.labelAOL.ForeColor = System.Drawing.SystemColors.Control;
            this.labelAOL.Name = "labelAOL";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.Control;
            this.label3.Name = "label3";
            // 
            // labelVisma
            // 
            resources.ApplyResources(this.labelVisma, "labelVisma");
            this.labelVisma.ForeColor = System.Drawing.SystemColors.Control;
            this.labelVisma.Name = "labelVisma";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.Control;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.Control;
            this.label1.Name = "label1";
            // 
            // cbProfile
            // 
            resources.ApplyResources(this.cbProfile, "cbProfile");
            this.cbProfile.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(90)))), ((int)(((byte)(150)))));
            this.cbProfile.FormattingEnabled = true;
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.SelectionChangeCommitted += new System.EventHandler(this.cbProfile_SelectionChangeCommitted);
            // 
            // pBody
            // 
            this.pBody.Controls.Add(this.tabControl);
            resources.ApplyResources(this.pBody, "pBody");
            this.pBody.Name = "pBody";
            // 
            // pBottom
            // 
            this.pBottom.BackColor = System.Drawing.SystemColors.Window;
            this.pBottom.Controls.Add(this.pbEnglishLang);
            this.pBottom.Controls.Add(this.pbSwedishLang);
            resources.ApplyResources(this.pBottom, "pBottom");
            this.pBottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pBottom.Name = "pBottom";
            // 
            // pbEnglishLang
            // 
            resources.ApplyResources(this.pbEnglishLang, "pbEnglishLang");
            this.pbEnglishLang.Name = "pbEnglishLang";
            this.pbEnglishLang.TabStop = false;
            this.pbEnglishLang.Click += new System.EventHandler(this.pbEnglishLang_Click);
            // 
            // pbSwedishLang
            // 
            resources.ApplyResources(this.pbSwedishLang, "pbSwedishLang");
            this.pbSwedishLang.Name = "pbSwedishLang";
            this.pbSwedishLang.TabStop = false;
            this.pbSwedishLang.Click += new System.EventHandler(this.pbSwedishLang_Click);
            // 
            // DocumentNumber
            // 
            this.DocumentNumber.DataPropertyName = "DocumentNumber";
            resources.ApplyResources(this.DocumentNumber, "DocumentNumber");
            this.DocumentNumber.Name = "DocumentNumber";
            this.DocumentNumber.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Marked";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ResponseFromAOL";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // responseFromAOLDataGridViewTextBoxColumn3
            // 
            this.responseFromAOLDataGridViewTextBoxColumn3.DataPropertyName = "ResponseFromAOL";
            resources.ApplyResources(this.responseFromAOLDataGridViewTextBoxColumn3, "responseFromAOLDataGridViewTextBoxColumn3");
            this.responseFromAOLDataGridViewTextBoxColumn3.Name = "responseFromAOLDataGridViewTextBoxColumn3";
            this.responseFromAOLDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // setAsExportedVismaDataGridViewTextBoxColumn3
            // 
            this.setAsExportedVismaDataGridViewTextBoxColumn3.DataPropertyName = "SetAsExportedVisma";
            resources.ApplyResources(this.setAsExportedVismaDataGridViewTextBoxColumn3, "setAsExportedVismaDataGridViewTextBoxColumn3");
            this.setAsExportedVismaDataGridViewTextBoxColumn3.Name = "setAsExportedVismaDataGridViewTextBoxColumn3";
            this.setAsExportedVismaDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // bsinvoices
            // 
            this.bsinvoices.DataSource = typeof(AttestOnlineSync.Models.View.SupplierInvoice.ViewModelResultsSupplierInvoicesCombinedRow);
            // 
            // loepnrDataGridViewTextBoxColumn
            // 
            this.loepnrDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.loepnrDataGridViewTextBoxColumn.DataPropertyName = "Loepnr";
            resources.ApplyResources(this.loepnrDataGridViewTextBoxColumn, "loepnrDataGridViewTextBoxColumn");
            this.loepnrDataGridViewTextBoxColumn.Name = "loepnrDataGridViewTextBoxColumn";
            this.loepnrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
            resources.ApplyResources(this.typeDataGridViewTextBoxColumn, "typeDataGridViewTextBoxColumn");
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // resultDisplayDataGridViewTextBoxColumn
            // 
            this.resultDisplayDataGridViewTextBoxColumn.DataPropertyName = "ResultDisplay";
            resources.ApplyResources(this.resultDisplayDataGridViewTextBoxColumn, "resultDisplayDataGridViewTextBoxColumn");
            this.resultDisplayDataGridViewTextBoxColumn.Name = "resultDisplayDataGridViewTextBoxColumn";
            this.resultDisplayDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // filnamnDataGridViewTextBoxColumn
            // 
            this.filnamnDataGridViewTextBoxColumn.DataPropertyName = "Filnamn";
            resources.ApplyResources(this.filnamnDataGridViewTextBoxColumn, "filnamnDataGridViewTextBoxColumn");
            this.filnamnDataGridViewTextBoxColumn.Name = "filnamnDataGridViewTextBoxColumn";
            this.filnamnDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsattachments
            // 
            this.bsattachments.DataSource = typeof(AttestOnlineSync.Models.View.Attachments.ViewModelResultsExportAttachmentsRow);
            // 
            // documentNumberDataGridViewTextBoxColumn
            // 
            this.documentNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.documentNumberDataGridViewTextBoxColumn.DataPropertyName = "DocumentNumber";
            resources.ApplyResources(this.documentNumberDataGridViewTextBoxColumn, "documentNumberDataGridViewTextBoxColumn");
            this.documentNumberDataGridViewTextBoxColumn.Name = "documentNumberDataGridViewTextBoxColumn";
            this.documentNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bscertified
            // 
            this.bscertified.DataSource = typeof(AttestOnlineSync.Models.View.Certify.ViewModelResultsCertifyCombinedRow);
            // 
            // documentNumberDataGridViewTextBoxColumn1
            // 
            this.documentNumberDataGridViewTextBoxColumn1.DataPropertyName = "DocumentNumber";
            resources.ApplyResources(this.documentNumberDataGridViewTextBoxColumn1, "documentNumberDataGridViewTextBoxColumn1");
            this.documentNumberDataGridViewTextBoxColumn1.Name = "documentNumberDataGridViewTextBoxColumn1";
            this.documentNumberDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // setAsExportedVismaDataGridViewTextBoxColumn1
            // 
            this.setAsExportedVismaDataGridViewTextBoxColumn1.DataPropertyName = "SetAsExportedVisma";
            resources.ApplyResources(this.setAsExportedVismaDataGridViewTextBoxColumn1, "setAsExportedVismaDataGridViewTextBoxColumn1");
            this.setAsExportedVismaDataGridViewTextBoxColumn1.Name = "setAsExportedVismaDataGridViewTextBoxColumn1";
            this.setAsExportedVismaDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // loepnrDataGridViewTextBoxColumn1
            // 
            this.loepnrDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.loepnrDataGridViewTextBoxColumn1.DataPropertyName = "Loepnr";
            resources.ApplyResources(this.loepnrDataGridViewTextBoxColumn1, "loepnrDataGridViewTextBoxColumn1");
            this.loepnrDataGridViewTextBoxColumn1.Name = "loepnrDataGridViewTextBoxColumn1";
            this.loepnrDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // typeDataGridViewTextBoxColumn1
            // 
            this.typeDataGridViewTextBoxColumn1.DataPropertyName = "Type";
            resources.ApplyResources(this.typeDataGridViewTextBoxColumn1, "typeDataGridViewTextBoxColumn1");
            this.typeDataGridViewTextBoxColumn1.Name = "typeDataGridViewTextBoxColumn1";
            this.typeDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // resultDisplayDataGridViewTextBoxColumn2
            // 
            this.resultDisplayDataGridViewTextBoxColumn2.DataPropertyName = "ResultDisplay";
            resources.ApplyResources(this.resultDisplayDataGridViewTextBoxColumn2, "resultDisplayDataGridViewTextBoxColumn2");
            this.resultDisplayDataGridViewTextBoxColumn2.Name = "resultDisplayDataGridViewTextBoxColumn2";
            this.resultDisplayDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // filnamnDataGridViewTextBoxColumn1
            // 
            this.filnamnDataGridViewTextBoxColumn1.DataPropertyName = "Filnamn";
            resources.ApplyResources(this.filnamnDataGridViewTextBoxColumn1, "filnamnDataGridViewTextBoxColumn1");
            this.filnamnDataGridViewTextBoxColumn1.Name = "filnamnDataGridViewTextBoxColumn1";
            this.filnamnDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // documentNumberDataGridViewTextBoxColumn2
            // 
            this.documentNumberDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.documentNumberDataGridViewTextBoxColumn2.DataPropertyName = "DocumentNumber";
            resources.ApplyResources(this.documentNumberDataGridViewTextBoxColumn2, "documentNumberDataGridViewTextBoxColumn2");
            this.documentNumberDataGridViewTextBoxColumn2.Name = "documentNumberDataGridViewTextBoxColumn2";
            this.documentNumberDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // bsprojects
            // 
            this.bsprojects.DataSource = typeof(AttestOnlineSync.Models.View.SupplierInvoice.ViewModelResultsSupplierInvoicesCombinedRow);
            // 
            // AppForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pBody);
            this.Controls.Add(this.pBottom);
            this.Controls.Add(this.pHeader);
            this.Controls.Add(this.LogoTopStrip);
            this.HideOnClose = true;
            this.Name = "AppForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.AppForm_Load);
            this.LogoTopStrip.ResumeLayout(false);
            this.LogoTopStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageSynchronize.ResumeLayout(false);
            this.tabControlSynchronize.ResumeLayout(false);
            this.tabPageStart.ResumeLayout(false);
            this.tabExportInvoices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResultInvoices)).EndInit();
            this.tabExportAttachments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResultAttachments)).EndInit();
            this.tabImportCerfied.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResultCertified)).EndInit();
            this.tabExportProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResultProject)).EndInit();
            this.tabExportCertifiers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResultCertifiers)).EndInit();
            this.tabBookingYear.ResumeLayout(false);
            this.tabBookingYear.PerformLayout();
            this.tabAccounts.ResumeLayout(false);
            this.tabAccounts.PerformLayout();
            this.tabProfitCentres.ResumeLayout(false);
            this.tabProfitCentres.PerformLayout();
            this.tabSuppliers.ResumeLayout(false);
            this.tabSuppliers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultList)).EndInit();
            this.tabManual.ResumeLayout(false);
            this.tabControlManual.ResumeLayout(false);
            this.tabPageInvoices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResultInvoicesManual)).EndInit();
            this.tabPageAttachments.ResumeLayout(false);
            this.tabPageAttachments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultAttachmentsManual)).EndInit();
            this.tabPageCertified.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResultCertifiedManual)).EndInit();
            this.tabPageProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgExportProjectsManual)).EndInit();
            this.tabPageCertifiers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgExportCertifiersManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsinvoicesmanual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsresults)).EndInit();
            this.pHeader.ResumeLayout(false);
            this.pHeader.PerformLayout();
            this.pBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsprof)).EndInit();
            this.pBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbEnglishLang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSwedishLang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsattachmentsmanual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscertifiedmanual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscertifiers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsprojectsmanual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsinvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsattachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bscertified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsprojects)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel LogoTopStrip;
        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabManual;
        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.Label labelAOL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelVisma;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.Panel pBody;
        private System.Windows.Forms.TabPage tabPageSynchronize;
        private System.Windows.Forms.DataGridView resultList;
        private System.Windows.Forms.BindingSource bsresults;
        private System.Windows.Forms.BindingSource bsprof;
        private System.Windows.Forms.LinkLabel linkaol;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.PictureBox pbSwedishLang;
        private System.Windows.Forms.PictureBox pbEnglishLang;
        private System.Windows.Forms.TabControl tabControlSynchronize;
        private System.Windows.Forms.TabPage tabExportInvoices;
        private System.Windows.Forms.TabPage tabExportAttachments;
        private System.Windows.Forms.TabPage tabImportCerfied;
        private System.Windows.Forms.TabPage tabExportProjects;
        private System.Windows.Forms.TabPage tabExportCertifiers;
        private System.Windows.Forms.DataGridView dgResultInvoices;
        private System.Windows.Forms.DataGridView dgResultAttachments;
        private System.Windows.Forms.DataGridView dgResultCertified;
        private System.Windows.Forms.DataGridView dgResultProject;
        private System.Windows.Forms.DataGridView dgResultCertifiers;
        private System.Windows.Forms.DataGridViewTextBoxColumn responsefromaolDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn setascertifiedvismaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn responsefromaolDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn setascertifiedvismaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultTextDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsinvoices;
        private System.Windows.Forms.BindingSource bscertified;
        private System.Windows.Forms.BindingSource bsattachments;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPageStart;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabControl tabControlManual;
        private System.Windows.Forms.TabPage tabPageInvoices;
        private System.Windows.Forms.TabPage tabPageCertified;
        private System.Windows.Forms.TabPage tabPageAttachments;
        private System.Windows.Forms.TabPage tabPageProjects;
        private System.Windows.Forms.Button btnProjects;
        private System.Windows.Forms.Button btnExportInvoices;
        private System.Windows.Forms.Button buttonExportMarkedAttachments;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView dgExportProjectsManual;
        private System.Windows.Forms.DataGridView dgResultCertifiedManual;
        private System.Windows.Forms.DataGridView dgResultAttachmentsManual;
        private System.Windows.Forms.BindingSource bsinvoicesmanual;
        private System.Windows.Forms.BindingSource bsattachmentsmanual;
        private System.Windows.Forms.BindingSource bscertifiedmanual;
        private System.Windows.Forms.BindingSource bsprojectsmanual;
        private System.Windows.Forms.BindingSource bscertifiers;
        private System.Windows.Forms.DataGridView dgResultInvoicesManual;
        private System.Windows.Forms.BindingSource bsprojects;
        private System.Windows.Forms.Label labelVismaVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbExportAttDebug;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabBookingYear;
        private System.Windows.Forms.TabPage tabAccounts;
        private System.Windows.Forms.Label lBookingYearResult;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lAccountsResult;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabProfitCentres;
        private System.Windows.Forms.Label lProfitCentreResult;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabSuppliers;
        private System.Windows.Forms.Label ResultSuppliersTxt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label AppTitleLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn loepnrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultDisplayDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn filnamnDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn documentNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResponseFromAOL;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetAsExportedVisma;
        private System.Windows.Forms.DataGridViewTextBoxColumn loepnrDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultDisplayDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn filnamnDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn documentNumberDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.TabPage tabPageCertifiers;
        private System.Windows.Forms.DataGridView dgExportCertifiersManual;
        private System.Windows.Forms.Button btnAttest;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocumentNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn responseFromAOLDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn setAsExportedVismaDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn documentNumberDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn setAsExportedVismaDataGridViewTextBoxColumn1;
    }
}
