namespace HopNotes
{
    partial class RemindersForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemindersForm));
            this.TS_Main = new System.Windows.Forms.ToolStrip();
            this.TS_Main_New = new System.Windows.Forms.ToolStripButton();
            this.TS_Main_Delete = new System.Windows.Forms.ToolStripButton();
            this.TS_Main_Save = new System.Windows.Forms.ToolStripButton();
            this.TS_Main_Exit = new System.Windows.Forms.ToolStripButton();
            this.panelFill = new System.Windows.Forms.Panel();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.dgReminders = new System.Windows.Forms.DataGridView();
            this.dgReminders_Col_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgReminders_Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgReminders_Col_CreationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgReminders_Col_ModifiedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelContent = new System.Windows.Forms.Panel();
            this.tabControl1 = new HopNotes.Components.FlatTabControl(this.components);
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.panelRtb = new System.Windows.Forms.Panel();
            this.dgDatetimes = new System.Windows.Forms.DataGridView();
            this.dgDatetimes_Col_DT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dtpSaturday = new System.Windows.Forms.DateTimePicker();
            this.chkSaturday = new System.Windows.Forms.CheckBox();
            this.dtpFriday = new System.Windows.Forms.DateTimePicker();
            this.chkFriday = new System.Windows.Forms.CheckBox();
            this.dtpThursday = new System.Windows.Forms.DateTimePicker();
            this.chkThursday = new System.Windows.Forms.CheckBox();
            this.dtpWednesday = new System.Windows.Forms.DateTimePicker();
            this.chkWednesday = new System.Windows.Forms.CheckBox();
            this.dtpTuesday = new System.Windows.Forms.DateTimePicker();
            this.chkTuesday = new System.Windows.Forms.CheckBox();
            this.dtpMonday = new System.Windows.Forms.DateTimePicker();
            this.chkMonday = new System.Windows.Forms.CheckBox();
            this.dtpSunday = new System.Windows.Forms.DateTimePicker();
            this.chkSunday = new System.Windows.Forms.CheckBox();
            this.chkEveryDay = new System.Windows.Forms.CheckBox();
            this.dtpEveryDay = new System.Windows.Forms.DateTimePicker();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.dtpDatetime = new System.Windows.Forms.DateTimePicker();
            this.btnDeleteDatetime = new HopNotes.Components.FlatButton();
            this.btnAddDatetime = new HopNotes.Components.FlatButton();
            this.lblRepeatMode = new System.Windows.Forms.Label();
            this.lblDTList = new System.Windows.Forms.Label();
            this.cmbTypes = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.tabPageRtb = new System.Windows.Forms.TabPage();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.TS_Main.SuspendLayout();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReminders)).BeginInit();
            this.panelContent.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.panelRtb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDatetimes)).BeginInit();
            this.tabPageRtb.SuspendLayout();
            this.SuspendLayout();
            // 
            // TS_Main
            // 
            this.TS_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TS_Main_New,
            this.TS_Main_Delete,
            this.TS_Main_Save,
            this.TS_Main_Exit});
            this.TS_Main.Location = new System.Drawing.Point(0, 0);
            this.TS_Main.Name = "TS_Main";
            this.TS_Main.Size = new System.Drawing.Size(754, 25);
            this.TS_Main.TabIndex = 0;
            this.TS_Main.Text = "toolStrip1";
            // 
            // TS_Main_New
            // 
            this.TS_Main_New.Image = global::HopNotes.Properties.Resources.IMG16_NewReminder;
            this.TS_Main_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TS_Main_New.Name = "TS_Main_New";
            this.TS_Main_New.Size = new System.Drawing.Size(51, 22);
            this.TS_Main_New.Text = "New";
            this.TS_Main_New.Click += new System.EventHandler(this.TS_Main_New_Click);
            // 
            // TS_Main_Delete
            // 
            this.TS_Main_Delete.Image = global::HopNotes.Properties.Resources.IMG16_DeleteReminder;
            this.TS_Main_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TS_Main_Delete.Name = "TS_Main_Delete";
            this.TS_Main_Delete.Size = new System.Drawing.Size(60, 22);
            this.TS_Main_Delete.Text = "Delete";
            this.TS_Main_Delete.Click += new System.EventHandler(this.TS_Main_Delete_Click);
            // 
            // TS_Main_Save
            // 
            this.TS_Main_Save.Image = global::HopNotes.Properties.Resources.IMG16_Save;
            this.TS_Main_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TS_Main_Save.Name = "TS_Main_Save";
            this.TS_Main_Save.Size = new System.Drawing.Size(51, 22);
            this.TS_Main_Save.Text = "Save";
            this.TS_Main_Save.Click += new System.EventHandler(this.TS_Main_Save_Click);
            // 
            // TS_Main_Exit
            // 
            this.TS_Main_Exit.Image = global::HopNotes.Properties.Resources.IMG16_ExitReminder;
            this.TS_Main_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TS_Main_Exit.Name = "TS_Main_Exit";
            this.TS_Main_Exit.Size = new System.Drawing.Size(45, 22);
            this.TS_Main_Exit.Text = "Exit";
            this.TS_Main_Exit.Click += new System.EventHandler(this.TS_Main_Exit_Click);
            // 
            // panelFill
            // 
            this.panelFill.BackColor = System.Drawing.Color.Transparent;
            this.panelFill.Controls.Add(this.splitMain);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 25);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(754, 475);
            this.panelFill.TabIndex = 1;
            // 
            // splitMain
            // 
            this.splitMain.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitMain.Panel1.Controls.Add(this.dgReminders);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.AutoScroll = true;
            this.splitMain.Panel2.AutoScrollMinSize = new System.Drawing.Size(410, 0);
            this.splitMain.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitMain.Panel2.Controls.Add(this.panelContent);
            this.splitMain.Panel2MinSize = 410;
            this.splitMain.Size = new System.Drawing.Size(754, 475);
            this.splitMain.SplitterDistance = 342;
            this.splitMain.SplitterWidth = 2;
            this.splitMain.TabIndex = 0;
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
            this.dgReminders_Col_Title,
            this.dgReminders_Col_Type,
            this.dgReminders_Col_CreationDate,
            this.dgReminders_Col_ModifiedDate});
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
            this.dgReminders.Size = new System.Drawing.Size(342, 475);
            this.dgReminders.StandardTab = true;
            this.dgReminders.TabIndex = 1;
            this.dgReminders.SelectionChanged += new System.EventHandler(this.dgReminders_SelectionChanged);
            // 
            // dgReminders_Col_Title
            // 
            this.dgReminders_Col_Title.HeaderText = "Title";
            this.dgReminders_Col_Title.Name = "dgReminders_Col_Title";
            this.dgReminders_Col_Title.ReadOnly = true;
            this.dgReminders_Col_Title.Width = 200;
            // 
            // dgReminders_Col_Type
            // 
            this.dgReminders_Col_Type.HeaderText = "Type";
            this.dgReminders_Col_Type.Name = "dgReminders_Col_Type";
            this.dgReminders_Col_Type.ReadOnly = true;
            this.dgReminders_Col_Type.Width = 80;
            // 
            // dgReminders_Col_CreationDate
            // 
            this.dgReminders_Col_CreationDate.HeaderText = "Creation Date";
            this.dgReminders_Col_CreationDate.Name = "dgReminders_Col_CreationDate";
            this.dgReminders_Col_CreationDate.ReadOnly = true;
            this.dgReminders_Col_CreationDate.Width = 140;
            // 
            // dgReminders_Col_ModifiedDate
            // 
            this.dgReminders_Col_ModifiedDate.HeaderText = "Modified Date";
            this.dgReminders_Col_ModifiedDate.Name = "dgReminders_Col_ModifiedDate";
            this.dgReminders_Col_ModifiedDate.ReadOnly = true;
            this.dgReminders_Col_ModifiedDate.Width = 140;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.Transparent;
            this.panelContent.Controls.Add(this.tabControl1);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Margin = new System.Windows.Forms.Padding(0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(410, 475);
            this.panelContent.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPageInfo);
            this.tabControl1.Controls.Add(this.tabPageRtb);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(410, 475);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.BackColor = System.Drawing.Color.White;
            this.tabPageInfo.Controls.Add(this.panelRtb);
            this.tabPageInfo.Location = new System.Drawing.Point(0, 0);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(410, 449);
            this.tabPageInfo.TabIndex = 1;
            this.tabPageInfo.Text = "Properties";
            // 
            // panelRtb
            // 
            this.panelRtb.AutoScroll = true;
            this.panelRtb.Controls.Add(this.dgDatetimes);
            this.panelRtb.Controls.Add(this.txtTitle);
            this.panelRtb.Controls.Add(this.lblTitle);
            this.panelRtb.Controls.Add(this.dtpSaturday);
            this.panelRtb.Controls.Add(this.chkSaturday);
            this.panelRtb.Controls.Add(this.dtpFriday);
            this.panelRtb.Controls.Add(this.chkFriday);
            this.panelRtb.Controls.Add(this.dtpThursday);
            this.panelRtb.Controls.Add(this.chkThursday);
            this.panelRtb.Controls.Add(this.dtpWednesday);
            this.panelRtb.Controls.Add(this.chkWednesday);
            this.panelRtb.Controls.Add(this.dtpTuesday);
            this.panelRtb.Controls.Add(this.chkTuesday);
            this.panelRtb.Controls.Add(this.dtpMonday);
            this.panelRtb.Controls.Add(this.chkMonday);
            this.panelRtb.Controls.Add(this.dtpSunday);
            this.panelRtb.Controls.Add(this.chkSunday);
            this.panelRtb.Controls.Add(this.chkEveryDay);
            this.panelRtb.Controls.Add(this.dtpEveryDay);
            this.panelRtb.Controls.Add(this.dtpTime);
            this.panelRtb.Controls.Add(this.dtpDatetime);
            this.panelRtb.Controls.Add(this.btnDeleteDatetime);
            this.panelRtb.Controls.Add(this.btnAddDatetime);
            this.panelRtb.Controls.Add(this.lblRepeatMode);
            this.panelRtb.Controls.Add(this.lblDTList);
            this.panelRtb.Controls.Add(this.cmbTypes);
            this.panelRtb.Controls.Add(this.lblType);
            this.panelRtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRtb.Location = new System.Drawing.Point(3, 3);
            this.panelRtb.Margin = new System.Windows.Forms.Padding(0);
            this.panelRtb.Name = "panelRtb";
            this.panelRtb.Size = new System.Drawing.Size(404, 443);
            this.panelRtb.TabIndex = 2;
            // 
            // dgDatetimes
            // 
            this.dgDatetimes.AllowUserToAddRows = false;
            this.dgDatetimes.AllowUserToDeleteRows = false;
            this.dgDatetimes.AllowUserToResizeRows = false;
            this.dgDatetimes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDatetimes.BackgroundColor = System.Drawing.Color.White;
            this.dgDatetimes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgDatetimes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgDatetimes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgDatetimes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDatetimes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgDatetimes_Col_DT});
            this.dgDatetimes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgDatetimes.Location = new System.Drawing.Point(102, 96);
            this.dgDatetimes.MultiSelect = false;
            this.dgDatetimes.Name = "dgDatetimes";
            this.dgDatetimes.ReadOnly = true;
            this.dgDatetimes.RowHeadersVisible = false;
            this.dgDatetimes.RowTemplate.Height = 23;
            this.dgDatetimes.RowTemplate.ReadOnly = true;
            this.dgDatetimes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDatetimes.Size = new System.Drawing.Size(192, 90);
            this.dgDatetimes.StandardTab = true;
            this.dgDatetimes.TabIndex = 6;
            // 
            // dgDatetimes_Col_DT
            // 
            this.dgDatetimes_Col_DT.HeaderText = "Datetime";
            this.dgDatetimes_Col_DT.Name = "dgDatetimes_Col_DT";
            this.dgDatetimes_Col_DT.ReadOnly = true;
            this.dgDatetimes_Col_DT.Width = 150;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Location = new System.Drawing.Point(102, 8);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(286, 21);
            this.txtTitle.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(8, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 31;
            this.lblTitle.Text = "Title:";
            // 
            // dtpSaturday
            // 
            this.dtpSaturday.CustomFormat = "HH:mm";
            this.dtpSaturday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSaturday.Location = new System.Drawing.Point(196, 384);
            this.dtpSaturday.Name = "dtpSaturday";
            this.dtpSaturday.ShowUpDown = true;
            this.dtpSaturday.Size = new System.Drawing.Size(98, 21);
            this.dtpSaturday.TabIndex = 24;
            // 
            // chkSaturday
            // 
            this.chkSaturday.AutoSize = true;
            this.chkSaturday.Location = new System.Drawing.Point(102, 388);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Size = new System.Drawing.Size(72, 16);
            this.chkSaturday.TabIndex = 23;
            this.chkSaturday.Tag = "SAT";
            this.chkSaturday.Text = "Saturday";
            this.chkSaturday.UseVisualStyleBackColor = true;
            // 
            // dtpFriday
            // 
            this.dtpFriday.CustomFormat = "HH:mm";
            this.dtpFriday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFriday.Location = new System.Drawing.Point(196, 357);
            this.dtpFriday.Name = "dtpFriday";
            this.dtpFriday.ShowUpDown = true;
            this.dtpFriday.Size = new System.Drawing.Size(98, 21);
            this.dtpFriday.TabIndex = 22;
            // 
            // chkFriday
            // 
            this.chkFriday.AutoSize = true;
            this.chkFriday.Location = new System.Drawing.Point(102, 361);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Size = new System.Drawing.Size(60, 16);
            this.chkFriday.TabIndex = 21;
            this.chkFriday.Tag = "FRI";
            this.chkFriday.Text = "Friday";
            this.chkFriday.UseVisualStyleBackColor = true;
            // 
            // dtpThursday
            // 
            this.dtpThursday.CustomFormat = "HH:mm";
            this.dtpThursday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpThursday.Location = new System.Drawing.Point(196, 330);
            this.dtpThursday.Name = "dtpThursday";
            this.dtpThursday.ShowUpDown = true;
            this.dtpThursday.Size = new System.Drawing.Size(98, 21);
            this.dtpThursday.TabIndex = 20;
            // 
            // chkThursday
            // 
            this.chkThursday.AutoSize = true;
            this.chkThursday.Location = new System.Drawing.Point(102, 334);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Size = new System.Drawing.Size(72, 16);
            this.chkThursday.TabIndex = 19;
            this.chkThursday.Tag = "THU";
            this.chkThursday.Text = "Thursday";
            this.chkThursday.UseVisualStyleBackColor = true;
            // 
            // dtpWednesday
            // 
            this.dtpWednesday.CustomFormat = "HH:mm";
            this.dtpWednesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWednesday.Location = new System.Drawing.Point(196, 303);
            this.dtpWednesday.Name = "dtpWednesday";
            this.dtpWednesday.ShowUpDown = true;
            this.dtpWednesday.Size = new System.Drawing.Size(98, 21);
            this.dtpWednesday.TabIndex = 18;
            // 
            // chkWednesday
            // 
            this.chkWednesday.AutoSize = true;
            this.chkWednesday.Location = new System.Drawing.Point(102, 307);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.Size = new System.Drawing.Size(78, 16);
            this.chkWednesday.TabIndex = 17;
            this.chkWednesday.Tag = "WED";
            this.chkWednesday.Text = "Wednesday";
            this.chkWednesday.UseVisualStyleBackColor = true;
            // 
            // dtpTuesday
            // 
            this.dtpTuesday.CustomFormat = "HH:mm";
            this.dtpTuesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTuesday.Location = new System.Drawing.Point(196, 276);
            this.dtpTuesday.Name = "dtpTuesday";
            this.dtpTuesday.ShowUpDown = true;
            this.dtpTuesday.Size = new System.Drawing.Size(98, 21);
            this.dtpTuesday.TabIndex = 16;
            // 
            // chkTuesday
            // 
            this.chkTuesday.AutoSize = true;
            this.chkTuesday.Location = new System.Drawing.Point(102, 280);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Size = new System.Drawing.Size(66, 16);
            this.chkTuesday.TabIndex = 15;
            this.chkTuesday.Tag = "TUE";
            this.chkTuesday.Text = "Tuesday";
            this.chkTuesday.UseVisualStyleBackColor = true;
            // 
            // dtpMonday
            // 
            this.dtpMonday.CustomFormat = "HH:mm";
            this.dtpMonday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonday.Location = new System.Drawing.Point(196, 249);
            this.dtpMonday.Name = "dtpMonday";
            this.dtpMonday.ShowUpDown = true;
            this.dtpMonday.Size = new System.Drawing.Size(98, 21);
            this.dtpMonday.TabIndex = 14;
            // 
            // chkMonday
            // 
            this.chkMonday.AutoSize = true;
            this.chkMonday.Location = new System.Drawing.Point(102, 253);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Size = new System.Drawing.Size(60, 16);
            this.chkMonday.TabIndex = 13;
            this.chkMonday.Tag = "MON";
            this.chkMonday.Text = "Monday";
            this.chkMonday.UseVisualStyleBackColor = true;
            // 
            // dtpSunday
            // 
            this.dtpSunday.CustomFormat = "HH:mm";
            this.dtpSunday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSunday.Location = new System.Drawing.Point(196, 222);
            this.dtpSunday.Name = "dtpSunday";
            this.dtpSunday.ShowUpDown = true;
            this.dtpSunday.Size = new System.Drawing.Size(98, 21);
            this.dtpSunday.TabIndex = 12;
            // 
            // chkSunday
            // 
            this.chkSunday.AutoSize = true;
            this.chkSunday.Location = new System.Drawing.Point(102, 226);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Size = new System.Drawing.Size(60, 16);
            this.chkSunday.TabIndex = 11;
            this.chkSunday.Tag = "SUN";
            this.chkSunday.Text = "Sunday";
            this.chkSunday.UseVisualStyleBackColor = true;
            // 
            // chkEveryDay
            // 
            this.chkEveryDay.AutoSize = true;
            this.chkEveryDay.Location = new System.Drawing.Point(102, 199);
            this.chkEveryDay.Name = "chkEveryDay";
            this.chkEveryDay.Size = new System.Drawing.Size(78, 16);
            this.chkEveryDay.TabIndex = 9;
            this.chkEveryDay.Tag = "EVE";
            this.chkEveryDay.Text = "Every day";
            this.chkEveryDay.UseVisualStyleBackColor = true;
            // 
            // dtpEveryDay
            // 
            this.dtpEveryDay.CustomFormat = "HH:mm";
            this.dtpEveryDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEveryDay.Location = new System.Drawing.Point(196, 196);
            this.dtpEveryDay.Name = "dtpEveryDay";
            this.dtpEveryDay.ShowUpDown = true;
            this.dtpEveryDay.Size = new System.Drawing.Size(98, 21);
            this.dtpEveryDay.TabIndex = 10;
            // 
            // dtpTime
            // 
            this.dtpTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTime.CustomFormat = "HH:mm";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(300, 68);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(88, 21);
            this.dtpTime.TabIndex = 5;
            // 
            // dtpDatetime
            // 
            this.dtpDatetime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDatetime.Location = new System.Drawing.Point(102, 68);
            this.dtpDatetime.Name = "dtpDatetime";
            this.dtpDatetime.Size = new System.Drawing.Size(192, 21);
            this.dtpDatetime.TabIndex = 4;
            // 
            // btnDeleteDatetime
            // 
            this.btnDeleteDatetime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteDatetime.Location = new System.Drawing.Point(300, 126);
            this.btnDeleteDatetime.Name = "btnDeleteDatetime";
            this.btnDeleteDatetime.Size = new System.Drawing.Size(88, 25);
            this.btnDeleteDatetime.TabIndex = 8;
            this.btnDeleteDatetime.Text = "Delete DT";
            this.btnDeleteDatetime.UseVisualStyleBackColor = true;
            this.btnDeleteDatetime.Click += new System.EventHandler(this.btnDeleteDatetime_Click);
            // 
            // btnAddDatetime
            // 
            this.btnAddDatetime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDatetime.Location = new System.Drawing.Point(300, 95);
            this.btnAddDatetime.Name = "btnAddDatetime";
            this.btnAddDatetime.Size = new System.Drawing.Size(88, 25);
            this.btnAddDatetime.TabIndex = 7;
            this.btnAddDatetime.Text = "Add DT";
            this.btnAddDatetime.UseVisualStyleBackColor = true;
            this.btnAddDatetime.Click += new System.EventHandler(this.btnAddDatetime_Click);
            // 
            // lblRepeatMode
            // 
            this.lblRepeatMode.AutoSize = true;
            this.lblRepeatMode.Location = new System.Drawing.Point(8, 196);
            this.lblRepeatMode.Name = "lblRepeatMode";
            this.lblRepeatMode.Size = new System.Drawing.Size(77, 12);
            this.lblRepeatMode.TabIndex = 5;
            this.lblRepeatMode.Text = "Repeat mode:";
            // 
            // lblDTList
            // 
            this.lblDTList.AutoSize = true;
            this.lblDTList.Location = new System.Drawing.Point(8, 74);
            this.lblDTList.Name = "lblDTList";
            this.lblDTList.Size = new System.Drawing.Size(65, 12);
            this.lblDTList.TabIndex = 3;
            this.lblDTList.Text = "Datetimes:";
            // 
            // cmbTypes
            // 
            this.cmbTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypes.FormattingEnabled = true;
            this.cmbTypes.Location = new System.Drawing.Point(102, 38);
            this.cmbTypes.Name = "cmbTypes";
            this.cmbTypes.Size = new System.Drawing.Size(286, 20);
            this.cmbTypes.TabIndex = 3;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(8, 43);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 12);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "Type:";
            // 
            // tabPageRtb
            // 
            this.tabPageRtb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tabPageRtb.Controls.Add(this.txtContent);
            this.tabPageRtb.Location = new System.Drawing.Point(0, 0);
            this.tabPageRtb.Name = "tabPageRtb";
            this.tabPageRtb.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRtb.Size = new System.Drawing.Size(410, 449);
            this.tabPageRtb.TabIndex = 0;
            this.tabPageRtb.Text = "Content";
            // 
            // txtContent
            // 
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContent.Location = new System.Drawing.Point(3, 3);
            this.txtContent.MaxLength = 1000;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(404, 443);
            this.txtContent.TabIndex = 25;
            // 
            // RemindersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 500);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.TS_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RemindersForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reminders";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemindersForm_FormClosing);
            this.Load += new System.EventHandler(this.RemindersForm_Load);
            this.TS_Main.ResumeLayout(false);
            this.TS_Main.PerformLayout();
            this.panelFill.ResumeLayout(false);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgReminders)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.panelRtb.ResumeLayout(false);
            this.panelRtb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDatetimes)).EndInit();
            this.tabPageRtb.ResumeLayout(false);
            this.tabPageRtb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TS_Main;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.ToolStripButton TS_Main_New;
        private System.Windows.Forms.ToolStripButton TS_Main_Delete;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelRtb;
        private System.Windows.Forms.Label lblRepeatMode;
        private System.Windows.Forms.Label lblDTList;
        private System.Windows.Forms.ComboBox cmbTypes;
        private System.Windows.Forms.Label lblType;
        private Components.FlatButton btnDeleteDatetime;
        private Components.FlatButton btnAddDatetime;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.DateTimePicker dtpDatetime;
        private System.Windows.Forms.DateTimePicker dtpEveryDay;
        private Components.FlatTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.TabPage tabPageRtb;
        private System.Windows.Forms.DateTimePicker dtpSunday;
        private System.Windows.Forms.CheckBox chkSunday;
        private System.Windows.Forms.CheckBox chkEveryDay;
        private System.Windows.Forms.ToolStripButton TS_Main_Save;
        private System.Windows.Forms.DateTimePicker dtpFriday;
        private System.Windows.Forms.CheckBox chkFriday;
        private System.Windows.Forms.DateTimePicker dtpThursday;
        private System.Windows.Forms.CheckBox chkThursday;
        private System.Windows.Forms.DateTimePicker dtpWednesday;
        private System.Windows.Forms.CheckBox chkWednesday;
        private System.Windows.Forms.DateTimePicker dtpTuesday;
        private System.Windows.Forms.CheckBox chkTuesday;
        private System.Windows.Forms.DateTimePicker dtpMonday;
        private System.Windows.Forms.CheckBox chkMonday;
        private System.Windows.Forms.DateTimePicker dtpSaturday;
        private System.Windows.Forms.CheckBox chkSaturday;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.ToolStripButton TS_Main_Exit;
        private System.Windows.Forms.DataGridView dgReminders;
        private System.Windows.Forms.DataGridView dgDatetimes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgDatetimes_Col_DT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgReminders_Col_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgReminders_Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgReminders_Col_CreationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgReminders_Col_ModifiedDate;
    }
}
