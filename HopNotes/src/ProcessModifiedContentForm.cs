/*
 * A modal dialog shown before the application exits, with three tabs that each hold a checkbox
 * list of unsaved entries. The caller fills the lists and sets the editor tab controls, catalog
 * pages and save callbacks. Each Save button walks its list's checked items and finds the editor
 * tab page whose Name matches the item's Name. It selects that page, passes it to the save
 * callback, then removes both the page and the item. The two bottom buttons end the dialog with OK
 * or Cancel for the caller to act on.
 */
using System;
using System.Windows.Forms;
using HopNotes.Model;
using HopNotes.Components;

namespace HopNotes
{
    /// <summary>
    /// Modal dialog that lists unsaved diaries, tasks and documents before exit. OK means close the
    /// application and Cancel means return to it.
    /// </summary>
    public class ProcessModifiedContentForm : Form
    {
        /// <summary>
        /// These controls are created in InitializeComponent, and the constructor then replaces
        /// their designer texts.
        /// </summary>
        private FlatButton btnCloseApp;
        private FlatButton btnDeselectAllDiary;
        private FlatButton btnSelectAllDiary;
        private FlatButton btnSaveDiary;
        private ColumnHeader LV_Diaries_ch_DiaryDate;
        private FlatButton btnDeselectAllDoc;
        private FlatButton btnSelectAllDoc;
        private FlatButton btnSaveDoc;
        private ColumnHeader LV_Documents_ch_Title;
        private FlatButton btnDeselectAllTask;
        private FlatButton btnSelectAllTask;
        private FlatButton btnSaveTask;
        private ColumnHeader LV_Tasks_ch_TaskName;
        private FlatButton btnCancel;
        /// <summary>
        /// These are internal rather than private, so code in the same assembly can reach the tabs
        /// and the three lists that the Save buttons read.
        /// </summary>
        internal TabControl tabCtrlMain;
        internal ListView LV_Diaries;
        internal ListView LV_Tasks;
        internal ListView LV_Documents;
        internal TabPage tabPageDiaries;
        internal TabPage tabPageTasks;
        internal TabPage tabPageDocuments;

        /// <summary>
        /// The caller must set these editor tab controls before a Save button is clicked. Each list
        /// item's Name has to match the Name of the editor's tab page in the matching control.
        /// </summary>
        public TabControl tabCtrlDiary = null;
        public TabControl tabCtrlTask = null;
        public TabControl tabCtrlDoc = null;

        /// <summary>
        /// The matching catalog page is brought to the front whenever its Save button runs with a
        /// non-empty list, so these must be set too.
        /// </summary>
        public TabControl tabCtrlLeft = null;
        public TabPage tabPageDocCatalog = null;
        public TabPage tabPageTaskCatalog = null;
        public TabPage tabPageDiaryCatalog = null;

        /// <summary>
        /// These callbacks are required by the Save buttons and receive the editor's tab page as
        /// sender. A null callback throws as soon as a matching checked entry is saved.
        /// </summary>
        public delegate void MI_SaveDiary_Click(object sender, EventArgs e);
        /// <summary>
        /// This is a plain public delegate field, so assigning it replaces any handler set earlier.
        /// </summary>
        public MI_SaveDiary_Click call_MI_SaveDiary_Click = null;

        public delegate void MI_SaveTask_Click(object sender, EventArgs e);
        public MI_SaveTask_Click call_MI_SaveTask_Click = null;

