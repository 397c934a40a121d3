using System.Drawing;
using System.Windows.Forms;
using HopNotes.Components;

namespace HopNotes
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip = new MenuStrip();
            MM_File = new ToolStripMenuItem();
            MI_AddNoteDB = new ToolStripMenuItem();
            MM_File_OpenDatabase = new ToolStripMenuItem();
            MM_File_RecentOpenedDB = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            MainMI_AddDiary = new ToolStripMenuItem();
            MM_View_TodayDiary = new ToolStripMenuItem();
            MM_File_NewTask = new ToolStripMenuItem();
            MM_File_NewDoc = new ToolStripMenuItem();
            toolStripSeparator18 = new ToolStripSeparator();
            MainMI_SaveContent = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            MI_File_Exit = new ToolStripMenuItem();
            MainMI_Edit = new ToolStripMenuItem();
            MI_Undo = new ToolStripMenuItem();
            MI_Redo = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripSeparator();
            MI_Cut = new ToolStripMenuItem();
            MI_Copy = new ToolStripMenuItem();
            MI_Paste = new ToolStripMenuItem();
            MI_Delete = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripSeparator();
            MI_SelectAll = new ToolStripMenuItem();
            MI_Convert = new ToolStripMenuItem();
            MainMI_Uppercase = new ToolStripMenuItem();
            MainMI_Lowercase = new ToolStripMenuItem();
            MainMI_Base64Encode = new ToolStripMenuItem();
            MainMI_Base64Decode = new ToolStripMenuItem();
            MainMI_MD5 = new ToolStripMenuItem();
            toolStripMenuItem17 = new ToolStripSeparator();
            MM_Edit_FindReplace = new ToolStripMenuItem();
            MainMI_View = new ToolStripMenuItem();
            MainMI_AlwaysTop = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            MainMI_DiaryView = new ToolStripMenuItem();
            MainMI_TaskView = new ToolStripMenuItem();
            MainMI_DocumentView = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            MainMI_StatusBarView = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            MI_UILanguages = new ToolStripMenuItem();
            MM_Insert = new ToolStripMenuItem();
            MM_Insert_DateTime = new ToolStripMenuItem();
            MM_Insert_Picture = new ToolStripMenuItem();
            MM_Insert_HyperLink = new ToolStripMenuItem();
            toolStripSeparator14 = new ToolStripSeparator();
            MM_Insert_TaskLink = new ToolStripMenuItem();
            MM_Insert_DocumentLink = new ToolStripMenuItem();
            MM_Insert_GUIDs = new ToolStripMenuItem();
            MainMI_Tools = new ToolStripMenuItem();
            MI_Options = new ToolStripMenuItem();
            MM_Tools_Reminders = new ToolStripMenuItem();
            MM_Tools_TakeARest = new ToolStripMenuItem();
            toolStripSeparator20 = new ToolStripSeparator();
            MM_Tools_SystemTray = new ToolStripMenuItem();
            MM_Help = new ToolStripMenuItem();
            MI_HelpContents = new ToolStripMenuItem();
            MI_About = new ToolStripMenuItem();
            toolStripSeparator16 = new ToolStripSeparator();
            MI_CheckUpdate = new ToolStripMenuItem();
            MI_Help_Register = new ToolStripMenuItem();
            toolStrip = new ToolStrip();
            toolBtnNewDiary = new ToolStripButton();
            toolBtnTodayDiary = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnSaveContent = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            btnUndo = new ToolStripButton();
            btnRedo = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            btnCut = new ToolStripButton();
            btnCopy = new ToolStripButton();
            btnPaste = new ToolStripButton();
            toolStripSeparator8 = new ToolStripSeparator();
            CmbBoxFonts = new ToolStripComboBox();
            CmbFontSize = new ToolStripComboBox();
            btnBold = new ToolStripButton();
            btnItalic = new ToolStripButton();
            btnUnderline = new ToolStripButton();
            btnIncreaseFontSize = new ToolStripButton();
            btnDecreaseFontSize = new ToolStripButton();
            toolBtnForeColorPanel = new ToolStripButton();
            toolBtnBackColorPanel = new ToolStripButton();
            toolStripSeparator9 = new ToolStripSeparator();
            btnToggleBullets = new ToolStripButton();
            btnDecreaseIndentation = new ToolStripButton();
            btnIncreaseIndentation = new ToolStripButton();
            toolStripSeparator29 = new ToolStripSeparator();
            btnAlignLeft = new ToolStripButton();
            btnAlignCenter = new ToolStripButton();
            btnAlignRight = new ToolStripButton();
            toolStripSeparator19 = new ToolStripSeparator();
            toolBtnDiaryView = new ToolStripButton();
            toolBtnTaskView = new ToolStripButton();
            toolBtnDocView = new ToolStripButton();
            toolStripSeparator13 = new ToolStripSeparator();
            toolBtnOptions = new ToolStripButton();
            statusStrip = new StatusStrip();
            TS_DatabaseOptions = new ToolStripDropDownButton();
            TS_DBOptions_OpenInExplore = new ToolStripMenuItem();
            StatusLabel_DBPath = new ToolStripStatusLabel();
            StatusLabel_DBSize = new ToolStripStatusLabel();
            StatusLabel_LastWriteTime = new ToolStripStatusLabel();
            splitterMain = new Splitter();
            tabCtrlLeft = new FlatTabControl();
            tabPageDiaryCatalog = new TabPage();
            TS_Diary = new ToolStrip();
            lblDiaryCatalog = new ToolStripLabel();
            TSB_Diary_CurYear = new ToolStripDropDownButton();
            TS_Diary_Today = new ToolStripButton();
            flowPanelDiary = new FlowLayoutPanel();
            txtDiaryDayDesc = new TextBox();
            tabPageTaskCatalog = new TabPage();
            TS_TaskCatalog = new ToolStrip();
            lblTaskCatalog = new ToolStripLabel();
            TSB_TaskCatalog_CollapseAll = new ToolStripButton();
            TSB_TaskCatalog_ExpandAll = new ToolStripButton();
            TVTaskCatalog = new TreeView();
            txtTaskCatalogDesc = new TextBox();
            tabPageDocCatalog = new TabPage();
            TS_DocumentCatalog = new ToolStrip();
            lblDocumentCatalog = new ToolStripLabel();
            TSB_DocumentCatalog_CollapseAll = new ToolStripButton();
            TSB_DocumentCatalog_ExpandAll = new ToolStripButton();
            TVDocCatalog = new TreeView();
            txtDocCatalogDesc = new TextBox();
            IL_16 = new ImageList(components);
            panelFill = new Panel();
            panelDoc = new Panel();
            panelTask = new Panel();
            panelDiary = new Panel();
            tabCtrlDoc = new FlatTabControl();
            tabCtrlTask = new FlatTabControl();
            tabCtrlDiary = new FlatTabControl();
            tabPageDocList = new TabPage();
            TS_DocList = new ToolStrip();
            toolBtnNewDoc = new ToolStripButton();
            toolBtnDocFilter = new ToolStripButton();
            toolBtnDocSort = new ToolStripButton();
            TS_DocList_CloseAll = new ToolStripButton();
            toolStripSeparator17 = new ToolStripSeparator();
            toolLblDocCatalogPath = new ToolStripLabel();
            toolCmbDocCatalogPaths = new ToolStripComboBox();
            toolLblDocListTotal = new ToolStripLabel();
            dgDoc = new DataGridView();
            dgDoc_Col0 = new DataGridViewImageColumn();
            dgDoc_Col_Title = new DataGridViewTextBoxColumn();
            dgDoc_Col_CreateMode = new DataGridViewTextBoxColumn();
            dgDoc_Col_CreationDate = new DataGridViewTextBoxColumn();
            dgDoc_Col_ModifiedDate = new DataGridViewTextBoxColumn();
            splitDocList = new Splitter();
            panelDocListRight = new Panel();
            panelDocFilter = new Panel();
            panelDocFilterTitle = new Panel();
            TS_DocFilter = new ToolStrip();
            lblDocFilterBarTitle = new ToolStripLabel();
            btnDocFilterBarClosePanel = new ToolStripButton();
            panelDocFilterBody = new Panel();
            chkDocFilterTitle = new CheckBox();
            txtDocFilterTitle = new TextBox();
            chkDocFilterCrmds = new CheckBox();
            chkListDocFilterCrmds = new CheckedListBox();
            chkDocFilterCreationDate = new CheckBox();
            lblDocFilterCreationDateFrom = new Label();
            dtpDocFilterCreationDateFrom = new DateTimePicker();
            lblDocFilterCreationDateTo = new Label();
            dtpDocFilterCreationDateTo = new DateTimePicker();
            chkDocFilterModifiedDate = new CheckBox();
            lblDocFilterModifiedDateFrom = new Label();
            dtpDocFilterModifiedDateFrom = new DateTimePicker();
            lblDocFilterModifiedDateTo = new Label();
            dtpDocFilterModifiedDateTo = new DateTimePicker();
            btnDoc_SearchDo = new FlatButton();
            panelDocSortBar = new Panel();
            panelDocSortBarTitle = new Panel();
            TS_DocSortBar = new ToolStrip();
            lblDocSortBarTitle = new ToolStripLabel();
            btnDocSortBarClosePanel = new ToolStripButton();
            panel8 = new Panel();
            flowPanelDocSortItems = new FlowLayoutPanel();
            panelDocSort_Title = new Panel();
            cmbDocSort_Title = new ComboBox();
            chkDocSort_Title = new CheckBox();
            panelDocSort_CreationDate = new Panel();
            cmbDocSort_CreationDate = new ComboBox();
            chkDocSort_CreationDate = new CheckBox();
            panelDocSort_ModifiedDate = new Panel();
            cmbDocSort_ModifiedDate = new ComboBox();
            chkDocSort_ModifiedDate = new CheckBox();
            btnDocSortMoveUp = new FlatButton();
            btnDocSortMoveDown = new FlatButton();
            btnDocSortApplyToList = new FlatButton();
            btnDocSortSaveSettings = new FlatButton();
            btnDocSortLoadSettings = new FlatButton();
            tabPageTaskList = new TabPage();
            TS_TaskList = new ToolStrip();
            toolBtnNewTask = new ToolStripButton();
            toolBtnTaskFilter = new ToolStripButton();
            toolBtnTaskSort = new ToolStripButton();
            TS_TaskList_CloseAll = new ToolStripButton();
            toolStripSeparator15 = new ToolStripSeparator();
            toolLblTaskCatalogPath = new ToolStripLabel();
            toolCmbTaskCatalogPaths = new ToolStripComboBox();
            toolLblTaskList_Total = new ToolStripLabel();
            dgTask = new DataGridView();
            dgTask_Col0 = new DataGridViewImageColumn();
            dgTask_Col_Name = new DataGridViewTextBoxColumn();
            dgTask_Col_Group = new DataGridViewTextBoxColumn();
            dgTask_Col_Priority = new DataGridViewTextBoxColumn();
            dgTask_Col_State = new DataGridViewTextBoxColumn();
            dgTask_Col_Progress = new DataGridViewTextBoxColumn();
            dgTask_Col_Reminder = new DataGridViewImageColumn();
            dgTask_Col_StartDate = new DataGridViewTextBoxColumn();
            dgTask_Col_EndDate = new DataGridViewTextBoxColumn();
            splitTaskList = new Splitter();
            panelTaskListRight = new Panel();
            panelTaskFilterBar = new Panel();
            panelTaskFilterBarTitle = new Panel();
            TS_TaskFilter = new ToolStrip();
            lblTaskFilterBarTitle = new ToolStripLabel();
            btnTaskFilterClosePanel = new ToolStripButton();
            panelTaskFilterBody = new Panel();
            chkTaskFilter_Name = new CheckBox();
            txtTaskFilter_Name = new TextBox();
            chkTaskFilter_Group = new CheckBox();
            cmbTaskFilter_Group = new ColorComboBox();
            chkTaskFilter_Priority = new CheckBox();
            cmbTaskFilter_Priority = new ComboBox();
            chkTaskFilter_State = new CheckBox();
            cmbTaskFilter_State = new ComboBox();
            chkTaskFilter_Progress = new CheckBox();
            lblTaskFilter_ProgressBetween = new Label();
            numTaskFilter_ProgressA = new NumericUpDown();
            lblTaskFilter_ProgressAnd = new Label();
            numTaskFilter_ProgressB = new NumericUpDown();
            chkTaskFilter_StartDate = new CheckBox();
            lblTaskFilter_StartDateFrom = new Label();
            dtpTaskFilter_StartDateFrom = new DateTimePicker();
            lblTaskFilter_StartDateTo = new Label();
            dtpTaskFilterStartDateTo = new DateTimePicker();
            chkTaskFilter_FinishDate = new CheckBox();
            lblTaskFilter_FinishDateFrom = new Label();
            dtpTaskFilter_FinishDateFrom = new DateTimePicker();
            lblTaskFilter_FinishDateTo = new Label();
            dtpTaskFilter_FinishDateTo = new DateTimePicker();
            btnTask_SearchDo = new FlatButton();
            panelTaskSortSettings = new Panel();
            panelTaskSortSettingsTitle = new Panel();
            TS_TaskSortSetting = new ToolStrip();
            lblTaskSortSettingsTitle = new ToolStripLabel();
            btnTaskSortClosePanel = new ToolStripButton();
            panelTaskSortBody = new Panel();
            flowPanelTaskSortItems = new FlowLayoutPanel();
            panelTaskSort_Name = new Panel();
            cmbTaskSort_Name = new ComboBox();
            chkTaskSort_Name = new CheckBox();
            panelTaskSort_Priority = new Panel();
            cmbTaskSort_Priority = new ComboBox();
            chkTaskSort_Priority = new CheckBox();
            panelTaskSort_State = new Panel();
            cmbTaskSort_State = new ComboBox();
            chkTaskSort_State = new CheckBox();
            panelTaskSort_Progress = new Panel();
            cmbTaskSort_Progress = new ComboBox();
            chkTaskSort_Progress = new CheckBox();
            panelTaskSort_Start = new Panel();
            cmbTaskSort_StartDate = new ComboBox();
            chkTaskSort_StartDate = new CheckBox();
            panelTaskSort_Finsh = new Panel();
            cmbTaskSort_FinishDate = new ComboBox();
            chkTaskSort_FinishDate = new CheckBox();
            btnTaskSortMoveUp = new FlatButton();
            btnTaskSortMoveDown = new FlatButton();
            btnTaskSortApplyToList = new FlatButton();
            btnTaskSortSaveSettings = new FlatButton();
            btnTaskSortLoadSettings = new FlatButton();
            PM_DocCatalog = new ContextMenuStrip(components);
            PM_TaskCatalog = new ContextMenuStrip(components);
            PM_DocList = new ContextMenuStrip(components);
            PM_TaskList = new ContextMenuStrip(components);
            PM_DocTab = new ContextMenuStrip(components);
            PM_TaskTab = new ContextMenuStrip(components);
            PM_DiaryTab = new ContextMenuStrip(components);
            PM_DiaryNavigator = new ContextMenuStrip(components);
            PM_TaskDiaryList = new ContextMenuStrip(components);
            PM_Editor = new ContextMenuStrip(components);
            CM_NotifyIcon = new ContextMenuStrip(components);
            MI_AddDocCatalog = new ToolStripMenuItem();
            MI_AddChildDocCatalog = new ToolStripMenuItem();
            MI_ModifyDocCatalog = new ToolStripMenuItem();
            MI_MoveDocCatalog = new ToolStripMenuItem();
            PM_DocCatalog_MoveUp = new ToolStripMenuItem();
            PM_DocCatalog_MoveDown = new ToolStripMenuItem();
            MI_DeleteDocCatalog = new ToolStripMenuItem();
            MI_RefreshDocCatalog = new ToolStripMenuItem();
            MI_AddTaskRootCatalog = new ToolStripMenuItem();
            MI_AddChildTaskCatalog = new ToolStripMenuItem();
            MI_ModifyTasktCatalog = new ToolStripMenuItem();
            MI_MoveTaskCatalog = new ToolStripMenuItem();
            PM_TaskCatalog_MoveUp = new ToolStripMenuItem();
            PM_TaskCatalog_MoveDown = new ToolStripMenuItem();
            MI_DeleteTaskCatalog = new ToolStripMenuItem();
            MI_RefreshTaskCatalog = new ToolStripMenuItem();
            PM_DocList_OpenDocument = new ToolStripMenuItem();
            PM_DocList_Move = new ToolStripMenuItem();
            PM_DocList_SetPassword = new ToolStripMenuItem();
            PM_DocList_RemovePassword = new ToolStripMenuItem();
            MI_DeleteDoc = new ToolStripMenuItem();
            PM_TaskList_OpenTask = new ToolStripMenuItem();
            MI_ModifyTask = new ToolStripMenuItem();
            PM_TaskList_Move = new ToolStripMenuItem();
            PM_TaskList_AddReminder = new ToolStripMenuItem();
            PM_TaskList_SetReminder = new ToolStripMenuItem();
            PM_TaskList_RemoveReminder = new ToolStripMenuItem();
            MI_DeleteTask = new ToolStripMenuItem();
            MI_SaveDoc = new ToolStripMenuItem();
            MI_CloseDoc = new ToolStripMenuItem();
            PM_DocTab_CloseOthers = new ToolStripMenuItem();
            PM_DocTab_LocateListItem = new ToolStripMenuItem();
            CMI_ExportDocument = new ToolStripMenuItem();
            MI_SaveTask = new ToolStripMenuItem();
            MI_CloseTask = new ToolStripMenuItem();
            PM_TaskTab_CloseOthers = new ToolStripMenuItem();
            PM_TaskTab_LocateListItem = new ToolStripMenuItem();
            CMI_ExportTask = new ToolStripMenuItem();
            PM_TaskTab_SaveLayout = new ToolStripMenuItem();
            MI_SaveDiary = new ToolStripMenuItem();
            MI_CloseDiary = new ToolStripMenuItem();
            MI_CloseDiaryOthers = new ToolStripMenuItem();
            CMI_ExportDiary = new ToolStripMenuItem();
            PM_DiaryTab_SaveLayout = new ToolStripMenuItem();
            MI_AddDiary = new ToolStripMenuItem();
            MI_ModifyDiary = new ToolStripMenuItem();
            MI_DeleteDiary = new ToolStripMenuItem();
            MI_AddTaskDiary = new ToolStripMenuItem();
            MI_DeleteTaskDiary = new ToolStripMenuItem();
            PM_TaskDiaryList_Refresh = new ToolStripMenuItem();
            PM_TaskDiaryList_GoTask = new ToolStripMenuItem();
            PM_Editor_Undo = new ToolStripMenuItem();
            PM_Editor_Redo = new ToolStripMenuItem();
            PM_Editor_Save = new ToolStripMenuItem();
            CM_NotifyIcon_ShowMainWindow = new ToolStripMenuItem();
            MI_ModifyDoc = new ToolStripMenuItem();
            cutToolStripMenuItem = new ToolStripMenuItem();
            copyToolStripMenuItem = new ToolStripMenuItem();
            pasteToolStripMenuItem = new ToolStripMenuItem();
            selectAllToolStripMenuItem = new ToolStripMenuItem();
            CM_NotifyIcon_Options = new ToolStripMenuItem();
            CM_NotifyIcon_TakeARest = new ToolStripMenuItem();
            CM_NotifyIcon_Exit = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            toolStripMenuItem10 = new ToolStripSeparator();
            toolStripMenuItem11 = new ToolStripSeparator();
            toolStripMenuItem12 = new ToolStripSeparator();
            toolStripMenuItem7 = new ToolStripSeparator();
            toolStripMenuItem8 = new ToolStripSeparator();
            toolStripMenuItem9 = new ToolStripSeparator();
            toolStripSeparator12 = new ToolStripSeparator();
            toolStripSeparator21 = new ToolStripSeparator();
            toolStripSeparator22 = new ToolStripSeparator();
            toolStripSeparator23 = new ToolStripSeparator();
            toolStripSeparator24 = new ToolStripSeparator();
            toolStripSeparator25 = new ToolStripSeparator();
            toolStripSeparator26 = new ToolStripSeparator();
            toolStripSeparator27 = new ToolStripSeparator();
            toolStripSeparator28 = new ToolStripSeparator();
            toolStripSeparator5 = new ToolStripSeparator();
            toolStripSeparator_1 = new ToolStripSeparator();
            PM_TaskDiaryList_sep1 = new ToolStripSeparator();
            toolStripSeparator_DocNoHidden = new ToolStripSeparator();
            toolStripSeparator_TaskNoHidden = new ToolStripSeparator();
            notifyIconMain = new NotifyIcon(components);
            openDlg_InsertPicture = new OpenFileDialog();
            saveFileDlg = new SaveFileDialog();
            SuspendLayout();
            // menuStrip
            menuStrip.Items.AddRange(new ToolStripItem[] {
                MM_File, MainMI_Edit, MainMI_View, MM_Insert, MainMI_Tools, MM_Help });
            menuStrip.Name = "menuStrip";
            // MM_File
            MM_File.DropDownItems.AddRange(new ToolStripItem[] {
                MI_AddNoteDB, MM_File_OpenDatabase, MM_File_RecentOpenedDB, toolStripSeparator4,
                MainMI_AddDiary, MM_View_TodayDiary, MM_File_NewTask, MM_File_NewDoc, toolStripSeparator18,
                MainMI_SaveContent, toolStripSeparator3, MI_File_Exit });
            MM_File.Name = "MM_File";
            MI_AddNoteDB.Name = "MI_AddNoteDB";
            MM_File_OpenDatabase.Name = "MM_File_OpenDatabase";
            MM_File_RecentOpenedDB.Name = "MM_File_RecentOpenedDB";
            toolStripSeparator4.Name = "toolStripSeparator4";
            MainMI_AddDiary.Name = "MainMI_AddDiary";
            MM_View_TodayDiary.Name = "MM_View_TodayDiary";
            MM_File_NewTask.Name = "MM_File_NewTask";
            MM_File_NewDoc.Name = "MM_File_NewDoc";
            toolStripSeparator18.Name = "toolStripSeparator18";
            MainMI_SaveContent.Name = "MainMI_SaveContent";
            toolStripSeparator3.Name = "toolStripSeparator3";
            MI_File_Exit.Name = "MI_File_Exit";
            // MainMI_Edit
            MainMI_Edit.DropDownItems.AddRange(new ToolStripItem[] {
                MI_Undo, MI_Redo, toolStripMenuItem5, MI_Cut, MI_Copy, MI_Paste, MI_Delete,
                toolStripMenuItem4, MI_SelectAll, MI_Convert, toolStripMenuItem17, MM_Edit_FindReplace });
            MainMI_Edit.Name = "MainMI_Edit";
            MI_Undo.Name = "MI_Undo";
            MI_Redo.Name = "MI_Redo";
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            MI_Cut.Name = "MI_Cut";
            MI_Copy.Name = "MI_Copy";
            MI_Paste.Name = "MI_Paste";
            MI_Delete.Name = "MI_Delete";
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            MI_SelectAll.Name = "MI_SelectAll";
            // MI_Convert
            MI_Convert.DropDownItems.AddRange(new ToolStripItem[] {
                MainMI_Uppercase, MainMI_Lowercase, MainMI_Base64Encode, MainMI_Base64Decode, MainMI_MD5 });
            MI_Convert.Name = "MI_Convert";
            MainMI_Uppercase.Name = "MainMI_Uppercase";
            MainMI_Lowercase.Name = "MainMI_Lowercase";
            MainMI_Base64Encode.Name = "MainMI_Base64Encode";
            MainMI_Base64Decode.Name = "MainMI_Base64Decode";
            MainMI_MD5.Name = "MainMI_MD5";
            toolStripMenuItem17.Name = "toolStripMenuItem17";
            MM_Edit_FindReplace.Name = "MM_Edit_FindReplace";
            // MainMI_View
            MainMI_View.DropDownItems.AddRange(new ToolStripItem[] {
                MainMI_AlwaysTop, toolStripSeparator10, MainMI_DiaryView, MainMI_TaskView,
                MainMI_DocumentView, toolStripSeparator11, MainMI_StatusBarView, toolStripMenuItem2,
                MI_UILanguages });
            MainMI_View.Name = "MainMI_View";
            MainMI_AlwaysTop.Name = "MainMI_AlwaysTop";
            toolStripSeparator10.Name = "toolStripSeparator10";
            MainMI_DiaryView.Name = "MainMI_DiaryView";
            MainMI_TaskView.Name = "MainMI_TaskView";
            MainMI_DocumentView.Name = "MainMI_DocumentView";
            toolStripSeparator11.Name = "toolStripSeparator11";
            // MainMI_StatusBarView
            MainMI_StatusBarView.Checked = true;
            MainMI_StatusBarView.Name = "MainMI_StatusBarView";
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            MI_UILanguages.Name = "MI_UILanguages";
            // MM_Insert
            MM_Insert.DropDownItems.AddRange(new ToolStripItem[] {
                MM_Insert_DateTime, MM_Insert_Picture, MM_Insert_HyperLink, toolStripSeparator14,
                MM_Insert_TaskLink, MM_Insert_DocumentLink, MM_Insert_GUIDs });
            MM_Insert.Name = "MM_Insert";
            MM_Insert.Enabled = false;
            MM_Insert_DateTime.Name = "MM_Insert_DateTime";
            MM_Insert_Picture.Name = "MM_Insert_Picture";
            MM_Insert_HyperLink.Name = "MM_Insert_HyperLink";
            toolStripSeparator14.Name = "toolStripSeparator14";
            MM_Insert_TaskLink.Name = "MM_Insert_TaskLink";
            MM_Insert_DocumentLink.Name = "MM_Insert_DocumentLink";
            // MM_Insert_GUIDs
            MM_Insert_GUIDs.Text = "GUID";
            MM_Insert_GUIDs.Name = "MM_Insert_GUIDs";
            // MainMI_Tools
            MainMI_Tools.DropDownItems.AddRange(new ToolStripItem[] {
                MI_Options, MM_Tools_Reminders, MM_Tools_TakeARest, toolStripSeparator20,
                MM_Tools_SystemTray });
            MainMI_Tools.Name = "MainMI_Tools";
            MI_Options.Name = "MI_Options";
            MM_Tools_Reminders.Name = "MM_Tools_Reminders";
            MM_Tools_TakeARest.Name = "MM_Tools_TakeARest";
            toolStripSeparator20.Name = "toolStripSeparator20";
            MM_Tools_SystemTray.Name = "MM_Tools_SystemTray";
            // MM_Help
            MM_Help.DropDownItems.AddRange(new ToolStripItem[] {
                MI_HelpContents, MI_About, toolStripSeparator16, MI_CheckUpdate, MI_Help_Register });
            MM_Help.Name = "MM_Help";
            MI_HelpContents.Name = "MI_HelpContents";
            MI_About.Name = "MI_About";
            toolStripSeparator16.Name = "toolStripSeparator16";
            MI_CheckUpdate.Name = "MI_CheckUpdate";
            MI_Help_Register.Name = "MI_Help_Register";
            // toolStrip
            toolStrip.Items.AddRange(new ToolStripItem[] {
                toolBtnNewDiary, toolBtnTodayDiary, toolStripSeparator2, btnSaveContent,
                toolStripSeparator6, btnUndo, btnRedo, toolStripSeparator7, btnCut, btnCopy, btnPaste,
                toolStripSeparator8, CmbBoxFonts, CmbFontSize, btnBold, btnItalic, btnUnderline,
                btnIncreaseFontSize, btnDecreaseFontSize, toolBtnForeColorPanel, toolBtnBackColorPanel,
                toolStripSeparator9, btnToggleBullets, btnDecreaseIndentation, btnIncreaseIndentation,
                toolStripSeparator29, btnAlignLeft, btnAlignCenter, btnAlignRight, toolStripSeparator19,
                toolBtnDiaryView, toolBtnTaskView, toolBtnDocView, toolStripSeparator13, toolBtnOptions });
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Name = "toolStrip";
            // toolBtnNewDiary
            toolBtnNewDiary.Name = "toolBtnNewDiary";
            toolBtnNewDiary.Text = "New Diary";
            // toolBtnTodayDiary
            toolBtnTodayDiary.Name = "toolBtnTodayDiary";
            toolBtnTodayDiary.Text = "Today";
            toolStripSeparator2.Name = "toolStripSeparator2";
            // btnSaveContent
            btnSaveContent.Name = "btnSaveContent";
            btnSaveContent.Text = "Save";
            toolStripSeparator6.Name = "toolStripSeparator6";
            // btnUndo
            btnUndo.Name = "btnUndo";
            btnUndo.Text = "Undo";
            // btnRedo
            btnRedo.Name = "btnRedo";
            btnRedo.Text = "Redo";
            toolStripSeparator7.Name = "toolStripSeparator7";
            // btnCut
            btnCut.Name = "btnCut";
            btnCut.Text = "Cut";
            // btnCopy
            btnCopy.Name = "btnCopy";
            btnCopy.Text = "Copy";
            // btnPaste
            btnPaste.Name = "btnPaste";
            btnPaste.Text = "Paste";
            toolStripSeparator8.Name = "toolStripSeparator8";
            // CmbBoxFonts
            CmbBoxFonts.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbBoxFonts.Size = new Size(110, 25);
            CmbBoxFonts.Name = "CmbBoxFonts";
            // CmbFontSize
            CmbFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbFontSize.Size = new Size(45, 25);
            CmbFontSize.Name = "CmbFontSize";
            // btnBold
            btnBold.Name = "btnBold";
            btnBold.Text = "B";
            // btnItalic
            btnItalic.Name = "btnItalic";
            btnItalic.Text = "I";
            // btnUnderline
            btnUnderline.Name = "btnUnderline";
            btnUnderline.Text = "U";
            // btnIncreaseFontSize
            btnIncreaseFontSize.Name = "btnIncreaseFontSize";
            btnIncreaseFontSize.Text = "A+";
            // btnDecreaseFontSize
            btnDecreaseFontSize.Name = "btnDecreaseFontSize";
            btnDecreaseFontSize.Text = "A-";
            // toolBtnForeColorPanel
            toolBtnForeColorPanel.Name = "toolBtnForeColorPanel";
            toolBtnForeColorPanel.Text = "Fore";
            // toolBtnBackColorPanel
            toolBtnBackColorPanel.Name = "toolBtnBackColorPanel";
            toolBtnBackColorPanel.Text = "Back";
            toolStripSeparator9.Name = "toolStripSeparator9";
            // btnToggleBullets
            btnToggleBullets.Name = "btnToggleBullets";
            btnToggleBullets.Text = "\u2022";
            // btnDecreaseIndentation
            btnDecreaseIndentation.Name = "btnDecreaseIndentation";
            btnDecreaseIndentation.Text = "\u00ab";
            // btnIncreaseIndentation
            btnIncreaseIndentation.Name = "btnIncreaseIndentation";
            btnIncreaseIndentation.Text = "\u00bb";
            toolStripSeparator29.Name = "toolStripSeparator29";
            // btnAlignLeft
            btnAlignLeft.Name = "btnAlignLeft";
            btnAlignLeft.Text = "L";
            // btnAlignCenter
            btnAlignCenter.Name = "btnAlignCenter";
            btnAlignCenter.Text = "C";
            // btnAlignRight
            btnAlignRight.Name = "btnAlignRight";
            btnAlignRight.Text = "R";
            toolStripSeparator19.Name = "toolStripSeparator19";
            // toolBtnDiaryView
            toolBtnDiaryView.Name = "toolBtnDiaryView";
            toolBtnDiaryView.Text = "Diary";
            // toolBtnTaskView
            toolBtnTaskView.Name = "toolBtnTaskView";
            toolBtnTaskView.Text = "Tasks";
            // toolBtnDocView
            toolBtnDocView.Name = "toolBtnDocView";
            toolBtnDocView.Text = "Docs";
            toolStripSeparator13.Name = "toolStripSeparator13";
            // toolBtnOptions
            toolBtnOptions.Name = "toolBtnOptions";
            toolBtnOptions.Text = "Options";
            // statusStrip
            statusStrip.Items.AddRange(new ToolStripItem[] {
                TS_DatabaseOptions, StatusLabel_DBPath, StatusLabel_DBSize, StatusLabel_LastWriteTime });
            statusStrip.Name = "statusStrip";
            // TS_DatabaseOptions
            TS_DatabaseOptions.DropDownItems.AddRange(new ToolStripItem[] {
                TS_DBOptions_OpenInExplore });
            TS_DatabaseOptions.Text = "Database";
            TS_DatabaseOptions.Name = "TS_DatabaseOptions";
            TS_DBOptions_OpenInExplore.Name = "TS_DBOptions_OpenInExplore";
            // StatusLabel_DBPath
            StatusLabel_DBPath.Spring = true;
            StatusLabel_DBPath.TextAlign = ContentAlignment.MiddleLeft;
            StatusLabel_DBPath.Name = "StatusLabel_DBPath";
            StatusLabel_DBSize.Name = "StatusLabel_DBSize";
            StatusLabel_LastWriteTime.Name = "StatusLabel_LastWriteTime";
            // splitterMain
            splitterMain.Dock = DockStyle.Left;
            splitterMain.Name = "splitterMain";
            // tabCtrlLeft
            tabCtrlLeft.Controls.Add(tabPageDiaryCatalog);
            tabCtrlLeft.Controls.Add(tabPageTaskCatalog);
            tabCtrlLeft.Controls.Add(tabPageDocCatalog);
            tabCtrlLeft.Dock = DockStyle.Left;
            tabCtrlLeft.Name = "tabCtrlLeft";
            tabCtrlLeft.Size = new Size(300, 600);
            // tabPageDiaryCatalog
            tabPageDiaryCatalog.Controls.Add(flowPanelDiary);
            tabPageDiaryCatalog.Controls.Add(txtDiaryDayDesc);
            tabPageDiaryCatalog.Controls.Add(TS_Diary);
            tabPageDiaryCatalog.Name = "tabPageDiaryCatalog";
            // TS_Diary
            TS_Diary.Items.AddRange(new ToolStripItem[] {
                lblDiaryCatalog, TSB_Diary_CurYear, TS_Diary_Today });
            TS_Diary.GripStyle = ToolStripGripStyle.Hidden;
            TS_Diary.Name = "TS_Diary";
            lblDiaryCatalog.Name = "lblDiaryCatalog";
            TSB_Diary_CurYear.Name = "TSB_Diary_CurYear";
            // TS_Diary_Today
            TS_Diary_Today.Text = "Today";
            TS_Diary_Today.Name = "TS_Diary_Today";
            // flowPanelDiary
            flowPanelDiary.AutoScroll = true;
            flowPanelDiary.Dock = DockStyle.Fill;
            flowPanelDiary.Name = "flowPanelDiary";
            // txtDiaryDayDesc
            txtDiaryDayDesc.Dock = DockStyle.Bottom;
            txtDiaryDayDesc.Multiline = true;
            txtDiaryDayDesc.ReadOnly = true;
            txtDiaryDayDesc.Size = new Size(250, 60);
            txtDiaryDayDesc.Name = "txtDiaryDayDesc";
            // tabPageTaskCatalog
            tabPageTaskCatalog.Controls.Add(TVTaskCatalog);
            tabPageTaskCatalog.Controls.Add(txtTaskCatalogDesc);
            tabPageTaskCatalog.Controls.Add(TS_TaskCatalog);
            tabPageTaskCatalog.Name = "tabPageTaskCatalog";
            // TS_TaskCatalog
            TS_TaskCatalog.Items.AddRange(new ToolStripItem[] {
                lblTaskCatalog, TSB_TaskCatalog_CollapseAll, TSB_TaskCatalog_ExpandAll });
            TS_TaskCatalog.GripStyle = ToolStripGripStyle.Hidden;
            TS_TaskCatalog.Name = "TS_TaskCatalog";
            lblTaskCatalog.Name = "lblTaskCatalog";
            // TSB_TaskCatalog_CollapseAll
            TSB_TaskCatalog_CollapseAll.Alignment = ToolStripItemAlignment.Right;
            TSB_TaskCatalog_CollapseAll.Name = "TSB_TaskCatalog_CollapseAll";
            // TSB_TaskCatalog_ExpandAll
            TSB_TaskCatalog_ExpandAll.Alignment = ToolStripItemAlignment.Right;
            TSB_TaskCatalog_ExpandAll.Name = "TSB_TaskCatalog_ExpandAll";
            // TVTaskCatalog
            TVTaskCatalog.Dock = DockStyle.Fill;
            TVTaskCatalog.HideSelection = false;
            TVTaskCatalog.ImageList = IL_16;
            TVTaskCatalog.Name = "TVTaskCatalog";
            // txtTaskCatalogDesc
            txtTaskCatalogDesc.Dock = DockStyle.Bottom;
            txtTaskCatalogDesc.Multiline = true;
            txtTaskCatalogDesc.ReadOnly = true;
            txtTaskCatalogDesc.Size = new Size(250, 60);
            txtTaskCatalogDesc.Name = "txtTaskCatalogDesc";
            // tabPageDocCatalog
            tabPageDocCatalog.Controls.Add(TVDocCatalog);
            tabPageDocCatalog.Controls.Add(txtDocCatalogDesc);
            tabPageDocCatalog.Controls.Add(TS_DocumentCatalog);
            tabPageDocCatalog.Name = "tabPageDocCatalog";
            // TS_DocumentCatalog
            TS_DocumentCatalog.Items.AddRange(new ToolStripItem[] {
                lblDocumentCatalog, TSB_DocumentCatalog_CollapseAll, TSB_DocumentCatalog_ExpandAll });
            TS_DocumentCatalog.GripStyle = ToolStripGripStyle.Hidden;
            TS_DocumentCatalog.Name = "TS_DocumentCatalog";
            lblDocumentCatalog.Name = "lblDocumentCatalog";
            // TSB_DocumentCatalog_CollapseAll
            TSB_DocumentCatalog_CollapseAll.Alignment = ToolStripItemAlignment.Right;
            TSB_DocumentCatalog_CollapseAll.Name = "TSB_DocumentCatalog_CollapseAll";
            // TSB_DocumentCatalog_ExpandAll
            TSB_DocumentCatalog_ExpandAll.Alignment = ToolStripItemAlignment.Right;
            TSB_DocumentCatalog_ExpandAll.Name = "TSB_DocumentCatalog_ExpandAll";
            // TVDocCatalog
            TVDocCatalog.Dock = DockStyle.Fill;
            TVDocCatalog.HideSelection = false;
            TVDocCatalog.ImageList = IL_16;
            TVDocCatalog.Name = "TVDocCatalog";
            // txtDocCatalogDesc
            txtDocCatalogDesc.Dock = DockStyle.Bottom;
            txtDocCatalogDesc.Multiline = true;
            txtDocCatalogDesc.ReadOnly = true;
            txtDocCatalogDesc.Size = new Size(250, 60);
            txtDocCatalogDesc.Name = "txtDocCatalogDesc";
            // IL_16
            IL_16.ColorDepth = ColorDepth.Depth32Bit;
            IL_16.ImageSize = new Size(16, 16);
            // panelFill
            panelFill.Controls.Add(panelDoc);
            panelFill.Controls.Add(panelTask);
            panelFill.Controls.Add(panelDiary);
            panelFill.Dock = DockStyle.Fill;
            panelFill.Name = "panelFill";
            // panelDoc
            panelDoc.Controls.Add(tabCtrlDoc);
            panelDoc.Dock = DockStyle.Fill;
            panelDoc.Name = "panelDoc";
            // panelTask
            panelTask.Controls.Add(tabCtrlTask);
            panelTask.Dock = DockStyle.Fill;
            panelTask.Name = "panelTask";
            // panelDiary
            panelDiary.Controls.Add(tabCtrlDiary);
            panelDiary.Dock = DockStyle.Fill;
            panelDiary.Name = "panelDiary";
            // tabCtrlDoc
            tabCtrlDoc.Controls.Add(tabPageDocList);
            tabCtrlDoc.Dock = DockStyle.Fill;
            tabCtrlDoc.ImageList = IL_16;
            tabCtrlDoc.Name = "tabCtrlDoc";
            // tabCtrlTask
            tabCtrlTask.Controls.Add(tabPageTaskList);
            tabCtrlTask.Dock = DockStyle.Fill;
            tabCtrlTask.ImageList = IL_16;
            tabCtrlTask.Name = "tabCtrlTask";
            // tabCtrlDiary
            tabCtrlDiary.Dock = DockStyle.Fill;
            tabCtrlDiary.Name = "tabCtrlDiary";
            // tabPageDocList
            tabPageDocList.Controls.Add(dgDoc);
            tabPageDocList.Controls.Add(splitDocList);
            tabPageDocList.Controls.Add(panelDocListRight);
            tabPageDocList.Controls.Add(TS_DocList);
            tabPageDocList.Name = "tabPageDocList";
            // TS_DocList
            TS_DocList.Items.AddRange(new ToolStripItem[] {
                toolBtnNewDoc, toolBtnDocFilter, toolBtnDocSort, TS_DocList_CloseAll, toolStripSeparator17,
                toolLblDocCatalogPath, toolCmbDocCatalogPaths, toolLblDocListTotal });
            TS_DocList.GripStyle = ToolStripGripStyle.Hidden;
            TS_DocList.Name = "TS_DocList";
            toolBtnNewDoc.Name = "toolBtnNewDoc";
            toolBtnDocFilter.Name = "toolBtnDocFilter";
            toolBtnDocSort.Name = "toolBtnDocSort";
            TS_DocList_CloseAll.Name = "TS_DocList_CloseAll";
            toolStripSeparator17.Name = "toolStripSeparator17";
            toolLblDocCatalogPath.Name = "toolLblDocCatalogPath";
            // toolCmbDocCatalogPaths
            toolCmbDocCatalogPaths.DropDownStyle = ComboBoxStyle.DropDownList;
            toolCmbDocCatalogPaths.Name = "toolCmbDocCatalogPaths";
            // toolLblDocListTotal
            toolLblDocListTotal.Alignment = ToolStripItemAlignment.Right;
            toolLblDocListTotal.Name = "toolLblDocListTotal";
            // dgDoc
            dgDoc.Columns.AddRange(new DataGridViewColumn[] {
                dgDoc_Col0, dgDoc_Col_Title, dgDoc_Col_CreateMode, dgDoc_Col_CreationDate,
                dgDoc_Col_ModifiedDate });
            dgDoc.AllowUserToAddRows = false;
            dgDoc.AllowUserToDeleteRows = false;
            dgDoc.AllowUserToResizeRows = false;
            dgDoc.BackgroundColor = SystemColors.Window;
            dgDoc.Dock = DockStyle.Fill;
            dgDoc.MultiSelect = false;
            dgDoc.Name = "dgDoc";
            dgDoc.ReadOnly = true;
            dgDoc.RowHeadersVisible = false;
            dgDoc.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // dgDoc_Col0
            dgDoc_Col0.Name = "dgDoc_Col0";
            dgDoc_Col0.HeaderText = "";
            dgDoc_Col0.Width = 24;
            // dgDoc_Col_Title
            dgDoc_Col_Title.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgDoc_Col_Title.MinimumWidth = 120;
            dgDoc_Col_Title.Name = "dgDoc_Col_Title";
            // dgDoc_Col_CreateMode
            dgDoc_Col_CreateMode.Name = "dgDoc_Col_CreateMode";
            dgDoc_Col_CreateMode.Width = 80;
            // dgDoc_Col_CreationDate
            dgDoc_Col_CreationDate.Name = "dgDoc_Col_CreationDate";
            dgDoc_Col_CreationDate.Width = 80;
            // dgDoc_Col_ModifiedDate
            dgDoc_Col_ModifiedDate.Name = "dgDoc_Col_ModifiedDate";
            dgDoc_Col_ModifiedDate.Width = 80;
            // splitDocList
            splitDocList.Dock = DockStyle.Right;
            splitDocList.Name = "splitDocList";
            // panelDocListRight
            panelDocListRight.Controls.Add(panelDocFilter);
            panelDocListRight.Controls.Add(panelDocSortBar);
            panelDocListRight.Dock = DockStyle.Right;
            panelDocListRight.Name = "panelDocListRight";
            panelDocListRight.Size = new Size(250, 500);
            // panelDocFilter
            panelDocFilter.Controls.Add(panelDocFilterBody);
            panelDocFilter.Controls.Add(panelDocFilterTitle);
            panelDocFilter.Dock = DockStyle.Fill;
            panelDocFilter.Name = "panelDocFilter";
            // panelDocFilterTitle
            panelDocFilterTitle.Controls.Add(TS_DocFilter);
            panelDocFilterTitle.Dock = DockStyle.Top;
            panelDocFilterTitle.Size = new Size(250, 25);
            panelDocFilterTitle.Name = "panelDocFilterTitle";
            // TS_DocFilter
            TS_DocFilter.Items.AddRange(new ToolStripItem[] {
                lblDocFilterBarTitle, btnDocFilterBarClosePanel });
            TS_DocFilter.Dock = DockStyle.Fill;
            TS_DocFilter.GripStyle = ToolStripGripStyle.Hidden;
            TS_DocFilter.Name = "TS_DocFilter";
            lblDocFilterBarTitle.Name = "lblDocFilterBarTitle";
            // btnDocFilterBarClosePanel
            btnDocFilterBarClosePanel.Alignment = ToolStripItemAlignment.Right;
            btnDocFilterBarClosePanel.Name = "btnDocFilterBarClosePanel";
            // panelDocFilterBody
            panelDocFilterBody.Controls.Add(chkDocFilterTitle);
            panelDocFilterBody.Controls.Add(txtDocFilterTitle);
            panelDocFilterBody.Controls.Add(chkDocFilterCrmds);
            panelDocFilterBody.Controls.Add(chkListDocFilterCrmds);
            panelDocFilterBody.Controls.Add(chkDocFilterCreationDate);
            panelDocFilterBody.Controls.Add(lblDocFilterCreationDateFrom);
            panelDocFilterBody.Controls.Add(dtpDocFilterCreationDateFrom);
            panelDocFilterBody.Controls.Add(lblDocFilterCreationDateTo);
            panelDocFilterBody.Controls.Add(dtpDocFilterCreationDateTo);
            panelDocFilterBody.Controls.Add(chkDocFilterModifiedDate);
            panelDocFilterBody.Controls.Add(lblDocFilterModifiedDateFrom);
            panelDocFilterBody.Controls.Add(dtpDocFilterModifiedDateFrom);
            panelDocFilterBody.Controls.Add(lblDocFilterModifiedDateTo);
            panelDocFilterBody.Controls.Add(dtpDocFilterModifiedDateTo);
            panelDocFilterBody.Controls.Add(btnDoc_SearchDo);
            panelDocFilterBody.Dock = DockStyle.Fill;
            panelDocFilterBody.Name = "panelDocFilterBody";
            // chkDocFilterTitle
            chkDocFilterTitle.AutoSize = true;
            chkDocFilterTitle.Location = new Point(8, 8);
            chkDocFilterTitle.Name = "chkDocFilterTitle";
            // txtDocFilterTitle
            txtDocFilterTitle.Location = new Point(24, 32);
            txtDocFilterTitle.Size = new Size(200, 23);
            txtDocFilterTitle.Name = "txtDocFilterTitle";
            // chkDocFilterCrmds
            chkDocFilterCrmds.AutoSize = true;
            chkDocFilterCrmds.Location = new Point(8, 64);
            chkDocFilterCrmds.Name = "chkDocFilterCrmds";
            // chkListDocFilterCrmds
            chkListDocFilterCrmds.CheckOnClick = true;
            chkListDocFilterCrmds.Location = new Point(24, 88);
            chkListDocFilterCrmds.Size = new Size(200, 76);
            chkListDocFilterCrmds.Name = "chkListDocFilterCrmds";
            // chkDocFilterCreationDate
            chkDocFilterCreationDate.AutoSize = true;
            chkDocFilterCreationDate.Location = new Point(8, 172);
            chkDocFilterCreationDate.Name = "chkDocFilterCreationDate";
            // lblDocFilterCreationDateFrom
            lblDocFilterCreationDateFrom.AutoSize = true;
            lblDocFilterCreationDateFrom.Location = new Point(24, 199);
            lblDocFilterCreationDateFrom.Name = "lblDocFilterCreationDateFrom";
            // dtpDocFilterCreationDateFrom
            dtpDocFilterCreationDateFrom.Format = DateTimePickerFormat.Short;
            dtpDocFilterCreationDateFrom.Location = new Point(80, 196);
            dtpDocFilterCreationDateFrom.Size = new Size(144, 23);
            dtpDocFilterCreationDateFrom.Name = "dtpDocFilterCreationDateFrom";
            // lblDocFilterCreationDateTo
            lblDocFilterCreationDateTo.AutoSize = true;
            lblDocFilterCreationDateTo.Location = new Point(24, 227);
            lblDocFilterCreationDateTo.Name = "lblDocFilterCreationDateTo";
            // dtpDocFilterCreationDateTo
            dtpDocFilterCreationDateTo.Format = DateTimePickerFormat.Short;
            dtpDocFilterCreationDateTo.Location = new Point(80, 224);
            dtpDocFilterCreationDateTo.Size = new Size(144, 23);
            dtpDocFilterCreationDateTo.Name = "dtpDocFilterCreationDateTo";
            // chkDocFilterModifiedDate
            chkDocFilterModifiedDate.AutoSize = true;
            chkDocFilterModifiedDate.Location = new Point(8, 260);
            chkDocFilterModifiedDate.Name = "chkDocFilterModifiedDate";
            // lblDocFilterModifiedDateFrom
            lblDocFilterModifiedDateFrom.AutoSize = true;
            lblDocFilterModifiedDateFrom.Location = new Point(24, 287);
            lblDocFilterModifiedDateFrom.Name = "lblDocFilterModifiedDateFrom";
            // dtpDocFilterModifiedDateFrom
            dtpDocFilterModifiedDateFrom.Format = DateTimePickerFormat.Short;
            dtpDocFilterModifiedDateFrom.Location = new Point(80, 284);
            dtpDocFilterModifiedDateFrom.Size = new Size(144, 23);
            dtpDocFilterModifiedDateFrom.Name = "dtpDocFilterModifiedDateFrom";
            // lblDocFilterModifiedDateTo
            lblDocFilterModifiedDateTo.AutoSize = true;
            lblDocFilterModifiedDateTo.Location = new Point(24, 315);
            lblDocFilterModifiedDateTo.Name = "lblDocFilterModifiedDateTo";
            // dtpDocFilterModifiedDateTo
            dtpDocFilterModifiedDateTo.Format = DateTimePickerFormat.Short;
            dtpDocFilterModifiedDateTo.Location = new Point(80, 312);
            dtpDocFilterModifiedDateTo.Size = new Size(144, 23);
            dtpDocFilterModifiedDateTo.Name = "dtpDocFilterModifiedDateTo";
            // btnDoc_SearchDo
            btnDoc_SearchDo.Location = new Point(24, 348);
            btnDoc_SearchDo.Size = new Size(200, 30);
            btnDoc_SearchDo.Name = "btnDoc_SearchDo";
            // panelDocSortBar
            panelDocSortBar.Controls.Add(panel8);
            panelDocSortBar.Controls.Add(panelDocSortBarTitle);
            panelDocSortBar.Dock = DockStyle.Fill;
            panelDocSortBar.Name = "panelDocSortBar";
            // panelDocSortBarTitle
            panelDocSortBarTitle.Controls.Add(TS_DocSortBar);
            panelDocSortBarTitle.Dock = DockStyle.Top;
            panelDocSortBarTitle.Size = new Size(250, 25);
            panelDocSortBarTitle.Name = "panelDocSortBarTitle";
            // TS_DocSortBar
            TS_DocSortBar.Items.AddRange(new ToolStripItem[] {
                lblDocSortBarTitle, btnDocSortBarClosePanel });
            TS_DocSortBar.Dock = DockStyle.Fill;
            TS_DocSortBar.GripStyle = ToolStripGripStyle.Hidden;
            TS_DocSortBar.Name = "TS_DocSortBar";
            lblDocSortBarTitle.Name = "lblDocSortBarTitle";
            // btnDocSortBarClosePanel
            btnDocSortBarClosePanel.Alignment = ToolStripItemAlignment.Right;
            btnDocSortBarClosePanel.Name = "btnDocSortBarClosePanel";
            // panel8
            panel8.Controls.Add(flowPanelDocSortItems);
            panel8.Controls.Add(btnDocSortMoveUp);
            panel8.Controls.Add(btnDocSortMoveDown);
            panel8.Controls.Add(btnDocSortApplyToList);
            panel8.Controls.Add(btnDocSortSaveSettings);
            panel8.Controls.Add(btnDocSortLoadSettings);
            panel8.Dock = DockStyle.Fill;
            panel8.Name = "panel8";
            // flowPanelDocSortItems
            flowPanelDocSortItems.Controls.Add(panelDocSort_Title);
            flowPanelDocSortItems.Controls.Add(panelDocSort_CreationDate);
            flowPanelDocSortItems.Controls.Add(panelDocSort_ModifiedDate);
            flowPanelDocSortItems.Dock = DockStyle.Top;
            flowPanelDocSortItems.FlowDirection = FlowDirection.TopDown;
            flowPanelDocSortItems.Size = new Size(250, 122);
            flowPanelDocSortItems.WrapContents = false;
            flowPanelDocSortItems.Name = "flowPanelDocSortItems";
            // panelDocSort_Title
            panelDocSort_Title.Controls.Add(cmbDocSort_Title);
            panelDocSort_Title.Controls.Add(chkDocSort_Title);
            panelDocSort_Title.BorderStyle = BorderStyle.FixedSingle;
            panelDocSort_Title.Name = "panelDocSort_Title";
            panelDocSort_Title.Size = new Size(242, 32);
            panelDocSort_Title.Tag = "TITLE";
            // cmbDocSort_Title
            cmbDocSort_Title.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbDocSort_Title.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDocSort_Title.Location = new Point(150, 3);
            cmbDocSort_Title.Size = new Size(84, 25);
            cmbDocSort_Title.Name = "cmbDocSort_Title";
            // chkDocSort_Title
            chkDocSort_Title.AutoSize = true;
            chkDocSort_Title.Location = new Point(6, 6);
            chkDocSort_Title.Name = "chkDocSort_Title";
            // panelDocSort_CreationDate
            panelDocSort_CreationDate.Controls.Add(cmbDocSort_CreationDate);
            panelDocSort_CreationDate.Controls.Add(chkDocSort_CreationDate);
            panelDocSort_CreationDate.BorderStyle = BorderStyle.FixedSingle;
            panelDocSort_CreationDate.Name = "panelDocSort_CreationDate";
            panelDocSort_CreationDate.Size = new Size(242, 32);
            panelDocSort_CreationDate.Tag = "CRDT";
            // cmbDocSort_CreationDate
            cmbDocSort_CreationDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbDocSort_CreationDate.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDocSort_CreationDate.Location = new Point(150, 3);
            cmbDocSort_CreationDate.Size = new Size(84, 25);
            cmbDocSort_CreationDate.Name = "cmbDocSort_CreationDate";
            // chkDocSort_CreationDate
            chkDocSort_CreationDate.AutoSize = true;
            chkDocSort_CreationDate.Location = new Point(6, 6);
            chkDocSort_CreationDate.Name = "chkDocSort_CreationDate";
            // panelDocSort_ModifiedDate
            panelDocSort_ModifiedDate.Controls.Add(cmbDocSort_ModifiedDate);
            panelDocSort_ModifiedDate.Controls.Add(chkDocSort_ModifiedDate);
            panelDocSort_ModifiedDate.BorderStyle = BorderStyle.FixedSingle;
            panelDocSort_ModifiedDate.Name = "panelDocSort_ModifiedDate";
            panelDocSort_ModifiedDate.Size = new Size(242, 32);
            panelDocSort_ModifiedDate.Tag = "MDDT";
            // cmbDocSort_ModifiedDate
            cmbDocSort_ModifiedDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbDocSort_ModifiedDate.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDocSort_ModifiedDate.Location = new Point(150, 3);
            cmbDocSort_ModifiedDate.Size = new Size(84, 25);
            cmbDocSort_ModifiedDate.Name = "cmbDocSort_ModifiedDate";
            // chkDocSort_ModifiedDate
            chkDocSort_ModifiedDate.AutoSize = true;
            chkDocSort_ModifiedDate.Location = new Point(6, 6);
            chkDocSort_ModifiedDate.Name = "chkDocSort_ModifiedDate";
            // btnDocSortMoveUp
            btnDocSortMoveUp.Location = new Point(8, 130);
            btnDocSortMoveUp.Size = new Size(112, 30);
            btnDocSortMoveUp.Name = "btnDocSortMoveUp";
            // btnDocSortMoveDown
            btnDocSortMoveDown.Location = new Point(126, 130);
            btnDocSortMoveDown.Size = new Size(112, 30);
            btnDocSortMoveDown.Name = "btnDocSortMoveDown";
            // btnDocSortApplyToList
            btnDocSortApplyToList.Location = new Point(8, 166);
            btnDocSortApplyToList.Size = new Size(230, 30);
            btnDocSortApplyToList.Name = "btnDocSortApplyToList";
            // btnDocSortSaveSettings
            btnDocSortSaveSettings.Location = new Point(8, 202);
            btnDocSortSaveSettings.Size = new Size(112, 30);
            btnDocSortSaveSettings.Name = "btnDocSortSaveSettings";
            // btnDocSortLoadSettings
            btnDocSortLoadSettings.Location = new Point(126, 202);
            btnDocSortLoadSettings.Size = new Size(112, 30);
            btnDocSortLoadSettings.Name = "btnDocSortLoadSettings";
            // tabPageTaskList
            tabPageTaskList.Controls.Add(dgTask);
            tabPageTaskList.Controls.Add(splitTaskList);
            tabPageTaskList.Controls.Add(panelTaskListRight);
            tabPageTaskList.Controls.Add(TS_TaskList);
            tabPageTaskList.Name = "tabPageTaskList";
            // TS_TaskList
            TS_TaskList.Items.AddRange(new ToolStripItem[] {
                toolBtnNewTask, toolBtnTaskFilter, toolBtnTaskSort, TS_TaskList_CloseAll,
                toolStripSeparator15, toolLblTaskCatalogPath, toolCmbTaskCatalogPaths,
                toolLblTaskList_Total });
            TS_TaskList.GripStyle = ToolStripGripStyle.Hidden;
            TS_TaskList.Name = "TS_TaskList";
            // toolBtnNewTask
            toolBtnNewTask.Text = "New Task";
            toolBtnNewTask.Name = "toolBtnNewTask";
            // toolBtnTaskFilter
            toolBtnTaskFilter.Text = "Filter";
            toolBtnTaskFilter.Name = "toolBtnTaskFilter";
            // toolBtnTaskSort
            toolBtnTaskSort.Text = "Sort";
            toolBtnTaskSort.Name = "toolBtnTaskSort";
            TS_TaskList_CloseAll.Name = "TS_TaskList_CloseAll";
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolLblTaskCatalogPath.Name = "toolLblTaskCatalogPath";
            // toolCmbTaskCatalogPaths
            toolCmbTaskCatalogPaths.DropDownStyle = ComboBoxStyle.DropDownList;
            toolCmbTaskCatalogPaths.Name = "toolCmbTaskCatalogPaths";
            // toolLblTaskList_Total
            toolLblTaskList_Total.Alignment = ToolStripItemAlignment.Right;
            toolLblTaskList_Total.Name = "toolLblTaskList_Total";
            // dgTask
            dgTask.Columns.AddRange(new DataGridViewColumn[] {
                dgTask_Col0, dgTask_Col_Name, dgTask_Col_Group, dgTask_Col_Priority, dgTask_Col_State,
                dgTask_Col_Progress, dgTask_Col_Reminder, dgTask_Col_StartDate, dgTask_Col_EndDate });
            dgTask.AllowUserToAddRows = false;
            dgTask.AllowUserToDeleteRows = false;
            dgTask.AllowUserToResizeRows = false;
            dgTask.BackgroundColor = SystemColors.Window;
            dgTask.Dock = DockStyle.Fill;
            dgTask.MultiSelect = false;
            dgTask.Name = "dgTask";
            dgTask.ReadOnly = true;
            dgTask.RowHeadersVisible = false;
            dgTask.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // dgTask_Col0
            dgTask_Col0.Name = "dgTask_Col0";
            dgTask_Col0.HeaderText = "";
            dgTask_Col0.Width = 24;
            // dgTask_Col_Name
            dgTask_Col_Name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgTask_Col_Name.MinimumWidth = 120;
            dgTask_Col_Name.Name = "dgTask_Col_Name";
            // dgTask_Col_Group
            dgTask_Col_Group.Name = "dgTask_Col_Group";
            dgTask_Col_Group.Width = 80;
            // dgTask_Col_Priority
            dgTask_Col_Priority.Name = "dgTask_Col_Priority";
            dgTask_Col_Priority.Width = 80;
            // dgTask_Col_State
            dgTask_Col_State.Name = "dgTask_Col_State";
            dgTask_Col_State.Width = 80;
            // dgTask_Col_Progress
            dgTask_Col_Progress.Name = "dgTask_Col_Progress";
            dgTask_Col_Progress.Width = 80;
            // dgTask_Col_Reminder
            dgTask_Col_Reminder.Name = "dgTask_Col_Reminder";
            dgTask_Col_Reminder.HeaderText = "";
            dgTask_Col_Reminder.Width = 24;
            // dgTask_Col_StartDate
            dgTask_Col_StartDate.Name = "dgTask_Col_StartDate";
            dgTask_Col_StartDate.Width = 80;
            // dgTask_Col_EndDate
            dgTask_Col_EndDate.Name = "dgTask_Col_EndDate";
            dgTask_Col_EndDate.Width = 80;
            // splitTaskList
            splitTaskList.Dock = DockStyle.Right;
            splitTaskList.Name = "splitTaskList";
            // panelTaskListRight
            panelTaskListRight.Controls.Add(panelTaskFilterBar);
            panelTaskListRight.Controls.Add(panelTaskSortSettings);
            panelTaskListRight.Dock = DockStyle.Right;
            panelTaskListRight.Name = "panelTaskListRight";
            panelTaskListRight.Size = new Size(250, 500);
            // panelTaskFilterBar
            panelTaskFilterBar.Controls.Add(panelTaskFilterBody);
            panelTaskFilterBar.Controls.Add(panelTaskFilterBarTitle);
            panelTaskFilterBar.Dock = DockStyle.Fill;
            panelTaskFilterBar.Name = "panelTaskFilterBar";
            // panelTaskFilterBarTitle
            panelTaskFilterBarTitle.Controls.Add(TS_TaskFilter);
            panelTaskFilterBarTitle.Dock = DockStyle.Top;
            panelTaskFilterBarTitle.Size = new Size(250, 25);
            panelTaskFilterBarTitle.Name = "panelTaskFilterBarTitle";
            // TS_TaskFilter
            TS_TaskFilter.Items.AddRange(new ToolStripItem[] {
                lblTaskFilterBarTitle, btnTaskFilterClosePanel });
            TS_TaskFilter.Dock = DockStyle.Fill;
            TS_TaskFilter.GripStyle = ToolStripGripStyle.Hidden;
            TS_TaskFilter.Name = "TS_TaskFilter";
            lblTaskFilterBarTitle.Name = "lblTaskFilterBarTitle";
            // btnTaskFilterClosePanel
            btnTaskFilterClosePanel.Alignment = ToolStripItemAlignment.Right;
            btnTaskFilterClosePanel.Name = "btnTaskFilterClosePanel";
            // panelTaskFilterBody
            panelTaskFilterBody.Controls.Add(chkTaskFilter_Name);
            panelTaskFilterBody.Controls.Add(txtTaskFilter_Name);
            panelTaskFilterBody.Controls.Add(chkTaskFilter_Group);
            panelTaskFilterBody.Controls.Add(cmbTaskFilter_Group);
            panelTaskFilterBody.Controls.Add(chkTaskFilter_Priority);
            panelTaskFilterBody.Controls.Add(cmbTaskFilter_Priority);
            panelTaskFilterBody.Controls.Add(chkTaskFilter_State);
            panelTaskFilterBody.Controls.Add(cmbTaskFilter_State);
            panelTaskFilterBody.Controls.Add(chkTaskFilter_Progress);
            panelTaskFilterBody.Controls.Add(lblTaskFilter_ProgressBetween);
            panelTaskFilterBody.Controls.Add(numTaskFilter_ProgressA);
            panelTaskFilterBody.Controls.Add(lblTaskFilter_ProgressAnd);
            panelTaskFilterBody.Controls.Add(numTaskFilter_ProgressB);
            panelTaskFilterBody.Controls.Add(chkTaskFilter_StartDate);
            panelTaskFilterBody.Controls.Add(lblTaskFilter_StartDateFrom);
            panelTaskFilterBody.Controls.Add(dtpTaskFilter_StartDateFrom);
            panelTaskFilterBody.Controls.Add(lblTaskFilter_StartDateTo);
            panelTaskFilterBody.Controls.Add(dtpTaskFilterStartDateTo);
            panelTaskFilterBody.Controls.Add(chkTaskFilter_FinishDate);
            panelTaskFilterBody.Controls.Add(lblTaskFilter_FinishDateFrom);
            panelTaskFilterBody.Controls.Add(dtpTaskFilter_FinishDateFrom);
            panelTaskFilterBody.Controls.Add(lblTaskFilter_FinishDateTo);
            panelTaskFilterBody.Controls.Add(dtpTaskFilter_FinishDateTo);
            panelTaskFilterBody.Controls.Add(btnTask_SearchDo);
            panelTaskFilterBody.Dock = DockStyle.Fill;
            panelTaskFilterBody.Name = "panelTaskFilterBody";
            // chkTaskFilter_Name
            chkTaskFilter_Name.AutoSize = true;
            chkTaskFilter_Name.Location = new Point(8, 8);
            chkTaskFilter_Name.Name = "chkTaskFilter_Name";
            // txtTaskFilter_Name
            txtTaskFilter_Name.Location = new Point(24, 32);
            txtTaskFilter_Name.Size = new Size(200, 23);
            txtTaskFilter_Name.Name = "txtTaskFilter_Name";
            // chkTaskFilter_Group
            chkTaskFilter_Group.AutoSize = true;
            chkTaskFilter_Group.Location = new Point(8, 64);
            chkTaskFilter_Group.Name = "chkTaskFilter_Group";
            // cmbTaskFilter_Group
            cmbTaskFilter_Group.Location = new Point(24, 88);
            cmbTaskFilter_Group.Size = new Size(200, 25);
            cmbTaskFilter_Group.Name = "cmbTaskFilter_Group";
            // chkTaskFilter_Priority
            chkTaskFilter_Priority.AutoSize = true;
            chkTaskFilter_Priority.Location = new Point(8, 120);
            chkTaskFilter_Priority.Name = "chkTaskFilter_Priority";
            // cmbTaskFilter_Priority
            cmbTaskFilter_Priority.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaskFilter_Priority.Location = new Point(24, 144);
            cmbTaskFilter_Priority.Size = new Size(200, 25);
            cmbTaskFilter_Priority.Name = "cmbTaskFilter_Priority";
            // chkTaskFilter_State
            chkTaskFilter_State.AutoSize = true;
            chkTaskFilter_State.Location = new Point(8, 176);
            chkTaskFilter_State.Name = "chkTaskFilter_State";
            // cmbTaskFilter_State
            cmbTaskFilter_State.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaskFilter_State.Location = new Point(24, 200);
            cmbTaskFilter_State.Size = new Size(200, 25);
            cmbTaskFilter_State.Name = "cmbTaskFilter_State";
            // chkTaskFilter_Progress
            chkTaskFilter_Progress.AutoSize = true;
            chkTaskFilter_Progress.Location = new Point(8, 232);
            chkTaskFilter_Progress.Name = "chkTaskFilter_Progress";
            // lblTaskFilter_ProgressBetween
            lblTaskFilter_ProgressBetween.AutoSize = true;
            lblTaskFilter_ProgressBetween.Location = new Point(24, 259);
            lblTaskFilter_ProgressBetween.Name = "lblTaskFilter_ProgressBetween";
            // numTaskFilter_ProgressA
            numTaskFilter_ProgressA.Location = new Point(84, 256);
            numTaskFilter_ProgressA.Size = new Size(52, 23);
            numTaskFilter_ProgressA.Name = "numTaskFilter_ProgressA";
            // lblTaskFilter_ProgressAnd
            lblTaskFilter_ProgressAnd.AutoSize = true;
            lblTaskFilter_ProgressAnd.Location = new Point(142, 259);
            lblTaskFilter_ProgressAnd.Name = "lblTaskFilter_ProgressAnd";
            // numTaskFilter_ProgressB
            numTaskFilter_ProgressB.Location = new Point(172, 256);
            numTaskFilter_ProgressB.Size = new Size(52, 23);
            numTaskFilter_ProgressB.Value = new decimal(100);
            numTaskFilter_ProgressB.Name = "numTaskFilter_ProgressB";
            // chkTaskFilter_StartDate
            chkTaskFilter_StartDate.AutoSize = true;
            chkTaskFilter_StartDate.Location = new Point(8, 288);
            chkTaskFilter_StartDate.Name = "chkTaskFilter_StartDate";
            // lblTaskFilter_StartDateFrom
            lblTaskFilter_StartDateFrom.AutoSize = true;
            lblTaskFilter_StartDateFrom.Location = new Point(24, 315);
            lblTaskFilter_StartDateFrom.Name = "lblTaskFilter_StartDateFrom";
            // dtpTaskFilter_StartDateFrom
            dtpTaskFilter_StartDateFrom.Format = DateTimePickerFormat.Short;
            dtpTaskFilter_StartDateFrom.Location = new Point(80, 312);
            dtpTaskFilter_StartDateFrom.Size = new Size(144, 23);
            dtpTaskFilter_StartDateFrom.Name = "dtpTaskFilter_StartDateFrom";
            // lblTaskFilter_StartDateTo
            lblTaskFilter_StartDateTo.AutoSize = true;
            lblTaskFilter_StartDateTo.Location = new Point(24, 343);
            lblTaskFilter_StartDateTo.Name = "lblTaskFilter_StartDateTo";
            // dtpTaskFilterStartDateTo
            dtpTaskFilterStartDateTo.Format = DateTimePickerFormat.Short;
            dtpTaskFilterStartDateTo.Location = new Point(80, 340);
            dtpTaskFilterStartDateTo.Size = new Size(144, 23);
            dtpTaskFilterStartDateTo.Name = "dtpTaskFilterStartDateTo";
            // chkTaskFilter_FinishDate
            chkTaskFilter_FinishDate.AutoSize = true;
            chkTaskFilter_FinishDate.Location = new Point(8, 376);
            chkTaskFilter_FinishDate.Name = "chkTaskFilter_FinishDate";
            // lblTaskFilter_FinishDateFrom
            lblTaskFilter_FinishDateFrom.AutoSize = true;
            lblTaskFilter_FinishDateFrom.Location = new Point(24, 403);
            lblTaskFilter_FinishDateFrom.Name = "lblTaskFilter_FinishDateFrom";
            // dtpTaskFilter_FinishDateFrom
            dtpTaskFilter_FinishDateFrom.Format = DateTimePickerFormat.Short;
            dtpTaskFilter_FinishDateFrom.Location = new Point(80, 400);
            dtpTaskFilter_FinishDateFrom.Size = new Size(144, 23);
            dtpTaskFilter_FinishDateFrom.Name = "dtpTaskFilter_FinishDateFrom";
            // lblTaskFilter_FinishDateTo
            lblTaskFilter_FinishDateTo.AutoSize = true;
            lblTaskFilter_FinishDateTo.Location = new Point(24, 431);
            lblTaskFilter_FinishDateTo.Name = "lblTaskFilter_FinishDateTo";
            // dtpTaskFilter_FinishDateTo
            dtpTaskFilter_FinishDateTo.Format = DateTimePickerFormat.Short;
            dtpTaskFilter_FinishDateTo.Location = new Point(80, 428);
            dtpTaskFilter_FinishDateTo.Size = new Size(144, 23);
            dtpTaskFilter_FinishDateTo.Name = "dtpTaskFilter_FinishDateTo";
            // btnTask_SearchDo
            btnTask_SearchDo.Location = new Point(24, 464);
            btnTask_SearchDo.Size = new Size(200, 30);
            btnTask_SearchDo.Name = "btnTask_SearchDo";
            // panelTaskSortSettings
            panelTaskSortSettings.Controls.Add(panelTaskSortBody);
            panelTaskSortSettings.Controls.Add(panelTaskSortSettingsTitle);
            panelTaskSortSettings.Dock = DockStyle.Fill;
            panelTaskSortSettings.Name = "panelTaskSortSettings";
            // panelTaskSortSettingsTitle
            panelTaskSortSettingsTitle.Controls.Add(TS_TaskSortSetting);
            panelTaskSortSettingsTitle.Dock = DockStyle.Top;
            panelTaskSortSettingsTitle.Size = new Size(250, 25);
            panelTaskSortSettingsTitle.Name = "panelTaskSortSettingsTitle";
            // TS_TaskSortSetting
            TS_TaskSortSetting.Items.AddRange(new ToolStripItem[] {
                lblTaskSortSettingsTitle, btnTaskSortClosePanel });
            TS_TaskSortSetting.Dock = DockStyle.Fill;
            TS_TaskSortSetting.GripStyle = ToolStripGripStyle.Hidden;
            TS_TaskSortSetting.Name = "TS_TaskSortSetting";
            lblTaskSortSettingsTitle.Name = "lblTaskSortSettingsTitle";
            // btnTaskSortClosePanel
            btnTaskSortClosePanel.Alignment = ToolStripItemAlignment.Right;
            btnTaskSortClosePanel.Name = "btnTaskSortClosePanel";
            // panelTaskSortBody
            panelTaskSortBody.Controls.Add(flowPanelTaskSortItems);
            panelTaskSortBody.Controls.Add(btnTaskSortMoveUp);
            panelTaskSortBody.Controls.Add(btnTaskSortMoveDown);
            panelTaskSortBody.Controls.Add(btnTaskSortApplyToList);
            panelTaskSortBody.Controls.Add(btnTaskSortSaveSettings);
            panelTaskSortBody.Controls.Add(btnTaskSortLoadSettings);
            panelTaskSortBody.Dock = DockStyle.Fill;
            panelTaskSortBody.Name = "panelTaskSortBody";
            // flowPanelTaskSortItems
            flowPanelTaskSortItems.Controls.Add(panelTaskSort_Name);
            flowPanelTaskSortItems.Controls.Add(panelTaskSort_Priority);
            flowPanelTaskSortItems.Controls.Add(panelTaskSort_State);
            flowPanelTaskSortItems.Controls.Add(panelTaskSort_Progress);
            flowPanelTaskSortItems.Controls.Add(panelTaskSort_Start);
            flowPanelTaskSortItems.Controls.Add(panelTaskSort_Finsh);
            flowPanelTaskSortItems.Dock = DockStyle.Top;
            flowPanelTaskSortItems.FlowDirection = FlowDirection.TopDown;
            flowPanelTaskSortItems.Size = new Size(250, 236);
            flowPanelTaskSortItems.WrapContents = false;
            flowPanelTaskSortItems.Name = "flowPanelTaskSortItems";
            // panelTaskSort_Name
            panelTaskSort_Name.Controls.Add(cmbTaskSort_Name);
            panelTaskSort_Name.Controls.Add(chkTaskSort_Name);
            panelTaskSort_Name.BorderStyle = BorderStyle.FixedSingle;
            panelTaskSort_Name.Name = "panelTaskSort_Name";
            panelTaskSort_Name.Size = new Size(242, 32);
            panelTaskSort_Name.Tag = "NAME";
            // cmbTaskSort_Name
            cmbTaskSort_Name.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbTaskSort_Name.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaskSort_Name.Location = new Point(150, 3);
            cmbTaskSort_Name.Size = new Size(84, 25);
            cmbTaskSort_Name.Name = "cmbTaskSort_Name";
            // chkTaskSort_Name
            chkTaskSort_Name.AutoSize = true;
            chkTaskSort_Name.Location = new Point(6, 6);
            chkTaskSort_Name.Name = "chkTaskSort_Name";
            // panelTaskSort_Priority
            panelTaskSort_Priority.Controls.Add(cmbTaskSort_Priority);
            panelTaskSort_Priority.Controls.Add(chkTaskSort_Priority);
            panelTaskSort_Priority.BorderStyle = BorderStyle.FixedSingle;
            panelTaskSort_Priority.Name = "panelTaskSort_Priority";
            panelTaskSort_Priority.Size = new Size(242, 32);
            panelTaskSort_Priority.Tag = "PRIY";
            // cmbTaskSort_Priority
            cmbTaskSort_Priority.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbTaskSort_Priority.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaskSort_Priority.Location = new Point(150, 3);
            cmbTaskSort_Priority.Size = new Size(84, 25);
            cmbTaskSort_Priority.Name = "cmbTaskSort_Priority";
            // chkTaskSort_Priority
            chkTaskSort_Priority.AutoSize = true;
            chkTaskSort_Priority.Location = new Point(6, 6);
            chkTaskSort_Priority.Name = "chkTaskSort_Priority";
            // panelTaskSort_State
            panelTaskSort_State.Controls.Add(cmbTaskSort_State);
            panelTaskSort_State.Controls.Add(chkTaskSort_State);
            panelTaskSort_State.BorderStyle = BorderStyle.FixedSingle;
            panelTaskSort_State.Name = "panelTaskSort_State";
            panelTaskSort_State.Size = new Size(242, 32);
            panelTaskSort_State.Tag = "STAT";
            // cmbTaskSort_State
            cmbTaskSort_State.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbTaskSort_State.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaskSort_State.Location = new Point(150, 3);
            cmbTaskSort_State.Size = new Size(84, 25);
            cmbTaskSort_State.Name = "cmbTaskSort_State";
            // chkTaskSort_State
            chkTaskSort_State.AutoSize = true;
            chkTaskSort_State.Location = new Point(6, 6);
            chkTaskSort_State.Name = "chkTaskSort_State";
            // panelTaskSort_Progress
            panelTaskSort_Progress.Controls.Add(cmbTaskSort_Progress);
            panelTaskSort_Progress.Controls.Add(chkTaskSort_Progress);
            panelTaskSort_Progress.BorderStyle = BorderStyle.FixedSingle;
            panelTaskSort_Progress.Name = "panelTaskSort_Progress";
            panelTaskSort_Progress.Size = new Size(242, 32);
            panelTaskSort_Progress.Tag = "PRGS";
            // cmbTaskSort_Progress
            cmbTaskSort_Progress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbTaskSort_Progress.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaskSort_Progress.Location = new Point(150, 3);
            cmbTaskSort_Progress.Size = new Size(84, 25);
            cmbTaskSort_Progress.Name = "cmbTaskSort_Progress";
            // chkTaskSort_Progress
            chkTaskSort_Progress.AutoSize = true;
            chkTaskSort_Progress.Location = new Point(6, 6);
            chkTaskSort_Progress.Name = "chkTaskSort_Progress";
            // panelTaskSort_Start
            panelTaskSort_Start.Controls.Add(cmbTaskSort_StartDate);
            panelTaskSort_Start.Controls.Add(chkTaskSort_StartDate);
            panelTaskSort_Start.BorderStyle = BorderStyle.FixedSingle;
            panelTaskSort_Start.Name = "panelTaskSort_Start";
            panelTaskSort_Start.Size = new Size(242, 32);
            panelTaskSort_Start.Tag = "STDT";
            // cmbTaskSort_StartDate
            cmbTaskSort_StartDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbTaskSort_StartDate.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaskSort_StartDate.Location = new Point(150, 3);
            cmbTaskSort_StartDate.Size = new Size(84, 25);
            cmbTaskSort_StartDate.Name = "cmbTaskSort_StartDate";
            // chkTaskSort_StartDate
            chkTaskSort_StartDate.AutoSize = true;
            chkTaskSort_StartDate.Location = new Point(6, 6);
            chkTaskSort_StartDate.Name = "chkTaskSort_StartDate";
            // panelTaskSort_Finsh
            panelTaskSort_Finsh.Controls.Add(cmbTaskSort_FinishDate);
            panelTaskSort_Finsh.Controls.Add(chkTaskSort_FinishDate);
            panelTaskSort_Finsh.BorderStyle = BorderStyle.FixedSingle;
            panelTaskSort_Finsh.Name = "panelTaskSort_Finsh";
            panelTaskSort_Finsh.Size = new Size(242, 32);
            panelTaskSort_Finsh.Tag = "ENDT";
            // cmbTaskSort_FinishDate
            cmbTaskSort_FinishDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbTaskSort_FinishDate.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaskSort_FinishDate.Location = new Point(150, 3);
            cmbTaskSort_FinishDate.Size = new Size(84, 25);
            cmbTaskSort_FinishDate.Name = "cmbTaskSort_FinishDate";
            // chkTaskSort_FinishDate
            chkTaskSort_FinishDate.AutoSize = true;
            chkTaskSort_FinishDate.Location = new Point(6, 6);
            chkTaskSort_FinishDate.Name = "chkTaskSort_FinishDate";
            // btnTaskSortMoveUp
            btnTaskSortMoveUp.Location = new Point(8, 244);
            btnTaskSortMoveUp.Size = new Size(112, 30);
            btnTaskSortMoveUp.Name = "btnTaskSortMoveUp";
            // btnTaskSortMoveDown
            btnTaskSortMoveDown.Location = new Point(126, 244);
            btnTaskSortMoveDown.Size = new Size(112, 30);
            btnTaskSortMoveDown.Name = "btnTaskSortMoveDown";
            // btnTaskSortApplyToList
            btnTaskSortApplyToList.Location = new Point(8, 280);
            btnTaskSortApplyToList.Size = new Size(230, 30);
            btnTaskSortApplyToList.Name = "btnTaskSortApplyToList";
            // btnTaskSortSaveSettings
            btnTaskSortSaveSettings.Location = new Point(8, 316);
            btnTaskSortSaveSettings.Size = new Size(112, 30);
            btnTaskSortSaveSettings.Name = "btnTaskSortSaveSettings";
            // btnTaskSortLoadSettings
            btnTaskSortLoadSettings.Location = new Point(126, 316);
            btnTaskSortLoadSettings.Size = new Size(112, 30);
            btnTaskSortLoadSettings.Name = "btnTaskSortLoadSettings";
            // PM_DocCatalog
            PM_DocCatalog.Items.AddRange(new ToolStripItem[] {
                MI_AddDocCatalog, MI_AddChildDocCatalog, MI_ModifyDocCatalog, MI_MoveDocCatalog,
                toolStripSeparator5, PM_DocCatalog_MoveUp, PM_DocCatalog_MoveDown, toolStripSeparator_1,
                MI_DeleteDocCatalog, toolStripSeparator_DocNoHidden, MI_RefreshDocCatalog });
            PM_DocCatalog.Name = "PM_DocCatalog";
            // PM_TaskCatalog
            PM_TaskCatalog.Items.AddRange(new ToolStripItem[] {
                MI_AddTaskRootCatalog, MI_AddChildTaskCatalog, MI_ModifyTasktCatalog, MI_MoveTaskCatalog,
                toolStripSeparator28, PM_TaskCatalog_MoveUp, PM_TaskCatalog_MoveDown, toolStripSeparator26,
                MI_DeleteTaskCatalog, toolStripSeparator_TaskNoHidden, MI_RefreshTaskCatalog });
            PM_TaskCatalog.Name = "PM_TaskCatalog";
            // PM_DocList
            PM_DocList.Items.AddRange(new ToolStripItem[] {
                PM_DocList_OpenDocument, MI_ModifyDoc, PM_DocList_Move, toolStripSeparator27,
                PM_DocList_SetPassword, PM_DocList_RemovePassword, toolStripSeparator25, MI_DeleteDoc });
            PM_DocList.Name = "PM_DocList";
            // PM_TaskList
            PM_TaskList.Items.AddRange(new ToolStripItem[] {
                PM_TaskList_OpenTask, MI_ModifyTask, PM_TaskList_Move, toolStripSeparator23,
                PM_TaskList_AddReminder, PM_TaskList_SetReminder, PM_TaskList_RemoveReminder,
                toolStripSeparator24, MI_DeleteTask });
            PM_TaskList.Name = "PM_TaskList";
            // PM_DocTab
            PM_DocTab.Items.AddRange(new ToolStripItem[] {
                MI_SaveDoc, MI_CloseDoc, PM_DocTab_CloseOthers, toolStripMenuItem8,
                PM_DocTab_LocateListItem, CMI_ExportDocument });
            PM_DocTab.Name = "PM_DocTab";
            // PM_TaskTab
            PM_TaskTab.Items.AddRange(new ToolStripItem[] {
                MI_SaveTask, MI_CloseTask, PM_TaskTab_CloseOthers, toolStripMenuItem10,
                PM_TaskTab_LocateListItem, CMI_ExportTask, toolStripMenuItem12, PM_TaskTab_SaveLayout });
            PM_TaskTab.Name = "PM_TaskTab";
            // PM_DiaryTab
            PM_DiaryTab.Items.AddRange(new ToolStripItem[] {
                MI_SaveDiary, MI_CloseDiary, MI_CloseDiaryOthers, toolStripMenuItem11, CMI_ExportDiary,
                toolStripMenuItem9, PM_DiaryTab_SaveLayout });
            PM_DiaryTab.Name = "PM_DiaryTab";
            // PM_DiaryNavigator
            PM_DiaryNavigator.Items.AddRange(new ToolStripItem[] {
                MI_AddDiary, MI_ModifyDiary, MI_DeleteDiary });
            PM_DiaryNavigator.Name = "PM_DiaryNavigator";
            // PM_TaskDiaryList
            PM_TaskDiaryList.Items.AddRange(new ToolStripItem[] {
                MI_AddTaskDiary, MI_DeleteTaskDiary, PM_TaskDiaryList_Refresh, PM_TaskDiaryList_sep1,
                PM_TaskDiaryList_GoTask });
            PM_TaskDiaryList.Name = "PM_TaskDiaryList";
            // PM_Editor
            PM_Editor.Items.AddRange(new ToolStripItem[] {
                PM_Editor_Undo, PM_Editor_Redo, toolStripSeparator12, cutToolStripMenuItem,
                copyToolStripMenuItem, pasteToolStripMenuItem, toolStripMenuItem1,
                selectAllToolStripMenuItem, toolStripMenuItem7, PM_Editor_Save });
            PM_Editor.Name = "PM_Editor";
            // CM_NotifyIcon
            CM_NotifyIcon.Items.AddRange(new ToolStripItem[] {
                CM_NotifyIcon_ShowMainWindow, toolStripSeparator21, CM_NotifyIcon_Options,
                CM_NotifyIcon_TakeARest, toolStripSeparator22, CM_NotifyIcon_Exit });
            CM_NotifyIcon.Name = "CM_NotifyIcon";
            MI_AddDocCatalog.Name = "MI_AddDocCatalog";
            MI_AddChildDocCatalog.Name = "MI_AddChildDocCatalog";
            MI_ModifyDocCatalog.Name = "MI_ModifyDocCatalog";
            MI_MoveDocCatalog.Name = "MI_MoveDocCatalog";
            PM_DocCatalog_MoveUp.Name = "PM_DocCatalog_MoveUp";
            PM_DocCatalog_MoveDown.Name = "PM_DocCatalog_MoveDown";
            MI_DeleteDocCatalog.Name = "MI_DeleteDocCatalog";
            MI_RefreshDocCatalog.Name = "MI_RefreshDocCatalog";
            MI_AddTaskRootCatalog.Name = "MI_AddTaskRootCatalog";
            MI_AddChildTaskCatalog.Name = "MI_AddChildTaskCatalog";
            MI_ModifyTasktCatalog.Name = "MI_ModifyTasktCatalog";
            MI_MoveTaskCatalog.Name = "MI_MoveTaskCatalog";
            PM_TaskCatalog_MoveUp.Name = "PM_TaskCatalog_MoveUp";
            PM_TaskCatalog_MoveDown.Name = "PM_TaskCatalog_MoveDown";
            MI_DeleteTaskCatalog.Name = "MI_DeleteTaskCatalog";
            MI_RefreshTaskCatalog.Name = "MI_RefreshTaskCatalog";
            PM_DocList_OpenDocument.Name = "PM_DocList_OpenDocument";
            PM_DocList_Move.Name = "PM_DocList_Move";
            PM_DocList_SetPassword.Name = "PM_DocList_SetPassword";
            PM_DocList_RemovePassword.Name = "PM_DocList_RemovePassword";
            MI_DeleteDoc.Name = "MI_DeleteDoc";
            PM_TaskList_OpenTask.Name = "PM_TaskList_OpenTask";
            MI_ModifyTask.Name = "MI_ModifyTask";
            PM_TaskList_Move.Name = "PM_TaskList_Move";
            PM_TaskList_AddReminder.Name = "PM_TaskList_AddReminder";
            PM_TaskList_SetReminder.Name = "PM_TaskList_SetReminder";
            PM_TaskList_RemoveReminder.Name = "PM_TaskList_RemoveReminder";
            MI_DeleteTask.Name = "MI_DeleteTask";
            MI_SaveDoc.Name = "MI_SaveDoc";
            MI_CloseDoc.Name = "MI_CloseDoc";
            PM_DocTab_CloseOthers.Name = "PM_DocTab_CloseOthers";
            PM_DocTab_LocateListItem.Name = "PM_DocTab_LocateListItem";
            CMI_ExportDocument.Name = "CMI_ExportDocument";
            MI_SaveTask.Name = "MI_SaveTask";
            MI_CloseTask.Name = "MI_CloseTask";
            PM_TaskTab_CloseOthers.Name = "PM_TaskTab_CloseOthers";
            PM_TaskTab_LocateListItem.Name = "PM_TaskTab_LocateListItem";
            CMI_ExportTask.Name = "CMI_ExportTask";
            PM_TaskTab_SaveLayout.Name = "PM_TaskTab_SaveLayout";
            MI_SaveDiary.Name = "MI_SaveDiary";
            MI_CloseDiary.Name = "MI_CloseDiary";
            MI_CloseDiaryOthers.Name = "MI_CloseDiaryOthers";
            CMI_ExportDiary.Name = "CMI_ExportDiary";
            PM_DiaryTab_SaveLayout.Name = "PM_DiaryTab_SaveLayout";
            MI_AddDiary.Name = "MI_AddDiary";
            MI_ModifyDiary.Name = "MI_ModifyDiary";
            MI_DeleteDiary.Name = "MI_DeleteDiary";
            MI_AddTaskDiary.Name = "MI_AddTaskDiary";
            MI_DeleteTaskDiary.Name = "MI_DeleteTaskDiary";
            PM_TaskDiaryList_Refresh.Name = "PM_TaskDiaryList_Refresh";
            // PM_TaskDiaryList_GoTask
            PM_TaskDiaryList_GoTask.Text = "Go to Task";
            PM_TaskDiaryList_GoTask.Name = "PM_TaskDiaryList_GoTask";
            PM_Editor_Undo.Name = "PM_Editor_Undo";
            PM_Editor_Redo.Name = "PM_Editor_Redo";
            PM_Editor_Save.Name = "PM_Editor_Save";
            CM_NotifyIcon_ShowMainWindow.Name = "CM_NotifyIcon_ShowMainWindow";
            MI_ModifyDoc.Name = "MI_ModifyDoc";
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            CM_NotifyIcon_Options.Name = "CM_NotifyIcon_Options";
            CM_NotifyIcon_TakeARest.Name = "CM_NotifyIcon_TakeARest";
            CM_NotifyIcon_Exit.Name = "CM_NotifyIcon_Exit";
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator21.Name = "toolStripSeparator21";
            toolStripSeparator22.Name = "toolStripSeparator22";
            toolStripSeparator23.Name = "toolStripSeparator23";
            toolStripSeparator24.Name = "toolStripSeparator24";
            toolStripSeparator25.Name = "toolStripSeparator25";
            toolStripSeparator26.Name = "toolStripSeparator26";
            toolStripSeparator27.Name = "toolStripSeparator27";
            toolStripSeparator28.Name = "toolStripSeparator28";
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator_1.Name = "toolStripSeparator_1";
            PM_TaskDiaryList_sep1.Name = "PM_TaskDiaryList_sep1";
            toolStripSeparator_DocNoHidden.Name = "toolStripSeparator_DocNoHidden";
            toolStripSeparator_TaskNoHidden.Name = "toolStripSeparator_TaskNoHidden";
            // notifyIconMain
            notifyIconMain.ContextMenuStrip = CM_NotifyIcon;
            notifyIconMain.Icon = Properties.Resources.HopNotes1;
            // MainForm
            ClientSize = new Size(1200, 720);
            Controls.Add(panelFill);
            Controls.Add(splitterMain);
            Controls.Add(tabCtrlLeft);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            Controls.Add(statusStrip);
            Icon = Properties.Resources.HopNotes1;
            MainMenuStrip = menuStrip;
            Name = "MainForm";
            // events
            Load += new System.EventHandler(MainForm_Load);
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
            MI_AddNoteDB.Click += new System.EventHandler(MI_AddNoteDB_Click);
            MM_File_OpenDatabase.Click += new System.EventHandler(MI_SwitchNoteDB_Click);
            MainMI_AddDiary.Click += new System.EventHandler(MainMI_AddDiary_Click);
            MM_View_TodayDiary.Click += new System.EventHandler(toolBtnTodayDiary_Click);
            MM_File_NewTask.Click += new System.EventHandler(MM_File_NewTask_Click);
            MM_File_NewDoc.Click += new System.EventHandler(MM_File_NewDoc_Click);
            MainMI_SaveContent.Click += new System.EventHandler(btnSaveContent_Click);
            MI_File_Exit.Click += new System.EventHandler(exitToolStripMenuItem_Click);
            MI_Undo.Click += new System.EventHandler(MI_Undo_Click);
            MI_Redo.Click += new System.EventHandler(MI_Redo_Click);
            MI_Cut.Click += new System.EventHandler(MI_Cut_Click);
            MI_Copy.Click += new System.EventHandler(MI_Copy_Click);
            MI_Paste.Click += new System.EventHandler(MI_Paste_Click);
            MI_Delete.Click += new System.EventHandler(MI_Delete_Click);
            MI_SelectAll.Click += new System.EventHandler(MI_SelectAll_Click);
            MainMI_Uppercase.Click += new System.EventHandler(MainMI_Uppercase_Click);
            MainMI_Lowercase.Click += new System.EventHandler(MainMI_Lowercase_Click);
            MainMI_Base64Encode.Click += new System.EventHandler(MainMI_Base64Encode_Click);
            MainMI_Base64Decode.Click += new System.EventHandler(MainMI_Base64Decode_Click);
            MainMI_MD5.Click += new System.EventHandler(MainMI_MD5_Click);
            MM_Edit_FindReplace.Click += new System.EventHandler(MM_Edit_Find_Click);
            MainMI_AlwaysTop.Click += new System.EventHandler(MainMI_AlwaysTop_Click);
            MainMI_DiaryView.Click += new System.EventHandler(MainMI_DiaryView_Click);
            MainMI_TaskView.Click += new System.EventHandler(MainMI_TaskView_Click);
            MainMI_DocumentView.Click += new System.EventHandler(MainMI_DocumentView_Click);
            MainMI_StatusBarView.Click += new System.EventHandler(MainMI_StatusBarView_Click);
            MM_Insert_DateTime.Click += new System.EventHandler(MM_Insert_DateTime_Click);
            MM_Insert_Picture.Click += new System.EventHandler(MM_Insert_Picture_Click);
            MM_Insert_HyperLink.Click += new System.EventHandler(MM_Insert_HyperLink_Click);
            MM_Insert_TaskLink.Click += new System.EventHandler(MM_Insert_TaskLink_Click);
            MM_Insert_DocumentLink.Click += new System.EventHandler(MM_Insert_DocumentLink_Click);
            MM_Insert_GUIDs.Click += new System.EventHandler(MM_Insert_GUIDs_Click);
            MI_Options.Click += new System.EventHandler(MI_Options_Click);
            MM_Tools_Reminders.Click += new System.EventHandler(MM_Tools_Reminders_Click);
            MM_Tools_TakeARest.Click += new System.EventHandler(MM_Tools_TakeARest_Click);
            MM_Tools_SystemTray.Click += new System.EventHandler(MM_Tools_SystemTray_Click);
            MI_HelpContents.Click += new System.EventHandler(MI_HelpContents_Click);
            MI_About.Click += new System.EventHandler(MI_AboutHopNotes_Click);
            MI_CheckUpdate.Click += new System.EventHandler(MI_CheckUpdate_Click);
            MI_Help_Register.Click += new System.EventHandler(MI_Help_Register_Click);
            toolStrip.Paint += new PaintEventHandler(toolStrip_Paint);
            toolBtnNewDiary.Click += new System.EventHandler(toolBtnNewDiary_Click);
            toolBtnTodayDiary.Click += new System.EventHandler(toolBtnTodayDiary_Click);
            btnSaveContent.Click += new System.EventHandler(btnSaveContent_Click);
            btnUndo.Click += new System.EventHandler(MI_Undo_Click);
            btnRedo.Click += new System.EventHandler(MI_Redo_Click);
            btnCut.Click += new System.EventHandler(MI_Cut_Click);
            btnCopy.Click += new System.EventHandler(MI_Copy_Click);
            btnPaste.Click += new System.EventHandler(MI_Paste_Click);
            CmbBoxFonts.SelectedIndexChanged += new System.EventHandler(CmbBoxFonts_SelectedIndexChanged);
            CmbFontSize.SelectedIndexChanged += new System.EventHandler(CmbFontSize_SelectedIndexChanged);
            btnBold.Click += new System.EventHandler(btnBold_Click);
            btnItalic.Click += new System.EventHandler(btnItalic_Click);
            btnUnderline.Click += new System.EventHandler(btnUnderline_Click);
            btnIncreaseFontSize.Click += new System.EventHandler(btnIncreaseFontSize_Click);
            btnDecreaseFontSize.Click += new System.EventHandler(btnDecreaseFontSize_Click);
            toolBtnForeColorPanel.Click += new System.EventHandler(toolBtnForeColorPanel_Click);
            toolBtnBackColorPanel.Click += new System.EventHandler(toolBtnBackColorPanel_Click);
            btnToggleBullets.Click += new System.EventHandler(btnToggleBullets_Click);
            btnDecreaseIndentation.Click += new System.EventHandler(btnDecreaseIndentation_Click);
            btnIncreaseIndentation.Click += new System.EventHandler(btnIncreaseIndentation_Click);
            btnAlignLeft.Click += new System.EventHandler(btnAlignLeft_Click);
            btnAlignCenter.Click += new System.EventHandler(btnAlignCenter_Click);
            btnAlignRight.Click += new System.EventHandler(btnAlignRight_Click);
            toolBtnDiaryView.Click += new System.EventHandler(MainMI_DiaryView_Click);
            toolBtnTaskView.Click += new System.EventHandler(MainMI_TaskView_Click);
            toolBtnDocView.Click += new System.EventHandler(MainMI_DocumentView_Click);
            toolBtnOptions.Click += new System.EventHandler(MI_Options_Click);
            TS_DBOptions_OpenInExplore.Click += new System.EventHandler(TS_DBOptions_OpenInExplore_Click);
            tabCtrlLeft.SelectedIndexChanged += new System.EventHandler(tabCtrlLeft_SelectedIndexChanged);
            TS_Diary.Paint += new PaintEventHandler(TS_Diary_Paint);
            TS_Diary_Today.Click += new System.EventHandler(TS_Diary_Today_Click);
            flowPanelDiary.ClientSizeChanged += new System.EventHandler(flowPanelDiary_ClientSizeChanged);
            TS_TaskCatalog.Paint += new PaintEventHandler(TS_TaskCatalog_Paint);
            TSB_TaskCatalog_CollapseAll.Click += new System.EventHandler(TSB_TaskCatalog_CollapseAll_Click);
            TSB_TaskCatalog_ExpandAll.Click += new System.EventHandler(TSB_TaskCatalog_ExpandAll_Click);
            TVTaskCatalog.AfterSelect += new TreeViewEventHandler(TVTaskCatalog_AfterSelect);
            TVTaskCatalog.BeforeExpand += new TreeViewCancelEventHandler(TVTaskCatalog_BeforeExpand);
            TVTaskCatalog.MouseDown += new MouseEventHandler(TVTaskCatalog_MouseDown);
            TVTaskCatalog.KeyDown += new KeyEventHandler(TVTaskCatalog_KeyDown);
            TS_DocumentCatalog.Paint += new PaintEventHandler(TS_DocumentCatalog_Paint);
            TSB_DocumentCatalog_CollapseAll.Click += new System.EventHandler(TSB_DocumentCatalog_CollapseAll_Click);
            TSB_DocumentCatalog_ExpandAll.Click += new System.EventHandler(TSB_DocumentCatalog_ExpandAll_Click);
            TVDocCatalog.AfterSelect += new TreeViewEventHandler(TVDocCatalog_AfterSelect);
            TVDocCatalog.BeforeExpand += new TreeViewCancelEventHandler(TVDocCatalog_BeforeExpand);
            TVDocCatalog.MouseDown += new MouseEventHandler(TVDocCatalog_MouseDown);
            TVDocCatalog.KeyDown += new KeyEventHandler(TVDocCatalog_KeyDown);
            tabCtrlDoc.SelectedIndexChanged += new System.EventHandler(tabCtrlDoc_SelectedIndexChanged);
            tabCtrlDoc.MouseDoubleClick += new MouseEventHandler(tabCtrlDoc_MouseDoubleClick);
            tabCtrlDoc.MouseDown += new MouseEventHandler(tabCtrlDoc_MouseDown);
            tabCtrlTask.SelectedIndexChanged += new System.EventHandler(tabCtrlTask_SelectedIndexChanged);
            tabCtrlTask.MouseDoubleClick += new MouseEventHandler(tabCtrlTask_MouseDoubleClick);
            tabCtrlTask.MouseDown += new MouseEventHandler(tabCtrlTask_MouseDown);
            tabCtrlDiary.SelectedIndexChanged += new System.EventHandler(tabCtrlDiary_SelectedIndexChanged);
            tabCtrlDiary.MouseDoubleClick += new MouseEventHandler(tabCtrlDiary_MouseDoubleClick);
            tabCtrlDiary.MouseDown += new MouseEventHandler(tabCtrlDiary_MouseDown);
            toolBtnNewDoc.Click += new System.EventHandler(MM_File_NewDoc_Click);
            toolBtnDocFilter.Click += new System.EventHandler(btnShowDocFilterBar_Click);
            toolBtnDocSort.Click += new System.EventHandler(btnShowDocSortSetting_Click);
            TS_DocList_CloseAll.Click += new System.EventHandler(TS_DocList_CloseAll_Click);
            dgDoc.CellDoubleClick += new DataGridViewCellEventHandler(dgDoc_CellDoubleClick);
            dgDoc.CellMouseDown += new DataGridViewCellMouseEventHandler(dgDoc_CellMouseDown);
            dgDoc.KeyDown += new KeyEventHandler(dgDoc_KeyDown);
            dgDoc.KeyUp += new KeyEventHandler(dgDoc_KeyUp);
            panelDocFilterTitle.Paint += new PaintEventHandler(panelDocFilterTitle_Paint);
            btnDocFilterBarClosePanel.Click += new System.EventHandler(btnDocFilterBarClosePanel_Click);
            btnDoc_SearchDo.Click += new System.EventHandler(btnDoc_SearchDo_Click);
            panelDocSortBarTitle.Paint += new PaintEventHandler(panelDocSortBarTitle_Paint);
            btnDocSortBarClosePanel.Click += new System.EventHandler(btnDocSortBarClosePanel_Click);
            flowPanelDocSortItems.ClientSizeChanged += new System.EventHandler(flowPanelDocSortItems_ClientSizeChanged);
            panelDocSort_Title.MouseClick += new MouseEventHandler(panelDocSort_Title_MouseClick);
            panelDocSort_CreationDate.MouseClick += new MouseEventHandler(panelDocSort_CreationDate_MouseClick);
            panelDocSort_ModifiedDate.MouseClick += new MouseEventHandler(panelDocSort_ModifiedDate_MouseClick);
            btnDocSortMoveUp.Click += new System.EventHandler(btnDocSortMoveUp_Click);
            btnDocSortMoveDown.Click += new System.EventHandler(btnDocSortMoveDown_Click);
            btnDocSortApplyToList.Click += new System.EventHandler(btnDocSortApplyToList_Click);
            btnDocSortSaveSettings.Click += new System.EventHandler(btnDocSortSaveSettings_Click);
            btnDocSortLoadSettings.Click += new System.EventHandler(btnDocSortLoadSettings_Click);
            toolBtnNewTask.Click += new System.EventHandler(MM_File_NewTask_Click);
            toolBtnTaskFilter.Click += new System.EventHandler(btnShowTaskFilter_Click);
            toolBtnTaskSort.Click += new System.EventHandler(btnShowTaskSort_Click);
            TS_TaskList_CloseAll.Click += new System.EventHandler(TS_TaskList_CloseAll_Click);
            dgTask.CellDoubleClick += new DataGridViewCellEventHandler(dgTask_CellDoubleClick);
            dgTask.CellMouseDown += new DataGridViewCellMouseEventHandler(dgTask_CellMouseDown);
            dgTask.KeyDown += new KeyEventHandler(dgTask_KeyDown);
            dgTask.KeyUp += new KeyEventHandler(dgTask_KeyUp);
            panelTaskFilterBarTitle.Paint += new PaintEventHandler(panelTaskFilterBarTitle_Paint);
            btnTaskFilterClosePanel.Click += new System.EventHandler(btnTaskFilterClosePanel_Click);
            btnTask_SearchDo.Click += new System.EventHandler(btnTask_SearchDo_Click);
            panelTaskSortSettingsTitle.Paint += new PaintEventHandler(panelTaskSortSettingsTitle_Paint);
            btnTaskSortClosePanel.Click += new System.EventHandler(btnTaskSortClosePanel_Click);
            flowPanelTaskSortItems.ClientSizeChanged += new System.EventHandler(flowPanelTaskSortItems_ClientSizeChanged);
            panelTaskSort_Name.MouseClick += new MouseEventHandler(panelTaskSort_Name_MouseClick);
            panelTaskSort_Priority.MouseClick += new MouseEventHandler(panelTaskSort_Priority_MouseClick);
            panelTaskSort_State.MouseClick += new MouseEventHandler(panelTaskSort_State_MouseClick);
            panelTaskSort_Progress.MouseClick += new MouseEventHandler(panelTaskSort_Progress_MouseClick);
            panelTaskSort_Start.MouseClick += new MouseEventHandler(panelTaskSort_Start_MouseClick);
            panelTaskSort_Finsh.MouseClick += new MouseEventHandler(panelTaskSort_Finsh_MouseClick);
            btnTaskSortMoveUp.Click += new System.EventHandler(btnTaskSortMoveUp_Click);
            btnTaskSortMoveDown.Click += new System.EventHandler(btnTaskSortMoveDown_Click);
            btnTaskSortApplyToList.Click += new System.EventHandler(btnTaskSortApplyToList_Click);
            btnTaskSortSaveSettings.Click += new System.EventHandler(btnTaskSortSaveSettings_Click);
            btnTaskSortLoadSettings.Click += new System.EventHandler(btnTaskSortLoadSettings_Click);
            PM_DocList.Opening += new System.ComponentModel.CancelEventHandler(PM_DocList_Opening);
            PM_TaskList.Opening += new System.ComponentModel.CancelEventHandler(PM_TaskList_Opening);
            MI_AddDocCatalog.Click += new System.EventHandler(MI_AddDocCatalog_Click);
            MI_AddChildDocCatalog.Click += new System.EventHandler(MI_AddChildDocCatalog_Click);
            MI_ModifyDocCatalog.Click += new System.EventHandler(MI_ModifyDocCatalog_Click);
            MI_MoveDocCatalog.Click += new System.EventHandler(MI_MoveDocCatalog_Click);
            PM_DocCatalog_MoveUp.Click += new System.EventHandler(PM_DocCatalog_MoveUp_Click);
            PM_DocCatalog_MoveDown.Click += new System.EventHandler(PM_DocCatalog_MoveDown_Click);
            MI_DeleteDocCatalog.Click += new System.EventHandler(MI_DeleteDocCatalog_Click);
            MI_RefreshDocCatalog.Click += new System.EventHandler(MI_RefreshDocCatalog_Click);
            MI_AddTaskRootCatalog.Click += new System.EventHandler(MI_AddTaskRootCatalog_Click);
            MI_AddChildTaskCatalog.Click += new System.EventHandler(MI_AddChildTaskCatalog_Click);
            MI_ModifyTasktCatalog.Click += new System.EventHandler(MI_ModifyTasktCatalog_Click);
            MI_MoveTaskCatalog.Click += new System.EventHandler(MI_MoveTaskCatalog_Click);
            PM_TaskCatalog_MoveUp.Click += new System.EventHandler(PM_TaskCatalog_MoveUp_Click);
            PM_TaskCatalog_MoveDown.Click += new System.EventHandler(PM_TaskCatalog_MoveDown_Click);
            MI_DeleteTaskCatalog.Click += new System.EventHandler(MI_DeleteTaskCatalog_Click);
            MI_RefreshTaskCatalog.Click += new System.EventHandler(MI_RefreshTaskCatalog_Click);
            PM_DocList_OpenDocument.Click += new System.EventHandler(PM_DocList_OpenDocument_Click);
            PM_DocList_Move.Click += new System.EventHandler(PM_DocList_Move_Click);
            PM_DocList_SetPassword.Click += new System.EventHandler(PM_DocList_SetPassword_Click);
            PM_DocList_RemovePassword.Click += new System.EventHandler(PM_DocList_RemovePassword_Click);
            MI_DeleteDoc.Click += new System.EventHandler(MI_DeleteDoc_Click);
            PM_TaskList_OpenTask.Click += new System.EventHandler(PM_TaskList_OpenTask_Click);
            MI_ModifyTask.Click += new System.EventHandler(MI_ModifyTask_Click);
            PM_TaskList_Move.Click += new System.EventHandler(PM_TaskList_Move_Click);
            PM_TaskList_AddReminder.Click += new System.EventHandler(PM_TaskList_AddReminder_Click);
            PM_TaskList_SetReminder.Click += new System.EventHandler(PM_TaskList_SetReminder_Click);
            PM_TaskList_RemoveReminder.Click += new System.EventHandler(PM_TaskList_RemoveReminder_Click);
            MI_DeleteTask.Click += new System.EventHandler(MI_DeleteTask_Click);
            MI_SaveDoc.Click += new System.EventHandler(MI_SaveDoc_Click);
            MI_CloseDoc.Click += new System.EventHandler(MI_CloseDoc_Click);
            PM_DocTab_CloseOthers.Click += new System.EventHandler(PM_DocTab_CloseOthers_Click);
            PM_DocTab_LocateListItem.Click += new System.EventHandler(PM_DocTab_LocateListItem_Click);
            CMI_ExportDocument.Click += new System.EventHandler(CMI_ExportDocument_Click);
            MI_SaveTask.Click += new System.EventHandler(MI_SaveTask_Click);
            MI_CloseTask.Click += new System.EventHandler(MI_CloseTask_Click);
            PM_TaskTab_CloseOthers.Click += new System.EventHandler(PM_TaskTab_CloseOthers_Click);
            PM_TaskTab_LocateListItem.Click += new System.EventHandler(PM_TaskTab_LocateListItem_Click);
            CMI_ExportTask.Click += new System.EventHandler(CMI_ExportTask_Click);
            PM_TaskTab_SaveLayout.Click += new System.EventHandler(PM_TaskTab_SaveLayout_Click);
            MI_SaveDiary.Click += new System.EventHandler(MI_SaveDiary_Click);
            MI_CloseDiary.Click += new System.EventHandler(MI_CloseDiary_Click);
            MI_CloseDiaryOthers.Click += new System.EventHandler(MI_CloseDiaryOthers_Click);
            CMI_ExportDiary.Click += new System.EventHandler(CMI_ExportDiary_Click);
            PM_DiaryTab_SaveLayout.Click += new System.EventHandler(PM_DiaryTab_SaveLayout_Click);
            MI_AddDiary.Click += new System.EventHandler(MI_AddDiary_Click);
            MI_ModifyDiary.Click += new System.EventHandler(MI_ModifyDiary_Click);
            MI_DeleteDiary.Click += new System.EventHandler(MI_DeleteDiary_Click);
            MI_AddTaskDiary.Click += new System.EventHandler(MI_AddTaskDiary_Click);
            MI_DeleteTaskDiary.Click += new System.EventHandler(MI_DeleteTaskDiary_Click);
            PM_TaskDiaryList_Refresh.Click += new System.EventHandler(PM_TaskDiaryList_Refresh_Click);
            PM_TaskDiaryList_GoTask.Click += new System.EventHandler(PM_TaskDiaryList_GoTask_Click);
            PM_Editor_Undo.Click += new System.EventHandler(PM_Editor_Undo_Click);
            PM_Editor_Redo.Click += new System.EventHandler(PM_Editor_Redo_Click);
            PM_Editor_Save.Click += new System.EventHandler(PM_Editor_Save_Click);
            CM_NotifyIcon_ShowMainWindow.Click += new System.EventHandler(CM_NotifyIcon_ShowMainWindow_Click);
            MI_ModifyDoc.Click += new System.EventHandler(MI_ModifyDocument_Click);
            cutToolStripMenuItem.Click += new System.EventHandler(MI_Cut_Click);
            copyToolStripMenuItem.Click += new System.EventHandler(MI_Copy_Click);
            pasteToolStripMenuItem.Click += new System.EventHandler(MI_Paste_Click);
            selectAllToolStripMenuItem.Click += new System.EventHandler(MI_SelectAll_Click);
            CM_NotifyIcon_Options.Click += new System.EventHandler(MI_Options_Click);
            CM_NotifyIcon_TakeARest.Click += new System.EventHandler(MM_Tools_TakeARest_Click);
            CM_NotifyIcon_Exit.Click += new System.EventHandler(exitToolStripMenuItem_Click);
            notifyIconMain.DoubleClick += new System.EventHandler(notifyIconMain_DoubleClick);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
