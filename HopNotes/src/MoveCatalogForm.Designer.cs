namespace HopNotes
{
    partial class MoveCatalogForm
    {
        private System.Windows.Forms.Label lblDestinationCatalog;
        internal System.Windows.Forms.TreeView TVCatalog;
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
            this.lblDestinationCatalog = new System.Windows.Forms.Label();
            this.TVCatalog = new System.Windows.Forms.TreeView();
            this.btnOK = new HopNotes.Components.FlatButton();
            this.btnCancel = new HopNotes.Components.FlatButton();
            this.SuspendLayout();
            // 
            // lblDestinationCatalog
            // 
            this.lblDestinationCatalog.AutoSize = true;
            this.lblDestinationCatalog.Location = new System.Drawing.Point(12, 13);
            this.lblDestinationCatalog.Name = "lblDestinationCatalog";
            this.lblDestinationCatalog.Size = new System.Drawing.Size(104, 17);
            this.lblDestinationCatalog.TabIndex = 0;
            this.lblDestinationCatalog.Text = "To this catalog:";
            // 
            // TVCatalog
            // 
            this.TVCatalog.FullRowSelect = true;
            this.TVCatalog.HideSelection = false;
            this.TVCatalog.Location = new System.Drawing.Point(12, 36);
            this.TVCatalog.Name = "TVCatalog";
            this.TVCatalog.ShowLines = false;
            this.TVCatalog.Size = new System.Drawing.Size(366, 322);
            this.TVCatalog.TabIndex = 1;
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
            // MoveCatalogForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 406);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.TVCatalog);
            this.Controls.Add(this.lblDestinationCatalog);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveCatalogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move Catalog";
            this.Load += new System.EventHandler(this.MoveCatalogForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
