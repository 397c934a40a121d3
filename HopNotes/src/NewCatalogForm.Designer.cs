using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppConfig = HopNotes.AppConfig;
using HopNotes.Components;
using HopNotes.Utils;

namespace HopNotes
{
    partial class NewCatalogForm
    {
        private System.Windows.Forms.Label lblCatalogTitle;
        private System.Windows.Forms.Label lblDescription;
        private HopNotes.Components.FlatButton btnClose;
        internal System.Windows.Forms.TextBox txtTitle;
        internal System.Windows.Forms.TextBox txtDesc;
        internal HopNotes.Components.FlatButton btnSave;
        private System.Windows.Forms.Label lblIcon;
        internal System.Windows.Forms.ComboBox cmbIcons;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            lblCatalogTitle = new Label();
            lblDescription = new Label();
            txtTitle = new TextBox();
            txtDesc = new TextBox();
            btnSave = new FlatButton();
            btnClose = new FlatButton();
            cmbIcons = new ComboBox();
            lblIcon = new Label();
            SuspendLayout();
            // 
            // lblCatalogTitle
            // 
            lblCatalogTitle.AutoSize = true;
            lblCatalogTitle.Location = new Point(14, 16);
            lblCatalogTitle.Name = "lblCatalogTitle";
            lblCatalogTitle.Size = new Size(35, 17);
            lblCatalogTitle.TabIndex = 0;
            lblCatalogTitle.Text = "Title:";
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(14, 47);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(77, 17);
            lblDescription.TabIndex = 1;
            lblDescription.Text = "Description:";
            // 
            // txtTitle
            // 
            txtTitle.Location = new Point(91, 13);
            txtTitle.Margin = new Padding(3, 4, 3, 4);
            txtTitle.MaxLength = 50;
            txtTitle.Name = "txtTitle";
            txtTitle.Size = new Size(320, 23);
            txtTitle.TabIndex = 1;
            // 
            // txtDesc
            // 
            txtDesc.Location = new Point(91, 44);
            txtDesc.Margin = new Padding(3, 4, 3, 4);
            txtDesc.MaxLength = 300;
            txtDesc.Multiline = true;
            txtDesc.Name = "txtDesc";
            txtDesc.ScrollBars = ScrollBars.Vertical;
            txtDesc.Size = new Size(320, 93);
            txtDesc.TabIndex = 2;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(185, 181);
            btnSave.Margin = new Padding(3, 4, 3, 4);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(110, 30);
            btnSave.TabIndex = 3;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += BtnSave_Click;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(301, 181);
            btnClose.Margin = new Padding(3, 4, 3, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(110, 30);
            btnClose.TabIndex = 4;
            btnClose.Text = "Cancel";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            // 
            // cmbIcons
            // 
            cmbIcons.DrawMode = DrawMode.OwnerDrawFixed;
            cmbIcons.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbIcons.FormattingEnabled = true;
            cmbIcons.Location = new Point(91, 144);
            cmbIcons.Name = "cmbIcons";
            cmbIcons.Size = new Size(320, 24);
            cmbIcons.TabIndex = 5;
            cmbIcons.DrawItem += cmbIcons_DrawItem;
            // 
            // lblIcon
            // 
            lblIcon.AutoSize = true;
            lblIcon.Location = new Point(14, 150);
            lblIcon.Name = "lblIcon";
            lblIcon.Size = new Size(36, 17);
            lblIcon.TabIndex = 6;
            lblIcon.Text = "Icon:";
            // 
            // NewCatalogForm
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(430, 225);
            Controls.Add(lblIcon);
            Controls.Add(cmbIcons);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            Controls.Add(txtDesc);
            Controls.Add(txtTitle);
            Controls.Add(lblDescription);
            Controls.Add(lblCatalogTitle);
            Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewCatalogForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "New Root Document Catalog";
            Load += NewCatalogForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
