namespace HopNotes
{
    partial class PopupRemindersForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupRemindersForm));
            this.panelCtrl = new System.Windows.Forms.Panel();
            this.lblHistory = new System.Windows.Forms.Label();
            this.lblTopmost = new System.Windows.Forms.Label();
            this.lblViewTask = new System.Windows.Forms.Label();
            this.lblSaveContent = new System.Windows.Forms.Label();
            this.lblStampReminder = new System.Windows.Forms.Label();
            this.panelList = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgReminders = new System.Windows.Forms.DataGridView();
            this.dgReminders_Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgReminders_Col_DateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgReminders_Col_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgReminders_Col_Action = new System.Windows.Forms.DataGridViewLinkColumn();
            this.CM_Reminders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CM_Reminders_ClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.txtReminderContent = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelHistory = new System.Windows.Forms.Panel();
            this.dgHistory = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CM_History = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CM_History_Empty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelCtrl.SuspendLayout();
            this.panelList.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReminders)).BeginInit();
            this.CM_Reminders.SuspendLayout();
            this.panelHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
            this.CM_History.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCtrl
            // 
            this.panelCtrl.BackColor = System.Drawing.Color.White;
            this.panelCtrl.Controls.Add(this.lblHistory);
            this.panelCtrl.Controls.Add(this.lblTopmost);
            this.panelCtrl.Controls.Add(this.lblViewTask);
            this.panelCtrl.Controls.Add(this.lblSaveContent);
            this.panelCtrl.Controls.Add(this.lblStampReminder);
            this.panelCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCtrl.Location = new System.Drawing.Point(0, 315);
            this.panelCtrl.Name = "panelCtrl";
            this.panelCtrl.Size = new System.Drawing.Size(542, 40);
            this.panelCtrl.TabIndex = 0;
            this.panelCtrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCtrl_MouseDown);
            // 
            // lblHistory
            // 
            this.lblHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHistory.Image = global::HopNotes.Properties.Resources.IMG16_History;
            this.lblHistory.Location = new System.Drawing.Point(41, 4);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.Size = new System.Drawing.Size(32, 32);
            this.lblHistory.TabIndex = 10;
            this.lblHistory.Click += new System.EventHandler(this.lblHistory_Click);
            // 
            // lblTopmost
            // 
            this.lblTopmost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTopmost.Image = global::HopNotes.Properties.Resources.IMG16_Topmost;
            this.lblTopmost.Location = new System.Drawing.Point(3, 4);
            this.lblTopmost.Name = "lblTopmost";
            this.lblTopmost.Size = new System.Drawing.Size(32, 32);
            this.lblTopmost.TabIndex = 9;
            this.lblTopmost.Click += new System.EventHandler(this.lblTopmost_Click);
            // 
            // lblViewTask
            // 
            this.lblViewTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblViewTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblViewTask.Image = global::HopNotes.Properties.Resources.IMG16_TaskView;
            this.lblViewTask.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblViewTask.Location = new System.Drawing.Point(311, 4);
            this.lblViewTask.Name = "lblViewTask";
            this.lblViewTask.Size = new System.Drawing.Size(85, 32);
            this.lblViewTask.TabIndex = 8;
            this.lblViewTask.Text = "View Task";
            this.lblViewTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblViewTask.Click += new System.EventHandler(this.lblViewTask_Click);
            // 
            // lblSaveContent
            // 
            this.lblSaveContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaveContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaveContent.Image = global::HopNotes.Properties.Resources.IMG16_Save;
            this.lblSaveContent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSaveContent.Location = new System.Drawing.Point(403, 4);
            this.lblSaveContent.Name = "lblSaveContent";
            this.lblSaveContent.Size = new System.Drawing.Size(63, 32);
            this.lblSaveContent.TabIndex = 7;
            this.lblSaveContent.Text = "Save";
            this.lblSaveContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSaveContent.Click += new System.EventHandler(this.lblSaveContent_Click);
            // 
            // lblStampReminder
            // 
            this.lblStampReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStampReminder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStampReminder.Image = global::HopNotes.Properties.Resources.IMG16_CheckReminder;
            this.lblStampReminder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStampReminder.Location = new System.Drawing.Point(473, 4);
            this.lblStampReminder.Name = "lblStampReminder";
            this.lblStampReminder.Size = new System.Drawing.Size(63, 32);
            this.lblStampReminder.TabIndex = 6;
            this.lblStampReminder.Text = "Stamp";
            this.lblStampReminder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStampReminder.Click += new System.EventHandler(this.lblStampReminder_Click);
            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.splitContainer1);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Location = new System.Drawing.Point(0, 0);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(542, 315);
            this.panelList.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgReminders);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtReminderContent);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(542, 315);
            this.splitContainer1.SplitterDistance = 185;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 3;
            // 
            // dgReminders
            // 
            this.dgReminders.AllowUserToAddRows = false;
            this.dgReminders.AllowUserToDeleteRows = false;
            this.dgReminders.AllowUserToResizeRows = false;
            this.dgReminders.BackgroundColor = System.Drawing.Color.White;
            this.dgReminders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgReminders.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgReminders.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgReminders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgReminders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgReminders_Col_Type,
            this.dgReminders_Col_DateTime,
            this.dgReminders_Col_Title,
            this.dgReminders_Col_Action});
            this.dgReminders.ContextMenuStrip = this.CM_Reminders;
            this.dgReminders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgReminders.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgReminders.Location = new System.Drawing.Point(0, 0);
            this.dgReminders.MultiSelect = false;
            this.dgReminders.Name = "dgReminders";
            this.dgReminders.ReadOnly = true;
            this.dgReminders.RowHeadersVisible = false;
            this.dgReminders.RowTemplate.Height = 23;
            this.dgReminders.RowTemplate.ReadOnly = true;
            this.dgReminders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgReminders.Size = new System.Drawing.Size(542, 185);
            this.dgReminders.StandardTab = true;
            this.dgReminders.TabIndex = 1;
            this.dgReminders.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgReminders_CellClick);
            this.dgReminders.SelectionChanged += new System.EventHandler(this.dgReminders_SelectionChanged);
            // 
            // dgReminders_Col_Type
            // 
            this.dgReminders_Col_Type.HeaderText = "TYPE";
            this.dgReminders_Col_Type.Name = "dgReminders_Col_Type";
            this.dgReminders_Col_Type.ReadOnly = true;
            this.dgReminders_Col_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgReminders_Col_Type.Width = 60;
            // 
            // dgReminders_Col_DateTime
            // 
            this.dgReminders_Col_DateTime.HeaderText = "DATETIME";
            this.dgReminders_Col_DateTime.Name = "dgReminders_Col_DateTime";
            this.dgReminders_Col_DateTime.ReadOnly = true;
            this.dgReminders_Col_DateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgReminders_Col_DateTime.Width = 120;
            // 
            // dgReminders_Col_Title
            // 
            this.dgReminders_Col_Title.HeaderText = "TITLE";
            this.dgReminders_Col_Title.Name = "dgReminders_Col_Title";
            this.dgReminders_Col_Title.ReadOnly = true;
            this.dgReminders_Col_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgReminders_Col_Title.Width = 250;
            // 
            // dgReminders_Col_Action
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dgReminders_Col_Action.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgReminders_Col_Action.HeaderText = "ACTION";
            this.dgReminders_Col_Action.LinkColor = System.Drawing.Color.Lime;
            this.dgReminders_Col_Action.Name = "dgReminders_Col_Action";
            this.dgReminders_Col_Action.ReadOnly = true;
            this.dgReminders_Col_Action.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgReminders_Col_Action.Width = 66;
            // 
            // CM_Reminders
            // 
            this.CM_Reminders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CM_Reminders_ClearAll});
            this.CM_Reminders.Name = "CM_Reminders";
            this.CM_Reminders.Size = new System.Drawing.Size(119, 26);
            // 
            // CM_Reminders_ClearAll
            // 
            this.CM_Reminders_ClearAll.Name = "CM_Reminders_ClearAll";
            this.CM_Reminders_ClearAll.Size = new System.Drawing.Size(118, 22);
            this.CM_Reminders_ClearAll.Text = "Clear All";
            this.CM_Reminders_ClearAll.Click += new System.EventHandler(this.CM_Reminders_ClearAll_Click);
            // 
            // txtReminderContent
            // 
            this.txtReminderContent.BackColor = System.Drawing.SystemColors.Window;
            this.txtReminderContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReminderContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReminderContent.Location = new System.Drawing.Point(0, 0);
            this.txtReminderContent.Multiline = true;
            this.txtReminderContent.Name = "txtReminderContent";
            this.txtReminderContent.Size = new System.Drawing.Size(542, 127);
            this.txtReminderContent.TabIndex = 2;
            this.txtReminderContent.TextChanged += new System.EventHandler(this.txtReminderContent_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(542, 127);
            this.panel1.TabIndex = 1;
            // 
            // panelHistory
            // 
            this.panelHistory.Controls.Add(this.dgHistory);
            this.panelHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHistory.Location = new System.Drawing.Point(0, 0);
            this.panelHistory.Name = "panelHistory";
            this.panelHistory.Size = new System.Drawing.Size(542, 315);
            this.panelHistory.TabIndex = 3;
            // 
            // dgHistory
            // 
            this.dgHistory.AllowUserToAddRows = false;
            this.dgHistory.AllowUserToDeleteRows = false;
            this.dgHistory.AllowUserToResizeRows = false;
            this.dgHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgHistory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgHistory.ContextMenuStrip = this.CM_History;
            this.dgHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHistory.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgHistory.Location = new System.Drawing.Point(0, 0);
            this.dgHistory.MultiSelect = false;
            this.dgHistory.Name = "dgHistory";
            this.dgHistory.ReadOnly = true;
            this.dgHistory.RowHeadersVisible = false;
            this.dgHistory.RowTemplate.Height = 23;
            this.dgHistory.RowTemplate.ReadOnly = true;
            this.dgHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHistory.ShowRowErrors = false;
            this.dgHistory.Size = new System.Drawing.Size(542, 315);
            this.dgHistory.StandardTab = true;
            this.dgHistory.TabIndex = 3;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "TYPE";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "DATETIME";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "TITLE";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 320;
            // 
            // CM_History
            // 
            this.CM_History.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CM_History_Empty});
            this.CM_History.Name = "CM_History";
            this.CM_History.Size = new System.Drawing.Size(143, 26);
            // 
            // CM_History_Empty
            // 
            this.CM_History_Empty.Name = "CM_History_Empty";
            this.CM_History_Empty.Size = new System.Drawing.Size(142, 22);
            this.CM_History_Empty.Text = "Clear History";
            this.CM_History_Empty.Click += new System.EventHandler(this.CM_History_Empty_Click);
            // 
            // PopupRemindersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(542, 355);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.panelHistory);
            this.Controls.Add(this.panelCtrl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PopupRemindersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Todo/Task Reminders";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PopupRemindersForm_Paint);
            this.panelCtrl.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgReminders)).EndInit();
            this.CM_Reminders.ResumeLayout(false);
            this.panelHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
            this.CM_History.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelCtrl;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.DataGridView dgReminders;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox txtReminderContent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblStampReminder;
        private System.Windows.Forms.Label lblTopmost;
        private System.Windows.Forms.Label lblViewTask;
        private System.Windows.Forms.Label lblSaveContent;
        private System.Windows.Forms.Label lblHistory;
        private System.Windows.Forms.Panel panelHistory;
        private System.Windows.Forms.DataGridView dgHistory;
        private System.Windows.Forms.ContextMenuStrip CM_History;
        private System.Windows.Forms.ToolStripMenuItem CM_History_Empty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ContextMenuStrip CM_Reminders;
        private System.Windows.Forms.ToolStripMenuItem CM_Reminders_ClearAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgReminders_Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgReminders_Col_DateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgReminders_Col_Title;
        private System.Windows.Forms.DataGridViewLinkColumn dgReminders_Col_Action;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
