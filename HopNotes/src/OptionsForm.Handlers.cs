/*
 * Event handlers for a sectioned options dialog: choosing a node in the TV_Items tree brings that
 * section's panel to the front and rebuilds the keyboard tab order so that only that panel's
 * controls and the OK/Cancel buttons can be reached. OK saves only the settings of the section
 * whose node is selected, through AppConfig or TaskDao, then closes the dialog. Other actions take
 * effect at once from their own buttons: changing the database password, resetting or compacting
 * the database, applying fonts and colours, and adding or deleting icons. Three switches map the
 * same lbFontNColorItems index to one config section each. Icon IDs, as strings, are the shared
 * key linking the list view, the dialog's image list and the main form's 16-pixel image list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HopNotes;
using HopNotes.Dao;
using HopNotes.Utils;
using HopNotes.Exceptions;
using static HopNotes.Shell;

namespace HopNotes
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// 更改数据库密码
        /// </summary>
        private void btnNoteDB_Submit_Click(object sender, EventArgs e)
        {
            // Both boxes are trimmed before comparing, so "abc " and "abc" count as a match, and
            // the trimmed value is the one that gets stored.
            if (txtPassword.Text.Trim() != txtConfirmPassword.Text.Trim())
            {
                MessageBox.Show(this, UI_String.MSG_WARN_OPTIONS_TOWPASSWORD_BE_CONSISTENT, AppInfo.AssemblyTitle);
                return;
            }

            // Only UserException is caught and shown in a message box. Any other exception type
            // leaves this handler uncaught.
            try
            {
                // The database password is changed before the stored config copy. If
                // ChangePassword throws, SetDBPassword is skipped, so the config keeps the old
                // password that still opens the file.
                SQLiteHelper.ChangePassword(txtConfirmPassword.Text.Trim());
                AppConfig.DB.SetDBPassword(txtConfirmPassword.Text.Trim());
                MessageBox.Show(this, UI_String.MSG_INFO_OPTIONS_PASSWORD_CHANGED_SUCCESS, AppInfo.AssemblyTitle);
                // Refreshes the database file information shown in the main form's status area
                // after the change.
                mainForm.RefreshStatusDatabaseFileInfo();
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }
                
        /// <summary>设定子元素的Tab设定</summary>
        private static void SetChildControlTabIndex(Control parent)
        {
            // Walks the whole control tree depth-first, so controls nested in panels and group
            // boxes are reset as well.
            foreach (Control child in parent.Controls)
            {
                // Every descendant gets TabIndex 0 and TabStop false. Only the controls that
                // TV_Items_AfterSelect turns back on afterwards can be reached with Tab.
                child.TabIndex = 0;
                child.TabStop = false;
                SetChildControlTabIndex(child);
            }
        }
        /// <summary>
        /// 设定界面元素Tab顺序
        /// 增加按钮Tab键顺序设定
        /// </summary>
        private void TV_Items_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The reset must run before the per-section assignments. Without it, controls on
            // panels selected earlier would keep their tab stops while hidden behind the current
            // panel.
            SetChildControlTabIndex(this);
            // The tree always comes first in the tab cycle, at index 1. Each section then numbers
            // its own controls from 2 and puts OK and Cancel last.
            TV_Items.TabIndex = 1;
            TV_Items.TabStop = true;
            // Node names are compared with the Name_ constants. A node whose name matches none of
            // them shows no panel and leaves only the tree as a tab stop.
            switch (TV_Items.SelectedNode.Name)
            {
                case Name_General:
                    lblPartName.Text = UI_String.TVN_NODE_GENERAL_TEXT;
                    // BringToFront raises this panel above the others in the z-order; the other
                    // panels stay in place behind it.
                    panelGeneral.BringToFront();

                    cmbExternalFileMaxSize.TabIndex = 2;
                    cmbExternalFileMaxSize.TabStop = true;
                    chkEmptyTempDirWhenExit.TabIndex = 3;
                    chkEmptyTempDirWhenExit.TabStop = true;
                    btnOK.TabIndex = 4;
                    btnOK.TabStop = true;
                    btnCancel.TabIndex = 5;
                    btnCancel.TabStop = true;
                    break;

                case Name_Start:
                    lblPartName.Text = UI_String.TVN_NODE_START_TEXT;
                    panelStart.BringToFront();

                    chkRunOnStartup.TabIndex = 2;
                    chkRunOnStartup.TabStop = true;
                    chkInputPwdStartApp.TabIndex = 3;
                    chkInputPwdStartApp.TabStop = true;
                    chkCheckUpdateOnStart.TabIndex = 4;
                    chkCheckUpdateOnStart.TabStop = true;
                    btnOK.TabIndex = 5;
                    btnOK.TabStop = true;
                    btnCancel.TabIndex = 6;
                    btnCancel.TabStop = true;
                    break;
                // Order here: database path, the two password boxes, then the submit, reset and
                // compress buttons, ending with OK at 8 and Cancel at 9.
                case Name_Database:
                    lblPartName.Text = UI_String.TVN_NODE_DATABASE_TEXT;
                    panelNoteDB.BringToFront();
                    txtDBPath.TabIndex = 2;
                    txtDBPath.TabStop = true;
                    txtPassword.TabIndex = 3;
                    txtPassword.TabStop = true;
                    txtConfirmPassword.TabIndex = 4;
                    txtConfirmPassword.TabStop = true;
                    btnNoteDB_Submit.TabIndex = 5;
                    btnNoteDB_Submit.TabStop = true;
                    btnResetDatabase.TabIndex = 6;
                    btnResetDatabase.TabStop = true;
                    btnCompressDatabase.TabIndex = 7;
                    btnCompressDatabase.TabStop = true;
                    btnOK.TabIndex = 8;
                    btnOK.TabStop = true;
                    btnCancel.TabIndex = 9;
                    btnCancel.TabStop = true;
                    break;
                // The font and colour section has the most stops. Both colour combos are each
                // followed by their customize button, then the item list, the load-defaults and
                // apply buttons, then OK at 11.
                case Name_FontNColor:
                    lblPartName.Text = UI_String.TVN_NODE_FONTANDCOLOR_TEXT;
                    panelFont.BringToFront();
                    cmbFontName.TabIndex = 2;
                    cmbFontName.TabStop = true;
                    cmbFontSize.TabIndex = 3;
                    cmbFontSize.TabStop = true;
                    cmbForeColour.TabIndex = 4;
                    cmbForeColour.TabStop = true;
                    btnCustomizeForeColor.TabIndex = 5;
                    btnCustomizeForeColor.TabStop = true;
                    cmbBackColour.TabIndex = 6;
                    cmbBackColour.TabStop = true;
                    btnCustomizeBackColor.TabIndex = 7;
                    btnCustomizeBackColor.TabStop = true;
                    lbFontNColorItems.TabIndex = 8;
                    lbFontNColorItems.TabStop = true;
                    btnLoadDefFontColor.TabIndex = 9;
                    btnLoadDefFontColor.TabStop = true;
                    btnApplyFontNColor.TabIndex = 10;
                    btnApplyFontNColor.TabStop = true;
                    btnOK.TabIndex = 11;
                    btnOK.TabStop = true;
                    btnCancel.TabIndex = 12;
                    btnCancel.TabStop = true;
                    break;
                case Name_Icons:
                    lblPartName.Text = UI_String.TVN_NODE_ICONS_TEXT;
                    panelIcons.BringToFront();
                    lvIcons.TabIndex = 2;
                    lvIcons.TabStop = true;
                    btnDeleteIcon.TabIndex = 3;
                    btnDeleteIcon.TabStop = true;
                    btnOK.TabIndex = 4;
                    btnOK.TabStop = true;
                    btnCancel.TabIndex = 5;
                    btnCancel.TabStop = true;
                    break;
                case Name_TakeARest:
                    lblPartName.Text = UI_String.TVN_NODE_TAKEAREST_TEXT;
                    panelTakeARest.BringToFront();
                    txtSlideCatalogPath.TabIndex = 2;
                    txtSlideCatalogPath.TabStop = true;
                    btnSelectCatalog.TabIndex = 3;
                    btnSelectCatalog.TabStop = true;
                    numSlideDelay.TabIndex = 4;
                    numSlideDelay.TabStop = true;
                    cmbPlayOrder.TabIndex = 5;
                    cmbPlayOrder.TabStop = true;
                    btnOK.TabIndex = 6;
                    btnOK.TabStop = true;
                    btnCancel.TabIndex = 7;
                    btnCancel.TabStop = true;
                    break;
                // Each of the ten group rows gets two consecutive indices, text box first and
                // colour button second. Row n therefore gets 2n+2 and 2n+3, for example row 9 gets
                // 20 and 21, leaving 22 and 23 for OK and Cancel.
                case Name_TaskGroup:
                    lblPartName.Text = UI_String.TVN_NODE_TASKGROUP_TEXT;
                    panelTaskGroup.BringToFront();
                    txtTaskGroup0.TabIndex = 2;
                    txtTaskGroup0.TabStop = true;
                    btnTaskGroupColor0.TabIndex = 3;
                    btnTaskGroupColor0.TabStop = true;
                    txtTaskGroup1.TabIndex = 4;
                    txtTaskGroup1.TabStop = true;
                    btnTaskGroupColor1.TabIndex = 5;
                    btnTaskGroupColor1.TabStop = true;
                    txtTaskGroup2.TabIndex = 6;
                    txtTaskGroup2.TabStop = true;
                    btnTaskGroupColor2.TabIndex = 7;
                    btnTaskGroupColor2.TabStop = true;
                    txtTaskGroup3.TabIndex = 8;
                    txtTaskGroup3.TabStop = true;
                    btnTaskGroupColor3.TabIndex = 9;
                    btnTaskGroupColor3.TabStop = true;
                    txtTaskGroup4.TabIndex = 10;
                    txtTaskGroup4.TabStop = true;
                    btnTaskGroupColor4.TabIndex = 11;
                    btnTaskGroupColor4.TabStop = true;
                    txtTaskGroup5.TabIndex = 12;
                    txtTaskGroup5.TabStop = true;
                    btnTaskGroupColor5.TabIndex = 13;
                    btnTaskGroupColor5.TabStop = true;
                    txtTaskGroup6.TabIndex = 14;
                    txtTaskGroup6.TabStop = true;
                    btnTaskGroupColor6.TabIndex = 15;
                    btnTaskGroupColor6.TabStop = true;
                    txtTaskGroup7.TabIndex = 16;
                    txtTaskGroup7.TabStop = true;
                    btnTaskGroupColor7.TabIndex = 17;
                    btnTaskGroupColor7.TabStop = true;
                    txtTaskGroup8.TabIndex = 18;
                    txtTaskGroup8.TabStop = true;
                    btnTaskGroupColor8.TabIndex = 19;
                    btnTaskGroupColor8.TabStop = true;
                    txtTaskGroup9.TabIndex = 20;
                    txtTaskGroup9.TabStop = true;
                    btnTaskGroupColor9.TabIndex = 21;
                    btnTaskGroupColor9.TabStop = true;
                    btnOK.TabIndex = 22;
                    btnOK.TabStop = true;
                    btnCancel.TabIndex = 23;
                    btnCancel.TabStop = true;
                    break;
            }
        }
        
        /// <summary>
        /// Saves right away, unlike btnOK_Click, which has no font and colour case and so never
        /// saves these values.
        /// </summary>
        private void btnApplyFontNColor_Click(object sender, EventArgs e)
        {
            SaveFontNColor();
            MessageBox.Show(this, UI_String.MSG_INFO_OPTIONS_FONTCOLOR_APPLIED, AppInfo.AssemblyTitle);
        }
        /// <summary>
        /// Writes the four combo values to the config section of the selected list item. With no
        /// selection (index -1) no case matches and nothing is saved.
        /// </summary>
        private void SaveFontNColor()
        {
            // The index-to-section mapping must match lbFontNColorItems_SelectedIndexChanged and
            // btnLoadDefFontColor_Click, or values would be read from one section and written to
            // another.
            switch (lbFontNColorItems.SelectedIndex)
            {
                case 0:
                    AppConfig.Diary.Content.SetFontName((string)cmbFontName.SelectedItem, true);
                    // The font size combo holds boxed ints, so the item is unboxed with (int) and
                    // turned into a string for the config setter.
                    AppConfig.Diary.Content.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.Diary.Content.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.Diary.Content.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                case 1:
                    AppConfig.Task.Content.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.Task.Content.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.Task.Content.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.Task.Content.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                case 2:
                    AppConfig.Document.Content.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.Document.Content.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.Document.Content.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.Document.Content.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                // Index 3 maps to the Diary subsection of Task, and index 4 to the Task subsection
                // of Diary.
                case 3:
                    AppConfig.Task.Diary.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.Task.Diary.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.Task.Diary.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.Task.Diary.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                case 4:
                    AppConfig.Diary.Task.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.Diary.Task.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.Diary.Task.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.Diary.Task.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                // Indices 5 and 6 map to the list sections directly, not to a subsection.
                case 5:
                    AppConfig.TaskList.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.TaskList.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.TaskList.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.TaskList.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                case 6:
                    AppConfig.DocumentList.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.DocumentList.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.DocumentList.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.DocumentList.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
            }
        }
        /// <summary>
        /// Reverse of SaveFontNColor: loads the stored font name, size and colours of the chosen
        /// section into the combos. Switching items therefore drops unapplied edits made for the
        /// previous item.
        /// </summary>
        private void lbFontNColorItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (lbFontNColorItems.SelectedIndex)
            {
                case 0:
                    SetFontName(AppConfig.Diary.Content.GetFontName());
                    SetFontSize(AppConfig.Diary.Content.GetFontSize());
                    SetForeColor(AppConfig.Diary.Content.GetForeColor());
                    SetBackColor(AppConfig.Diary.Content.GetBackColor());
                    break;
                case 1:
                    SetFontName(AppConfig.Task.Content.GetFontName());
                    SetFontSize(AppConfig.Task.Content.GetFontSize());
                    SetForeColor(AppConfig.Task.Content.GetForeColor());
                    SetBackColor(AppConfig.Task.Content.GetBackColor());
                    break;
                case 2:
                    SetFontName(AppConfig.Document.Content.GetFontName());
                    SetFontSize(AppConfig.Document.Content.GetFontSize());
                    SetForeColor(AppConfig.Document.Content.GetForeColor());
                    SetBackColor(AppConfig.Document.Content.GetBackColor());
                    break;
                case 3:
                    SetFontName(AppConfig.Task.Diary.GetFontName());
                    SetFontSize(AppConfig.Task.Diary.GetFontSize());
                    SetForeColor(AppConfig.Task.Diary.GetForeColor());
                    SetBackColor(AppConfig.Task.Diary.GetBackColor());
                    break;
                case 4:
                    SetFontName(AppConfig.Diary.Task.GetFontName());
                    SetFontSize(AppConfig.Diary.Task.GetFontSize());
                    SetForeColor(AppConfig.Diary.Task.GetForeColor());
                    SetBackColor(AppConfig.Diary.Task.GetBackColor());
                    break;
                case 5:
                    SetFontName(AppConfig.TaskList.GetFontName());
                    SetFontSize(AppConfig.TaskList.GetFontSize());
                    SetForeColor(AppConfig.TaskList.GetForeColor());
                    SetBackColor(AppConfig.TaskList.GetBackColor());
                    break;
                case 6:
                    SetFontName(AppConfig.DocumentList.GetFontName());
                    SetFontSize(AppConfig.DocumentList.GetFontSize());
                    SetForeColor(AppConfig.DocumentList.GetForeColor());
                    SetBackColor(AppConfig.DocumentList.GetBackColor());
                    break;
            }
        }

        private void btnDeleteTaskState_Click(object sender, EventArgs e)
        {
            // Removes only the selected entry; with nothing selected, SelectedIndex is -1 and
            // nothing happens.
            if (lbTaskStates.SelectedIndex >= 0) lbTaskStates.Items.RemoveAt(lbTaskStates.SelectedIndex);
        }
        private void btnAddTaskState_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only input is ignored. Text is added trimmed and not checked
            // against existing entries, so the same state can appear twice.
            if (txtTaskState.Text.Trim() != "") lbTaskStates.Items.Add(txtTaskState.Text.Trim());
        }
        private void btnSaveTaskState_Click(object sender, EventArgs e)
        {
        }

        private void btnDeleteTaskPriority_Click(object sender, EventArgs e)
        {
            // Same rule as for task states: with no selection the index is -1 and the list is left
            // unchanged.
            if (lbTaskPriorities.SelectedIndex >= 0) lbTaskPriorities.Items.RemoveAt(lbTaskPriorities.SelectedIndex);
        }
        private void btnSaveTaskPriority_Click(object sender, EventArgs e)
        {
        }
        private void btnAddTaskPriority_Click(object sender, EventArgs e)
        {
            // Trimmed, non-empty text is appended with no duplicate check, as with task states.
            if (txtTaskPriority.Text.Trim() != "") lbTaskPriorities.Items.Add(txtTaskPriority.Text.Trim());
        }

        private void btnLoadDefFontColor_Click(object sender, EventArgs e)
        {
            // Nothing is changed unless the user answers Yes to the confirmation.
            if (MessageBox.Show(this, UI_String.MSG_ASK_OPTIONS_FONTCOLOR_RECOVER_CONFIRM, AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // The defaults are the general UI font and size plus the system window text and window
            // background colours.
            string fontName = AppConfig.UI.GetFontName();
            string fontSize = AppConfig.UI.GetFontSize().ToString();
            // For a system colour, Color.Name gives the colour's name, for example "WindowText",
            // not its RGB value, so the stored value follows the system colour scheme.
            string foreColor = System.Drawing.SystemColors.WindowText.Name;
            string backColor = SystemColors.Window.Name;

            // Pushes the defaults into the combos first. Cases 0–2 below read the values back from
            // the combos, while cases 3–6 write the captured strings directly.
            SetFontName(fontName);
            SetFontSize(fontSize);
            SetForeColor(foreColor);
            SetBackColor(backColor);
            
            // Saves at once for the selected item, using the same index-to-section mapping as
            // SaveFontNColor. With no selection only the combos change.
            switch (lbFontNColorItems.SelectedIndex)
            {
                case 0:
                    AppConfig.Diary.Content.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.Diary.Content.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.Diary.Content.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.Diary.Content.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                case 1:
                    AppConfig.Task.Content.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.Task.Content.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.Task.Content.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.Task.Content.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                case 2:
                    AppConfig.Document.Content.SetFontName((string)cmbFontName.SelectedItem, true);
                    AppConfig.Document.Content.SetFontSize(((int)cmbFontSize.SelectedItem).ToString(), true);
                    AppConfig.Document.Content.SetForeColor(GetColorString(cmbForeColour), true);
                    AppConfig.Document.Content.SetBackColor(GetColorString(cmbBackColour), true);
                    break;
                case 3:
                    AppConfig.Task.Diary.SetFontName(fontName, true);
                    AppConfig.Task.Diary.SetFontSize(fontSize, true);
                    AppConfig.Task.Diary.SetForeColor(foreColor, true);
                    AppConfig.Task.Diary.SetBackColor(backColor, true);
                    break;
                case 4:
                    AppConfig.Diary.Task.SetFontName(fontName, true);
                    AppConfig.Diary.Task.SetFontSize(fontSize, true);
                    AppConfig.Diary.Task.SetForeColor(foreColor, true);
                    AppConfig.Diary.Task.SetBackColor(backColor, true);
                    break;
                case 5:
                    AppConfig.TaskList.SetFontName(fontName, true);
                    AppConfig.TaskList.SetFontSize(fontSize, true);
                    AppConfig.TaskList.SetForeColor(foreColor, true);
                    AppConfig.TaskList.SetBackColor(backColor, true);
                    break;
                case 6:
                    AppConfig.DocumentList.SetFontName(fontName, true);
                    AppConfig.DocumentList.SetFontSize(fontSize, true);
                    AppConfig.DocumentList.SetForeColor(foreColor, true);
                    AppConfig.DocumentList.SetBackColor(backColor, true);
                    break;
            }
        }
                
        private void btnRecoverTaskStates_Click(object sender, EventArgs e)
        {

        }
        private void btnRecoverTaskPriorities_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the General panel's settings. Called from btnOK_Click only while the General node
        /// is selected.
        /// </summary>
        private void SavePart_General()
        {
            AppConfig.SetEmptyTempDirChecked(chkEmptyTempDirWhenExit.Checked, true);
            //修改外部存储区文件最大大小
            AppConfig.Document.SetExternalFileMaxSize((string)cmbExternalFileMaxSize.SelectedItem, true);
            AppConfig.Tools.Reminders.SetDisable(chkDisableReminder.Checked, true);
        }
        /// <summary>
        /// Stores the Start panel's settings, including the Windows autostart entry.
        /// </summary>
        private void SavePart_Start()
        {
            AppConfig.DB.SetStartPassword(chkInputPwdStartApp.Checked, true);
            AppConfig.SetCheckUpdateOnStart(chkCheckUpdateOnStart.Checked, true);

            // When checked, a run-at-startup registry entry named after the assembly title is
            // written with the executable path plus the " -st" argument. When unchecked, the entry
            // with that name is removed. The config flag is saved after either path.
            if (chkRunOnStartup.Checked)
                RegistryUtil.AddRunOnStart(AppInfo.AssemblyTitle, Application.ExecutablePath + " -st");
            else
                RegistryUtil.RemoveRunOnStart(AppInfo.AssemblyTitle);
            AppConfig.SetRunOnStartup(chkRunOnStartup.Checked, true);
            AppConfig.SetAllowMultiApp(chkAllowMultiApp.Checked, true);
        }
        /// <summary>
        /// Stores the slideshow settings. Called from btnOK_Click only while the TakeARest node is
        /// selected.
        /// </summary>
        private void SavePart_TakeARest()
        {
            // The catalog ID comes from the text box's Name property, which btnSelectCatalog_Click
            // sets to the chosen tree node's Name. The Text only shows the node's full path.
            AppConfig.Tools.TaskARest.SetSlideCatalogID(txtSlideCatalogPath.Name, true);
            AppConfig.Tools.TaskARest.SetPlayOrder(cmbPlayOrder.SelectedIndex, true);
            // The NumericUpDown holds a decimal, so it is converted to int. Convert.ToInt32 rounds
            // a fractional value to the nearest integer.
            AppConfig.Tools.TaskARest.SetSlideDelay(Convert.ToInt32(numSlideDelay.Value), true);
            AppConfig.Tools.TaskARest.SetConfirmDBPasswordOnClosing(chkConfirmDBPwdClosing.Checked, true);
        }
        private void SavePart_TaskGroup()
        {
            // The three arrays are matched by position: group ID i pairs with txtTaskGroup{i}.Text
            // and btnTaskGroupColor{i}.Tag, and all ten groups are written in one UpdateGroup
            // call.
            int[] arrID = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            string[] arrGroup = { txtTaskGroup0.Text, txtTaskGroup1.Text, txtTaskGroup2.Text, txtTaskGroup3.Text, txtTaskGroup4.Text, txtTaskGroup5.Text, txtTaskGroup6.Text, txtTaskGroup7.Text, txtTaskGroup8.Text, txtTaskGroup9.Text };
            // Each button's Tag holds the colour as an "R,G,B" string built by
            // ChangeTaskGroupColor.
            string[] arrColor = { (string)btnTaskGroupColor0.Tag, (string)btnTaskGroupColor1.Tag, (string)btnTaskGroupColor2.Tag, (string)btnTaskGroupColor3.Tag, (string)btnTaskGroupColor4.Tag, (string)btnTaskGroupColor5.Tag, (string)btnTaskGroupColor6.Tag, (string)btnTaskGroupColor7.Tag, (string)btnTaskGroupColor8.Tag, (string)btnTaskGroupColor9.Tag };
            TaskDao objTask = new TaskDao();
            objTask.UpdateGroup(arrID, arrGroup, arrColor);
        }
        /// <summary>
        /// Saves only the section whose node is selected when OK is pressed. The Database, font and
        /// colour, and icon sections have no case because their buttons apply changes immediately.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A change made on one section and then left by selecting another node is not saved
            // here, because only the current node's SavePart_ method runs.
            switch (TV_Items.SelectedNode.Name)
            {
                case Name_General:
                    SavePart_General();
                    break;

                case Name_Start:
                    SavePart_Start();
                    break;

                case Name_TakeARest:
                    SavePart_TakeARest();
                    break;

                case Name_TaskGroup:
                    SavePart_TaskGroup();
                    break;
            }
            // Setting DialogResult to OK before Close tells the caller that OK, not Cancel, ended
            // the dialog.
            DialogResult = DialogResult.OK;
            Close();
        }
        
        private void btnSelectCatalog_Click(object sender, EventArgs e)
        {
            // The picker gets a copy of this form's catalog tree, so the dialog's selection does
            // not change TVDocCatalog here.
            SelectSlideCatalogForm form = new SelectSlideCatalogForm();
            CommonUtil.CloneTreeView(TVDocCatalog, form.TVDocCatalog);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // The selected node is used as-is once the dialog returns OK.
                txtSlideCatalogPath.Name = form.TVDocCatalog.SelectedNode.Name;
                txtSlideCatalogPath.Text = form.TVDocCatalog.SelectedNode.FullPath;
            }
        }

        /// <summary>
        /// Shared by the ten colour buttons. The dialog opens on the text box's current background
        /// colour, and Cancel changes nothing.
        /// </summary>
        private void ChangeTaskGroupColor(Button btn, TextBox txt)
        {
            colorDlg.Color = txt.BackColor;
            if (colorDlg.ShowDialog(this) == DialogResult.OK)
            {
                // On OK the text box shows the colour, and the button's Tag keeps it as text. For
                // example, pure orange gives the Tag "255,165,0", which SavePart_TaskGroup later
                // reads.
                txt.BackColor = colorDlg.Color;
                btn.Tag = String.Format("{0},{1},{2}", colorDlg.Color.R, colorDlg.Color.G, colorDlg.Color.B);
            }
        }

        /// <summary>
        /// The ten handlers below differ only in the button and text box pair they pass to
        /// ChangeTaskGroupColor.
        /// </summary>
        private void btnTaskGroupColor0_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor0, txtTaskGroup0);
        }

        private void btnTaskGroupColor1_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor1, txtTaskGroup1);
        }

        private void btnTaskGroupColor2_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor2, txtTaskGroup2);
        }

        private void btnTaskGroupColor3_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor3, txtTaskGroup3);
        }

        private void btnTaskGroupColor4_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor4, txtTaskGroup4);
        }

        private void btnTaskGroupColor5_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor5, txtTaskGroup5);
        }

        private void btnTaskGroupColor6_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor6, txtTaskGroup6);
        }

        private void btnTaskGroupColor7_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor7, txtTaskGroup7);
        }

        private void btnTaskGroupColor8_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor8, txtTaskGroup8);
        }

        private void btnTaskGroupColor9_Click(object sender, EventArgs e)
        {
            ChangeTaskGroupColor(btnTaskGroupColor9, txtTaskGroup9);
        }

        private void btnResetDatabase_Click(object sender, EventArgs e)
        {
            // This confirmation has no owner window passed, unlike most other message boxes in
            // this form.
            if (MessageBox.Show(UI_String.MSG_OPTIONS_FORM_RESETDATABASE_CONFIRM, AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // The order matters: all data is erased first, then base data is recreated, then demo
            // data is added, so the reset database holds the same content as a new one.
            MainDao objMain = new MainDao();
            objMain.EraseAllData();
            objMain.InitBase();
            objMain.InitDemo();
            MessageBox.Show(this, UI_String.MSG_OPTIONS_FORM_RESETDATABASE_DONE, AppInfo.AssemblyTitle);
            // The main form rebuilds its views from the reset database, since anything it showed
            // before refers to erased data.
            mainForm.ResetInterfaceByDB();
        }

        /// <summary>
        /// Focus returns to the tree each time the form becomes active, matching its tab index of
        /// 1.
        /// </summary>
        private void OptionsForm_Activated(object sender, EventArgs e)
        {
            TV_Items.Focus();
        }

        private void btnCompressDatabase_Click(object sender, EventArgs e)
        {
            // SQLite VACUUM rebuilds the database file and frees unused pages, so the file can
            // shrink. The status refresh afterwards shows the new file information.
            SQLiteHelper.ExecuteNonQuery("VACUUM", null);
            MessageBox.Show(this, UI_String.MSG_OPTIONS_FORM_COMPRESS_DB_DONE, AppInfo.AssemblyTitle);
            mainForm.RefreshStatusDatabaseFileInfo();
        }

        private void btnSelectIconFile_Click(object sender, EventArgs e)
        {
            if (openIconDlg.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    string iconfile = openIconDlg.FileName;
                    // The new ID is one more than the count of icons in use. For example, with 12
                    // icons in use the new icon gets ID 13 and the key "13".
                    int newID = AppConfig.Tools.Icons.GetIconsUsed() + 1;
                    string key = newID.ToString();
                    // The image is loaded before the icon is copied and registered, so a file that
                    // is not an image leaves nothing behind. It is copied, so the file is not kept
                    // open.
                    Image img;
                    using (Image picked = Image.FromFile(iconfile)) img = new Bitmap(picked);
                    // The image file is copied in through UserIcons, and the name returned is
                    // stored in config under the new ID.
                    AppConfig.Tools.Icons.AddIcon(newID, UserIcons.AddImageFile(newID, iconfile));
                    imageList.Images.Add(key, img);
                    // The list item's text is the ID string. btnDeleteIcon_Click and
                    // lvIcons_SelectedIndexChanged parse it back with Convert.ToInt32.
                    ListViewItem lvi = lvIcons.Items.Add(key);
                    lvi.ImageKey = key;
                    // The same Bitmap object is added to both image lists under the same key, so
                    // later deletion can remove it from each by key.
                    mainForm.IL_16.Images.Add(key, img);                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
                }

            }
        }

        /// <summary>
        /// Does nothing if no icon is selected. Otherwise it removes the icon from the database
        /// references, the file store, the config and all three views.
        /// </summary>
        private void btnDeleteIcon_Click(object sender, EventArgs e)
        {
            if (lvIcons.SelectedItems.Count > 0)
            {
                int id = Convert.ToInt32(lvIcons.SelectedItems[0].Text);
                CatalogDao objCatalog = new CatalogDao();
                // Counts catalog entries that still use this icon. The confirmation is asked only
                // when at least one does.
                int cnt = objCatalog.GetCatalogCountByIcon(id);
                if (cnt > 0)
                {
                    // Only an explicit No cancels. On Yes, every catalog using the icon is
                    // switched to icon 0 before the icon is deleted.
                    if (MessageBox.Show(UI_String.MSG_ASK_OPTIONS_DELETEICON_CONFIRM, AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.No) return;
                    objCatalog.ReplaceCatalogIcon(id, 0);
                }
                // The stored file name is read from config before DeleteIcon removes the entry;
                // reversing these two calls would lose the name.
                UserIcons.DeleteImageFile(id, AppConfig.Tools.Icons.GetIcon(id));
                AppConfig.Tools.Icons.DeleteIcon(id);
                
                lvIcons.Items.Remove(lvIcons.SelectedItems[0]);
                // The image list entries are removed by the ID string, the same key used when the
                // icon was added.
                imageList.Images.RemoveByKey(id.ToString());
                mainForm.IL_16.Images.RemoveByKey(id.ToString());

                // After removal, the last item in the list is selected, which triggers
                // lvIcons_SelectedIndexChanged again.
                lvIcons.Items[lvIcons.Items.Count - 1].Selected = true;
            }
        }

        /// <summary>
        /// Keeps the Delete and Replace buttons in step with the selected icon.
        /// </summary>
        private void lvIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvIcons.SelectedItems.Count > 0)
            {
                int id = Convert.ToInt32(lvIcons.SelectedItems[0].Text);
                // Icons with ID 10 or lower cannot be deleted or replaced from here. For example,
                // ID 10 keeps both buttons disabled, while ID 11 enables them.
                if (id > 10)
                {
                    btnDeleteIcon.Enabled = true;
                    btnReplaceIcon.Enabled = true;
                }
                else
                {
                    btnDeleteIcon.Enabled = false;
                    btnReplaceIcon.Enabled = false;
                }
            }
            else
            {
                btnDeleteIcon.Enabled = false;
                btnReplaceIcon.Enabled = false;
            }
        }
    }
}