        public delegate void MI_SaveDoc_Click(object sender, EventArgs e);
        public MI_SaveDoc_Click call_MI_SaveDoc_Click = null;

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ProcessModifiedContentForm()
        {
            InitializeComponent();

            // The localized texts replace the designer defaults, so they must follow
            // InitializeComponent.
            this.tabPageDiaries.Text = Shell.UI_String.TAB_PMC_UNSAVED_DIARIES_TEXT;
            this.tabPageTasks.Text = Shell.UI_String.TAB_PMC_UNSAVED_TASKS_TEXT;
            this.tabPageDocuments.Text = Shell.UI_String.TAB_PMC_UNSAVED_DOCUMENTS_TEXT;
            this.LV_Diaries_ch_DiaryDate.Text = Shell.UI_String.COH_PMC_DIARYDATE_TEXT;
            this.LV_Tasks_ch_TaskName.Text = Shell.UI_String.COH_PMC_TASKNAME_TEXT;
            this.LV_Documents_ch_Title.Text = Shell.UI_String.COH_PMC_DOCTITLE_TEXT;
            // The single column is stretched to the list's client width so it fills the row. The
            // ClientSizeChanged handlers keep it that way.
            this.LV_Diaries_ch_DiaryDate.Width = LV_Diaries.ClientSize.Width;
            // This overrides the designer width of 300, just as 460 and 500 are overridden for the
            // other two columns. All three lists are 543 wide, so their columns end up equal.
            this.LV_Tasks_ch_TaskName.Width = LV_Tasks.ClientSize.Width;
            this.LV_Documents_ch_Title.Width = LV_Documents.ClientSize.Width;
            this.btnCloseApp.Text = Shell.UI_String.BTN_PMC_FORM_CLOSEAPP_TEXT;
            this.btnCancel.Text = Shell.UI_String.BTN_PMC_FORM_RETURNAPP_TEXT;
            this.btnSelectAllDiary.Text = Shell.UI_String.BTN_PMC_FORM_SELECTALL_DIARY_TEXT;
            this.btnDeselectAllDiary.Text = Shell.UI_String.BTN_PMC_FORM_DESELECTALL_DIARY_TEXT;
            this.btnSaveDiary.Text = Shell.UI_String.BTN_PMC_FORM_SAVE_DIARY_TEXT;
            this.btnSelectAllTask.Text = Shell.UI_String.BTN_PMC_FORM_SELECTALL_TASK_TEXT;
            this.btnDeselectAllTask.Text = Shell.UI_String.BTN_PMC_FORM_DESELECTALL_TASK_TEXT;
            this.btnSaveTask.Text = Shell.UI_String.BTN_PMC_FORM_SAVE_TASK_TEXT;
            this.btnSelectAllDoc.Text = Shell.UI_String.BTN_PMC_FORM_SELECTALL_DOC_TEXT;
            this.btnDeselectAllDoc.Text = Shell.UI_String.BTN_PMC_FORM_DESELECTALL_DOC_TEXT;
            this.btnSaveDoc.Text = Shell.UI_String.BTN_PMC_FORM_SAVE_DOC_TEXT;

            // This is applied after every text is set, using the font name and size from the
            // application configuration.
            Utils.CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

        }

        /// <summary>
        /// Enter also triggers this, because InitializeComponent makes this button the form's
        /// AcceptButton.
        /// </summary>
        private void btnCloseApp_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form also closes it.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel and is the form's CancelButton, so a click,
        /// Esc and closing the window all return Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This only checks the items and saves nothing. The Save button acts on the checked ones.
        /// </summary>
        private void btnSelectAllDiary_Click(object sender, EventArgs e)
        {
            ListViewItem item;

            for (int i = 0; i < LV_Diaries.Items.Count; i++)
            {
                item = LV_Diaries.Items[i];
                item.Checked = true;
            }
        }

        /// <summary>
        /// Unchecked items are skipped by Save and stay in the list.
        /// </summary>
        private void btnDeselectAllDiary_Click(object sender, EventArgs e)
        {
            ListViewItem item;

            for (int i = 0; i < LV_Diaries.Items.Count; i++)
            {
                item = LV_Diaries.Items[i];
                item.Checked = false;
            }
        }

