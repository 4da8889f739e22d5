namespace AttestOnlineSync.Dialogs
{
    partial class EnvInfoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView EnvInfoView;
        private System.Windows.Forms.ColumnHeader NameCol;
        private System.Windows.Forms.ColumnHeader ValueCol;
        private System.Windows.Forms.Button CloseBtn;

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
            this.EnvInfoView = new System.Windows.Forms.ListView();
            this.NameCol = new System.Windows.Forms.ColumnHeader();
            this.ValueCol = new System.Windows.Forms.ColumnHeader();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // EnvInfoView
            // 
            this.EnvInfoView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameCol,
            this.ValueCol});
            this.EnvInfoView.FullRowSelect = true;
            this.EnvInfoView.Location = new System.Drawing.Point(1, 12);
            this.EnvInfoView.Name = "EnvInfoView";
            this.EnvInfoView.Size = new System.Drawing.Size(480, 180);
            this.EnvInfoView.TabIndex = 0;
            this.EnvInfoView.UseCompatibleStateImageBehavior = false;
            this.EnvInfoView.View = System.Windows.Forms.View.Details;
            this.EnvInfoView.DoubleClick += new System.EventHandler(this.EnvInfoView_DoubleClick);
            this.EnvInfoView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnvInfoView_KeyPress);
            // 
            // NameCol
            // 
            this.NameCol.Text = "Name";
            this.NameCol.Width = 128;
            // 
            // ValueCol
            // 
            this.ValueCol.Text = "Value";
            this.ValueCol.Width = 200;
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBtn.Location = new System.Drawing.Point(400, 199);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(81, 23);
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "&Stäng";
            this.CloseBtn.UseVisualStyleBackColor = true;
            // 
            // EnvInfoDialog
            // 
            this.AcceptButton = this.CloseBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(489, 225);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.EnvInfoView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EnvInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Systeminformation";
            this.Load += new System.EventHandler(this.EnvInfoDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
