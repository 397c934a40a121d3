namespace HopNotes
{
    partial class SelectSlideCatalogForm
    {
        private System.Windows.Forms.Label lblSlideCatalog;
        internal System.Windows.Forms.TreeView TVDocCatalog;
        internal HopNotes.Components.FlatButton btnOK;
        private HopNotes.Components.FlatButton btnCancel;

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
            this.lblSlideCatalog = new System.Windows.Forms.Label();
            this.TVDocCatalog = new System.Windows.Forms.TreeView();
            this.btnOK = new HopNotes.Components.FlatButton();
            this.btnCancel = new HopNotes.Components.FlatButton();
            this.SuspendLayout();
            // 
            // lblSlideCatalog
            // 
            this.lblSlideCatalog.AutoSize = true;
            this.lblSlideCatalog.Location = new System.Drawing.Point(12, 13);
            this.lblSlideCatalog.Name = "lblSlideCatalog";
            this.lblSlideCatalog.Size = new System.Drawing.Size(170, 17);
            this.lblSlideCatalog.TabIndex = 0;
            this.lblSlideCatalog.Text = "Document catalog to show:";
            // 
            // TVDocCatalog
            // 
            this.TVDocCatalog.FullRowSelect = true;
            this.TVDocCatalog.HideSelection = false;
            this.TVDocCatalog.Location = new System.Drawing.Point(12, 36);
            this.TVDocCatalog.Name = "TVDocCatalog";
            this.TVDocCatalog.ShowLines = false;
            this.TVDocCatalog.Size = new System.Drawing.Size(366, 322);
            this.TVDocCatalog.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(222, 364);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(303, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SelectSlideCatalogForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 406);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.TVDocCatalog);
            this.Controls.Add(this.lblSlideCatalog);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSlideCatalogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Catalog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectSlideCatalogForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