        /// <summary>
        /// Saves each checked diary, then closes its editor page and drops it from the list.
        /// Unchecked items and items with no matching page stay listed.
        /// </summary>
        private void btnSaveDiary_Click(object sender, EventArgs e)
        {
            // The catalog page is switched whenever the list has items, even if none are checked.
            // With an empty list, tabCtrlLeft is never touched.
            if (LV_Diaries.Items.Count > 0)
                tabCtrlLeft.SelectedTab = tabPageDiaryCatalog;

            // Items are removed inside the loop, so walking from the end keeps the remaining
            // indexes valid. Going forward would skip the item after each removal.
            for (int i = LV_Diaries.Items.Count - 1; i >= 0; i--)
            {
                if (LV_Diaries.Items[i].Checked)
                {
                    // The search is recursive and only the first match is used.
                    Control[] ctrls = tabCtrlDiary.Controls.Find(LV_Diaries.Items[i].Name, true);

                    // If no control has this Name, no callback runs and the item stays listed.
                    if (ctrls.Length > 0)
                    {
                        // The page is made current before the callback runs, so a handler that
                        // works on the selected tab acts on this entry.
                        tabCtrlDiary.SelectedTab = ctrls[0] as TabPage;
                        this.call_MI_SaveDiary_Click(ctrls[0], e);

                        // If the callback throws, the page and the list item are not removed, and
                        // the entry stays listed as unsaved.
                        tabCtrlDiary.Controls.Remove(ctrls[0]);
                        // Only items at index i or above have been removed, so Items[i] still
                        // names the current entry. For example, with A, B and C where A and C are
                        // checked, i=2 removes C, i=1 skips B and i=0 removes A, which leaves B at
                        // index 0.
                        LV_Diaries.Items[i].Remove();
                    }
                }
            }
        }

        /// <summary>
        /// The client width changes when the list is resized or a vertical scroll bar appears or
        /// goes. Resetting the width keeps the one column spanning the row.
        /// </summary>
        private void LV_Diaries_ClientSizeChanged(object sender, EventArgs e)
        {
            this.LV_Diaries_ch_DiaryDate.Width = LV_Diaries.ClientSize.Width;
        }


        private void LV_Tasks_ClientSizeChanged(object sender, EventArgs e)
        {
            this.LV_Tasks_ch_TaskName.Width = LV_Tasks.ClientSize.Width;
        }

        private void LV_Documents_ClientSizeChanged(object sender, EventArgs e)
        {
            this.LV_Documents_ch_Title.Width = LV_Documents.ClientSize.Width;
        }

        /// <summary>
        /// Only the checkboxes change here. btnSaveTask decides what is saved.
        /// </summary>
        private void btnSelectAllTask_Click(object sender, EventArgs e)
        {
            ListViewItem item;

            for (int i = 0; i < LV_Tasks.Items.Count; i++)
            {
                item = LV_Tasks.Items[i];
                item.Checked = true;
            }
        }

        private void btnDeselectAllTask_Click(object sender, EventArgs e)
        {
            ListViewItem item;

            for (int i = 0; i < LV_Tasks.Items.Count; i++)
            {
                item = LV_Tasks.Items[i];
                item.Checked = false;
            }
        }

        /// <summary>
        /// This follows the same steps as btnSaveDiary_Click, using tabCtrlTask, tabPageTaskCatalog
        /// and call_MI_SaveTask_Click. All three must be set before the list holds a checked item
        /// whose Name matches a page.
        /// </summary>
        private void btnSaveTask_Click(object sender, EventArgs e)
        {
            if (LV_Tasks.Items.Count > 0)
                tabCtrlLeft.SelectedTab = tabPageTaskCatalog;

            for (int i = LV_Tasks.Items.Count - 1; i >= 0; i--)
            {
                if (LV_Tasks.Items[i].Checked)
                {
                    Control[] ctrls = tabCtrlTask.Controls.Find(LV_Tasks.Items[i].Name, true);

                    if (ctrls.Length > 0)
                    {
                        tabCtrlTask.SelectedTab = ctrls[0] as TabPage;
                        // The found editor page is the sender, not the Save button.
                        this.call_MI_SaveTask_Click(ctrls[0], e);

                        tabCtrlTask.Controls.Remove(ctrls[0]);
                        LV_Tasks.Items[i].Remove();
                    }
                }
            }
        }

