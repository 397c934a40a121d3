namespace HopNotes
{
    partial class OptionsForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode();
            this.colorDlg = new System.Windows.Forms.ColorDialog();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.openIconDlg = new System.Windows.Forms.OpenFileDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.TV_Items = new System.Windows.Forms.TreeView();
            this.lblPartName = new System.Windows.Forms.Label();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.lblExternalFileMaxSize = new System.Windows.Forms.Label();
            this.cmbExternalFileMaxSize = new System.Windows.Forms.ComboBox();
            this.chkEmptyTempDirWhenExit = new System.Windows.Forms.CheckBox();
            this.chkDisableReminder = new System.Windows.Forms.CheckBox();
            this.panelStart = new System.Windows.Forms.Panel();
            this.chkRunOnStartup = new System.Windows.Forms.CheckBox();
            this.chkInputPwdStartApp = new System.Windows.Forms.CheckBox();
            this.chkCheckUpdateOnStart = new System.Windows.Forms.CheckBox();
            this.chkAllowMultiApp = new System.Windows.Forms.CheckBox();
            this.panelNoteDB = new System.Windows.Forms.Panel();
            this.lblNoteDBPath = new System.Windows.Forms.Label();
            this.txtDBPath = new System.Windows.Forms.TextBox();
            this.groupBoxProtection = new System.Windows.Forms.GroupBox();
            this.lblNoteDBPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblNoteDBConfirmPassword = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.lblPasswordTip = new System.Windows.Forms.Label();
            this.btnNoteDB_Submit = new HopNotes.Components.FlatButton();
            this.btnResetDatabase = new HopNotes.Components.FlatButton();
            this.btnCompressDatabase = new HopNotes.Components.FlatButton();
            this.panelIcons = new System.Windows.Forms.Panel();
            this.lblIconsManagement = new System.Windows.Forms.Label();
            this.lvIcons = new System.Windows.Forms.ListView();
            this.btnAddIconFile = new HopNotes.Components.FlatButton();
            this.btnReplaceIcon = new HopNotes.Components.FlatButton();
            this.btnDeleteIcon = new HopNotes.Components.FlatButton();
            this.panelFont = new System.Windows.Forms.Panel();
            this.lbFontNColorItems = new System.Windows.Forms.ListBox();
            this.lblFontName = new System.Windows.Forms.Label();
            this.cmbFontName = new System.Windows.Forms.ComboBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.lblForeColor = new System.Windows.Forms.Label();
            this.cmbForeColour = new HopNotes.Components.ColorComboBox();
            this.btnCustomizeForeColor = new HopNotes.Components.FlatButton();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.cmbBackColour = new HopNotes.Components.ColorComboBox();
            this.btnCustomizeBackColor = new HopNotes.Components.FlatButton();
            this.btnLoadDefFontColor = new HopNotes.Components.FlatButton();
            this.btnApplyFontNColor = new HopNotes.Components.FlatButton();
            this.panelTakeARest = new System.Windows.Forms.Panel();
            this.lblSlideCatalog = new System.Windows.Forms.Label();
            this.txtSlideCatalogPath = new System.Windows.Forms.TextBox();
            this.btnSelectCatalog = new HopNotes.Components.FlatButton();
            this.lblSlideDelay = new System.Windows.Forms.Label();
            this.numSlideDelay = new System.Windows.Forms.NumericUpDown();
            this.lblPlayOrder = new System.Windows.Forms.Label();
            this.cmbPlayOrder = new System.Windows.Forms.ComboBox();
            this.chkConfirmDBPwdClosing = new System.Windows.Forms.CheckBox();
            this.panelTaskGroup = new System.Windows.Forms.Panel();
            this.txtTaskGroup0 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor0 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup1 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor1 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup2 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor2 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup3 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor3 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup4 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor4 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup5 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor5 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup6 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor6 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup7 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor7 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup8 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor8 = new HopNotes.Components.FlatButton();
            this.txtTaskGroup9 = new System.Windows.Forms.TextBox();
            this.btnTaskGroupColor9 = new HopNotes.Components.FlatButton();
            this.panelTaskStates = new System.Windows.Forms.Panel();
            this.lblTaskStates = new System.Windows.Forms.Label();
            this.lbTaskStates = new System.Windows.Forms.ListBox();
            this.lblNewTaskState = new System.Windows.Forms.Label();
            this.txtTaskState = new System.Windows.Forms.TextBox();
            this.btnAddTaskState = new HopNotes.Components.FlatButton();
            this.btnDeleteTaskState = new HopNotes.Components.FlatButton();
            this.btnSaveTaskState = new HopNotes.Components.FlatButton();
            this.btnRecoverTaskStates = new HopNotes.Components.FlatButton();
            this.panelTaskPriority = new System.Windows.Forms.Panel();
            this.lblTaskPriorities = new System.Windows.Forms.Label();
            this.lbTaskPriorities = new System.Windows.Forms.ListBox();
            this.lblNewTaskPriority = new System.Windows.Forms.Label();
            this.txtTaskPriority = new System.Windows.Forms.TextBox();
            this.btnAddTaskPriority = new HopNotes.Components.FlatButton();
            this.btnDeleteTaskPriority = new HopNotes.Components.FlatButton();
            this.btnSaveTaskPriority = new HopNotes.Components.FlatButton();
            this.btnRecoverTaskPriorities = new HopNotes.Components.FlatButton();
            this.btnOK = new HopNotes.Components.FlatButton();
            this.btnCancel = new HopNotes.Components.FlatButton();
            this.panelGeneral.SuspendLayout();
            this.panelStart.SuspendLayout();
            this.panelNoteDB.SuspendLayout();
            this.groupBoxProtection.SuspendLayout();
            this.panelIcons.SuspendLayout();
            this.panelFont.SuspendLayout();
            this.panelTakeARest.SuspendLayout();
            this.panelTaskGroup.SuspendLayout();
            this.panelTaskStates.SuspendLayout();
            this.panelTaskPriority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSlideDelay)).BeginInit();
            this.SuspendLayout();
            treeNode1.Name = "General";
            treeNode2.Name = "Start";
            treeNode3.Name = "Database";
            treeNode4.Name = "Icons";
            treeNode5.Name = "FontNColor";
            treeNode6.Name = "TakeARest";
            treeNode7.Name = "TaskGroup";
            treeNode8.Name = "TaskState";
            treeNode9.Name = "TaskPriority";
            // 
            // TV_Items
            // 
            this.TV_Items.HideSelection = false;
            this.TV_Items.Location = new System.Drawing.Point(12, 12);
            this.TV_Items.Name = "TV_Items";
            this.TV_Items.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9});
            this.TV_Items.ShowLines = false;
            this.TV_Items.Size = new System.Drawing.Size(152, 384);
            this.TV_Items.TabIndex = 0;
            this.TV_Items.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_Items_AfterSelect);
            // 
            // lblPartName
            // 
            this.lblPartName.AutoSize = true;
            this.lblPartName.Location = new System.Drawing.Point(176, 12);
            this.lblPartName.Name = "lblPartName";
            this.lblPartName.Size = new System.Drawing.Size(120, 17);
            this.lblPartName.TabIndex = 1;
            // 
            // panelGeneral
            // 
            this.panelGeneral.Controls.Add(this.chkDisableReminder);
            this.panelGeneral.Controls.Add(this.chkEmptyTempDirWhenExit);
            this.panelGeneral.Controls.Add(this.cmbExternalFileMaxSize);
            this.panelGeneral.Controls.Add(this.lblExternalFileMaxSize);
            this.panelGeneral.Location = new System.Drawing.Point(176, 36);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(424, 360);
            this.panelGeneral.TabIndex = 2;
            // 
            // lblExternalFileMaxSize
            // 
            this.lblExternalFileMaxSize.AutoSize = true;
            this.lblExternalFileMaxSize.Location = new System.Drawing.Point(8, 12);
            this.lblExternalFileMaxSize.Name = "lblExternalFileMaxSize";
            this.lblExternalFileMaxSize.Size = new System.Drawing.Size(120, 17);
            this.lblExternalFileMaxSize.TabIndex = 0;
            // 
            // cmbExternalFileMaxSize
            // 
            this.cmbExternalFileMaxSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExternalFileMaxSize.Location = new System.Drawing.Point(8, 34);
            this.cmbExternalFileMaxSize.Name = "cmbExternalFileMaxSize";
            this.cmbExternalFileMaxSize.Size = new System.Drawing.Size(140, 25);
            this.cmbExternalFileMaxSize.TabIndex = 1;
            // 
            // chkEmptyTempDirWhenExit
            // 
            this.chkEmptyTempDirWhenExit.UseVisualStyleBackColor = true;
            this.chkEmptyTempDirWhenExit.Location = new System.Drawing.Point(8, 74);
            this.chkEmptyTempDirWhenExit.Name = "chkEmptyTempDirWhenExit";
            this.chkEmptyTempDirWhenExit.Size = new System.Drawing.Size(400, 21);
            this.chkEmptyTempDirWhenExit.TabIndex = 2;
            // 
            // chkDisableReminder
            // 
            this.chkDisableReminder.UseVisualStyleBackColor = true;
            this.chkDisableReminder.Location = new System.Drawing.Point(8, 102);
            this.chkDisableReminder.Name = "chkDisableReminder";
            this.chkDisableReminder.Size = new System.Drawing.Size(400, 21);
            this.chkDisableReminder.TabIndex = 3;
            // 
            // panelStart
            // 
            this.panelStart.Controls.Add(this.chkAllowMultiApp);
            this.panelStart.Controls.Add(this.chkCheckUpdateOnStart);
            this.panelStart.Controls.Add(this.chkInputPwdStartApp);
            this.panelStart.Controls.Add(this.chkRunOnStartup);
            this.panelStart.Location = new System.Drawing.Point(176, 36);
            this.panelStart.Name = "panelStart";
            this.panelStart.Size = new System.Drawing.Size(424, 360);
            this.panelStart.TabIndex = 3;
            // 
            // chkRunOnStartup
            // 
            this.chkRunOnStartup.UseVisualStyleBackColor = true;
            this.chkRunOnStartup.Location = new System.Drawing.Point(8, 12);
            this.chkRunOnStartup.Name = "chkRunOnStartup";
            this.chkRunOnStartup.Size = new System.Drawing.Size(400, 21);
            this.chkRunOnStartup.TabIndex = 0;
            // 
            // chkInputPwdStartApp
            // 
            this.chkInputPwdStartApp.UseVisualStyleBackColor = true;
            this.chkInputPwdStartApp.Location = new System.Drawing.Point(8, 40);
            this.chkInputPwdStartApp.Name = "chkInputPwdStartApp";
            this.chkInputPwdStartApp.Size = new System.Drawing.Size(400, 21);
            this.chkInputPwdStartApp.TabIndex = 1;
            // 
            // chkCheckUpdateOnStart
            // 
            this.chkCheckUpdateOnStart.UseVisualStyleBackColor = true;
            this.chkCheckUpdateOnStart.Location = new System.Drawing.Point(8, 68);
            this.chkCheckUpdateOnStart.Name = "chkCheckUpdateOnStart";
            this.chkCheckUpdateOnStart.Size = new System.Drawing.Size(400, 21);
            this.chkCheckUpdateOnStart.TabIndex = 2;
            // 
            // chkAllowMultiApp
            // 
            this.chkAllowMultiApp.UseVisualStyleBackColor = true;
            this.chkAllowMultiApp.Location = new System.Drawing.Point(8, 96);
            this.chkAllowMultiApp.Name = "chkAllowMultiApp";
            this.chkAllowMultiApp.Size = new System.Drawing.Size(400, 21);
            this.chkAllowMultiApp.TabIndex = 3;
            // 
            // panelNoteDB
            // 
            this.panelNoteDB.Controls.Add(this.btnCompressDatabase);
            this.panelNoteDB.Controls.Add(this.btnResetDatabase);
            this.panelNoteDB.Controls.Add(this.groupBoxProtection);
            this.panelNoteDB.Controls.Add(this.txtDBPath);
            this.panelNoteDB.Controls.Add(this.lblNoteDBPath);
            this.panelNoteDB.Location = new System.Drawing.Point(176, 36);
            this.panelNoteDB.Name = "panelNoteDB";
            this.panelNoteDB.Size = new System.Drawing.Size(424, 360);
            this.panelNoteDB.TabIndex = 4;
            // 
            // lblNoteDBPath
            // 
            this.lblNoteDBPath.AutoSize = true;
            this.lblNoteDBPath.Location = new System.Drawing.Point(8, 12);
            this.lblNoteDBPath.Name = "lblNoteDBPath";
            this.lblNoteDBPath.Size = new System.Drawing.Size(120, 17);
            this.lblNoteDBPath.TabIndex = 0;
            // 
            // txtDBPath
            // 
            this.txtDBPath.ReadOnly = true;
            this.txtDBPath.Location = new System.Drawing.Point(8, 34);
            this.txtDBPath.Name = "txtDBPath";
            this.txtDBPath.Size = new System.Drawing.Size(408, 23);
            this.txtDBPath.TabIndex = 1;
            // 
            // groupBoxProtection
            // 
            this.groupBoxProtection.Controls.Add(this.btnNoteDB_Submit);
            this.groupBoxProtection.Controls.Add(this.lblPasswordTip);
            this.groupBoxProtection.Controls.Add(this.txtConfirmPassword);
            this.groupBoxProtection.Controls.Add(this.lblNoteDBConfirmPassword);
            this.groupBoxProtection.Controls.Add(this.txtPassword);
            this.groupBoxProtection.Controls.Add(this.lblNoteDBPassword);
            this.groupBoxProtection.Location = new System.Drawing.Point(8, 72);
            this.groupBoxProtection.Name = "groupBoxProtection";
            this.groupBoxProtection.Size = new System.Drawing.Size(408, 180);
            this.groupBoxProtection.TabIndex = 2;
            // 
            // lblNoteDBPassword
            // 
            this.lblNoteDBPassword.AutoSize = true;
            this.lblNoteDBPassword.Location = new System.Drawing.Point(12, 30);
            this.lblNoteDBPassword.Name = "lblNoteDBPassword";
            this.lblNoteDBPassword.Size = new System.Drawing.Size(120, 17);
            this.lblNoteDBPassword.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Location = new System.Drawing.Point(160, 27);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(232, 23);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lblNoteDBConfirmPassword
            // 
            this.lblNoteDBConfirmPassword.AutoSize = true;
            this.lblNoteDBConfirmPassword.Location = new System.Drawing.Point(12, 62);
            this.lblNoteDBConfirmPassword.Name = "lblNoteDBConfirmPassword";
            this.lblNoteDBConfirmPassword.Size = new System.Drawing.Size(120, 17);
            this.lblNoteDBConfirmPassword.TabIndex = 2;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Location = new System.Drawing.Point(160, 59);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(232, 23);
            this.txtConfirmPassword.TabIndex = 3;
            // 
            // lblPasswordTip
            // 
            this.lblPasswordTip.Location = new System.Drawing.Point(12, 92);
            this.lblPasswordTip.Name = "lblPasswordTip";
            this.lblPasswordTip.Size = new System.Drawing.Size(380, 40);
            this.lblPasswordTip.TabIndex = 4;
            // 
            // btnNoteDB_Submit
            // 
            this.btnNoteDB_Submit.Location = new System.Drawing.Point(232, 138);
            this.btnNoteDB_Submit.Name = "btnNoteDB_Submit";
            this.btnNoteDB_Submit.Size = new System.Drawing.Size(160, 28);
            this.btnNoteDB_Submit.TabIndex = 5;
            this.btnNoteDB_Submit.UseVisualStyleBackColor = true;
            this.btnNoteDB_Submit.Click += new System.EventHandler(this.btnNoteDB_Submit_Click);
            // 
            // btnResetDatabase
            // 
            this.btnResetDatabase.Location = new System.Drawing.Point(8, 266);
            this.btnResetDatabase.Name = "btnResetDatabase";
            this.btnResetDatabase.Size = new System.Drawing.Size(200, 28);
            this.btnResetDatabase.TabIndex = 3;
            this.btnResetDatabase.UseVisualStyleBackColor = true;
            this.btnResetDatabase.Click += new System.EventHandler(this.btnResetDatabase_Click);
            // 
            // btnCompressDatabase
            // 
            this.btnCompressDatabase.Location = new System.Drawing.Point(216, 266);
            this.btnCompressDatabase.Name = "btnCompressDatabase";
            this.btnCompressDatabase.Size = new System.Drawing.Size(200, 28);
            this.btnCompressDatabase.TabIndex = 4;
            this.btnCompressDatabase.UseVisualStyleBackColor = true;
            this.btnCompressDatabase.Click += new System.EventHandler(this.btnCompressDatabase_Click);
            // 
            // panelIcons
            // 
            this.panelIcons.Controls.Add(this.btnDeleteIcon);
            this.panelIcons.Controls.Add(this.btnReplaceIcon);
            this.panelIcons.Controls.Add(this.btnAddIconFile);
            this.panelIcons.Controls.Add(this.lvIcons);
            this.panelIcons.Controls.Add(this.lblIconsManagement);
            this.panelIcons.Location = new System.Drawing.Point(176, 36);
            this.panelIcons.Name = "panelIcons";
            this.panelIcons.Size = new System.Drawing.Size(424, 360);
            this.panelIcons.TabIndex = 5;
            // 
            // lblIconsManagement
            // 
            this.lblIconsManagement.AutoSize = true;
            this.lblIconsManagement.Location = new System.Drawing.Point(8, 12);
            this.lblIconsManagement.Name = "lblIconsManagement";
            this.lblIconsManagement.Size = new System.Drawing.Size(120, 17);
            this.lblIconsManagement.TabIndex = 0;
            // 
            // lvIcons
            // 
            this.lvIcons.HideSelection = false;
            this.lvIcons.Location = new System.Drawing.Point(8, 34);
            this.lvIcons.MultiSelect = false;
            this.lvIcons.Name = "lvIcons";
            this.lvIcons.Size = new System.Drawing.Size(296, 316);
            this.lvIcons.TabIndex = 1;
            this.lvIcons.UseCompatibleStateImageBehavior = false;
            this.lvIcons.View = System.Windows.Forms.View.List;
            this.lvIcons.SelectedIndexChanged += new System.EventHandler(this.lvIcons_SelectedIndexChanged);
            // 
            // btnAddIconFile
            // 
            this.btnAddIconFile.Location = new System.Drawing.Point(312, 34);
            this.btnAddIconFile.Name = "btnAddIconFile";
            this.btnAddIconFile.Size = new System.Drawing.Size(104, 28);
            this.btnAddIconFile.TabIndex = 2;
            this.btnAddIconFile.UseVisualStyleBackColor = true;
            this.btnAddIconFile.Click += new System.EventHandler(this.btnSelectIconFile_Click);
            // 
            // btnReplaceIcon
            // 
            this.btnReplaceIcon.Location = new System.Drawing.Point(312, 70);
            this.btnReplaceIcon.Name = "btnReplaceIcon";
            this.btnReplaceIcon.Size = new System.Drawing.Size(104, 28);
            this.btnReplaceIcon.TabIndex = 3;
            this.btnReplaceIcon.UseVisualStyleBackColor = true;
            this.btnReplaceIcon.Click += new System.EventHandler(this.btnReplaceIcon_Click);
            // 
            // btnDeleteIcon
            // 
            this.btnDeleteIcon.Location = new System.Drawing.Point(312, 106);
            this.btnDeleteIcon.Name = "btnDeleteIcon";
            this.btnDeleteIcon.Size = new System.Drawing.Size(104, 28);
            this.btnDeleteIcon.TabIndex = 4;
            this.btnDeleteIcon.UseVisualStyleBackColor = true;
            this.btnDeleteIcon.Click += new System.EventHandler(this.btnDeleteIcon_Click);
            // 
            // panelFont
            // 
            this.panelFont.Controls.Add(this.btnApplyFontNColor);
            this.panelFont.Controls.Add(this.btnLoadDefFontColor);
            this.panelFont.Controls.Add(this.btnCustomizeBackColor);
            this.panelFont.Controls.Add(this.cmbBackColour);
            this.panelFont.Controls.Add(this.lblBackColor);
            this.panelFont.Controls.Add(this.btnCustomizeForeColor);
            this.panelFont.Controls.Add(this.cmbForeColour);
            this.panelFont.Controls.Add(this.lblForeColor);
            this.panelFont.Controls.Add(this.cmbFontSize);
            this.panelFont.Controls.Add(this.lblFontSize);
            this.panelFont.Controls.Add(this.cmbFontName);
            this.panelFont.Controls.Add(this.lblFontName);
            this.panelFont.Controls.Add(this.lbFontNColorItems);
            this.panelFont.Location = new System.Drawing.Point(176, 36);
            this.panelFont.Name = "panelFont";
            this.panelFont.Size = new System.Drawing.Size(424, 360);
            this.panelFont.TabIndex = 6;
            // 
            // lbFontNColorItems
            // 
            this.lbFontNColorItems.IntegralHeight = false;
            this.lbFontNColorItems.ItemHeight = 17;
            this.lbFontNColorItems.Location = new System.Drawing.Point(8, 12);
            this.lbFontNColorItems.Name = "lbFontNColorItems";
            this.lbFontNColorItems.Size = new System.Drawing.Size(160, 238);
            this.lbFontNColorItems.TabIndex = 0;
            this.lbFontNColorItems.SelectedIndexChanged += new System.EventHandler(this.lbFontNColorItems_SelectedIndexChanged);
            // 
            // lblFontName
            // 
            this.lblFontName.AutoSize = true;
            this.lblFontName.Location = new System.Drawing.Point(180, 12);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(120, 17);
            this.lblFontName.TabIndex = 1;
            // 
            // cmbFontName
            // 
            this.cmbFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontName.Location = new System.Drawing.Point(180, 34);
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.Size = new System.Drawing.Size(236, 25);
            this.cmbFontName.TabIndex = 2;
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(180, 68);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(120, 17);
            this.lblFontSize.TabIndex = 3;
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontSize.Location = new System.Drawing.Point(180, 90);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(100, 25);
            this.cmbFontSize.TabIndex = 4;
            // 
            // lblForeColor
            // 
            this.lblForeColor.AutoSize = true;
            this.lblForeColor.Location = new System.Drawing.Point(180, 124);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Size = new System.Drawing.Size(120, 17);
            this.lblForeColor.TabIndex = 5;
            // 
            // cmbForeColour
            // 
            this.cmbForeColour.Location = new System.Drawing.Point(180, 146);
            this.cmbForeColour.Name = "cmbForeColour";
            this.cmbForeColour.Size = new System.Drawing.Size(150, 25);
            this.cmbForeColour.TabIndex = 6;
            // 
            // btnCustomizeForeColor
            // 
            this.btnCustomizeForeColor.Location = new System.Drawing.Point(336, 144);
            this.btnCustomizeForeColor.Name = "btnCustomizeForeColor";
            this.btnCustomizeForeColor.Size = new System.Drawing.Size(80, 28);
            this.btnCustomizeForeColor.TabIndex = 7;
            this.btnCustomizeForeColor.UseVisualStyleBackColor = true;
            this.btnCustomizeForeColor.Click += new System.EventHandler(this.btnCustomizeForeColor_Click);
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(180, 180);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(120, 17);
            this.lblBackColor.TabIndex = 8;
            // 
            // cmbBackColour
            // 
            this.cmbBackColour.Location = new System.Drawing.Point(180, 202);
            this.cmbBackColour.Name = "cmbBackColour";
            this.cmbBackColour.Size = new System.Drawing.Size(150, 25);
            this.cmbBackColour.TabIndex = 9;
            // 
            // btnCustomizeBackColor
            // 
            this.btnCustomizeBackColor.Location = new System.Drawing.Point(336, 200);
            this.btnCustomizeBackColor.Name = "btnCustomizeBackColor";
            this.btnCustomizeBackColor.Size = new System.Drawing.Size(80, 28);
            this.btnCustomizeBackColor.TabIndex = 10;
            this.btnCustomizeBackColor.UseVisualStyleBackColor = true;
            this.btnCustomizeBackColor.Click += new System.EventHandler(this.btnCustomizeBackColor_Click);
            // 
            // btnLoadDefFontColor
            // 
            this.btnLoadDefFontColor.Location = new System.Drawing.Point(8, 262);
            this.btnLoadDefFontColor.Name = "btnLoadDefFontColor";
            this.btnLoadDefFontColor.Size = new System.Drawing.Size(200, 28);
            this.btnLoadDefFontColor.TabIndex = 11;
            this.btnLoadDefFontColor.UseVisualStyleBackColor = true;
            this.btnLoadDefFontColor.Click += new System.EventHandler(this.btnLoadDefFontColor_Click);
            // 
            // btnApplyFontNColor
            // 
            this.btnApplyFontNColor.Location = new System.Drawing.Point(216, 262);
            this.btnApplyFontNColor.Name = "btnApplyFontNColor";
            this.btnApplyFontNColor.Size = new System.Drawing.Size(200, 28);
            this.btnApplyFontNColor.TabIndex = 12;
            this.btnApplyFontNColor.UseVisualStyleBackColor = true;
            this.btnApplyFontNColor.Click += new System.EventHandler(this.btnApplyFontNColor_Click);
            // 
            // panelTakeARest
            // 
            this.panelTakeARest.Controls.Add(this.chkConfirmDBPwdClosing);
            this.panelTakeARest.Controls.Add(this.cmbPlayOrder);
            this.panelTakeARest.Controls.Add(this.lblPlayOrder);
            this.panelTakeARest.Controls.Add(this.numSlideDelay);
            this.panelTakeARest.Controls.Add(this.lblSlideDelay);
            this.panelTakeARest.Controls.Add(this.btnSelectCatalog);
            this.panelTakeARest.Controls.Add(this.txtSlideCatalogPath);
            this.panelTakeARest.Controls.Add(this.lblSlideCatalog);
            this.panelTakeARest.Location = new System.Drawing.Point(176, 36);
            this.panelTakeARest.Name = "panelTakeARest";
            this.panelTakeARest.Size = new System.Drawing.Size(424, 360);
            this.panelTakeARest.TabIndex = 7;
            // 
            // lblSlideCatalog
            // 
            this.lblSlideCatalog.AutoSize = true;
            this.lblSlideCatalog.Location = new System.Drawing.Point(8, 12);
            this.lblSlideCatalog.Name = "lblSlideCatalog";
            this.lblSlideCatalog.Size = new System.Drawing.Size(120, 17);
            this.lblSlideCatalog.TabIndex = 0;
            // 
            // txtSlideCatalogPath
            // 
            this.txtSlideCatalogPath.Location = new System.Drawing.Point(8, 34);
            this.txtSlideCatalogPath.Name = "";
            this.txtSlideCatalogPath.ReadOnly = true;
            this.txtSlideCatalogPath.Size = new System.Drawing.Size(296, 23);
            this.txtSlideCatalogPath.TabIndex = 1;
            // 
            // btnSelectCatalog
            // 
            this.btnSelectCatalog.Location = new System.Drawing.Point(312, 32);
            this.btnSelectCatalog.Name = "btnSelectCatalog";
            this.btnSelectCatalog.Size = new System.Drawing.Size(104, 28);
            this.btnSelectCatalog.TabIndex = 2;
            this.btnSelectCatalog.UseVisualStyleBackColor = true;
            this.btnSelectCatalog.Click += new System.EventHandler(this.btnSelectCatalog_Click);
            // 
            // lblSlideDelay
            // 
            this.lblSlideDelay.AutoSize = true;
            this.lblSlideDelay.Location = new System.Drawing.Point(8, 72);
            this.lblSlideDelay.Name = "lblSlideDelay";
            this.lblSlideDelay.Size = new System.Drawing.Size(120, 17);
            this.lblSlideDelay.TabIndex = 3;
            // 
            // numSlideDelay
            // 
            this.numSlideDelay.Location = new System.Drawing.Point(8, 94);
            this.numSlideDelay.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numSlideDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSlideDelay.Name = "numSlideDelay";
            this.numSlideDelay.Size = new System.Drawing.Size(100, 23);
            this.numSlideDelay.TabIndex = 4;
            this.numSlideDelay.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lblPlayOrder
            // 
            this.lblPlayOrder.AutoSize = true;
            this.lblPlayOrder.Location = new System.Drawing.Point(8, 130);
            this.lblPlayOrder.Name = "lblPlayOrder";
            this.lblPlayOrder.Size = new System.Drawing.Size(120, 17);
            this.lblPlayOrder.TabIndex = 5;
            // 
            // cmbPlayOrder
            // 
            this.cmbPlayOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlayOrder.Location = new System.Drawing.Point(8, 152);
            this.cmbPlayOrder.Name = "cmbPlayOrder";
            this.cmbPlayOrder.Size = new System.Drawing.Size(200, 25);
            this.cmbPlayOrder.TabIndex = 6;
            // 
            // chkConfirmDBPwdClosing
            // 
            this.chkConfirmDBPwdClosing.UseVisualStyleBackColor = true;
            this.chkConfirmDBPwdClosing.Location = new System.Drawing.Point(8, 192);
            this.chkConfirmDBPwdClosing.Name = "chkConfirmDBPwdClosing";
            this.chkConfirmDBPwdClosing.Size = new System.Drawing.Size(400, 21);
            this.chkConfirmDBPwdClosing.TabIndex = 7;
            // 
            // panelTaskGroup
            // 
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor9);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup9);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor8);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup8);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor7);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup7);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor6);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup6);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor5);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup5);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor4);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup4);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor3);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup3);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor2);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup2);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor1);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup1);
            this.panelTaskGroup.Controls.Add(this.btnTaskGroupColor0);
            this.panelTaskGroup.Controls.Add(this.txtTaskGroup0);
            this.panelTaskGroup.Location = new System.Drawing.Point(176, 36);
            this.panelTaskGroup.Name = "panelTaskGroup";
            this.panelTaskGroup.Size = new System.Drawing.Size(424, 360);
            this.panelTaskGroup.TabIndex = 8;
            // 
            // txtTaskGroup0
            // 
            this.txtTaskGroup0.Location = new System.Drawing.Point(8, 10);
            this.txtTaskGroup0.Name = "txtTaskGroup0";
            this.txtTaskGroup0.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup0.TabIndex = 0;
            // 
            // btnTaskGroupColor0
            // 
            this.btnTaskGroupColor0.Location = new System.Drawing.Point(312, 8);
            this.btnTaskGroupColor0.Name = "btnTaskGroupColor0";
            this.btnTaskGroupColor0.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor0.TabIndex = 1;
            this.btnTaskGroupColor0.Text = "...";
            this.btnTaskGroupColor0.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor0.Click += new System.EventHandler(this.btnTaskGroupColor0_Click);
            // 
            // txtTaskGroup1
            // 
            this.txtTaskGroup1.Location = new System.Drawing.Point(8, 44);
            this.txtTaskGroup1.Name = "txtTaskGroup1";
            this.txtTaskGroup1.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup1.TabIndex = 2;
            // 
            // btnTaskGroupColor1
            // 
            this.btnTaskGroupColor1.Location = new System.Drawing.Point(312, 42);
            this.btnTaskGroupColor1.Name = "btnTaskGroupColor1";
            this.btnTaskGroupColor1.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor1.TabIndex = 3;
            this.btnTaskGroupColor1.Text = "...";
            this.btnTaskGroupColor1.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor1.Click += new System.EventHandler(this.btnTaskGroupColor1_Click);
            // 
            // txtTaskGroup2
            // 
            this.txtTaskGroup2.Location = new System.Drawing.Point(8, 78);
            this.txtTaskGroup2.Name = "txtTaskGroup2";
            this.txtTaskGroup2.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup2.TabIndex = 4;
            // 
            // btnTaskGroupColor2
            // 
            this.btnTaskGroupColor2.Location = new System.Drawing.Point(312, 76);
            this.btnTaskGroupColor2.Name = "btnTaskGroupColor2";
            this.btnTaskGroupColor2.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor2.TabIndex = 5;
            this.btnTaskGroupColor2.Text = "...";
            this.btnTaskGroupColor2.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor2.Click += new System.EventHandler(this.btnTaskGroupColor2_Click);
            // 
            // txtTaskGroup3
            // 
            this.txtTaskGroup3.Location = new System.Drawing.Point(8, 112);
            this.txtTaskGroup3.Name = "txtTaskGroup3";
            this.txtTaskGroup3.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup3.TabIndex = 6;
            // 
            // btnTaskGroupColor3
            // 
            this.btnTaskGroupColor3.Location = new System.Drawing.Point(312, 110);
            this.btnTaskGroupColor3.Name = "btnTaskGroupColor3";
            this.btnTaskGroupColor3.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor3.TabIndex = 7;
            this.btnTaskGroupColor3.Text = "...";
            this.btnTaskGroupColor3.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor3.Click += new System.EventHandler(this.btnTaskGroupColor3_Click);
            // 
            // txtTaskGroup4
            // 
            this.txtTaskGroup4.Location = new System.Drawing.Point(8, 146);
            this.txtTaskGroup4.Name = "txtTaskGroup4";
            this.txtTaskGroup4.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup4.TabIndex = 8;
            // 
            // btnTaskGroupColor4
            // 
            this.btnTaskGroupColor4.Location = new System.Drawing.Point(312, 144);
            this.btnTaskGroupColor4.Name = "btnTaskGroupColor4";
            this.btnTaskGroupColor4.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor4.TabIndex = 9;
            this.btnTaskGroupColor4.Text = "...";
            this.btnTaskGroupColor4.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor4.Click += new System.EventHandler(this.btnTaskGroupColor4_Click);
            // 
            // txtTaskGroup5
            // 
            this.txtTaskGroup5.Location = new System.Drawing.Point(8, 180);
            this.txtTaskGroup5.Name = "txtTaskGroup5";
            this.txtTaskGroup5.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup5.TabIndex = 10;
            // 
            // btnTaskGroupColor5
            // 
            this.btnTaskGroupColor5.Location = new System.Drawing.Point(312, 178);
            this.btnTaskGroupColor5.Name = "btnTaskGroupColor5";
            this.btnTaskGroupColor5.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor5.TabIndex = 11;
            this.btnTaskGroupColor5.Text = "...";
            this.btnTaskGroupColor5.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor5.Click += new System.EventHandler(this.btnTaskGroupColor5_Click);
            // 
            // txtTaskGroup6
            // 
            this.txtTaskGroup6.Location = new System.Drawing.Point(8, 214);
            this.txtTaskGroup6.Name = "txtTaskGroup6";
            this.txtTaskGroup6.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup6.TabIndex = 12;
            // 
            // btnTaskGroupColor6
            // 
            this.btnTaskGroupColor6.Location = new System.Drawing.Point(312, 212);
            this.btnTaskGroupColor6.Name = "btnTaskGroupColor6";
            this.btnTaskGroupColor6.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor6.TabIndex = 13;
            this.btnTaskGroupColor6.Text = "...";
            this.btnTaskGroupColor6.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor6.Click += new System.EventHandler(this.btnTaskGroupColor6_Click);
            // 
            // txtTaskGroup7
            // 
            this.txtTaskGroup7.Location = new System.Drawing.Point(8, 248);
            this.txtTaskGroup7.Name = "txtTaskGroup7";
            this.txtTaskGroup7.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup7.TabIndex = 14;
            // 
            // btnTaskGroupColor7
            // 
            this.btnTaskGroupColor7.Location = new System.Drawing.Point(312, 246);
            this.btnTaskGroupColor7.Name = "btnTaskGroupColor7";
            this.btnTaskGroupColor7.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor7.TabIndex = 15;
            this.btnTaskGroupColor7.Text = "...";
            this.btnTaskGroupColor7.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor7.Click += new System.EventHandler(this.btnTaskGroupColor7_Click);
            // 
            // txtTaskGroup8
            // 
            this.txtTaskGroup8.Location = new System.Drawing.Point(8, 282);
            this.txtTaskGroup8.Name = "txtTaskGroup8";
            this.txtTaskGroup8.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup8.TabIndex = 16;
            // 
            // btnTaskGroupColor8
            // 
            this.btnTaskGroupColor8.Location = new System.Drawing.Point(312, 280);
            this.btnTaskGroupColor8.Name = "btnTaskGroupColor8";
            this.btnTaskGroupColor8.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor8.TabIndex = 17;
            this.btnTaskGroupColor8.Text = "...";
            this.btnTaskGroupColor8.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor8.Click += new System.EventHandler(this.btnTaskGroupColor8_Click);
            // 
            // txtTaskGroup9
            // 
            this.txtTaskGroup9.Location = new System.Drawing.Point(8, 316);
            this.txtTaskGroup9.Name = "txtTaskGroup9";
            this.txtTaskGroup9.Size = new System.Drawing.Size(296, 23);
            this.txtTaskGroup9.TabIndex = 18;
            // 
            // btnTaskGroupColor9
            // 
            this.btnTaskGroupColor9.Location = new System.Drawing.Point(312, 314);
            this.btnTaskGroupColor9.Name = "btnTaskGroupColor9";
            this.btnTaskGroupColor9.Size = new System.Drawing.Size(104, 28);
            this.btnTaskGroupColor9.TabIndex = 19;
            this.btnTaskGroupColor9.Text = "...";
            this.btnTaskGroupColor9.UseVisualStyleBackColor = true;
            this.btnTaskGroupColor9.Click += new System.EventHandler(this.btnTaskGroupColor9_Click);
            // 
            // panelTaskStates
            // 
            this.panelTaskStates.Controls.Add(this.btnRecoverTaskStates);
            this.panelTaskStates.Controls.Add(this.btnSaveTaskState);
            this.panelTaskStates.Controls.Add(this.btnDeleteTaskState);
            this.panelTaskStates.Controls.Add(this.btnAddTaskState);
            this.panelTaskStates.Controls.Add(this.txtTaskState);
            this.panelTaskStates.Controls.Add(this.lblNewTaskState);
            this.panelTaskStates.Controls.Add(this.lbTaskStates);
            this.panelTaskStates.Controls.Add(this.lblTaskStates);
            this.panelTaskStates.Visible = false;
            this.panelTaskStates.Location = new System.Drawing.Point(176, 36);
            this.panelTaskStates.Name = "panelTaskStates";
            this.panelTaskStates.Size = new System.Drawing.Size(424, 360);
            this.panelTaskStates.TabIndex = 9;
            // 
            // lblTaskStates
            // 
            this.lblTaskStates.AutoSize = true;
            this.lblTaskStates.Location = new System.Drawing.Point(8, 12);
            this.lblTaskStates.Name = "lblTaskStates";
            this.lblTaskStates.Size = new System.Drawing.Size(120, 17);
            this.lblTaskStates.TabIndex = 0;
            // 
            // lbTaskStates
            // 
            this.lbTaskStates.IntegralHeight = false;
            this.lbTaskStates.ItemHeight = 17;
            this.lbTaskStates.Location = new System.Drawing.Point(8, 34);
            this.lbTaskStates.Name = "lbTaskStates";
            this.lbTaskStates.Size = new System.Drawing.Size(296, 200);
            this.lbTaskStates.TabIndex = 1;
            // 
            // lblNewTaskState
            // 
            this.lblNewTaskState.AutoSize = true;
            this.lblNewTaskState.Location = new System.Drawing.Point(8, 246);
            this.lblNewTaskState.Name = "lblNewTaskState";
            this.lblNewTaskState.Size = new System.Drawing.Size(120, 17);
            this.lblNewTaskState.TabIndex = 2;
            // 
            // txtTaskState
            // 
            this.txtTaskState.Location = new System.Drawing.Point(8, 268);
            this.txtTaskState.Name = "txtTaskState";
            this.txtTaskState.Size = new System.Drawing.Size(296, 23);
            this.txtTaskState.TabIndex = 3;
            // 
            // btnAddTaskState
            // 
            this.btnAddTaskState.Location = new System.Drawing.Point(312, 266);
            this.btnAddTaskState.Name = "btnAddTaskState";
            this.btnAddTaskState.Size = new System.Drawing.Size(104, 28);
            this.btnAddTaskState.TabIndex = 4;
            this.btnAddTaskState.UseVisualStyleBackColor = true;
            this.btnAddTaskState.Click += new System.EventHandler(this.btnAddTaskState_Click);
            // 
            // btnDeleteTaskState
            // 
            this.btnDeleteTaskState.Location = new System.Drawing.Point(312, 34);
            this.btnDeleteTaskState.Name = "btnDeleteTaskState";
            this.btnDeleteTaskState.Size = new System.Drawing.Size(104, 28);
            this.btnDeleteTaskState.TabIndex = 5;
            this.btnDeleteTaskState.UseVisualStyleBackColor = true;
            this.btnDeleteTaskState.Click += new System.EventHandler(this.btnDeleteTaskState_Click);
            // 
            // btnSaveTaskState
            // 
            this.btnSaveTaskState.Location = new System.Drawing.Point(312, 70);
            this.btnSaveTaskState.Name = "btnSaveTaskState";
            this.btnSaveTaskState.Size = new System.Drawing.Size(104, 28);
            this.btnSaveTaskState.TabIndex = 6;
            this.btnSaveTaskState.UseVisualStyleBackColor = true;
            this.btnSaveTaskState.Click += new System.EventHandler(this.btnSaveTaskState_Click);
            // 
            // btnRecoverTaskStates
            // 
            this.btnRecoverTaskStates.Location = new System.Drawing.Point(312, 106);
            this.btnRecoverTaskStates.Name = "btnRecoverTaskStates";
            this.btnRecoverTaskStates.Size = new System.Drawing.Size(104, 28);
            this.btnRecoverTaskStates.TabIndex = 7;
            this.btnRecoverTaskStates.UseVisualStyleBackColor = true;
            this.btnRecoverTaskStates.Click += new System.EventHandler(this.btnRecoverTaskStates_Click);
            // 
            // panelTaskPriority
            // 
            this.panelTaskPriority.Controls.Add(this.btnRecoverTaskPriorities);
            this.panelTaskPriority.Controls.Add(this.btnSaveTaskPriority);
            this.panelTaskPriority.Controls.Add(this.btnDeleteTaskPriority);
            this.panelTaskPriority.Controls.Add(this.btnAddTaskPriority);
            this.panelTaskPriority.Controls.Add(this.txtTaskPriority);
            this.panelTaskPriority.Controls.Add(this.lblNewTaskPriority);
            this.panelTaskPriority.Controls.Add(this.lbTaskPriorities);
            this.panelTaskPriority.Controls.Add(this.lblTaskPriorities);
            this.panelTaskPriority.Visible = false;
            this.panelTaskPriority.Location = new System.Drawing.Point(176, 36);
            this.panelTaskPriority.Name = "panelTaskPriority";
            this.panelTaskPriority.Size = new System.Drawing.Size(424, 360);
            this.panelTaskPriority.TabIndex = 10;
            // 
            // lblTaskPriorities
            // 
            this.lblTaskPriorities.AutoSize = true;
            this.lblTaskPriorities.Location = new System.Drawing.Point(8, 12);
            this.lblTaskPriorities.Name = "lblTaskPriorities";
            this.lblTaskPriorities.Size = new System.Drawing.Size(120, 17);
            this.lblTaskPriorities.TabIndex = 0;
            // 
            // lbTaskPriorities
            // 
            this.lbTaskPriorities.IntegralHeight = false;
            this.lbTaskPriorities.ItemHeight = 17;
            this.lbTaskPriorities.Location = new System.Drawing.Point(8, 34);
            this.lbTaskPriorities.Name = "lbTaskPriorities";
            this.lbTaskPriorities.Size = new System.Drawing.Size(296, 200);
            this.lbTaskPriorities.TabIndex = 1;
            // 
            // lblNewTaskPriority
            // 
            this.lblNewTaskPriority.AutoSize = true;
            this.lblNewTaskPriority.Location = new System.Drawing.Point(8, 246);
            this.lblNewTaskPriority.Name = "lblNewTaskPriority";
            this.lblNewTaskPriority.Size = new System.Drawing.Size(120, 17);
            this.lblNewTaskPriority.TabIndex = 2;
            // 
            // txtTaskPriority
            // 
            this.txtTaskPriority.Location = new System.Drawing.Point(8, 268);
            this.txtTaskPriority.Name = "txtTaskPriority";
            this.txtTaskPriority.Size = new System.Drawing.Size(296, 23);
            this.txtTaskPriority.TabIndex = 3;
            // 
            // btnAddTaskPriority
            // 
            this.btnAddTaskPriority.Location = new System.Drawing.Point(312, 266);
            this.btnAddTaskPriority.Name = "btnAddTaskPriority";
            this.btnAddTaskPriority.Size = new System.Drawing.Size(104, 28);
            this.btnAddTaskPriority.TabIndex = 4;
            this.btnAddTaskPriority.UseVisualStyleBackColor = true;
            this.btnAddTaskPriority.Click += new System.EventHandler(this.btnAddTaskPriority_Click);
            // 
            // btnDeleteTaskPriority
            // 
            this.btnDeleteTaskPriority.Location = new System.Drawing.Point(312, 34);
            this.btnDeleteTaskPriority.Name = "btnDeleteTaskPriority";
            this.btnDeleteTaskPriority.Size = new System.Drawing.Size(104, 28);
            this.btnDeleteTaskPriority.TabIndex = 5;
            this.btnDeleteTaskPriority.UseVisualStyleBackColor = true;
            this.btnDeleteTaskPriority.Click += new System.EventHandler(this.btnDeleteTaskPriority_Click);
            // 
            // btnSaveTaskPriority
            // 
            this.btnSaveTaskPriority.Location = new System.Drawing.Point(312, 70);
            this.btnSaveTaskPriority.Name = "btnSaveTaskPriority";
            this.btnSaveTaskPriority.Size = new System.Drawing.Size(104, 28);
            this.btnSaveTaskPriority.TabIndex = 6;
            this.btnSaveTaskPriority.UseVisualStyleBackColor = true;
            this.btnSaveTaskPriority.Click += new System.EventHandler(this.btnSaveTaskPriority_Click);
            // 
            // btnRecoverTaskPriorities
            // 
            this.btnRecoverTaskPriorities.Location = new System.Drawing.Point(312, 106);
            this.btnRecoverTaskPriorities.Name = "btnRecoverTaskPriorities";
            this.btnRecoverTaskPriorities.Size = new System.Drawing.Size(104, 28);
            this.btnRecoverTaskPriorities.TabIndex = 7;
            this.btnRecoverTaskPriorities.UseVisualStyleBackColor = true;
            this.btnRecoverTaskPriorities.Click += new System.EventHandler(this.btnRecoverTaskPriorities_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(418, 404);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 28);
            this.btnOK.TabIndex = 11;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(512, 404);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 28);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openIconDlg
            // 
            this.openIconDlg.Filter = "*.ico;*.png;*.bmp;*.gif;*.jpg|*.ico;*.png;*.bmp;*.gif;*.jpg";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(612, 444);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelTaskPriority);
            this.Controls.Add(this.panelTaskStates);
            this.Controls.Add(this.panelTaskGroup);
            this.Controls.Add(this.panelTakeARest);
            this.Controls.Add(this.panelFont);
            this.Controls.Add(this.panelIcons);
            this.Controls.Add(this.panelNoteDB);
            this.Controls.Add(this.panelStart);
            this.Controls.Add(this.panelGeneral);
            this.Controls.Add(this.lblPartName);
            this.Controls.Add(this.TV_Items);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Activated += new System.EventHandler(this.OptionsForm_Activated);
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.panelGeneral.ResumeLayout(false);
            this.panelGeneral.PerformLayout();
            this.panelStart.ResumeLayout(false);
            this.panelStart.PerformLayout();
            this.panelNoteDB.ResumeLayout(false);
            this.panelNoteDB.PerformLayout();
            this.groupBoxProtection.ResumeLayout(false);
            this.groupBoxProtection.PerformLayout();
            this.panelIcons.ResumeLayout(false);
            this.panelIcons.PerformLayout();
            this.panelFont.ResumeLayout(false);
            this.panelFont.PerformLayout();
            this.panelTakeARest.ResumeLayout(false);
            this.panelTakeARest.PerformLayout();
            this.panelTaskGroup.ResumeLayout(false);
            this.panelTaskGroup.PerformLayout();
            this.panelTaskStates.ResumeLayout(false);
            this.panelTaskStates.PerformLayout();
            this.panelTaskPriority.ResumeLayout(false);
            this.panelTaskPriority.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSlideDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
