namespace HopNotes
{
    partial class NewDiaryForm
    {
        private System.Windows.Forms.Label lblTopic;
        private System.Windows.Forms.TextBox txtTopic;
        private System.Windows.Forms.DateTimePicker dtpDiaryDate;
        private System.Windows.Forms.Label lblDiaryDate;
        internal HopNotes.Components.FlatButton btnSave;
        internal HopNotes.Components.FlatButton btnClose;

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
            this.lblTopic = new System.Windows.Forms.Label();
            this.txtTopic = new System.Windows.Forms.TextBox();
            this.dtpDiaryDate = new System.Windows.Forms.DateTimePicker();
            this.lblDiaryDate = new System.Windows.Forms.Label();
            this.btnSave = new HopNotes.Components.FlatButton();
            this.btnClose = new HopNotes.Components.FlatButton();
            this.SuspendLayout();
            // 
            // lblTopic
            // 
            this.lblTopic.AutoSize = true;
            this.lblTopic.Location = new System.Drawing.Point(12, 44);
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.Size = new System.Drawing.Size(43, 17);
            this.lblTopic.TabIndex = 0;
            this.lblTopic.Text = "Topic:";
            // 
            // txtTopic
            // 
            this.txtTopic.Location = new System.Drawing.Point(90, 44);
            this.txtTopic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTopic.MaxLength = 500;
            this.txtTopic.Multiline = true;
            this.txtTopic.Name = "txtTopic";
            this.txtTopic.Size = new System.Drawing.Size(332, 107);
            this.txtTopic.TabIndex = 2;
            // 
            // dtpDiaryDate
            // 
            this.dtpDiaryDate.Location = new System.Drawing.Point(90, 13);
            this.dtpDiaryDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDiaryDate.Name = "dtpDiaryDate";
            this.dtpDiaryDate.Size = new System.Drawing.Size(332, 23);
            this.dtpDiaryDate.TabIndex = 1;
            // 
            // lblDiaryDate
            // 
            this.lblDiaryDate.AutoSize = true;
            this.lblDiaryDate.Location = new System.Drawing.Point(12, 19);
            this.lblDiaryDate.Name = "lblDiaryDate";
            this.lblDiaryDate.Size = new System.Drawing.Size(72, 17);
            this.lblDiaryDate.TabIndex = 3;
            this.lblDiaryDate.Text = "Diary Date:";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(196, 159);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Create";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(312, 159);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // NewDiaryForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 199);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblDiaryDate);
            this.Controls.Add(this.dtpDiaryDate);
            this.Controls.Add(this.txtTopic);
            this.Controls.Add(this.lblTopic);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewDiaryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Diary";
            this.Load += new System.EventHandler(this.NewDiaryForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