        private void btnSelectAllDoc_Click(object sender, EventArgs e)
        {
            ListViewItem item;

            for (int i = 0; i < LV_Documents.Items.Count; i++)
            {
                item = LV_Documents.Items[i];
                item.Checked = true;
            }
        }

        private void btnDeselectAllDoc_Click(object sender, EventArgs e)
        {
            ListViewItem item;

            for (int i = 0; i < LV_Documents.Items.Count; i++)
            {
                item = LV_Documents.Items[i];
                item.Checked = false;
            }
        }

        /// <summary>
        /// This follows the same steps as btnSaveDiary_Click, using tabCtrlDoc, tabPageDocCatalog
        /// and call_MI_SaveDoc_Click.
        /// </summary>
        private void btnSaveDoc_Click(object sender, EventArgs e)
        {
            if (LV_Documents.Items.Count > 0)
                tabCtrlLeft.SelectedTab = tabPageDocCatalog;

            for (int i = LV_Documents.Items.Count - 1; i >= 0; i--)
            {
                if (LV_Documents.Items[i].Checked)
                {
                    Control[] ctrls = tabCtrlDoc.Controls.Find(LV_Documents.Items[i].Name, true);

                    if (ctrls.Length > 0)
                    {
                        tabCtrlDoc.SelectedTab = ctrls[0] as TabPage;
                        // Items are walked from the end, so documents are saved bottom to top.
                        this.call_MI_SaveDoc_Click(ctrls[0], e);

                        tabCtrlDoc.Controls.Remove(ctrls[0]);
                        LV_Documents.Items[i].Remove();
                    }
                }
            }
        }

