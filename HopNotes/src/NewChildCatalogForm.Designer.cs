using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppConfig = HopNotes.AppConfig;
using HopNotes.Components;
using HopNotes.Utils;

namespace HopNotes
{
    partial class NewChildCatalogForm
    {
        private HopNotes.Components.FlatButton btnClose;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCatalogTitle;
        internal System.Windows.Forms.TextBox txtDesc;
        internal System.Windows.Forms.TextBox txtTitle;
        internal System.Windows.Forms.Label lblParentCatalogName;
        internal System.Windows.Forms.TextBox txtParent;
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
            btnClose = new FlatButton();
            btnSave = new FlatButton();
            txtDesc = new TextBox();
            txtTitle = new TextBox();
            lblDescription = new Label();
            lblCatalogTitle = new Label();
            lblParentCatalogName = new Label();
            txtParent = new TextBox();
            lblIcon = new Label();
            cmbIcons = new ComboBox();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(303, 210);
            btnClose.Margin = new Padding(3, 4, 3, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(110, 30);
            btnClose.TabIndex = 4;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(187, 210);
            btnSave.Margin = new Padding(3, 4, 3, 4);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(110, 30);
            btnSave.TabIndex = 3;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += BtnSave_Click;
            // 
            // txtDesc
            // 
            txtDesc.Location = new Point(94, 75);
            txtDesc.Margin = new Padding(3, 4, 3, 4);
            txtDesc.MaxLength = 300;
            txtDesc.Multiline = true;
            txtDesc.Name = "txtDesc";
            txtDesc.ScrollBars = ScrollBars.Vertical;
            txtDesc.Size = new Size(319, 93);
            txtDesc.TabIndex = 2;
            // 
            // txtTitle
            // 
            txtTitle.Location = new Point(94, 44);
            txtTitle.Margin = new Padding(3, 4, 3, 4);
            txtTitle.MaxLength = 50;
            txtTitle.Name = "txtTitle";
            txtTitle.Size = new Size(319, 23);
            txtTitle.TabIndex = 1;
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(17, 77);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(77, 17);
            lblDescription.TabIndex = 7;
            lblDescription.Text = "Description:";
            // 
            // lblCatalogTitle
            // 
            lblCatalogTitle.AutoSize = true;
            lblCatalogTitle.Location = new Point(17, 46);
            lblCatalogTitle.Name = "lblCatalogTitle";
            lblCatalogTitle.Size = new Size(35, 17);
            lblCatalogTitle.TabIndex = 6;
            lblCatalogTitle.Text = "Title:";
            // 
            // lblParentCatalogName
            // 
            lblParentCatalogName.AutoSize = true;
            lblParentCatalogName.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblParentCatalogName.ForeColor = SystemColors.ControlText;
            lblParentCatalogName.Location = new Point(17, 16);
            lblParentCatalogName.Name = "lblParentCatalogName";
            lblParentCatalogName.Size = new Size(48, 17);
            lblParentCatalogName.TabIndex = 12;
            lblParentCatalogName.Text = "Parent:";
            // 
            // txtParent
            // 
            txtParent.BackColor = SystemColors.Info;
            txtParent.Location = new Point(94, 13);
            txtParent.Margin = new Padding(3, 4, 3, 4);
            txtParent.Name = "txtParent";
            txtParent.ReadOnly = true;
            txtParent.Size = new Size(319, 23);
            txtParent.TabIndex = 5;
            // 
            // lblIcon
            // 
            lblIcon.AutoSize = true;
            lblIcon.Location = new Point(15, 181);
            lblIcon.Name = "lblIcon";
            lblIcon.Size = new Size(36, 17);
            lblIcon.TabIndex = 14;
            lblIcon.Text = "Icon:";
            // 
            // cmbIcons
            // 
            cmbIcons.DrawMode = DrawMode.OwnerDrawFixed;
            cmbIcons.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbIcons.FormattingEnabled = true;
            cmbIcons.Location = new Point(94, 175);
            cmbIcons.Name = "cmbIcons";
            cmbIcons.Size = new Size(319, 24);
            cmbIcons.TabIndex = 13;
            cmbIcons.DrawItem += cmbIcons_DrawItem;
            // 
            // NewChildCatalogForm
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(431, 253);
            Controls.Add(lblIcon);
            Controls.Add(cmbIcons);
            Controls.Add(txtParent);
            Controls.Add(lblParentCatalogName);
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
            Name = "NewChildCatalogForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "New Child Document Catalog";
            Load += NewChildCatalogForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
