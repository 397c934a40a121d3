using System.Drawing;
using System.Windows.Forms;
using HopNotes.Components;

namespace HopNotes
{
    partial class RegisterForm
    {
        private System.Windows.Forms.Label lblDaysLeft;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblCode;
        internal System.Windows.Forms.TextBox txtEmail;
        internal System.Windows.Forms.TextBox txtCode;
        internal HopNotes.Components.FlatButton btnRegister;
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
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            lblDaysLeft = new Label();
            lblEmail = new Label();
            lblCode = new Label();
            txtEmail = new TextBox();
            txtCode = new TextBox();
            btnRegister = new FlatButton();
            btnCancel = new FlatButton();
            SuspendLayout();
            // 
            // lblDaysLeft
            // 
            lblDaysLeft.Location = new Point(14, 14);
            lblDaysLeft.Name = "lblDaysLeft";
            lblDaysLeft.Size = new Size(397, 40);
            lblDaysLeft.TabIndex = 0;
            lblDaysLeft.Text = "Days left in the trial: 30";
            // 
            // lblEmail
            // 
            lblEmail.AutoSize = true;
            lblEmail.Location = new Point(14, 66);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(45, 17);
            lblEmail.TabIndex = 1;
            lblEmail.Text = "E-mail:";
            // 
            // txtEmail
            // 
            txtEmail.Location = new Point(131, 63);
            txtEmail.Margin = new Padding(3, 4, 3, 4);
            txtEmail.MaxLength = 100;
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(280, 23);
            txtEmail.TabIndex = 2;
            // 
            // lblCode
            // 
            lblCode.AutoSize = true;
            lblCode.Location = new Point(14, 97);
            lblCode.Name = "lblCode";
            lblCode.Size = new Size(111, 17);
            lblCode.TabIndex = 3;
            lblCode.Text = "Registration code:";
            // 
            // txtCode
            // 
            txtCode.Location = new Point(131, 94);
            txtCode.Margin = new Padding(3, 4, 3, 4);
            txtCode.MaxLength = 500;
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(280, 23);
            txtCode.TabIndex = 4;
            // 
            // btnRegister
            // 
            btnRegister.Location = new Point(185, 135);
            btnRegister.Margin = new Padding(3, 4, 3, 4);
            btnRegister.Name = "btnRegister";
            btnRegister.Size = new Size(110, 30);
            btnRegister.TabIndex = 5;
            btnRegister.Text = "Register";
            btnRegister.UseVisualStyleBackColor = true;
            btnRegister.Click += BtnRegister_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(301, 135);
            btnCancel.Margin = new Padding(3, 4, 3, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(110, 30);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // RegisterForm
            // 
            AcceptButton = btnRegister;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(430, 180);
            Controls.Add(btnCancel);
            Controls.Add(btnRegister);
            Controls.Add(txtCode);
            Controls.Add(lblCode);
            Controls.Add(txtEmail);
            Controls.Add(lblEmail);
            Controls.Add(lblDaysLeft);
            Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RegisterForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Register";
            Load += RegisterForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