        /// <summary>
        /// When disposing is true, the components container is released first. base.Dispose then
        /// disposes the child controls still held by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the control tree with layout suspended and resumes it after every child is
        /// added. TabIndex runs 1 to 14 across the three tabs and the bottom buttons. The form is a
        /// fixed-size dialog, hidden from the taskbar and centred on its parent. The English texts
        /// set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCloseApp = new FlatButton();
            this.tabCtrlMain = new TabControl();
            this.tabPageDiaries = new TabPage();
            this.btnDeselectAllDiary = new FlatButton();
            this.btnSelectAllDiary = new FlatButton();
            this.btnSaveDiary = new FlatButton();
            this.LV_Diaries = new ListView();
            this.LV_Diaries_ch_DiaryDate = new ColumnHeader();
            this.tabPageTasks = new TabPage();
            this.btnDeselectAllTask = new FlatButton();
            this.btnSelectAllTask = new FlatButton();
            this.btnSaveTask = new FlatButton();
            this.LV_Tasks = new ListView();
            this.LV_Tasks_ch_TaskName = new ColumnHeader();
            this.tabPageDocuments = new TabPage();
            this.btnDeselectAllDoc = new FlatButton();
            this.btnSelectAllDoc = new FlatButton();
            this.btnSaveDoc = new FlatButton();
            this.LV_Documents = new ListView();
            this.LV_Documents_ch_Title = new ColumnHeader();
            this.btnCancel = new FlatButton();
            this.tabCtrlMain.SuspendLayout();
            this.tabPageDiaries.SuspendLayout();
            this.tabPageTasks.SuspendLayout();
            this.tabPageDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCloseApp
            // 
            this.btnCloseApp.Location = new System.Drawing.Point(160, 346);
            this.btnCloseApp.Name = "btnCloseApp";
            this.btnCloseApp.Size = new System.Drawing.Size(130, 30);
            this.btnCloseApp.TabIndex = 13;
            this.btnCloseApp.Text = "Close Application";
            this.btnCloseApp.UseVisualStyleBackColor = true;
            this.btnCloseApp.Click += new EventHandler(this.btnCloseApp_Click);
            // 
            // tabCtrlMain
            // 
            this.tabCtrlMain.Controls.Add(this.tabPageDiaries);
            this.tabCtrlMain.Controls.Add(this.tabPageTasks);
            this.tabCtrlMain.Controls.Add(this.tabPageDocuments);
            this.tabCtrlMain.Location = new System.Drawing.Point(12, 12);
            this.tabCtrlMain.Name = "tabCtrlMain";
            this.tabCtrlMain.SelectedIndex = 0;
            this.tabCtrlMain.Size = new System.Drawing.Size(560, 328);
            this.tabCtrlMain.TabIndex = 1;
            // 
            // tabPageDiaries
            // 
            this.tabPageDiaries.Controls.Add(this.btnDeselectAllDiary);
            this.tabPageDiaries.Controls.Add(this.btnSelectAllDiary);
            this.tabPageDiaries.Controls.Add(this.btnSaveDiary);
            this.tabPageDiaries.Controls.Add(this.LV_Diaries);
            this.tabPageDiaries.Location = new System.Drawing.Point(4, 22);
            this.tabPageDiaries.Name = "tabPageDiaries";
            this.tabPageDiaries.Padding = new Padding(3);
            this.tabPageDiaries.Size = new System.Drawing.Size(552, 302);
            this.tabPageDiaries.TabIndex = 0;
            this.tabPageDiaries.Text = "Unsaved Diaries";
            this.tabPageDiaries.UseVisualStyleBackColor = true;
            // 
            // btnDeselectAllDiary
            // 
            this.btnDeselectAllDiary.Location = new System.Drawing.Point(99, 268);
            this.btnDeselectAllDiary.Name = "btnDeselectAllDiary";
            this.btnDeselectAllDiary.Size = new System.Drawing.Size(90, 30);
            this.btnDeselectAllDiary.TabIndex = 3;
            this.btnDeselectAllDiary.Text = "Deselect All";
            this.btnDeselectAllDiary.UseVisualStyleBackColor = true;
            this.btnDeselectAllDiary.Click += new EventHandler(this.btnDeselectAllDiary_Click);
            // 
            // btnSelectAllDiary
            // 
            this.btnSelectAllDiary.Location = new System.Drawing.Point(3, 268);
            this.btnSelectAllDiary.Name = "btnSelectAllDiary";
            this.btnSelectAllDiary.Size = new System.Drawing.Size(90, 30);
            this.btnSelectAllDiary.TabIndex = 2;
            this.btnSelectAllDiary.Text = "Select All";
            this.btnSelectAllDiary.UseVisualStyleBackColor = true;
            this.btnSelectAllDiary.Click += new EventHandler(this.btnSelectAllDiary_Click);
            // 
            // btnSaveDiary
            // 
            this.btnSaveDiary.Location = new System.Drawing.Point(456, 268);
            this.btnSaveDiary.Name = "btnSaveDiary";
            this.btnSaveDiary.Size = new System.Drawing.Size(90, 30);
            this.btnSaveDiary.TabIndex = 4;
            this.btnSaveDiary.Text = "Save";
            this.btnSaveDiary.UseVisualStyleBackColor = true;
            this.btnSaveDiary.Click += new EventHandler(this.btnSaveDiary_Click);
            // 
            // LV_Diaries
            // 
            this.LV_Diaries.CheckBoxes = true;
            this.LV_Diaries.Columns.AddRange(new ColumnHeader[] {
            this.LV_Diaries_ch_DiaryDate});
            this.LV_Diaries.FullRowSelect = true;
            this.LV_Diaries.GridLines = true;
            this.LV_Diaries.HideSelection = false;
            this.LV_Diaries.Location = new System.Drawing.Point(3, 6);
            this.LV_Diaries.MultiSelect = false;
            this.LV_Diaries.Name = "LV_Diaries";
            this.LV_Diaries.Size = new System.Drawing.Size(543, 256);
            this.LV_Diaries.TabIndex = 1;
            this.LV_Diaries.UseCompatibleStateImageBehavior = false;
            this.LV_Diaries.View = View.Details;
            this.LV_Diaries.ClientSizeChanged += new EventHandler(this.LV_Diaries_ClientSizeChanged);
            // 
            // LV_Diaries_ch_DiaryDate
            // 
            this.LV_Diaries_ch_DiaryDate.Text = "Diary Date";
            this.LV_Diaries_ch_DiaryDate.Width = 460;
            // 
            // tabPageTasks
            // 
            this.tabPageTasks.Controls.Add(this.btnDeselectAllTask);
            this.tabPageTasks.Controls.Add(this.btnSelectAllTask);
            this.tabPageTasks.Controls.Add(this.btnSaveTask);
            this.tabPageTasks.Controls.Add(this.LV_Tasks);
            this.tabPageTasks.Location = new System.Drawing.Point(4, 22);
            this.tabPageTasks.Name = "tabPageTasks";
            this.tabPageTasks.Padding = new Padding(3);
            this.tabPageTasks.Size = new System.Drawing.Size(552, 302);
            this.tabPageTasks.TabIndex = 1;
            this.tabPageTasks.Text = "Unsaved Tasks";
            this.tabPageTasks.UseVisualStyleBackColor = true;
            // 
            // btnDeselectAllTask
            // 
            this.btnDeselectAllTask.Location = new System.Drawing.Point(99, 268);
            this.btnDeselectAllTask.Name = "btnDeselectAllTask";
            this.btnDeselectAllTask.Size = new System.Drawing.Size(90, 30);
            this.btnDeselectAllTask.TabIndex = 7;
            this.btnDeselectAllTask.Text = "Deselect All";
            this.btnDeselectAllTask.UseVisualStyleBackColor = true;
            this.btnDeselectAllTask.Click += new EventHandler(this.btnDeselectAllTask_Click);
            // 
            // btnSelectAllTask
            // 
            this.btnSelectAllTask.Location = new System.Drawing.Point(3, 268);
            this.btnSelectAllTask.Name = "btnSelectAllTask";
            this.btnSelectAllTask.Size = new System.Drawing.Size(90, 30);
            this.btnSelectAllTask.TabIndex = 6;
            this.btnSelectAllTask.Text = "Select All";
            this.btnSelectAllTask.UseVisualStyleBackColor = true;
            this.btnSelectAllTask.Click += new EventHandler(this.btnSelectAllTask_Click);
            // 
            // btnSaveTask
            // 
            this.btnSaveTask.Location = new System.Drawing.Point(456, 268);
            this.btnSaveTask.Name = "btnSaveTask";
            this.btnSaveTask.Size = new System.Drawing.Size(90, 30);
            this.btnSaveTask.TabIndex = 8;
            this.btnSaveTask.Text = "Save";
            this.btnSaveTask.UseVisualStyleBackColor = true;
            this.btnSaveTask.Click += new EventHandler(this.btnSaveTask_Click);
            // 
            // LV_Tasks
            // 
            this.LV_Tasks.CheckBoxes = true;
            this.LV_Tasks.Columns.AddRange(new ColumnHeader[] {
            this.LV_Tasks_ch_TaskName});
            this.LV_Tasks.FullRowSelect = true;
            this.LV_Tasks.GridLines = true;
            this.LV_Tasks.HideSelection = false;
            this.LV_Tasks.Location = new System.Drawing.Point(3, 6);
            this.LV_Tasks.MultiSelect = false;
            this.LV_Tasks.Name = "LV_Tasks";
            this.LV_Tasks.Size = new System.Drawing.Size(543, 256);
            this.LV_Tasks.TabIndex = 5;
            this.LV_Tasks.UseCompatibleStateImageBehavior = false;
            this.LV_Tasks.View = View.Details;
            this.LV_Tasks.ClientSizeChanged += new EventHandler(this.LV_Tasks_ClientSizeChanged);
            // 
            // LV_Tasks_ch_TaskName
            // 
            this.LV_Tasks_ch_TaskName.Text = "Task Name";
            this.LV_Tasks_ch_TaskName.Width = 300;
            // 
            // tabPageDocuments
            // 
            this.tabPageDocuments.Controls.Add(this.btnDeselectAllDoc);
            this.tabPageDocuments.Controls.Add(this.btnSelectAllDoc);
            this.tabPageDocuments.Controls.Add(this.btnSaveDoc);
            this.tabPageDocuments.Controls.Add(this.LV_Documents);
            this.tabPageDocuments.Location = new System.Drawing.Point(4, 22);
            this.tabPageDocuments.Name = "tabPageDocuments";
            this.tabPageDocuments.Padding = new Padding(3);
            this.tabPageDocuments.Size = new System.Drawing.Size(552, 302);
            this.tabPageDocuments.TabIndex = 2;
            this.tabPageDocuments.Text = "Unsaved Documents";
            this.tabPageDocuments.UseVisualStyleBackColor = true;
            // 
            // btnDeselectAllDoc
            // 
            this.btnDeselectAllDoc.Location = new System.Drawing.Point(99, 268);
            this.btnDeselectAllDoc.Name = "btnDeselectAllDoc";
            this.btnDeselectAllDoc.Size = new System.Drawing.Size(90, 30);
            this.btnDeselectAllDoc.TabIndex = 11;
            this.btnDeselectAllDoc.Text = "Deselect All";
            this.btnDeselectAllDoc.UseVisualStyleBackColor = true;
            this.btnDeselectAllDoc.Click += new EventHandler(this.btnDeselectAllDoc_Click);
            // 
            // btnSelectAllDoc
            // 
            this.btnSelectAllDoc.Location = new System.Drawing.Point(3, 268);
            this.btnSelectAllDoc.Name = "btnSelectAllDoc";
            this.btnSelectAllDoc.Size = new System.Drawing.Size(90, 30);
            this.btnSelectAllDoc.TabIndex = 10;
            this.btnSelectAllDoc.Text = "Select All";
            this.btnSelectAllDoc.UseVisualStyleBackColor = true;
            this.btnSelectAllDoc.Click += new EventHandler(this.btnSelectAllDoc_Click);
            // 
            // btnSaveDoc
            // 
            this.btnSaveDoc.Location = new System.Drawing.Point(456, 268);
            this.btnSaveDoc.Name = "btnSaveDoc";
            this.btnSaveDoc.Size = new System.Drawing.Size(90, 30);
            this.btnSaveDoc.TabIndex = 12;
            this.btnSaveDoc.Text = "Save";
            this.btnSaveDoc.UseVisualStyleBackColor = true;
            this.btnSaveDoc.Click += new EventHandler(this.btnSaveDoc_Click);
            // 
            // LV_Documents
            // 
            this.LV_Documents.CheckBoxes = true;
            this.LV_Documents.Columns.AddRange(new ColumnHeader[] {
            this.LV_Documents_ch_Title});
            this.LV_Documents.FullRowSelect = true;
            this.LV_Documents.GridLines = true;
            this.LV_Documents.HideSelection = false;
            this.LV_Documents.Location = new System.Drawing.Point(3, 6);
            this.LV_Documents.MultiSelect = false;
            this.LV_Documents.Name = "LV_Documents";
            this.LV_Documents.Size = new System.Drawing.Size(543, 256);
            this.LV_Documents.TabIndex = 9;
            this.LV_Documents.UseCompatibleStateImageBehavior = false;
            this.LV_Documents.View = View.Details;
            this.LV_Documents.ClientSizeChanged += new EventHandler(this.LV_Documents_ClientSizeChanged);
            // 
            // LV_Documents_ch_Title
            // 
            this.LV_Documents_ch_Title.Text = "Document Title";
            this.LV_Documents_ch_Title.Width = 500;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(296, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 30);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Return Application";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ProcessModifiedContentForm
            // 
            this.AcceptButton = this.btnCloseApp;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 385);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabCtrlMain);
            this.Controls.Add(this.btnCloseApp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessModifiedContentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Confirm Before Exit";
            this.tabCtrlMain.ResumeLayout(false);
            this.tabPageDiaries.ResumeLayout(false);
            this.tabPageTasks.ResumeLayout(false);
            this.tabPageDocuments.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
