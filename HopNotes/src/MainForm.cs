/*
 * Declares the main window's controls as shared fields and adds three helpers used by the rest of
 * the form. Two user32 imports give direct access to the Win32 foreground and show-state calls.
 * GetFocus finds the focused control with plain WinForms, by walking the ActiveControl chain down
 * from the form, so it needs neither import. Most of the code is the field list for menus,
 * toolbars, tab pages, grids, filter and sort panels, file dialogs and the tray icon, which any
 * method of the class reaches through the same instances. RetrieveRichTextBox hands out one
 * reusable scratch RichTextBox and empties it before each reuse.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ionic.Zip;

using HopNotes.Components;



namespace HopNotes
{
    /// <summary>主窗口
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Win32 call that brings the window with the given handle to the foreground; the bool
        /// result is false when the system refuses. P/Invoke binds user32.dll at the first call,
        /// not at startup, so where the library is absent only calling this fails, with
        /// DllNotFoundException or EntryPointNotFoundException.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Win32 ShowWindow; nCmdShow takes one of the SW_* show-state constants. The bool result
        /// reports whether the window was visible before the call, not whether the call succeeded,
        /// so it cannot be used as an error check.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Returns the handle of the innermost active control of this window, or IntPtr.Zero when
        /// it has none. Followed through the controls themselves, as user32 is not there under Mono.
        /// </summary>
        internal IntPtr GetFocus()
        {
            // The walk starts at the form itself so that the result can be compared with the form
            // afterwards.
            Control ctrl = this;
            // Descends while the current control is a ContainerControl that reports an active
            // child. For example, if the form's active control is a UserControl whose active
            // control is a TextBox, the walk goes form, UserControl, TextBox, and stops there
            // because a TextBox is not a ContainerControl.
            while (ctrl is ContainerControl && ((ContainerControl)ctrl).ActiveControl != null)
                ctrl = ((ContainerControl)ctrl).ActiveControl;
            // If the form has no active control, the loop never runs and ctrl is still the form.
            // IntPtr.Zero then means nothing is focused, instead of the form's own handle.
            return ctrl == this ? IntPtr.Zero : ctrl.Handle;
        }


        /// <summary>
        /// Typed with the ColorPanel control from HopNotes.Components.
        /// </summary>
        private Components.ColorPanel panelColor;

        /// <summary>
        /// A SynchronizationContext lets code on another thread Post or Send a delegate to run on
        /// the thread the context belongs to. WinForms controls may only be touched from the thread
        /// that created them.
        /// </summary>
        private System.Threading.SynchronizationContext mainThreadSynContext;
        /// <summary>
        /// Every field from here on holds one control or component for the form's lifetime. Methods
        /// of the class share them as state rather than creating their own.
        /// </summary>
        private MenuStrip menuStrip;
        private ToolStripMenuItem MM_File;
        private ToolStripMenuItem MI_File_Exit;
        private ToolStripMenuItem MI_AddNoteDB;
        private StatusStrip statusStrip;
        /// <summary>
        /// A WinForms Splitter resizes the control docked to the same edge just before it in
        /// docking order. splitterMain therefore acts on whichever of these panels sits next to it.
        /// </summary>
        private Panel panelClient;
        private Panel panelRight;
        private Splitter splitterMain;
        private Panel panelLeft;


        private ToolStripMenuItem MainMI_Tools;
        /// <summary>
        /// A ContextMenuStrip opens on right-click only for controls whose ContextMenuStrip
        /// property refers to it. Its items are ToolStripMenuItem objects like the MI_ fields
        /// around it.
        /// </summary>
        private ContextMenuStrip PM_DocCatalog;
        private ToolStripMenuItem MI_AddDocCatalog;
        private ToolStripMenuItem MI_DeleteDocCatalog;
        private Panel panelDoc;

        private TabPage tabPageDocList;

        private ToolStripMenuItem MI_AddChildDocCatalog;
        private ContextMenuStrip PM_DocTab;
        private ToolStripMenuItem MI_SaveDoc;
        private TabPage tabPageDocCatalog;
        private Panel panel1;
        private TabPage tabPageDiaryCatalog;
        private TabPage tabPageTaskCatalog;


        private ToolStripMenuItem MI_CloseDoc;
        private Panel panel3;
        private TextBox txtDocCatalogDesc;
        private TreeView TVDocCatalog;

        private ToolStripMenuItem MI_ModifyDocCatalog;
        private ContextMenuStrip PM_DocList;
        private ToolStripMenuItem MI_DeleteDoc;


        private ToolStripMenuItem MM_File_OpenDatabase;
        private ToolStripMenuItem MainMI_Edit;
        private ToolStripMenuItem MainMI_View;
        private ToolStrip toolStrip;


        private Panel panelFill;
        private ToolStripMenuItem MM_Help;
        /// <summary>
        /// ToolStripComboBox wraps a ComboBox for use inside a ToolStrip. Its Items and
        /// SelectedIndex behave as on a normal ComboBox, with SelectedIndex -1 when nothing is
        /// chosen.
        /// </summary>
        private ToolStripComboBox CmbBoxFonts;
        private ToolStripMenuItem MI_About;


        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem MI_Undo;
        private ToolStripMenuItem MI_Redo;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem MI_Cut;
        private ToolStripMenuItem MI_Copy;
        private ToolStripMenuItem MI_Paste;
        private ToolStripMenuItem MI_Delete;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem MI_SelectAll;
        private ToolStripMenuItem MainMI_StatusBarView;
        private ToolStripMenuItem MainMI_AlwaysTop;


        private Panel panelTask;
        private Panel panelDiary;
        private TabPage tabPageTaskList;
        private Panel panel4;
        private TextBox txtTaskCatalogDesc;
        private TreeView TVTaskCatalog;
        private ContextMenuStrip PM_TaskCatalog;
        private ToolStripMenuItem MI_AddTaskRootCatalog;
        private ToolStripMenuItem MI_AddChildTaskCatalog;
        private ToolStripMenuItem MI_ModifyTasktCatalog;
        private ToolStripMenuItem MI_DeleteTaskCatalog;
        private ContextMenuStrip PM_TaskTab;
        private ToolStripMenuItem MI_SaveTask;
        private ToolStripMenuItem MI_CloseTask;
        private ContextMenuStrip PM_TaskList;
        private ToolStripMenuItem MI_DeleteTask;
        private Panel panel5;
        private ToolStripMenuItem MI_Options;
        /// <summary>
        /// Two more Splitter fields, each bound by the same docking-order rule as splitterMain.
        /// </summary>
        private Splitter splitter1;
        private Splitter splitter2;

        private ContextMenuStrip PM_TaskDiaryList;
        private ToolStripMenuItem MI_AddTaskDiary;
        private ToolStripMenuItem MI_DeleteTaskDiary;
        private ToolStripMenuItem MI_ModifyDoc;
        private Panel panelWelcome;
        private Panel panel2;
        private FlowLayoutPanel flowPanelDiary;
        private ContextMenuStrip PM_DiaryNavigator;
        private ToolStripMenuItem MI_AddDiary;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem MainMI_AddDiary;
        private ContextMenuStrip PM_DiaryTab;
        private ToolStripMenuItem MI_SaveDiary;
        private ToolStripMenuItem MI_CloseDiary;
        private ToolStripMenuItem MI_ModifyDiary;
        private ContextMenuStrip PM_Editor;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem MI_Convert;
        private ToolStripMenuItem MainMI_Uppercase;
        private ToolStripMenuItem MainMI_Lowercase;
        private ToolStripMenuItem MainMI_Base64Encode;
        private ToolStripMenuItem MainMI_Base64Decode;
        private ToolStripMenuItem MainMI_MD5;
        /// <summary>
        /// Second toolbar combo box, held next to CmbBoxFonts.
        /// </summary>
        private ToolStripComboBox CmbFontSize;
        private ToolStripButton btnUndo;
        private ToolStripButton btnRedo;
        private ToolStripButton btnCut;
        private ToolStripButton btnCopy;
        private ToolStripButton btnPaste;
        private ToolStripButton btnBold;
        private ToolStripButton btnItalic;
        private ToolStripMenuItem MI_HelpContents;
        private ToolStripButton btnUnderline;
        private ToolStripButton btnIncreaseFontSize;
        private ToolStripButton btnDecreaseFontSize;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnToggleBullets;
        private ToolStripButton btnDecreaseIndentation;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton btnIncreaseIndentation;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton btnAlignLeft;
        private ToolStripButton btnAlignCenter;
        private ToolStripButton btnAlignRight;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripStatusLabel StatusLabel_DBPath;
        private ToolStripMenuItem MI_ModifyTask;
        private Panel panelDocFilter;
        private ToolStripButton btnSaveContent;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem MainMI_DocumentView;
        private ToolStripMenuItem MainMI_TaskView;
        private ToolStripMenuItem MainMI_DiaryView;
        private ToolStripSeparator toolStripSeparator11;
        private Panel panelTaskFilterBody;
        private ComboBox cmbTaskFilter_Priority;
        /// <summary>
        /// Typed with FlatButton from HopNotes.Components.
        /// </summary>
        private FlatButton btnTask_SearchDo;
        private TextBox txtTaskFilter_Name;
        private ComboBox cmbTaskFilter_State;
        /// <summary>
        /// An ImageList stores every image at one ImageSize, so icons of another size need their
        /// own list, such as IL_16 at the end of the field list.
        /// </summary>
        private ImageList IL_24;
        private ToolStripSeparator toolStripSeparator_DocNoHidden;
        private ToolStripMenuItem MI_MoveDocCatalog;
        private ToolStripSeparator toolStripSeparator_1;
        private ToolStripSeparator toolStripSeparator_TaskNoHidden;
        private ToolStripMenuItem MI_MoveTaskCatalog;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem MI_RefreshDocCatalog;
        private ToolStripMenuItem MI_RefreshTaskCatalog;
        private ToolStripButton toolBtnNewDiary;
        private ToolStripButton toolBtnTodayDiary;
        private ToolStripMenuItem MI_DeleteDiary;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolBtnOptions;
        private Panel panelDiaryViewBody;
        private TextBox txtDiaryDayDesc;
        private ToolStripMenuItem MainMI_SaveContent;
        private ToolStripStatusLabel StatusLabel_DBSize;
        private ToolStripStatusLabel StatusLabel_LastWriteTime;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem MI_CheckUpdate;
        /// <summary>
        /// A single ToolTip component can serve any number of controls, each given its text through
        /// SetToolTip.
        /// </summary>
        private ToolTip toolTip;
        private ToolStripMenuItem MI_UILanguages;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem CMI_ExportDocument;
        /// <summary>
        /// SaveFileDialog.ShowDialog returns DialogResult.OK only when the user confirms; FileName
        /// then holds the chosen path. On cancel, the path must not be used.
        /// </summary>
        private SaveFileDialog saveFileDlg;
        private ToolStripMenuItem CMI_ExportTask;
        private ToolStripMenuItem CMI_ExportDiary;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem MI_Help_Register;
        private ToolStripMenuItem MM_File_NewTask;
        private ToolStripMenuItem MM_File_NewDoc;
        private ToolStripSeparator toolStripSeparator18;
        private Panel panelDocListTop;
        private Panel panel7;
        private Splitter splitDocList;
        private Panel panelDocFilterTitle;
        private Panel panelDocListRight;
        private Panel panelDocSortBar;
        private FlatButton btnDocSortMoveDown;
        private FlatButton btnDocSortMoveUp;
        private FlowLayoutPanel flowPanelDocSortItems;
        private Panel panelDocSort_CreationDate;
        private CheckBox chkDocSort_CreationDate;
        private Panel panelDocSort_ModifiedDate;
        private CheckBox chkDocSort_ModifiedDate;
        private Panel panelDocSortBarTitle;
        private FlatButton btnDocSortSaveSettings;
        private Panel panelDocSort_Title;
        private ComboBox cmbDocSort_Title;
        private CheckBox chkDocSort_Title;
        private ComboBox cmbDocSort_CreationDate;
        private ComboBox cmbDocSort_ModifiedDate;
        private Panel panel8;
        private FlatButton btnDocSortApplyToList;
        private FlatButton btnDocSortLoadSettings;
        private Panel panelDocFilterBody;
        private CheckBox chkDocFilterModifiedDate;
        private Label lblDocFilterModifiedDateFrom;
        private Label lblDocFilterModifiedDateTo;
        /// <summary>
        /// Assigning a DateTimePicker Value outside its MinDate..MaxDate range throws
        /// ArgumentOutOfRangeException. Code that sets the from/to pickers must stay inside that
        /// range.
        /// </summary>
        private DateTimePicker dtpDocFilterModifiedDateTo;
        private DateTimePicker dtpDocFilterModifiedDateFrom;
        private CheckBox chkDocFilterCreationDate;
        private CheckBox chkDocFilterCrmds;
        private CheckBox chkDocFilterTitle;
        private Label lblDocFilterCreationDateFrom;
        private Label lblDocFilterCreationDateTo;
        private DateTimePicker dtpDocFilterCreationDateTo;
        private DateTimePicker dtpDocFilterCreationDateFrom;
        /// <summary>
        /// A CheckedListBox reports its ticked entries through CheckedItems, which is empty when
        /// nothing is ticked.
        /// </summary>
        private CheckedListBox chkListDocFilterCrmds;
        private FlatButton btnDoc_SearchDo;
        private TextBox txtDocFilterTitle;
        private Panel panel10;
        private Panel panel11;

        private Panel panel14;
        private Panel panel9;
        private Splitter splitTaskList;
        private Panel panelTaskListRight;
        private Panel panelTaskFilterBar;
        private Panel panelTaskFilterBarTitle;
        private Panel panel13;
        private Panel panelTaskSortSettings;
        private Panel panelTaskSortBody;
        private FlatButton btnTaskSortLoadSettings;
        private FlatButton btnTaskSortApplyToList;
        private FlatButton btnTaskSortSaveSettings;
        private Panel panelTaskSortSettingsTitle;
        private FlatButton btnTaskSortMoveDown;
        private FlatButton btnTaskSortMoveUp;
        private FlowLayoutPanel flowPanelTaskSortItems;
        private Panel panelTaskSort_Name;
        private ComboBox cmbTaskSort_Name;
        private CheckBox chkTaskSort_Name;
        private Panel panelTaskSort_Priority;
        private ComboBox cmbTaskSort_Priority;
        private CheckBox chkTaskSort_Priority;
        private Panel panelTaskSort_State;
        private ComboBox cmbTaskSort_State;
        private CheckBox chkTaskSort_State;
        private Panel panelTaskSort_Progress;
        private ComboBox cmbTaskSort_Progress;
        private CheckBox chkTaskSort_Progress;
        private Panel panelTaskSort_Start;
        private ComboBox cmbTaskSort_StartDate;
        private CheckBox chkTaskSort_StartDate;
        private Panel panelTaskSort_Finsh;
        private ComboBox cmbTaskSort_FinishDate;
        private CheckBox chkTaskSort_FinishDate;

        private CheckBox chkTaskFilter_Name;
        private CheckBox chkTaskFilter_FinishDate;
        private Label lblTaskFilter_FinishDateFrom;
        private Label lblTaskFilter_FinishDateTo;
        private DateTimePicker dtpTaskFilter_FinishDateTo;
        private DateTimePicker dtpTaskFilter_FinishDateFrom;
        private CheckBox chkTaskFilter_StartDate;
        private Label lblTaskFilter_StartDateFrom;
        private Label lblTaskFilter_StartDateTo;
        private DateTimePicker dtpTaskFilterStartDateTo;
        private DateTimePicker dtpTaskFilter_StartDateFrom;
        private CheckBox chkTaskFilter_Progress;
        private CheckBox chkTaskFilter_State;
        private CheckBox chkTaskFilter_Priority;
        /// <summary>
        /// NumericUpDown holds a decimal Value. Assigning a Value outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException, while typed input is clamped to the range.
        /// </summary>
        private NumericUpDown numTaskFilter_ProgressB;
        private Label lblTaskFilter_ProgressBetween;
        private Label lblTaskFilter_ProgressAnd;
        private NumericUpDown numTaskFilter_ProgressA;

        private CheckBox chkTaskFilter_Group;
        private ToolStripMenuItem PM_DocList_OpenDocument;
        private ToolStripMenuItem PM_TaskList_OpenTask;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripButton toolBtnDiaryView;
        private ToolStripButton toolBtnTaskView;
        private ToolStripButton toolBtnDocView;
        /// <summary>
        /// Four FlatTabControl fields from HopNotes.Components, one each for the left side,
        /// documents, tasks and diary. A TabPage field appears only after it is added to one of
        /// these controls' TabPages.
        /// </summary>
        private Components.FlatTabControl tabCtrlLeft;
        private Components.FlatTabControl tabCtrlDoc;
        private Components.FlatTabControl tabCtrlTask;
        private Components.FlatTabControl tabCtrlDiary;
        private Splitter splitter3;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem PM_DiaryTab_SaveLayout;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem PM_TaskTab_SaveLayout;
        private ToolStripMenuItem MI_CloseDiaryOthers;
        private ToolStripMenuItem MM_View_TodayDiary;
        private ToolStrip TS_TaskList;
        private ToolStripButton toolBtnNewTask;
        private ToolStripButton toolBtnTaskFilter;
        private ToolStripButton toolBtnTaskSort;
        private ToolStripComboBox toolCmbTaskCatalogPaths;
        private ToolStripLabel toolLblTaskList_Total;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripLabel toolLblTaskCatalogPath;
        private ToolStrip TS_DocList;
        private ToolStripButton toolBtnNewDoc;
        private ToolStripButton toolBtnDocFilter;
        private ToolStripButton toolBtnDocSort;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripLabel toolLblDocCatalogPath;
        private ToolStripComboBox toolCmbDocCatalogPaths;
        private ToolStripLabel toolLblDocListTotal;
        private ToolStripMenuItem MM_File_RecentOpenedDB;
        private ToolStripSeparator PM_TaskDiaryList_sep1;
        private ToolStripMenuItem PM_TaskDiaryList_Refresh;
        private ToolStripMenuItem PM_Editor_Undo;
        private ToolStripMenuItem PM_Editor_Redo;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem PM_Editor_Save;
        private ToolStrip TS_TaskCatalog;
        private ToolStripButton TSB_TaskCatalog_CollapseAll;
        private ToolStripButton TSB_TaskCatalog_ExpandAll;
        private ToolStripLabel lblTaskCatalog;
        private ToolStrip TS_DocumentCatalog;
        private ToolStripLabel lblDocumentCatalog;
        private ToolStripButton TSB_DocumentCatalog_CollapseAll;
        private ToolStripButton TSB_DocumentCatalog_ExpandAll;
        private ToolStrip TS_Diary;
        private ToolStripLabel lblDiaryCatalog;
        private ToolStripDropDownButton TSB_Diary_CurYear;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripButton TS_TaskList_CloseAll;
        private ToolStripButton TS_DocList_CloseAll;
        private ToolStripMenuItem PM_DocTab_CloseOthers;
        private ToolStripMenuItem PM_DocTab_LocateListItem;
        private ToolStripMenuItem PM_TaskTab_CloseOthers;
        private ToolStripMenuItem PM_TaskTab_LocateListItem;
        private ToolStripMenuItem MM_Insert;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem MM_Edit_FindReplace;
        private ToolStripMenuItem MM_Insert_DateTime;
        private ToolStripMenuItem MM_Insert_Picture;
        private ToolStripMenuItem MM_Insert_HyperLink;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem MM_Insert_TaskLink;
        private ToolStripMenuItem MM_Insert_DocumentLink;
        /// <summary>
        /// Two OpenFileDialog fields. As with the save dialogs, FileName is meaningful only after
        /// ShowDialog returns DialogResult.OK.
        /// </summary>
        private OpenFileDialog openDlg_InsertPicture;
        private OpenFileDialog openDlg_ChangeEnternalFile;
        private ToolStripMenuItem MM_Insert_GUIDs;
        private ToolStripMenuItem MM_Tools_TakeARest;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem MM_Tools_Reminders;
        /// <summary>
        /// Typed with ColorComboBox from HopNotes.Components.
        /// </summary>
        private ColorComboBox cmbTaskFilter_Group;
        private ToolStrip TS_DocSortBar;
        private ToolStripLabel lblDocSortBarTitle;
        private ToolStripButton btnDocSortBarClosePanel;
        private ToolStrip TS_TaskFilter;
        private ToolStripLabel lblTaskFilterBarTitle;
        private ToolStripButton btnTaskFilterClosePanel;
        private ToolStrip TS_TaskSortSetting;
        private ToolStripLabel lblTaskSortSettingsTitle;
        private ToolStripButton btnTaskSortClosePanel;
        /// <summary>
        /// Second SaveFileDialog, kept apart from saveFileDlg so that each keeps its own Filter,
        /// FileName and directory between uses.
        /// </summary>
        private SaveFileDialog saveDlgMoveDB;
        private ToolStrip TS_DocFilter;
        private ToolStripLabel lblDocFilterBarTitle;
        private ToolStripButton btnDocFilterBarClosePanel;
        private ToolStripMenuItem MM_Tools_SystemTray;
        /// <summary>
        /// A NotifyIcon shows in the notification area only while Visible is true. If it is not
        /// hidden or disposed before exit, a stale icon can stay there until the pointer passes
        /// over it.
        /// </summary>
        private NotifyIcon notifyIconMain;
        private ToolStripMenuItem CM_NotifyIcon_Exit;
        private ToolStripDropDownButton TS_DatabaseOptions;
        private ToolStripMenuItem TS_DBOptions_OpenInExplore;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripSeparator toolStripSeparator22;
        /// <summary>
        /// The tray menu fields are internal, unlike the private fields around them, so other
        /// classes in the HopNotes assembly can reach them.
        /// </summary>
        internal ContextMenuStrip CM_NotifyIcon;
        internal ToolStripMenuItem CM_NotifyIcon_ShowMainWindow;
        internal ToolStripMenuItem CM_NotifyIcon_Options;
        internal ToolStripMenuItem CM_NotifyIcon_TakeARest;
        private ToolStripMenuItem PM_TaskList_AddReminder;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem PM_TaskList_RemoveReminder;
        /// <summary>
        /// The task grid has nine column fields. The first column and the reminder column are image
        /// columns; the rest show text.
        /// </summary>
        private DataGridView dgTask;
        private DataGridViewImageColumn dgTask_Col0;
        private DataGridViewTextBoxColumn dgTask_Col_Name;
        private DataGridViewTextBoxColumn dgTask_Col_Group;
        private DataGridViewTextBoxColumn dgTask_Col_Priority;
        private DataGridViewTextBoxColumn dgTask_Col_State;
        private DataGridViewTextBoxColumn dgTask_Col_Progress;
        private DataGridViewImageColumn dgTask_Col_Reminder;
        private DataGridViewTextBoxColumn dgTask_Col_StartDate;
        private DataGridViewTextBoxColumn dgTask_Col_EndDate;
        /// <summary>
        /// The document grid has five column fields: one leading image column and four text
        /// columns.
        /// </summary>
        private DataGridView dgDoc;
        private DataGridViewImageColumn dgDoc_Col0;
        private DataGridViewTextBoxColumn dgDoc_Col_Title;
        private DataGridViewTextBoxColumn dgDoc_Col_CreateMode;
        private DataGridViewTextBoxColumn dgDoc_Col_CreationDate;
        private DataGridViewTextBoxColumn dgDoc_Col_ModifiedDate;
        private ToolStripMenuItem PM_TaskList_SetReminder;
        private ToolStripMenuItem PM_TaskList_Move;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem PM_DocList_Move;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem PM_TaskDiaryList_GoTask;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripButton TS_Diary_Today;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem PM_DocList_SetPassword;
        private ToolStripMenuItem PM_DocList_RemovePassword;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem PM_DocCatalog_MoveUp;
        private ToolStripMenuItem PM_DocCatalog_MoveDown;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripMenuItem PM_TaskCatalog_MoveUp;
        private ToolStripMenuItem PM_TaskCatalog_MoveDown;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripButton toolBtnForeColorPanel;
        private ToolStripButton toolBtnBackColorPanel;
        /// <summary>
        /// Internal, like the tray menu fields, so this smaller ImageList can be shared with other
        /// classes in the assembly.
        /// </summary>
        internal ImageList IL_16;


        /// <summary>取得一个清空后的临时富文本框
        /// </summary>
        private RichTextBox RetrieveRichTextBox() {
            // The first call creates the instance and keeps it in tmpRichTextBox. Each later call
            // reuses that same object instead of building a new control.
            if (this.tmpRichTextBox == null)
                this.tmpRichTextBox = new RichTextBox();
            else {
                // Clear removes the text and formatting left by the previous caller, so each
                // caller starts from an empty box.
                this.tmpRichTextBox.Clear();
                // ClearUndo empties the undo buffer, so an Undo on the returned box cannot bring
                // back content from an earlier use.
                this.tmpRichTextBox.ClearUndo();
            }
            // Every caller gets the same object, and the next call empties it. A caller must
            // finish reading its result before RetrieveRichTextBox runs again.
            return this.tmpRichTextBox;
        }

    }// class: MainForm
}
