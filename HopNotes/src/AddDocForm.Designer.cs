namespace HopNotes
{
    partial class AddDocForm
    {
        private System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblCreateMode;
        internal System.Windows.Forms.ComboBox cmbCreateMode;
        private System.Windows.Forms.Label lblFile;
        internal System.Windows.Forms.TextBox txtFilePath;
        private HopNotes.Components.FlatButton btnBrowse;
        internal System.Windows.Forms.CheckBox chkOpenAfterCreates;
        internal HopNotes.Components.FlatButton btnSave;
        private HopNotes.Components.FlatButton btnClose;
        private System.Windows.Forms.OpenFileDialog openDlg;

        private System.ComponentModel.IContainer components = null;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblCreateMode = new System.Windows.Forms.Label();
            this.cmbCreateMode = new System.Windows.Forms.ComboBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new HopNotes.Components.FlatButton();
            this.chkOpenAfterCreates = new System.Windows.Forms.CheckBox();
            this.btnSave = new HopNotes.Components.FlatButton();
            this.btnClose = new HopNotes.Components.FlatButton();
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(35, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(90, 13);
            this.txtTitle.MaxLength = 300;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(332, 23);
            this.txtTitle.TabIndex = 1;
            // 
            // lblCreateMode
            // 
            this.lblCreateMode.AutoSize = true;
            this.lblCreateMode.Location = new System.Drawing.Point(12, 48);
            this.lblCreateMode.Name = "lblCreateMode";
            this.lblCreateMode.Size = new System.Drawing.Size(36, 17);
            this.lblCreateMode.TabIndex = 2;
            this.lblCreateMode.Text = "Kind:";
            // 
            // cmbCreateMode
            // 
            this.cmbCreateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCreateMode.FormattingEnabled = true;
            this.cmbCreateMode.Location = new System.Drawing.Point(90, 45);
            this.cmbCreateMode.Name = "cmbCreateMode";
            this.cmbCreateMode.Size = new System.Drawing.Size(332, 25);
            this.cmbCreateMode.TabIndex = 3;
            this.cmbCreateMode.SelectedIndexChanged += new System.EventHandler(this.cmbCreateMode_SelectedIndexChanged);
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(12, 81);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(31, 17);
            this.lblFile.TabIndex = 4;
            this.lblFile.Text = "File:";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Enabled = false;
            this.txtFilePath.Location = new System.Drawing.Point(90, 78);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(246, 23);
            this.txtFilePath.TabIndex = 5;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(342, 75);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 28);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkOpenAfterCreates
            // 
            this.chkOpenAfterCreates.AutoSize = true;
            this.chkOpenAfterCreates.Location = new System.Drawing.Point(90, 112);
            this.chkOpenAfterCreates.Name = "chkOpenAfterCreates";
            this.chkOpenAfterCreates.Size = new System.Drawing.Size(127, 21);
            this.chkOpenAfterCreates.TabIndex = 7;
            this.chkOpenAfterCreates.Text = "Open after saving";
            this.chkOpenAfterCreates.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(196, 148);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(312, 148);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AddDocForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(436, 192);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkOpenAfterCreates);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.cmbCreateMode);
            this.Controls.Add(this.lblCreateMode);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDocForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Document";
            this.Load += new System.EventHandler(this.AddDocForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
