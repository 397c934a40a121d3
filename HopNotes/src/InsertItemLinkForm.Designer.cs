namespace HopNotes
{
    partial class InsertItemLinkForm
    {
        internal System.Windows.Forms.TreeView tvCatalog;
        private System.Windows.Forms.Label lblItems;
        internal System.Windows.Forms.ListView lvItems;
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
            this.tvCatalog = new System.Windows.Forms.TreeView();
            this.lblItems = new System.Windows.Forms.Label();
            this.lvItems = new System.Windows.Forms.ListView();
            this.btnOK = new HopNotes.Components.FlatButton();
            this.btnCancel = new HopNotes.Components.FlatButton();
            this.SuspendLayout();
            // 
            // tvCatalog
            // 
            this.tvCatalog.FullRowSelect = true;
            this.tvCatalog.HideSelection = false;
            this.tvCatalog.Location = new System.Drawing.Point(12, 12);
            this.tvCatalog.Name = "tvCatalog";
            this.tvCatalog.ShowLines = false;
            this.tvCatalog.Size = new System.Drawing.Size(220, 346);
            this.tvCatalog.TabIndex = 0;
            this.tvCatalog.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCatalog_AfterSelect);
            // 
            // lblItems
            // 
            this.lblItems.AutoSize = true;
            this.lblItems.Location = new System.Drawing.Point(240, 12);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(160, 17);
            this.lblItems.TabIndex = 1;
            this.lblItems.Text = "Check the items to link:";
            // 
            // lvItems
            // 
            this.lvItems.CheckBoxes = true;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(240, 34);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(300, 324);
            this.lvItems.TabIndex = 2;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.List;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(384, 364);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(465, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // InsertItemLinkForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(552, 406);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.tvCatalog);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertItemLinkForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Document Link";
            this.Load += new System.EventHandler(this.InsertItemLinkForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
