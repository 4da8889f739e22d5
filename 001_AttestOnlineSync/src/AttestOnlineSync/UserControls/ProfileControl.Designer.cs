namespace AttestOnlineSync.UserControls
{
    partial class ProfileControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox gpAOL;
        private System.Windows.Forms.Label EndpointLabel;
        private System.Windows.Forms.TextBox tbEndpoint;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label APIKeyLabel;
        private System.Windows.Forms.TextBox tbAOLName;
        private System.Windows.Forms.Button btnGetNameAOL;
        private System.Windows.Forms.TextBox tbApikey;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabVismaGeneral;
        private System.Windows.Forms.GroupBox gpVisma;
        private System.Windows.Forms.CheckBox cbExcludeBlocked;
        private System.Windows.Forms.CheckBox cbRemarkExport;
        private System.Windows.Forms.ComboBox cbExportedField;
        private System.Windows.Forms.Label AdminFieldForExportedLabel;
        private System.Windows.Forms.Label FirstInvoiceNumberLabel;
        private System.Windows.Forms.TextBox tbFirstInvoiceNr;
        private System.Windows.Forms.Label GUIDLabel;
        private System.Windows.Forms.TextBox tbGUID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox SettingsGB;        
        private System.Windows.Forms.Label CompanyFolderLabel;        
        private System.Windows.Forms.Button btnSelectVismaPath;
        private System.Windows.Forms.TextBox TBCompanyPath;
        private System.Windows.Forms.Button btnTestConnections;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Panel panelTab2Fill;
        private System.Windows.Forms.CheckBox cbImportRemark;
        private System.Windows.Forms.GroupBox SqlGB;
        private System.Windows.Forms.TextBox tbSQLResult;
        private System.Windows.Forms.Button buttonTESTSQL;
        private System.Windows.Forms.Label AuthModeLabel;
        private System.Windows.Forms.ComboBox CBSQLAuthMode;
        private System.Windows.Forms.TextBox TBSQLPassword;
        private System.Windows.Forms.TextBox TBSQLUsername;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.Label UserNameLabel;
        private System.Windows.Forms.CheckBox cbExportAccountInformation;
        private System.Windows.Forms.GroupBox gbCheckDocuments;
        private System.Windows.Forms.CheckBox cbCheckPDF;
        private System.Windows.Forms.CheckBox CbCheckDoc;
        private System.Windows.Forms.CheckBox cbCheckAttach;
        private System.Windows.Forms.Button btnSelectAccounts;
        private System.Windows.Forms.CheckBox cbImportModified;
        private System.Windows.Forms.CheckBox ExportSuppliersChkBox;
        private System.Windows.Forms.Button btnSelectSuppliers;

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
            this.components = new System.ComponentModel.Container();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.gpAOL = new System.Windows.Forms.GroupBox();
            this.EndpointLabel = new System.Windows.Forms.Label();
            this.tbEndpoint = new System.Windows.Forms.TextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.APIKeyLabel = new System.Windows.Forms.Label();
            this.tbAOLName = new System.Windows.Forms.TextBox();
            this.btnGetNameAOL = new System.Windows.Forms.Button();
            this.tbApikey = new System.Windows.Forms.TextBox();
            this.panel = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabVismaGeneral = new System.Windows.Forms.TabPage();
            this.panelTab2Fill = new System.Windows.Forms.Panel();
            this.gpVisma = new System.Windows.Forms.GroupBox();
            this.SqlGB = new System.Windows.Forms.GroupBox();
            this.tbSQLResult = new System.Windows.Forms.TextBox();
            this.buttonTESTSQL = new System.Windows.Forms.Button();
            this.AuthModeLabel = new System.Windows.Forms.Label();
            this.CBSQLAuthMode = new System.Windows.Forms.ComboBox();
            this.TBSQLPassword = new System.Windows.Forms.TextBox();
            this.TBSQLUsername = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.CompanyFolderLabel = new System.Windows.Forms.Label();
            this.btnTestConnections = new System.Windows.Forms.Button();
            this.btnSelectVismaPath = new System.Windows.Forms.Button();
            this.TBCompanyPath = new System.Windows.Forms.TextBox();
            this.SettingsGB = new System.Windows.Forms.GroupBox();
            this.gbCheckDocuments = new System.Windows.Forms.GroupBox();
            this.cbCheckPDF = new System.Windows.Forms.CheckBox();
            this.CbCheckDoc = new System.Windows.Forms.CheckBox();
            this.cbCheckAttach = new System.Windows.Forms.CheckBox();
            this.cbExportAccountInformation = new System.Windows.Forms.CheckBox();
            this.btnSelectAccounts = new System.Windows.Forms.Button();
            this.cbExcludeBlocked = new System.Windows.Forms.CheckBox();
            this.cbImportModified = new System.Windows.Forms.CheckBox();
            this.cbImportRemark = new System.Windows.Forms.CheckBox();
            this.cbRemarkExport = new System.Windows.Forms.CheckBox();
            this.cbExportedField = new System.Windows.Forms.ComboBox();
            this.tbFirstInvoiceNr = new System.Windows.Forms.TextBox();
            this.FirstInvoiceNumberLabel = new System.Windows.Forms.Label();
            this.AdminFieldForExportedLabel = new System.Windows.Forms.Label();
            this.GUIDLabel = new System.Windows.Forms.Label();
            this.tbGUID = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSelectSuppliers = new System.Windows.Forms.Button();
            this.ExportSuppliersChkBox = new System.Windows.Forms.CheckBox();
            this.gpAOL.SuspendLayout();
            this.panel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabVismaGeneral.SuspendLayout();
            this.panelTab2Fill.SuspendLayout();
            this.gpVisma.SuspendLayout();
            this.SqlGB.SuspendLayout();
            this.SettingsGB.SuspendLayout();
            this.gbCheckDocuments.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpAOL
            // 
            this.gpAOL.Controls.Add(this.EndpointLabel);
            this.gpAOL.Controls.Add(this.tbEndpoint);
            this.gpAOL.Controls.Add(this.NameLabel);
            this.gpAOL.Controls.Add(this.APIKeyLabel);
            this.gpAOL.Controls.Add(this.tbAOLName);
            this.gpAOL.Controls.Add(this.btnGetNameAOL);
            this.gpAOL.Controls.Add(this.tbApikey);
            this.gpAOL.Location = new System.Drawing.Point(3, 15);
            this.gpAOL.Name = "gpAOL";
            this.gpAOL.Size = new System.Drawing.Size(458, 153);
            this.gpAOL.TabIndex = 3;
            this.gpAOL.TabStop = false;
            this.gpAOL.Text = "Anslutning";
            // 
            // EndpointLabel
            // 
            this.EndpointLabel.AutoSize = true;
            this.EndpointLabel.Location = new System.Drawing.Point(19, 98);
            this.EndpointLabel.Name = "EndpointLabel";
            this.EndpointLabel.Size = new System.Drawing.Size(49, 13);
            this.EndpointLabel.TabIndex = 4;
            this.EndpointLabel.Text = "Endpoint";
            // 
            // tbEndpoint
            // 
            this.tbEndpoint.AccessibleDescription = "";
            this.tbEndpoint.AccessibleName = "";
            this.tbEndpoint.Location = new System.Drawing.Point(22, 114);
            this.tbEndpoint.Name = "tbEndpoint";
            this.tbEndpoint.Size = new System.Drawing.Size(430, 20);
            this.tbEndpoint.TabIndex = 0;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(19, 20);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(35, 13);
            this.NameLabel.TabIndex = 4;
            this.NameLabel.Text = "Namn";
            // 
            // APIKeyLabel
            // 
            this.APIKeyLabel.AutoSize = true;
            this.APIKeyLabel.Location = new System.Drawing.Point(19, 59);
            this.APIKeyLabel.Name = "APIKeyLabel";
            this.APIKeyLabel.Size = new System.Drawing.Size(58, 13);
            this.APIKeyLabel.TabIndex = 4;
            this.APIKeyLabel.Text = "API-nyckel";
            // 
            // tbAOLName
            // 
            this.tbAOLName.AccessibleDescription = "";
            this.tbAOLName.AccessibleName = "";
            this.tbAOLName.Location = new System.Drawing.Point(22, 36);
            this.tbAOLName.Name = "tbAOLName";
            this.tbAOLName.Size = new System.Drawing.Size(320, 20);
            this.tbAOLName.TabIndex = 7;
            // 
            // btnGetNameAOL
            // 
            this.btnGetNameAOL.Location = new System.Drawing.Point(348, 24);
            this.btnGetNameAOL.Name = "btnGetNameAOL";
            this.btnGetNameAOL.Size = new System.Drawing.Size(104, 42);
            this.btnGetNameAOL.TabIndex = 6;
            this.btnGetNameAOL.Text = "Hämta namn  / \r\nTesta anslutning";
            this.btnGetNameAOL.UseVisualStyleBackColor = true;
            this.btnGetNameAOL.Click += new System.EventHandler(this.btnGetNameAOL_Click);
            // 
            // tbApikey
            // 
            this.tbApikey.AccessibleDescription = "";
            this.tbApikey.AccessibleName = "";
            this.tbApikey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbApikey.Location = new System.Drawing.Point(22, 75);
            this.tbApikey.Name = "tbApikey";
            this.tbApikey.Size = new System.Drawing.Size(430, 20);
            this.tbApikey.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.gpAOL);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(3, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(464, 648);
            this.panel.TabIndex = 13;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabVismaGeneral);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(478, 680);
            this.tabControl1.TabIndex = 14;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.panel);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(470, 654);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "AttestOnline";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tabVismaGeneral
            // 
            this.tabVismaGeneral.Controls.Add(this.panelTab2Fill);
            this.tabVismaGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabVismaGeneral.Name = "tabVismaGeneral";
            this.tabVismaGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabVismaGeneral.Size = new System.Drawing.Size(470, 654);
            this.tabVismaGeneral.TabIndex = 1;
            this.tabVismaGeneral.Text = "Visma";
            this.tabVismaGeneral.UseVisualStyleBackColor = true;
            // 
            // panelTab2Fill
            // 
            this.panelTab2Fill.AutoScroll = true;
            this.panelTab2Fill.Controls.Add(this.gpVisma);
            this.panelTab2Fill.Controls.Add(this.SettingsGB);
            this.panelTab2Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTab2Fill.Location = new System.Drawing.Point(3, 3);
            this.panelTab2Fill.Name = "panelTab2Fill";
            this.panelTab2Fill.Size = new System.Drawing.Size(464, 648);
            this.panelTab2Fill.TabIndex = 19;
            // 
            // gpVisma
            // 
            this.gpVisma.Controls.Add(this.SqlGB);
            this.gpVisma.Controls.Add(this.CompanyFolderLabel);
            this.gpVisma.Controls.Add(this.btnTestConnections);
            this.gpVisma.Controls.Add(this.btnSelectVismaPath);
            this.gpVisma.Controls.Add(this.TBCompanyPath);
            this.gpVisma.Location = new System.Drawing.Point(6, 6);
            this.gpVisma.Name = "gpVisma";
            this.gpVisma.Size = new System.Drawing.Size(438, 310);
            this.gpVisma.TabIndex = 4;
            this.gpVisma.TabStop = false;
            this.gpVisma.Text = "Anslutning";
            // 
            // SqlGB
            // 
            this.SqlGB.Controls.Add(this.tbSQLResult);
            this.SqlGB.Controls.Add(this.buttonTESTSQL);
            this.SqlGB.Controls.Add(this.AuthModeLabel);
            this.SqlGB.Controls.Add(this.CBSQLAuthMode);
            this.SqlGB.Controls.Add(this.TBSQLPassword);
            this.SqlGB.Controls.Add(this.TBSQLUsername);
            this.SqlGB.Controls.Add(this.PasswordLabel);
            this.SqlGB.Controls.Add(this.UserNameLabel);
            this.SqlGB.Location = new System.Drawing.Point(19, 114);
            this.SqlGB.Name = "SqlGB";
            this.SqlGB.Size = new System.Drawing.Size(393, 136);
            this.SqlGB.TabIndex = 29;
            this.SqlGB.TabStop = false;
            this.SqlGB.Text = "SQL";
            // 
            // tbSQLResult
            // 
            this.tbSQLResult.AccessibleDescription = "";
            this.tbSQLResult.AccessibleName = "";
            this.tbSQLResult.Location = new System.Drawing.Point(16, 92);
            this.tbSQLResult.Name = "tbSQLResult";
            this.tbSQLResult.Size = new System.Drawing.Size(265, 20);
            this.tbSQLResult.TabIndex = 5;
            // 
            // buttonTESTSQL
            // 
            this.buttonTESTSQL.Location = new System.Drawing.Point(297, 14);
            this.buttonTESTSQL.Name = "buttonTESTSQL";
            this.buttonTESTSQL.Size = new System.Drawing.Size(92, 42);
            this.buttonTESTSQL.TabIndex = 3;
            this.buttonTESTSQL.Text = "Hämta namn\r\npå företag";
            this.buttonTESTSQL.UseVisualStyleBackColor = true;
            this.buttonTESTSQL.Click += new System.EventHandler(this.buttonTESTSQL_Click);
            // 
            // AuthModeLabel
            // 
            this.AuthModeLabel.AutoSize = true;
            this.AuthModeLabel.Location = new System.Drawing.Point(19, 16);
            this.AuthModeLabel.Name = "AuthModeLabel";
            this.AuthModeLabel.Size = new System.Drawing.Size(68, 13);
            this.AuthModeLabel.TabIndex = 28;
            this.AuthModeLabel.Text = "Autentisering";
            // 
            // CBSQLAuthMode
            // 
            this.CBSQLAuthMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBSQLAuthMode.FormattingEnabled = true;
            this.CBSQLAuthMode.Location = new System.Drawing.Point(99, 13);
            this.CBSQLAuthMode.Name = "CBSQLAuthMode";
            this.CBSQLAuthMode.Size = new System.Drawing.Size(182, 21);
            this.CBSQLAuthMode.TabIndex = 0;
            // 
            // TBSQLPassword
            // 
            this.TBSQLPassword.AccessibleDescription = "";
            this.TBSQLPassword.AccessibleName = "";
            this.TBSQLPassword.Location = new System.Drawing.Point(99, 66);
            this.TBSQLPassword.Name = "TBSQLPassword";
            this.TBSQLPassword.PasswordChar = '*';
            this.TBSQLPassword.Size = new System.Drawing.Size(182, 20);
            this.TBSQLPassword.TabIndex = 2;
            // 
            // TBSQLUsername
            // 
            this.TBSQLUsername.AccessibleDescription = "";
            this.TBSQLUsername.AccessibleName = "";
            this.TBSQLUsername.Location = new System.Drawing.Point(99, 40);
            this.TBSQLUsername.Name = "TBSQLUsername";
            this.TBSQLUsername.Size = new System.Drawing.Size(182, 20);
            this.TBSQLUsername.TabIndex = 1;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(27, 69);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(51, 13);
            this.PasswordLabel.TabIndex = 26;
            this.PasswordLabel.Text = "Lösenord";
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.AutoSize = true;
            this.UserNameLabel.Location = new System.Drawing.Point(19, 43);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(59, 13);
            this.UserNameLabel.TabIndex = 25;
            this.UserNameLabel.Text = "Användare";
            // 
            // CompanyFolderLabel
            // 
            this.CompanyFolderLabel.AutoSize = true;
            this.CompanyFolderLabel.Location = new System.Drawing.Point(14, 24);
            this.CompanyFolderLabel.Name = "CompanyFolderLabel";
            this.CompanyFolderLabel.Size = new System.Drawing.Size(179, 13);
            this.CompanyFolderLabel.TabIndex = 13;
            this.CompanyFolderLabel.Text = "Visma Administration - Företagsmapp";
            // 
            // btnTestConnections
            // 
            this.btnTestConnections.BackColor = System.Drawing.SystemColors.Control;
            this.btnTestConnections.Location = new System.Drawing.Point(19, 256);
            this.btnTestConnections.Name = "btnTestConnections";
            this.btnTestConnections.Size = new System.Drawing.Size(106, 38);
            this.btnTestConnections.TabIndex = 16;
            this.btnTestConnections.Text = "Testa anslutningar";
            this.btnTestConnections.UseVisualStyleBackColor = false;
            this.btnTestConnections.Visible = false;
            this.btnTestConnections.Click += new System.EventHandler(this.btnTestConnections_Click);
            // 
            // btnSelectVismaPath
            // 
            this.btnSelectVismaPath.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectVismaPath.Location = new System.Drawing.Point(318, 66);
            this.btnSelectVismaPath.Name = "btnSelectVismaPath";
            this.btnSelectVismaPath.Size = new System.Drawing.Size(92, 42);
            this.btnSelectVismaPath.TabIndex = 12;
            this.btnSelectVismaPath.Text = "Bl&äddra";
            this.btnSelectVismaPath.UseVisualStyleBackColor = false;
            this.btnSelectVismaPath.Click += new System.EventHandler(this.BtnSelectVismaPath_Click);
            // 
            // TBCompanyPath
            // 
            this.TBCompanyPath.AccessibleDescription = "";
            this.TBCompanyPath.AccessibleName = "";
            this.TBCompanyPath.Location = new System.Drawing.Point(17, 40);
            this.TBCompanyPath.Name = "TBCompanyPath";
            this.TBCompanyPath.Size = new System.Drawing.Size(389, 20);
            this.TBCompanyPath.TabIndex = 11;
            // 
            // SettingsGB
            // 
            this.SettingsGB.Controls.Add(this.ExportSuppliersChkBox);
            this.SettingsGB.Controls.Add(this.btnSelectSuppliers);
            this.SettingsGB.Controls.Add(this.gbCheckDocuments);
            this.SettingsGB.Controls.Add(this.cbExportAccountInformation);
            this.SettingsGB.Controls.Add(this.btnSelectAccounts);
            this.SettingsGB.Controls.Add(this.cbExcludeBlocked);
            this.SettingsGB.Controls.Add(this.cbImportModified);
            this.SettingsGB.Controls.Add(this.cbImportRemark);
            this.SettingsGB.Controls.Add(this.cbRemarkExport);
            this.SettingsGB.Controls.Add(this.cbExportedField);
            this.SettingsGB.Controls.Add(this.tbFirstInvoiceNr);
            this.SettingsGB.Controls.Add(this.FirstInvoiceNumberLabel);
            this.SettingsGB.Controls.Add(this.AdminFieldForExportedLabel);
            this.SettingsGB.Location = new System.Drawing.Point(6, 322);
            this.SettingsGB.Name = "SettingsGB";
            this.SettingsGB.Size = new System.Drawing.Size(438, 418);
            this.SettingsGB.TabIndex = 6;
            this.SettingsGB.TabStop = false;
            this.SettingsGB.Text = "Inställningar";
            // 
            // gbCheckDocuments
            // 
            this.gbCheckDocuments.Controls.Add(this.cbCheckPDF);
            this.gbCheckDocuments.Controls.Add(this.CbCheckDoc);
            this.gbCheckDocuments.Controls.Add(this.cbCheckAttach);
            this.gbCheckDocuments.Location = new System.Drawing.Point(7, 221);
            this.gbCheckDocuments.Name = "gbCheckDocuments";
            this.gbCheckDocuments.Size = new System.Drawing.Size(375, 53);
            this.gbCheckDocuments.TabIndex = 16;
            this.gbCheckDocuments.TabStop = false;
            this.gbCheckDocuments.Text = "Varna om följande dokument inte finns vid export:";
            // 
            // cbCheckPDF
            // 
            this.cbCheckPDF.AutoSize = true;
            this.cbCheckPDF.Location = new System.Drawing.Point(184, 19);
            this.cbCheckPDF.Name = "cbCheckPDF";
            this.cbCheckPDF.Size = new System.Drawing.Size(47, 17);
            this.cbCheckPDF.TabIndex = 1;
            this.cbCheckPDF.Text = "PDF";
            this.cbCheckPDF.UseVisualStyleBackColor = true;
            // 
            // CbCheckDoc
            // 
            this.CbCheckDoc.AutoSize = true;
            this.CbCheckDoc.Location = new System.Drawing.Point(98, 20);
            this.CbCheckDoc.Name = "CbCheckDoc";
            this.CbCheckDoc.Size = new System.Drawing.Size(75, 17);
            this.CbCheckDoc.TabIndex = 1;
            this.CbCheckDoc.Text = "Dokument";
            this.CbCheckDoc.UseVisualStyleBackColor = true;
            // 
            // cbCheckAttach
            // 
            this.cbCheckAttach.AutoSize = true;
            this.cbCheckAttach.Location = new System.Drawing.Point(12, 20);
            this.cbCheckAttach.Name = "cbCheckAttach";
            this.cbCheckAttach.Size = new System.Drawing.Size(55, 17);
            this.cbCheckAttach.TabIndex = 0;
            this.cbCheckAttach.Text = "Bilaga";
            this.cbCheckAttach.UseVisualStyleBackColor = true;
            // 
            // cbExportAccountInformation
            // 
            this.cbExportAccountInformation.AutoSize = true;
            this.cbExportAccountInformation.Location = new System.Drawing.Point(131, 292);
            this.cbExportAccountInformation.Name = "cbExportAccountInformation";
            this.cbExportAccountInformation.Size = new System.Drawing.Size(152, 17);
            this.cbExportAccountInformation.TabIndex = 13;
            this.cbExportAccountInformation.Text = "Exportera kontoinformation";
            this.cbExportAccountInformation.UseVisualStyleBackColor = true;
            // 
            // btnSelectAccounts
            // 
            this.btnSelectAccounts.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectAccounts.Location = new System.Drawing.Point(19, 280);
            this.btnSelectAccounts.Name = "btnSelectAccounts";
            this.btnSelectAccounts.Size = new System.Drawing.Size(106, 38);
            this.btnSelectAccounts.TabIndex = 16;
            this.btnSelectAccounts.Text = "Välj konton";
            this.btnSelectAccounts.UseVisualStyleBackColor = false;
            this.btnSelectAccounts.Click += new System.EventHandler(this.btnSelectAccounts_Click);
            // 
            // cbExcludeBlocked
            // 
            this.cbExcludeBlocked.AutoSize = true;
            this.cbExcludeBlocked.Location = new System.Drawing.Point(19, 175);
            this.cbExcludeBlocked.Name = "cbExcludeBlocked";
            this.cbExcludeBlocked.Size = new System.Drawing.Size(184, 17);
            this.cbExcludeBlocked.TabIndex = 13;
            this.cbExcludeBlocked.Text = "Exkludera fakturor med betalspärr";
            this.cbExcludeBlocked.UseVisualStyleBackColor = true;
            // 
            // cbImportModified
            // 
            this.cbImportModified.AutoSize = true;
            this.cbImportModified.Location = new System.Drawing.Point(19, 198);
            this.cbImportModified.Name = "cbImportModified";
            this.cbImportModified.Size = new System.Drawing.Size(289, 17);
            this.cbImportModified.TabIndex = 12;
            this.cbImportModified.Text = "Tillåt import av ändringar av konto/resultatenhet/projekt";
            this.cbImportModified.UseVisualStyleBackColor = true;
            // 
            // cbImportRemark
            // 
            this.cbImportRemark.AutoSize = true;
            this.cbImportRemark.Location = new System.Drawing.Point(19, 150);
            this.cbImportRemark.Name = "cbImportRemark";
            this.cbImportRemark.Size = new System.Drawing.Size(244, 17);
            this.cbImportRemark.TabIndex = 12;
            this.cbImportRemark.Text = "Tillåt import av kommentar till lokal anmärkning";
            this.cbImportRemark.UseVisualStyleBackColor = true;
            // 
            // cbRemarkExport
            // 
            this.cbRemarkExport.AutoSize = true;
            this.cbRemarkExport.Location = new System.Drawing.Point(19, 127);
            this.cbRemarkExport.Name = "cbRemarkExport";
            this.cbRemarkExport.Size = new System.Drawing.Size(265, 17);
            this.cbRemarkExport.TabIndex = 12;
            this.cbRemarkExport.Text = "Uppdatera lokal anmärkning med exportinformation";
            this.cbRemarkExport.UseVisualStyleBackColor = true;
            // 
            // cbExportedField
            // 
            this.cbExportedField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportedField.FormattingEnabled = true;
            this.cbExportedField.Location = new System.Drawing.Point(19, 90);
            this.cbExportedField.Name = "cbExportedField";
            this.cbExportedField.Size = new System.Drawing.Size(363, 21);
            this.cbExportedField.TabIndex = 11;
            // 
            // tbFirstInvoiceNr
            // 
            this.tbFirstInvoiceNr.AccessibleDescription = "";
            this.tbFirstInvoiceNr.AccessibleName = "";
            this.tbFirstInvoiceNr.Location = new System.Drawing.Point(17, 41);
            this.tbFirstInvoiceNr.Name = "tbFirstInvoiceNr";
            this.tbFirstInvoiceNr.Size = new System.Drawing.Size(365, 20);
            this.tbFirstInvoiceNr.TabIndex = 7;
            // 
            // FirstInvoiceNumberLabel
            // 
            this.FirstInvoiceNumberLabel.AutoSize = true;
            this.FirstInvoiceNumberLabel.Location = new System.Drawing.Point(16, 25);
            this.FirstInvoiceNumberLabel.Name = "FirstInvoiceNumberLabel";
            this.FirstInvoiceNumberLabel.Size = new System.Drawing.Size(109, 13);
            this.FirstInvoiceNumberLabel.TabIndex = 4;
            this.FirstInvoiceNumberLabel.Text = "Första fakturanummer";
            // 
            // AdminFieldForExportedLabel
            // 
            this.AdminFieldForExportedLabel.AutoSize = true;
            this.AdminFieldForExportedLabel.Location = new System.Drawing.Point(16, 73);
            this.AdminFieldForExportedLabel.Name = "AdminFieldForExportedLabel";
            this.AdminFieldForExportedLabel.Size = new System.Drawing.Size(92, 13);
            this.AdminFieldForExportedLabel.TabIndex = 4;
            this.AdminFieldForExportedLabel.Text = "Fält för exporterad";
            // 
            // GUIDLabel
            // 
            this.GUIDLabel.AutoSize = true;
            this.GUIDLabel.Location = new System.Drawing.Point(8, 9);
            this.GUIDLabel.Name = "GUIDLabel";
            this.GUIDLabel.Size = new System.Drawing.Size(34, 13);
            this.GUIDLabel.TabIndex = 16;
            this.GUIDLabel.Text = "GUID";
            // 
            // tbGUID
            // 
            this.tbGUID.AccessibleDescription = "";
            this.tbGUID.AccessibleName = "";
            this.tbGUID.Location = new System.Drawing.Point(13, 25);
            this.tbGUID.Name = "tbGUID";
            this.tbGUID.ReadOnly = true;
            this.tbGUID.Size = new System.Drawing.Size(365, 20);
            this.tbGUID.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbGUID);
            this.panel1.Controls.Add(this.GUIDLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(478, 62);
            this.panel1.TabIndex = 4;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // btnSelectSuppliers
            // 
            this.btnSelectSuppliers.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectSuppliers.Location = new System.Drawing.Point(19, 335);
            this.btnSelectSuppliers.Name = "btnSelectSuppliers";
            this.btnSelectSuppliers.Size = new System.Drawing.Size(106, 38);
            this.btnSelectSuppliers.TabIndex = 17;
            this.btnSelectSuppliers.Text = "Välj leverantör";
            this.btnSelectSuppliers.UseVisualStyleBackColor = false;
            this.btnSelectSuppliers.Click += new System.EventHandler(this.btnSelectSuppliers_Click);
            // 
            // ExportSuppliersChkBox
            // 
            this.ExportSuppliersChkBox.AutoSize = true;
            this.ExportSuppliersChkBox.Location = new System.Drawing.Point(132, 347);
            this.ExportSuppliersChkBox.Name = "ExportSuppliersChkBox";
            this.ExportSuppliersChkBox.Size = new System.Drawing.Size(130, 17);
            this.ExportSuppliersChkBox.TabIndex = 18;
            this.ExportSuppliersChkBox.Text = "Exportera leverantörer";
            this.ExportSuppliersChkBox.UseVisualStyleBackColor = true;
            // 
            // ProfileControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "ProfileControl";
            this.Size = new System.Drawing.Size(478, 742);
            this.Load += new System.EventHandler(this.ProfileControl_Load);
            this.gpAOL.ResumeLayout(false);
            this.gpAOL.PerformLayout();
            this.panel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabVismaGeneral.ResumeLayout(false);
            this.panelTab2Fill.ResumeLayout(false);
            this.gpVisma.ResumeLayout(false);
            this.gpVisma.PerformLayout();
            this.SqlGB.ResumeLayout(false);
            this.SqlGB.PerformLayout();
            this.SettingsGB.ResumeLayout(false);
            this.SettingsGB.PerformLayout();
            this.gbCheckDocuments.ResumeLayout(false);
            this.gbCheckDocuments.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
