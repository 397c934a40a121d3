/*
 * Builds the main note-taking window in one constructor that prepares the environment, opens a
 * note database and then configures every control before the form is shown. Settings flow from
 * AppConfig, an INI cache file and Shell into the designer-created controls. Whether a database
 * could be opened is kept in onlyShowBaseInterface, which decides the constructor's last step. A
 * non-empty INIT/SD cache entry marks a first run; that run creates the per-version
 * application-data folder, extracts a default database and seeds it with base and demo data. The
 * process ends through Environment.Exit on a config failure, on a second instance when multiple
 * instances are not allowed, or when Shell.Init fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using HopNotes.Utils;
using HopNotes.Components;
using HopNotes.Common;
using HopNotes.Dao;
using HopNotes.Exceptions;

namespace HopNotes
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Copied from the constructor argument as the very first step, so the tray check later in
        /// the constructor reads the value that was passed in.
        /// </summary>
        public bool StartupToSystemTray = false;
        private AlarmClock alarmClock = null;
        private PopupRemindersForm popupRemindersForm = null;

        /// <summary>
        /// Starts as Normal, but the constructor overwrites it with whatever
        /// AppConfig.SetStartPosition returns, so the Normal default only lasts until that call.
        /// </summary>
        private FormWindowState BeforeToSystemTray = FormWindowState.Normal;
        private Button CurLabelDiaryDay = null;

        private RichTextBoxEx CurRichTextBox = null;
        private FindForm findForm = null;
        private RichTextBox tmpRichTextBox = null;
        private Dictionary<string, string> TaskCatalogPaths = new Dictionary<string, string>();
        private Dictionary<string, string> DocCatalogPaths = new Dictionary<string, string>();
        /// <summary>
        /// Field initializers run before the constructor body, so both data-access objects exist
        /// before any database connection below is opened or checked.
        /// </summary>
        private TaskDao taskDao = new TaskDao();
        private DocDao documentDao = new DocDao();

        private string locateDocItemID = "";
        private string locateTaskItemID = "";
        /// <summary>
        /// Set when the user cancels the start-password dialog or declines to pick another database
        /// after a failed connection. At the end of the constructor it selects
        /// ActiveInterface(false) instead of starting reminders and calling ResetInterfaceByDB.
        /// </summary>
        private bool onlyShowBaseInterface = false;
        /// <summary>
        /// Two-level maps whose outer key is a group name. The constructor registers group1 and
        /// group3 through ToolStripButton_SetGroup and group2 through ToolStripMenuItem_SetGroup.
        /// Each inner dictionary maps a string to a control of the matching type.
        /// </summary>
        private Dictionary<string, Dictionary<string, ToolStripButton>> ToolStripButtonGroupNames = new Dictionary<string, Dictionary<string, ToolStripButton>>();
        private Dictionary<string, Dictionary<string, ToolStripMenuItem>> ToolStripMenuItemGroupNames = new Dictionary<string, Dictionary<string, ToolStripMenuItem>>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts the main window. When startupToSystemTray is true the form comes up hidden from the taskbar,
        /// fully transparent, so only the tray icon shows. Setup runs in a fixed order: environment
        /// and config, single-instance check, Shell.Init, designer controls, database open, then
        /// strings, lists, styles, and reminders last.
        /// </summary>
        public MainForm(bool startupToSystemTray)
        {
            StartupToSystemTray = startupToSystemTray;

            bool isFirstRun = false;
            // A non-empty INIT/SD value in the cache INI marks a first run, and the value itself
            // is handed on to RegistryUtil.InitSetupDate. A null or empty value, meaning the key
            // was already cleared, means a normal start.
            string AssemblyFileVersion = OSUtil.GetIniString("INIT", "SD", AppConfig.CacheIniPath);
            if (AssemblyFileVersion != null && AssemblyFileVersion != "")
            {
                isFirstRun = true;
            }
            
            #region 环境初始化
            try
            {
                if (isFirstRun == true)
                {
                    // The first argument is AppInfo.AssemblyFileVersion and the second is the
                    // local variable holding the INI SD value; the two only share a name.
                    HopNotes.Utils.RegistryUtil.InitSetupDate(AppInfo.AssemblyFileVersion, AssemblyFileVersion);

                    // Once this line runs, every later start takes the else branch below, even if
                    // a later step in this block fails.
                    OSUtil.SetIniString("INIT", "SD", "", AppConfig.CacheIniPath);

                    // Creates the two folder levels separately: first the AssemblyTitle folder
                    // under the roaming application-data folder, then a subfolder named after the
                    // file version, so each version gets its own folder.
                    string appPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + AppInfo.AssemblyTitle;
                    if (Directory.Exists(appPath) == false)
                        Directory.CreateDirectory(appPath);
                    appPath = appPath + "\\" + AppInfo.AssemblyFileVersion;
                    if (Directory.Exists(appPath) == false)
                        Directory.CreateDirectory(appPath);

                    
                    // On the first run, config is initialised only after the folders exist and the
                    // SD flag is cleared. A failure shows the formatted warning and ends the
                    // process.
                    if ( ! AppConfig.Init())
                    {
                        MessageBox.Show(
                            string.Format(Shell.UI_String.MSG_WARN_CONFIG_PROBLEM, AppInfo.AssemblyTitle),
                            AppInfo.AssemblyTitle,
                            MessageBoxButtons.OK);

                        Environment.Exit(0);
                        return;
                    }

                    // Extracts the bundled default database to AppConfig.DefaultHdb before the
                    // connection attempt below, which opens that same path.
                    Shell.ExtractDefaultDBFile(AppConfig.DefaultHdb);

                    // A language left in the cache INI is applied once. en and cn set English or
                    // Chinese; any other non-empty value sets no language but is still cleared. In
                    // all non-empty cases the UI font is reset to the system menu font.
                    string langFromCache = OSUtil.GetIniString("INIT", "Lang", AppConfig.CacheIniPath);
                    if (langFromCache != null && langFromCache != "")
                    {
                        if (langFromCache == "en")
                            AppConfig.SetLanguage(AppConfig.LANG_English);
                        else if(langFromCache == "cn")
                            AppConfig.SetLanguage(AppConfig.LANG_Chinese);

                        OSUtil.SetIniString("INIT", "Lang", "", AppConfig.CacheIniPath);
                        AppConfig.UI.SetFontName(SystemFonts.MenuFont.Name, true);
                    }

                    // Opens the default database with an empty password. Only on success is it
                    // added to history and rebuilt: all data is erased, then base data is created,
                    // then demo data, in that order. If the connection fails, the first run
                    // continues without seeding.
                    if (SQLiteHelper.InitConnection(AppConfig.DefaultHdb, ""))
                    {
                        AppConfig.DB.AddHistoryPath(AppConfig.DefaultHdb);
                        // 默认库连接成功之后才数据初始化
                        MainDao mainDao = new MainDao();
                        mainDao.EraseAllData();
                        mainDao.InitBase();
                        mainDao.InitDemo();
                    }
                }
                else
                {
                    // Normal start: only config initialisation runs, and a failure ends the
                    // process the same way as on the first run.
                    if (!AppConfig.Init())
                    {
                        MessageBox.Show(
                            string.Format(Shell.UI_String.MSG_WARN_CONFIG_PROBLEM, AppInfo.AssemblyTitle),
                            AppInfo.AssemblyTitle,
                            MessageBoxButtons.OK);

                        Environment.Exit(0);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from either branch is shown by its message text and ends the
                // process before the single-instance check is reached.
                MessageBox.Show(ex.Message, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
                Environment.Exit(0);
            }

            // 防止同时运行两个 Hopnotes 实例
            Process proc = RunningInstance();
            // When another instance is running and AppConfig disallows multiple instances, that
            // instance's main window is asked to show and come to the foreground, then this
            // process exits. If multiple instances are allowed, startup simply continues.
            if (proc != null)
            {
                if (!AppConfig.GetAllowMultiApp())
                {
                    ShowWindow(proc.MainWindowHandle, 9);
                    SetForegroundWindow(proc.MainWindowHandle);
                    Environment.Exit(0);
                }
            }
            
            // 运行环境 Initialize

            if (!Shell.Init())
            {
                // Shell.Init must succeed before the designer controls are built; on failure the
                // process exits without showing a message here.
                Environment.Exit(0);
            }
            #endregion

            
            // Designer controls come into existence only here, so every control access in the rest
            // of the constructor depends on this call. The password dialog below also uses this
            // form as its owner.
            InitializeComponent(); 


            string[] dbInfo;
            try
            {
                // dbInfo[0] is used as the database path and dbInfo[1] as the second argument to
                // InitConnection, so the array must have both entries.
                dbInfo = AppConfig.DB.GetDBPath();
                // With a start password configured, no connection is attempted in this branch. Any
                // dialog result other than OK leaves the form in the reduced interface.
                if (AppConfig.DB.GetStartPassword())
                {
                    OpenDatabaseForm enterPWForm = new OpenDatabaseForm();
                    // The path box is filled from the stored setting and the password box is
                    // cleared, so only the password has to be typed. ShowIcon and ShowInTaskbar
                    // let the dialog stand on its own while the main form is not yet shown.
                    enterPWForm.txtDBPath.Text = dbInfo[0];
                    enterPWForm.txtPassword.Text = "";
                    enterPWForm.ShowIcon = true;
                    enterPWForm.ShowInTaskbar = true;
                    if (enterPWForm.ShowDialog(this) != DialogResult.OK)
                    {
                        onlyShowBaseInterface = true;
                    }
                }
                else
                {
                    // Without a start password, the stored path and password are tried directly.
                    // On failure the user may pick another database through ShowSwitchDBNoteForm,
                    // which leaves onlyShowBaseInterface false; declining switches to the reduced
                    // interface. On success the path is added to the history list.
                    if (!SQLiteHelper.InitConnection(dbInfo[0], dbInfo[1]))
                    {
                        if (MessageBox.Show(HopNotes.Shell.UI_String.MSG_INFO_NOTEDB_IS_INVALID, AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            OpenDatabaseForm form = new OpenDatabaseForm();
                            form.ShowIcon = true;
                            form.ShowInTaskbar = true;
                            ShowSwitchDBNoteForm(form, null);
                        }
                        else
                            onlyShowBaseInterface = true;
                    }
                    else
                    {
                        AppConfig.DB.AddHistoryPath(dbInfo[0]);
                    }
                }
            }
            catch (UserException ex)
            {
                // Only UserException is handled here, by showing its message and ending the
                // process. Other exception types propagate out of the constructor.
                MessageBox.Show(ex.Message, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
                Environment.Exit(0);
            }

            // The colour panel is created hidden and parented to the form. CommonUtil.SetFormStyle
            // then applies the configured UI font name and size to the whole form.
            panelColor = new ColorPanel();
            panelColor.Parent = this;
            panelColor.Visible = false;
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // Only the taskbar entry and opacity change here; the form's Visible property is not
            // touched.
            if (StartupToSystemTray) {
                ShowInTaskbar = false;
                Opacity = 0;
            }

            // SetStartPosition returns the window state to restore to when leaving the system tray.
            BeforeToSystemTray = AppConfig.SetStartPosition(this);

            // The tray icon tooltip copies the window title, so both show the product name
            // supplied by Shell.
            this.Text = Shell.GetProductionName();
            notifyIconMain.Text = this.Text;

            // 注册版本，隐藏 菜单项 - 注册
            if (Shell.VerifyAuthorization() == Shell.VERIFY_REGISTERED)
                MI_Help_Register.Visible = false;
            else
                MI_Help_Register.Visible = true;

            // 日记视图没有闪动问题 
            flowPanelDiary.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(flowPanelDiary, true, null);

            // DoubleBuffered is a protected member of Control, which is why the line above sets it
            // through reflection with NonPublic binding flags. The loop then adds twelve month
            // panels in order, each built by CreateDiaryMonthPanel.
            for (int i = 1; i <= 12; i++)
            {
                flowPanelDiary.Controls.Add(CreateDiaryMonthPanel());
             }

            #region 字符串资源
            // Every Text and ToolTipText in this region is read from Shell.UI_String. Several
            // controls share one string; for example, the editor context menu reuses the Edit menu
            // entries.
            MM_File.Text = Shell.UI_String.MENU_FILE_TEXT;
            MI_AddNoteDB.Text = Shell.UI_String.MENU_FILE_ADDNOTEDB_TEXT;
            MM_File_OpenDatabase.Text = Shell.UI_String.MENU_FILE_OPENDATABASE_TEXT;
            MM_File_RecentOpenedDB.Text = Shell.UI_String.MENU_FILE_RECENT_OPENED_DB_TEXT;
            MainMI_AddDiary.Text = Shell.UI_String.MENU_FILE_ADDDIARY_TEXT;
            MM_View_TodayDiary.Text = Shell.UI_String.MENU_FILE_TODAYDIARY_TEXT;
            MM_File_NewTask.Text = Shell.UI_String.MENU_FILE_NEWTASK_TEXT;
            MM_File_NewDoc.Text = Shell.UI_String.MENU_FILE_NEWDOC_TEXT;
            MainMI_SaveContent.Text = Shell.UI_String.MENU_FILE_SAVE_TEXT;
            MI_File_Exit.Text = Shell.UI_String.MENU_FILE_EXIT_TEXT;

            MainMI_Edit.Text = Shell.UI_String.MENU_EDIT_TEXT;
            MI_Undo.Text = Shell.UI_String.MENU_EDIT_UNDO_TEXT;
            MI_Redo.Text = Shell.UI_String.MENU_EDIT_REDO_TEXT;
            MI_Cut.Text = Shell.UI_String.MENU_EDIT_CUT_TEXT;
            MI_Copy.Text = Shell.UI_String.MENU_EDIT_COPY_TEXT;
            MI_Paste.Text = Shell.UI_String.MENU_EDIT_PASTE_TEXT;
            MI_Delete.Text = Shell.UI_String.MENU_EDIT_DELETE_TEXT;
            MI_SelectAll.Text = Shell.UI_String.MENU_EDIT_SELECTALL_TEXT;
            MI_Convert.Text = Shell.UI_String.MENU_EDIT_CONVERT_TEXT;
            MM_Edit_FindReplace.Text = Shell.UI_String.MENU_EDIT_FINDREPLACE_TEXT;
            // 富文本框菜单项
            cutToolStripMenuItem.Text = Shell.UI_String.MENU_EDIT_CUT_TEXT;
            copyToolStripMenuItem.Text = Shell.UI_String.MENU_EDIT_COPY_TEXT;
            pasteToolStripMenuItem.Text = Shell.UI_String.MENU_EDIT_PASTE_TEXT;
            selectAllToolStripMenuItem.Text = Shell.UI_String.MENU_EDIT_SELECTALL_TEXT;
            MainMI_Uppercase.Text = Shell.UI_String.MENU_EDIT_CONVERT_UPPERCASE_TEXT;
            MainMI_Lowercase.Text = Shell.UI_String.MENU_EDIT_CONVERT_LOWERCASE_TEXT;
            MainMI_Base64Encode.Text = Shell.UI_String.MENU_EDIT_CONVERT_BASE64ENCODE_TEXT;
            MainMI_Base64Decode.Text = Shell.UI_String.MENU_EDIT_CONVERT_BASE64DECODE_TEXT;
            MainMI_MD5.Text = Shell.UI_String.MENU_EDIT_CONVERT_MD5_TEXT;

            MainMI_View.Text = Shell.UI_String.MENU_VIEW_TEXT;
            MainMI_AlwaysTop.Text = Shell.UI_String.MENU_VIEW_ALWAYSTOP_TEXT;
            // Unlike the neighbouring items, this one also gets an image, starting with the
            // IMG16_NoTopmost resource.
            MainMI_AlwaysTop.Image = Properties.Resources.IMG16_NoTopmost;
            MainMI_DiaryView.Text = Shell.UI_String.MENU_VIEW_DIARYVIEW_TEXT;
            MainMI_TaskView.Text = Shell.UI_String.MENU_VIEW_TASKVIEW_TEXT;
            MainMI_DocumentView.Text = Shell.UI_String.MENU_VIEW_DOCUMENTVIEW_TEXT;
            MainMI_StatusBarView.Text = Shell.UI_String.MENU_VIEW_STATUSBAR_TEXT;
            MI_UILanguages.Text = Shell.UI_String.MENU_VIEW_UILANGUAGE_TEXT;
            MM_Insert.Text = Shell.UI_String.MENU_INSERT_TEXT;
            MM_Insert_DateTime.Text = Shell.UI_String.MENU_INSERT_DATETIME;
            MM_Insert_Picture.Text = Shell.UI_String.MENU_INSERT_PICTURE;
            MM_Insert_HyperLink.Text = Shell.UI_String.MENU_INSERT_HYPERLINK;
            MM_Insert_TaskLink.Text = Shell.UI_String.MENU_INSERT_LINKTASK;
            MM_Insert_DocumentLink.Text = Shell.UI_String.MENU_INSERT_LINKDOCUMENT;

            MainMI_Tools.Text = Shell.UI_String.MENU_TOOLS_TEXT;
            MI_Options.Text = Shell.UI_String.MENU_TOOLS_OPTIONS_TEXT;
            MM_Tools_Reminders.Text = Shell.UI_String.MENU_TOOLS_REMINDERS_TEXT;
            MM_Tools_TakeARest.Text = Shell.UI_String.MENU_TOOLS_TAKEAREST_TEXT;
            MM_Tools_SystemTray.Text = Shell.UI_String.MENU_TOOLS_SYSTEMTRAY_TEXT;

            MM_Help.Text = Shell.UI_String.MENU_HELP_TEXT;
            MI_About.Text = Shell.UI_String.MENU_HELP_ABOUT_TEXT;
            MI_HelpContents.Text = Shell.UI_String.MENU_HELP_CONTENTS_TEXT;
            MI_CheckUpdate.Text = Shell.UI_String.MENU_HELP_CHECKUPDATE_TEXT;
            MI_Help_Register.Text = Shell.UI_String.MENU_HELP_REGISTER_TEXT;

            MI_AddDocCatalog.Text = Shell.UI_String.CMENU_MAIN_ADDDOCCATALOG_TEXT;
            MI_AddChildDocCatalog.Text = Shell.UI_String.CMENU_MAIN_ADDCHILDDOCCATALOG_TEXT;
            MI_ModifyDocCatalog.Text = Shell.UI_String.CMENU_MAIN_MODIFYDOCCATALOG_TEXT;
            MI_MoveDocCatalog.Text = Shell.UI_String.CMENU_MAIN_MOVEDOCCATALOG_TEXT;
            MI_DeleteDocCatalog.Text = Shell.UI_String.CMENU_MAIN_DELETEDOCCATALOG_TEXT;
            MI_RefreshDocCatalog.Text = Shell.UI_String.CMENU_MAIN_REFRESHDOCCATALOG_TEXT;
            PM_DocCatalog_MoveUp.Text = Shell.UI_String.CMENU_MAIN_CATALOG_MOVEUP_TEXT;
            PM_DocCatalog_MoveDown.Text = Shell.UI_String.CMENU_MAIN_CATALOG_MOVEDOWN_TEXT;

            MI_SaveDoc.Text = Shell.UI_String.CMENU_MAIN_SAVEDOC_TEXT;
            MI_CloseDoc.Text = Shell.UI_String.CMENU_MAIN_CLOSEDOC_TEXT;
            CMI_ExportDocument.Text = Shell.UI_String.CMENU_MAIN_EXPORTDOC_TEXT;
            MI_ModifyDoc.Text = Shell.UI_String.CMENU_MAIN_MODIFYDOC_TEXT;
            PM_DocList_SetPassword.Text = Shell.UI_String.CMENU_MAIN_SET_PASSWORD_TEXT;
            PM_DocList_RemovePassword.Text = Shell.UI_String.CMENU_MAIN_REMOVE_PASSWORD_TEXT;
            PM_DocList_Move.Text = Shell.UI_String.CMENU_MAIN_MOVEDOC_TEXT;
            MI_DeleteDoc.Text = Shell.UI_String.CMENU_MAIN_DELETEDOC_TEXT;
            PM_DocTab_CloseOthers.Text = Shell.UI_String.CMENU_DOCTAB_CLOSEOTHERS_TEXT;
            PM_DocTab_LocateListItem.Text = Shell.UI_String.CMENU_DOCTAB_LOCATE_LISTITEM_TEXT;

            MI_AddTaskRootCatalog.Text = Shell.UI_String.CMENU_MAIN_ADDTASKROOTCATALOG_TEXT;
            MI_AddChildTaskCatalog.Text = Shell.UI_String.CMENU_MAIN_ADDCHILDTASKCATALOG_TEXT;
            MI_ModifyTasktCatalog.Text = Shell.UI_String.CMENU_MAIN_MODIFYTASKTCATALOG_TEXT;
            MI_MoveTaskCatalog.Text = Shell.UI_String.CMENU_MAIN_MOVETASKCATALOG_TEXT;
            MI_DeleteTaskCatalog.Text = Shell.UI_String.CMENU_MAIN_DELETETASKCATALOG_TEXT;
            MI_RefreshTaskCatalog.Text = Shell.UI_String.CMENU_MAIN_REFRESHTASKCATALOG_TEXT;
            PM_TaskCatalog_MoveUp.Text = Shell.UI_String.CMENU_MAIN_CATALOG_MOVEUP_TEXT;
            PM_TaskCatalog_MoveDown.Text = Shell.UI_String.CMENU_MAIN_CATALOG_MOVEDOWN_TEXT;
            this.TS_DBOptions_OpenInExplore.Text = HopNotes.Shell.UI_String.PMENU_DBOPTIONS_OPENINEXPLORER;

            TSB_DocumentCatalog_ExpandAll.Text = Shell.UI_String.MENU_PM_DOCCATALOG_EXPANDALL_TEXT;
            TSB_DocumentCatalog_CollapseAll.Text = Shell.UI_String.MENU_PM_DOCCATALOG_COLLAPSEALL_TEXT;
            TSB_TaskCatalog_ExpandAll.Text = Shell.UI_String.MENU_PM_TASKCATALOG_EXPANDALL_TEXT;
            TSB_TaskCatalog_CollapseAll.Text = Shell.UI_String.MENU_PM_TASKCATALOG_COLLAPSEALL_TEXT;
            MI_SaveTask.Text = Shell.UI_String.CMENU_MAIN_SAVETASK_TEXT;
            MI_CloseTask.Text = Shell.UI_String.CMENU_MAIN_CLOSETASK_TEXT;
            CMI_ExportTask.Text = Shell.UI_String.CMENU_MAIN_EXPORTTASK_TEXT;
            MI_ModifyTask.Text = Shell.UI_String.CMENU_MAIN_MODIFYTASK_TEXT;
            PM_TaskList_Move.Text = Shell.UI_String.CMENU_MAIN_MOVETASK_TEXT;
            MI_DeleteTask.Text = Shell.UI_String.CMENU_MAIN_DELETETASK_TEXT;
            PM_TaskTab_CloseOthers.Text = Shell.UI_String.CMENU_TASKTAB_CLOSEOTHERS_TEXT;
            PM_TaskTab_LocateListItem.Text = Shell.UI_String.CMENU_TASKTAB_LOCATE_LISTITEM_TEXT;
            MI_AddTaskDiary.Text = Shell.UI_String.CMENU_MAIN_ADDTASKDIARY_TEXT;
            MI_DeleteTaskDiary.Text = Shell.UI_String.CMENU_MAIN_DELETETASKDIARY_TEXT;
            MI_AddDiary.Text = Shell.UI_String.CMENU_MAIN_ADDDIARY_TEXT;
            MI_ModifyDiary.Text = Shell.UI_String.CMENU_MAIN_MODIFYDIARY_TEXT;
            MI_DeleteDiary.Text = Shell.UI_String.CMENU_MAIN_DELETEDIARY_TEXT;
            MI_SaveDiary.Text = Shell.UI_String.CMENU_MAIN_SAVEDIARY_TEXT;
            MI_CloseDiary.Text = Shell.UI_String.CMENU_MAIN_CLOSEDIARY_TEXT;
            MI_CloseDiaryOthers.Text = Shell.UI_String.CMENU_DIARY_CLOSEOTHERS_TEXT;
            CMI_ExportDiary.Text = Shell.UI_String.CMENU_MAIN_EXPORTDIARY_TEXT;

            PM_DiaryTab_SaveLayout.Text = Shell.UI_String.CMENU_TAB_SAVE_LAYOUT_TEXT;
            PM_TaskTab_SaveLayout.Text = Shell.UI_String.CMENU_TAB_SAVE_LAYOUT_TEXT;

            tabPageDiaryCatalog.Text = Shell.UI_String.TABCATALOG_DIARY_TEXT;
            tabPageTaskCatalog.Text = Shell.UI_String.TABCATALOG_TASK_TEXT;
            tabPageDocCatalog.Text = Shell.UI_String.TABCATALOG_DOCUMENT_TEXT;
            lblDiaryCatalog.Text = Shell.UI_String.TABCATALOG_DIARY_TEXT;
            lblTaskCatalog.Text = Shell.UI_String.TABCATALOG_TASK_TEXT;
            lblDocumentCatalog.Text = Shell.UI_String.TABCATALOG_DOCUMENT_TEXT;

            tabPageTaskList.Text = Shell.UI_String.TABLIST_TASK_TEXT;
            tabPageDocList.Text = Shell.UI_String.TABLIST_DOCUMENT_TEXT;

            TSB_Diary_CurYear.ToolTipText = Shell.UI_String.TIP_DIARY_YEAR_FILTER;
            toolBtnNewDiary.ToolTipText = Shell.UI_String.MENU_FILE_ADDDIARY_TIPTEXT;
            toolBtnTodayDiary.ToolTipText = Shell.UI_String.MENU_FILE_TODAYDIARY_TIPTEXT;
            btnSaveContent.ToolTipText = Shell.UI_String.MENU_FILE_SAVE_TIPTEXT;
            
            btnUndo.ToolTipText = Shell.UI_String.MENU_EDIT_UNDO_TIPTEXT;
            btnRedo.ToolTipText = Shell.UI_String.MENU_EDIT_REDO_TIPTEXT;
            btnCut.ToolTipText = Shell.UI_String.MENU_EDIT_CUT_TIPTEXT;
            btnCopy.ToolTipText = Shell.UI_String.MENU_EDIT_COPY_TIPTEXT;
            btnPaste.ToolTipText = Shell.UI_String.MENU_EDIT_PASTE_TIPTEXT;
            btnBold.ToolTipText = Shell.UI_String.TOOL_BOLD_TEXT;
            btnItalic.ToolTipText = Shell.UI_String.TOOL_ITALIC_TEXT;
            btnUnderline.ToolTipText = Shell.UI_String.TOOL_UNDERLINE_TEXT;
            btnIncreaseFontSize.ToolTipText = Shell.UI_String.TOOL_INCREASEFONTSIZE_TEXT;
            btnDecreaseFontSize.ToolTipText = Shell.UI_String.TOOL_DECREASEFONTSIZE_TEXT;
            btnToggleBullets.ToolTipText = Shell.UI_String.TOOL_TOGGLEBULLETS_TEXT;
            btnIncreaseIndentation.ToolTipText = Shell.UI_String.TOOL_INCREASEINDENTATION_TEXT;
            btnDecreaseIndentation.ToolTipText = Shell.UI_String.TOOL_DECREASEINDENTATION_TEXT;
            btnAlignLeft.ToolTipText = Shell.UI_String.TOOL_ALIGNLEFT_TEXT;
            btnAlignCenter.ToolTipText = Shell.UI_String.TOOL_ALIGNCENTER_TEXT;
            btnAlignRight.ToolTipText = Shell.UI_String.TOOL_ALIGNRIGHT_TEXT;
            CmbBoxFonts.ToolTipText = Shell.UI_String.TOOL_FONTS_TEXT;
            CmbFontSize.ToolTipText = Shell.UI_String.TOOL_FONTSIZE_TEXT;
            toolBtnForeColorPanel.ToolTipText = Shell.UI_String.TOOL_FONTCOLOR_TEXT;
            toolBtnBackColorPanel.ToolTipText = Shell.UI_String.TOOL_BACKGROUNDCOLOR_TEXT;
            
            toolBtnOptions.ToolTipText = Shell.UI_String.MENU_TOOLS_OPTIONS_TOOLTEXT;
            toolBtnDiaryView.ToolTipText = Shell.UI_String.MENU_VIEW_DIARYVIEW_TIPTEXT;
            toolBtnTaskView.ToolTipText = Shell.UI_String.MENU_VIEW_TASKVIEW_TIPTEXT;
            toolBtnDocView.ToolTipText = Shell.UI_String.MENU_VIEW_DOCUMENTVIEW_TIPTEXT;

            toolBtnNewTask.ToolTipText = Shell.UI_String.BTN_NEWTASK_TEXT;
            // The task filter and sort buttons take their tooltips from the same BTN_SHOWDOC
            // strings that the document toolbar uses.
            toolBtnTaskFilter.ToolTipText = Shell.UI_String.BTN_SHOWDOCFILTER_TEXT;
            toolBtnTaskSort.ToolTipText = Shell.UI_String.BTN_SHOWDOCSORT_TEXT;
            
            PM_Editor_Undo.Text = Shell.UI_String.MENU_EDIT_UNDO_TEXT;
            PM_Editor_Redo.Text = Shell.UI_String.MENU_EDIT_REDO_TEXT;
            PM_Editor_Save.Text = Shell.UI_String.MENU_FILE_SAVE_TEXT;

            TS_TaskList_CloseAll.Text = Shell.UI_String.BTN_CLOSEALL_TEXT;
            PM_TaskList_OpenTask.Text = Shell.UI_String.CMENU_TASKLIST_OPENTASK_TEXT;
        
            lblTaskFilterBarTitle.Text = Shell.UI_String.LBL_TASKFILTER_TOPPANEL_TITLE;
            lblTaskSortSettingsTitle.Text = Shell.UI_String.LBL_TASKSORT_TOPPANEL_TITLE;
            btnTask_SearchDo.Text = Shell.UI_String.BTN_TASKFILTER_APPLYTOLIST_TEXT;
            btnTaskSortApplyToList.Text = Shell.UI_String.BTN_TASKSORT_APPLYTOLIST_TEXT;
            btnTaskSortSaveSettings.Text = Shell.UI_String.BTN_TASKSORT_SAVESETTINGS_TEXT;
            btnTaskSortLoadSettings.Text = Shell.UI_String.BTN_TASKSORT_LOADSETTINGS_TEXT;
            btnTaskSortMoveUp.Text = Shell.UI_String.BTN_TASKSORT_MOVEUP_TEXT;
            btnTaskSortMoveDown.Text = Shell.UI_String.BTN_TASKSORT_MOVEDOWN_TEXT;

            chkTaskFilter_Name.Text = Shell.UI_String.CHK_TASKFILTER_NAME_TEXT;
            chkTaskFilter_Group.Text = Shell.UI_String.CHK_TASKFILTER_GROUP_TEXT;
            chkTaskFilter_Priority.Text = Shell.UI_String.CHK_TASKFILTER_PRIORITY_TEXT;
            chkTaskFilter_Progress.Text = Shell.UI_String.CHK_TASKFILTER_PROGRESS_TEXT;
            chkTaskFilter_State.Text = Shell.UI_String.CHK_TASKFILTER_STATE_TEXT;
            chkTaskFilter_StartDate.Text = Shell.UI_String.CHK_TASKFILTER_STARTDATE_TEXT;
            chkTaskFilter_FinishDate.Text = Shell.UI_String.CHK_TASKFILTER_FINISHDATE_TEXT;
            lblTaskFilter_ProgressBetween.Text = Shell.UI_String.LBL_TASKFILTER_PRGS_BETWEEN_TEXT;
            lblTaskFilter_ProgressAnd.Text = Shell.UI_String.LBL_TASKFILTER_PRGS_AND_TEXT;
            lblTaskFilter_StartDateFrom.Text = Shell.UI_String.LBL_TASKFILTER_DTFROM_AND_TEXT;
            lblTaskFilter_StartDateTo.Text = Shell.UI_String.LBL_TASKFILTER_DTTO_AND_TEXT;
            lblTaskFilter_FinishDateFrom.Text = Shell.UI_String.LBL_TASKFILTER_DTFROM_AND_TEXT;
            lblTaskFilter_FinishDateTo.Text = Shell.UI_String.LBL_TASKFILTER_DTTO_AND_TEXT;
            
            chkTaskSort_Name.Text = Shell.UI_String.CHK_TASKSORT_ITEM_NAME_TEXT;
            chkTaskSort_Priority.Text = Shell.UI_String.CHK_TASKSORT_ITEM_PRIY_TEXT;
            chkTaskSort_State.Text = Shell.UI_String.CHK_TASKSORT_ITEM_STAT_TEXT;
            chkTaskSort_Progress.Text = Shell.UI_String.CHK_TASKSORT_ITEM_PRGS_TEXT;
            chkTaskSort_StartDate.Text = Shell.UI_String.CHK_TASKSORT_ITEM_STDT_TEXT;
            chkTaskSort_FinishDate.Text = Shell.UI_String.CHK_TASKSORT_ITEM_ENDT_TEXT;
            // Each sort combo is cleared and refilled with exactly two entries, ascending at index
            // 0 and descending at index 1. The SelectedIndex = 0 assignments further down rely on
            // that order.
            cmbTaskSort_Name.Items.Clear();
            cmbTaskSort_Name.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_ASCE);
            cmbTaskSort_Name.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_DESC);
            cmbTaskSort_Priority.Items.Clear();
            cmbTaskSort_Priority.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_ASCE);
            cmbTaskSort_Priority.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_DESC);
            cmbTaskSort_State.Items.Clear();
            cmbTaskSort_State.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_ASCE);
            cmbTaskSort_State.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_DESC);
            cmbTaskSort_Progress.Items.Clear();
            cmbTaskSort_Progress.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_ASCE);
            cmbTaskSort_Progress.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_DESC);
            cmbTaskSort_StartDate.Items.Clear();
            cmbTaskSort_StartDate.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_ASCE);
            cmbTaskSort_StartDate.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_DESC);
            cmbTaskSort_FinishDate.Items.Clear();
            cmbTaskSort_FinishDate.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_ASCE);
            cmbTaskSort_FinishDate.Items.Add(Shell.UI_String.LST_TASKSORT_ORDER_DESC);

            toolLblTaskCatalogPath.Text = Shell.UI_String.LBL_TASKLIST_CATALOGPATH_TEXT;
            toolLblTaskList_Total.Text = Shell.UI_String.LBL_TASKLIST_TOATAL_TEXT;
            dgTask_Col_Name.HeaderText = Shell.UI_String.COH_TASKLIST_CH_NAME;
            dgTask_Col_Group.HeaderText = Shell.UI_String.COH_TASKLIST_CH_GROUP;
            dgTask_Col_Priority.HeaderText = Shell.UI_String.COH_TASKLIST_CH_PRIORITY;
            dgTask_Col_Progress.HeaderText = Shell.UI_String.COH_TASKLIST_CH_PROGRESS;
            dgTask_Col_State.HeaderText = Shell.UI_String.COH_TASKLIST_CH_STATE;
            dgTask_Col_StartDate.HeaderText = Shell.UI_String.COH_TASKLIST_CH_STARTDATE;
            dgTask_Col_EndDate.HeaderText = Shell.UI_String.COH_TASKLIST_CH_ENDDATE;
            dgTask_Col_Reminder.HeaderText = Shell.UI_String.COH_TASKLIST_CH_REMINDER;
            PM_TaskDiaryList_Refresh.Text = Shell.UI_String.CMENU_TASKDIARY_LIST_REFRESH_TEXT;

            TS_DocList_CloseAll.Text = Shell.UI_String.BTN_CLOSEALL_TEXT;
            PM_DocList_OpenDocument.Text = Shell.UI_String.CMENU_DOCLIST_OPENDOCUMENT_TEXT;
            btnDoc_SearchDo.Text = Shell.UI_String.BTN_DOCFILTER_APPLYTOLIST_TEXT;

            chkDocFilterTitle.Text = Shell.UI_String.LBL_DOCFILTER_TITLE_TEXT;
            chkDocFilterCrmds.Text = Shell.UI_String.LBL_DOCFILTER_CREATE_MODE_TEXT;
            chkDocFilterCreationDate.Text = Shell.UI_String.LBL_DOCFILTER_CRDT_TEXT;
            chkDocFilterModifiedDate.Text = Shell.UI_String.LBL_DOCFILTER_MDDT_TEXT;
            lblDocFilterCreationDateFrom.Text = Shell.UI_String.LBL_DOCFILTER_DTFROM_TEXT;
            lblDocFilterCreationDateTo.Text = Shell.UI_String.LBL_DOCFILTER_DTTO_TEXT;
            lblDocFilterModifiedDateFrom.Text = Shell.UI_String.LBL_DOCFILTER_DTFROM_TEXT;
            lblDocFilterModifiedDateTo.Text = Shell.UI_String.LBL_DOCFILTER_DTTO_TEXT;

            toolBtnNewDoc.Text = Shell.UI_String.BTN_NEWDOCUMENT_TEXT;
            toolBtnDocFilter.Text = Shell.UI_String.BTN_SHOWDOCFILTER_TEXT;
            toolBtnDocSort.Text = Shell.UI_String.BTN_SHOWDOCSORT_TEXT;

            toolLblDocCatalogPath.Text = Shell.UI_String.LBL_DOCLIST_CATALOGPATH_TEXT;
            toolLblDocListTotal.Text = Shell.UI_String.LBL_DOCLIST_TOATAL_TEXT;
            lblDocFilterBarTitle.Text = Shell.UI_String.LBL_DOCFILTER_TOPPANEL_TITLE;
            // new Font(existing, style) keeps the title's family and size and only adds bold.
            lblDocFilterBarTitle.Font = new Font(lblDocFilterBarTitle.Font, FontStyle.Bold);

            lblDocSortBarTitle.Text = Shell.UI_String.LBL_DOCSORT_TOPPANEL_TITLE;
            lblDocSortBarTitle.Font = new Font(lblDocSortBarTitle.Font, FontStyle.Bold);

            btnDocSortMoveUp.Text = Shell.UI_String.BTN_DOCSORT_MOVEUP_TEXT;
            btnDocSortMoveDown.Text = Shell.UI_String.BTN_DOCSORT_MOVEDOWN_TEXT;
            btnDocSortApplyToList.Text = Shell.UI_String.BTN_DOCSORT_APPLYTOLIST_TEXT;
            btnDocSortSaveSettings.Text = Shell.UI_String.BTN_DOCSORT_SAVESETTINGS_TEXT;
            btnDocSortLoadSettings.Text = Shell.UI_String.BTN_DOCSORT_LOADSETTINGS_TEXT;

            chkDocSort_Title.Text = Shell.UI_String.LBL_DOCSORT_ITEM_TITLE;
            chkDocSort_CreationDate.Text = Shell.UI_String.LBL_DOCSORT_ITEM_CRDT;
            chkDocSort_ModifiedDate.Text = Shell.UI_String.LBL_DOCSORT_ITEM_MDDT;
            cmbDocSort_Title.Items.Clear();
            cmbDocSort_Title.Items.Add(Shell.UI_String.LST_DOCSORT_ORDER_ASCE);
            cmbDocSort_Title.Items.Add(Shell.UI_String.LST_DOCSORT_ORDER_DESC);
            cmbDocSort_CreationDate.Items.Clear();
            cmbDocSort_CreationDate.Items.Add(Shell.UI_String.LST_DOCSORT_ORDER_ASCE);
            cmbDocSort_CreationDate.Items.Add(Shell.UI_String.LST_DOCSORT_ORDER_DESC);
            cmbDocSort_ModifiedDate.Items.Clear();
            cmbDocSort_ModifiedDate.Items.Add(Shell.UI_String.LST_DOCSORT_ORDER_ASCE);
            cmbDocSort_ModifiedDate.Items.Add(Shell.UI_String.LST_DOCSORT_ORDER_DESC);

            // Every sort combo defaults to index 0, the ascending entry, before
            // LoadDocSortSettings and LoadTaskSortSettings run later in the constructor.
            cmbDocSort_Title.SelectedIndex = 0;
            cmbDocSort_CreationDate.SelectedIndex = 0;
            cmbDocSort_ModifiedDate.SelectedIndex = 0;
            cmbTaskSort_Name.SelectedIndex = 0;
            cmbTaskSort_Priority.SelectedIndex = 0;
            cmbTaskSort_State.SelectedIndex = 0;
            cmbTaskSort_Progress.SelectedIndex = 0;
            cmbTaskSort_StartDate.SelectedIndex = 0;
            cmbTaskSort_FinishDate.SelectedIndex = 0;
            
            dgDoc_Col_Title.HeaderText = Shell.UI_String.COH_DOCLIST_CH_TITLE;
            dgDoc_Col_CreateMode.HeaderText = Shell.UI_String.COH_DOCLIST_CH_CRMD;
            dgDoc_Col_CreationDate.HeaderText = Shell.UI_String.COH_DOCLIST_CH_CREATIONDATE;
            dgDoc_Col_ModifiedDate.HeaderText = Shell.UI_String.COH_DOCLIST_CH_MODIFIEDDATE;

            CM_NotifyIcon_ShowMainWindow.Text = Shell.UI_String.CMENU_NOTIFYICON_SHOW_MAINWINDOW;
            CM_NotifyIcon_Options.Text = Shell.UI_String.MENU_TOOLS_OPTIONS_TEXT;
            CM_NotifyIcon_TakeARest.Text = Shell.UI_String.MENU_TOOLS_TAKEAREST_TEXT;
            CM_NotifyIcon_Exit.Text = Shell.UI_String.MENU_FILE_EXIT_TEXT;

            PM_TaskList_AddReminder.Text = Shell.UI_String.CMENU_REMINDER_TASKLIST_ADD;
            PM_TaskList_SetReminder.Text = Shell.UI_String.CMENU_REMINDER_TASKLIST_SET;
            PM_TaskList_RemoveReminder.Text = Shell.UI_String.CMENU_REMINDER_TASKLIST_DELETE;
            #endregion 字符串资源

            #region Recent Opened DB
            // Recent databases are listed with a 1-based number prefix; for example, a first
            // history path of notes.hdb becomes the item "1 notes.hdb". Every entry shares the
            // DBHistoryPathItem_Click handler.
            string[] recent_db = AppConfig.DB.GetHistoryPathList();
            for (int i = 0; i < recent_db.Length; i++)
            {
                ToolStripItem item = MM_File_RecentOpenedDB.DropDownItems.Add(Convert.ToString(i + 1) + " " + recent_db[i]);
                item.Click += new EventHandler(this.DBHistoryPathItem_Click);
            }
            #endregion

            #region 动态管理工具栏或者菜单选中效果
            //动态管理菜单或工具栏按钮的选中效果最好依然动态加载
            ToolStripButton_SetGroup("group1", btnAlignCenter);
            // group1 holds the three alignment buttons, group2 the three view menu items and
            // group3 the three view toolbar buttons. Each call adds one control to its named
            // group.
            ToolStripButton_SetGroup("group1", btnAlignLeft);
            ToolStripButton_SetGroup("group1", btnAlignRight);

            ToolStripMenuItem_SetGroup("group2", MainMI_DiaryView);
            ToolStripMenuItem_SetGroup("group2", MainMI_TaskView);
            ToolStripMenuItem_SetGroup("group2", MainMI_DocumentView);

            ToolStripButton_SetGroup("group3", toolBtnDiaryView);
            ToolStripButton_SetGroup("group3", toolBtnTaskView);
            ToolStripButton_SetGroup("group3", toolBtnDocView);

            #endregion

            #region 设置列表框选中行的颜色
            // Selected rows in both grids keep the normal control text colour on a fixed
            // light-blue background (204, 232, 255) instead of the system highlight colours.
            dgDoc.RowsDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            dgDoc.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(204, 232, 255);
            dgTask.RowsDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            dgTask.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(204, 232, 255);
            #endregion

            #region Set ImageList
            // For each icon key in the configured list, the image with that key is copied from
            // Shell's user icon list into IL_16 under the same key, so IL_16 can be indexed by
            // those keys.
            ImageList il = Shell.UserIcons.GetImageList();
            Dictionary<string, string> list = AppConfig.Tools.Icons.GetIconList();
            foreach (string key in list.Keys)
            {
                IL_16.Images.Add(key, il.Images[key]);
            }
            #endregion

            #region 字体设置 控件
            // InstalledFontCollection, Enumerating installed fonts
            // http://msdn.microsoft.com/en-us/library/system.drawing.text.installedfontcollection.aspx
            // http://stackoverflow.com/questions/3621611/installedfontcollection-returns-duplicates
            System.Drawing.Text.InstalledFontCollection insFonts = new System.Drawing.Text.InstalledFontCollection();

            // Installed families with empty or whitespace-only names are skipped. The combo then
            // selects Shell.SysDefaultFont by its name.
            CmbBoxFonts.Items.Clear();
            foreach (FontFamily font in insFonts.Families)
            {
                if (font.Name.Trim() == "")
                {
                    continue;
                }
                CmbBoxFonts.Items.Add(font.Name);
            }
            CmbBoxFonts.SelectedItem = Shell.SysDefaultFont.Name;

            CmbFontSize.Items.Clear();
            // The first entry of Shell.GetFontSizeList is selected, so that list must not be
            // empty.
            CmbFontSize.Items.AddRange(Shell.GetFontSizeList());
            CmbFontSize.SelectedIndex = 0;
            #endregion 字体设置 控件

            #region 文档列表
            TVDocCatalog.LineColor = AppConfig.MainBlue;

            // Catalog titles use the configured UI font name at the fixed
            // Fixed_PanelTitle_FontSize, in bold, whatever the configured UI font size is. The
            // task and diary catalog titles below are set the same way.
            lblDocumentCatalog.Font = new Font(AppConfig.UI.GetFontName(), Fixed_PanelTitle_FontSize, FontStyle.Bold);
            this.btnDocSortBarClosePanel.Text = Shell.UI_String.BTN_HIDE_PANEL_TEXT;
            this.btnDocFilterBarClosePanel.Text = Shell.UI_String.BTN_HIDE_PANEL_TEXT;

            // The document grid takes its own font and colours from AppConfig.DocumentList. The
            // size is stored as a string, and float.Parse throws on a value that is not a number
            // in the current culture's format; nothing here catches that.
            dgDoc.Font = new System.Drawing.Font(AppConfig.DocumentList.GetFontName(), float.Parse(AppConfig.DocumentList.GetFontSize()));
            dgDoc.ForeColor = CommonUtil.ParseColor(AppConfig.DocumentList.GetForeColor());
            dgDoc.BackColor = CommonUtil.ParseColor(AppConfig.DocumentList.GetBackColor());

            // Four creation-mode entries are added in a fixed order: document, external file,
            // external image, external audio.
            chkListDocFilterCrmds.Items.Clear();
            chkListDocFilterCrmds.Items.Add(Shell.UI_String.DOC_CRMD_DOCUMENT);
            chkListDocFilterCrmds.Items.Add(Shell.UI_String.DOC_CRMD_EXTERNAL_FILE);
            chkListDocFilterCrmds.Items.Add(Shell.UI_String.DOC_CRMD_EXTERNAL_IMAGE);
            chkListDocFilterCrmds.Items.Add(Shell.UI_String.DOC_CRMD_EXTERNAL_AUDIO);
            
            lblDocSortBarTitle.Font = new Font(lblDocSortBarTitle.Font, FontStyle.Bold);
            lblDocFilterBarTitle.Font = new Font(lblDocFilterBarTitle.Font, FontStyle.Bold);
            
            // The right-hand list panel, filter bar, sort bar and list splitter all start hidden.
            panelDocListRight.Visible = false;
            panelDocFilter.Visible = false;
            panelDocSortBar.Visible = false;
            splitDocList.Visible = false;

            // AutoScroll lets the filter body scroll when its controls do not fit the panel.
            panelDocFilterBody.AutoScroll = true;
            
            // Runs after the sort combos are filled and set to ascending, so whatever it selects
            // lands on populated controls.
            LoadDocSortSettings();
            #endregion

            #region 任务列表
            TVTaskCatalog.LineColor = AppConfig.MainBlue;

            lblTaskCatalog.Font = new Font(AppConfig.UI.GetFontName(), Fixed_PanelTitle_FontSize, FontStyle.Bold);
            
            // Both filter combos are filled from the values of the task priority and state maps,
            // in the maps' enumeration order. The priority filter starts on the third value (index
            // 2), so that map needs at least three entries; the state filter starts on the first.
            cmbTaskFilter_Priority.Items.AddRange(Shell.UI_String.SMAP_TASK_PRIY.Values.ToArray());
            cmbTaskFilter_Priority.SelectedIndex = 2;
            cmbTaskFilter_State.Items.AddRange(Shell.UI_String.SMAP_TASK_STAT.Values.ToArray());
            cmbTaskFilter_State.SelectedIndex = 0;
            this.btnTaskFilterClosePanel.Text = Shell.UI_String.BTN_HIDE_PANEL_TEXT;
            this.btnTaskSortClosePanel.Text = Shell.UI_String.BTN_HIDE_PANEL_TEXT;

            // The task grid follows the same pattern as the document grid, reading from
            // AppConfig.TaskList, and float.Parse behaves the same on a non-numeric size.
            dgTask.Font = new System.Drawing.Font(AppConfig.TaskList.GetFontName(), float.Parse(AppConfig.TaskList.GetFontSize()));
            dgTask.ForeColor = CommonUtil.ParseColor(AppConfig.TaskList.GetForeColor());
            dgTask.BackColor = CommonUtil.ParseColor(AppConfig.TaskList.GetBackColor());

            lblTaskFilterBarTitle.Font = new Font(lblTaskFilterBarTitle.Font, FontStyle.Bold);
            lblTaskSortSettingsTitle.Font = new Font(lblTaskSortSettingsTitle.Font, FontStyle.Bold);
            
            panelTaskListRight.Visible = false;
            panelTaskFilterBar.Visible = false;
            panelTaskSortSettings.Visible = false;
            splitTaskList.Visible = false;

            panelTaskFilterBody.AutoScroll = true;
            panelTaskSortBody.AutoScroll = true;

            // Like its document counterpart, this runs once the task sort combos are populated and
            // defaulted.
            LoadTaskSortSettings();
            #endregion

            #region 日记

            lblDiaryCatalog.Font = new Font(AppConfig.UI.GetFontName(), Fixed_PanelTitle_FontSize, FontStyle.Bold);

            #endregion

            #region Language
            // Two language items are added at runtime. The one whose name matches
            // AppConfig.GetLanguage ("English" or "Chinese") starts checked; any other value
            // leaves both unchecked.
            string lang = AppConfig.GetLanguage();
            ToolStripMenuItem langItem = (ToolStripMenuItem)MI_UILanguages.DropDownItems.Add(Shell.UI_String.MENU_VIEW_UILANGUAGE_ENGLISH_TEXT);
            langItem.Click += new EventHandler(this.menu_view_uilanguage_english_Click);
            if (lang == "English")
                langItem.CheckState = CheckState.Checked;

            langItem = (ToolStripMenuItem)MI_UILanguages.DropDownItems.Add(Shell.UI_String.MENU_VIEW_UILANGUAGE_CHINESE_TEXT);
            langItem.Click += new EventHandler(this.menu_view_uilanguage_chinese_Click);
            if (lang == "Chinese")
                langItem.CheckState = CheckState.Checked;
            #endregion Language

            #region 初始化样式
            // One MenuItemRenderer instance is shared by the main menu and all ten context menus
            // below, so a change to that object affects every one of them.
            MenuItemRenderer MenuCommonRenderer = new MenuItemRenderer();

            menuStrip.BackColor = Themes.GetClr_InactiveButtonBack();
            menuStrip.Renderer = MenuCommonRenderer;

            PM_DiaryNavigator.Renderer = MenuCommonRenderer;
            PM_DiaryTab.Renderer = MenuCommonRenderer;
            PM_DocCatalog.Renderer = MenuCommonRenderer;
            PM_DocList.Renderer = MenuCommonRenderer;
            PM_DocTab.Renderer = MenuCommonRenderer;
            PM_Editor.Renderer = MenuCommonRenderer;
            PM_TaskCatalog.Renderer = MenuCommonRenderer;
            PM_TaskDiaryList.Renderer = MenuCommonRenderer;
            PM_TaskList.Renderer = MenuCommonRenderer;
            PM_TaskTab.Renderer = MenuCommonRenderer;

            // The two ToolStripRendererEx instances differ only in background colour. The
            // button-background one serves the main toolbar and the catalog, diary, filter and
            // sort strips. The text-background one serves the task and document list strips.
            ToolStripRendererEx ButtonRenderer = new ToolStripRendererEx(Themes.GetClr_InactiveButtonBack());
            ToolStripRendererEx TextboxRenderer = new ToolStripRendererEx(Themes.GetClr_TextBack());

            toolStrip.Renderer = ButtonRenderer;

            TS_TaskCatalog.Renderer = ButtonRenderer;
            TS_DocumentCatalog.Renderer = ButtonRenderer;
            TS_Diary.Renderer = ButtonRenderer;

            TS_TaskFilter.Renderer = ButtonRenderer;
            TS_TaskSortSetting.Renderer = ButtonRenderer;
            TS_DocFilter.Renderer = ButtonRenderer;
            TS_DocSortBar.Renderer = ButtonRenderer;

            TS_TaskList.Renderer = TextboxRenderer;
            TS_DocList.Renderer = TextboxRenderer;

            // The status strip gets its own StatusStripRenderer built with the same
            // inactive-button background as the toolbars.
            StatusStripRenderer StatusRenderer = new StatusStripRenderer(Themes.GetClr_InactiveButtonBack());
            statusStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            statusStrip.Renderer = StatusRenderer;
            #endregion
            // Last step: when no usable database was opened, the interface is put into its reduced
            // state through ActiveInterface(false). Otherwise the reminders watcher is started
            // before ResetInterfaceByDB runs, so reminders never start in the reduced interface.
            if (onlyShowBaseInterface)
            {
                ActiveInterface(false);
            }
            else
            {
                StartRemindersWatcher();
                ResetInterfaceByDB();
                
            }
        }

    }
}
