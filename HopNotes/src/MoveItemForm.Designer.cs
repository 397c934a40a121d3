namespace HopNotes
{
    partial class MoveItemForm
    {
        private HopNotes.Components.FlatButton btnOK;
        private HopNotes.Components.FlatButton btnCancel;
        internal System.Windows.Forms.TreeView TVCatalog;
        private System.Windows.Forms.Label lblDestinationCatalog;
        private System.Windows.Forms.ImageList IL_16;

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
            this.components = new System.ComponentModel.Container();
            this.btnOK = new HopNotes.Components.FlatButton();
            this.btnCancel = new HopNotes.Components.FlatButton();
            this.TVCatalog = new System.Windows.Forms.TreeView();
            this.IL_16 = new System.Windows.Forms.ImageList(this.components);
            this.lblDestinationCatalog = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(222, 364);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 8;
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
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TVCatalog
            // 
            this.TVCatalog.FullRowSelect = true;
            this.TVCatalog.ImageIndex = 0;
            this.TVCatalog.ImageList = this.IL_16;
            this.TVCatalog.Location = new System.Drawing.Point(12, 32);
            this.TVCatalog.Name = "TVCatalog";
            this.TVCatalog.SelectedImageIndex = 0;
            this.TVCatalog.ShowLines = false;
            this.TVCatalog.Size = new System.Drawing.Size(366, 326);
            this.TVCatalog.TabIndex = 6;
            // 
            // IL_16
            // 
            this.IL_16.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.IL_16.ImageSize = new System.Drawing.Size(16, 16);
            this.IL_16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblDestinationCatalog
            // 
            this.lblDestinationCatalog.AutoSize = true;
            this.lblDestinationCatalog.Location = new System.Drawing.Point(12, 13);
            this.lblDestinationCatalog.Name = "lblDestinationCatalog";
            this.lblDestinationCatalog.Size = new System.Drawing.Size(131, 12);
            this.lblDestinationCatalog.TabIndex = 5;
            this.lblDestinationCatalog.Text = "To following catalog:";
            // 
            // MoveItemForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 406);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.TVCatalog);
            this.Controls.Add(this.lblDestinationCatalog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveItemForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move Document";
            this.Load += new System.EventHandler(this.MoveItemForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
