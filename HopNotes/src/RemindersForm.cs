/*
 * Lists all stored reminders in a grid and edits the selected one: its title, type, content,
 * one-off datetimes and weekly repeat times, all read and written through ReminderDao. Selecting a
 * grid row runs SelectReminderRow, which loads the reminder and puts its ID in txtTitle.Tag. That
 * tag is the shared state between the handlers: New clears it to "", and Save updates the reminder
 * when it is set or adds a new one when it is empty. Save rewrites the datetimes and repeat times
 * from the editor after either branch. When a caller sets FromTaskList, TaskNew and TaskID before
 * the form loads, the list is hidden and only the one reminder linked to that task is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace HopNotes
{
    public partial class RemindersForm : Form
    {
        #region Constructor

        public RemindersForm()
        {
            // Designer controls must exist before the localized texts and combo items below can be
            // assigned to them.
            InitializeComponent();
          
            Utils.CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            this.Text = Shell.UI_String.TXT_REMINDER_FORM_TITLE;

            this.tabPageInfo.Text = Shell.UI_String.TAB_REMINDER_FORM_PROPERTIES_TEXT;
            this.tabPageRtb.Text = Shell.UI_String.TAB_REMINDER_FORM_CONTENT_TEXT;

            this.TS_Main_New.Text = Shell.UI_String.BTN_REMINDER_FORM_NEW;
            this.TS_Main_Delete.Text = Shell.UI_String.BTN_REMINDER_FORM_DELETE;
            this.TS_Main_Save.Text = Shell.UI_String.BTN_REMINDER_FORM_SAVE;
            this.TS_Main_Exit.Text = Shell.UI_String.BTN_REMINDER_FORM_EXIT;

            this.dgReminders_Col_Title.HeaderText = Shell.UI_String.DGH_REMINDER_TITLE;
            this.dgReminders_Col_Type.HeaderText = Shell.UI_String.DGH_REMINDER_TYPE;
            this.dgReminders_Col_CreationDate.HeaderText = Shell.UI_String.DGH_REMINDER_CREATIONDATE;
            this.dgReminders_Col_ModifiedDate.HeaderText = Shell.UI_String.DGH_REMINDER_MODIFIEDDATE;

            this.lblTitle.Text = Shell.UI_String.LBL_REMINDER_FORM_TILE;
            this.lblType.Text = Shell.UI_String.LBL_REMINDER_FORM_TYPE;
            this.lblDTList.Text = Shell.UI_String.LBL_REMINDER_FORM_DATETIMES;
            this.btnAddDatetime.Text = Shell.UI_String.BTN_REMINDER_FORM_ADD_DATETIMES;
            this.btnDeleteDatetime.Text = Shell.UI_String.BTN_REMINDER_FORM_DEL_DATETIMES;
            this.dgDatetimes_Col_DT.HeaderText = Shell.UI_String.DGH_DATETIMES_DATETIME;
            this.lblRepeatMode.Text = Shell.UI_String.LBL_DATETIMES_REPEATMODE;

            this.chkEveryDay.Text = Shell.UI_String.CHK_REMINDER_FORM_EVERYDAY;
            this.chkSunday.Text = Shell.UI_String.CHK_REMINDER_FORM_SUNDAY;
            this.chkMonday.Text = Shell.UI_String.CHK_REMINDER_FORM_MONDAY;
            this.chkTuesday.Text = Shell.UI_String.CHK_REMINDER_FORM_TUESDAY;
            this.chkWednesday.Text = Shell.UI_String.CHK_REMINDER_FORM_WEDNESDAY;
            this.chkThursday.Text = Shell.UI_String.CHK_REMINDER_FORM_THURSDAY;
            this.chkFriday.Text = Shell.UI_String.CHK_REMINDER_FORM_FRIDAY;
            this.chkSaturday.Text = Shell.UI_String.CHK_REMINDER_FORM_SATURDAY;

            // Item order is relied on elsewhere: index 0 is the to-do type and index 1 the task
            // type, matching the stored TYPE values "0" and "1".
            this.cmbTypes.Items.Add(Shell.UI_String.CMB_REMINDER_FORM_TYPE_TODO);
            this.cmbTypes.Items.Add(Shell.UI_String.CMB_REMINDER_FORM_TYPE_TASK);
            this.cmbTypes.SelectedIndex = 0;

            // The toolbar renderer is built with the inactive button back color from Themes.
            this.TS_Main.Renderer = new ToolStripRendererEx(Themes.GetClr_InactiveButtonBack());

            // Rows are filled with the selection handler detached, so selecting the first row
            // afterwards goes through dgReminders_SelectionChanged and loads that reminder into
            // the editor.
            RefreshReminderView();
            if (this.dgReminders.Rows.Count > 0)
            {
                this.dgReminders.Rows[0].Selected = true;
            }

        }

        #endregion

        #region Properties
        /// <summary>
        /// Set by the caller before the form loads; it switches Load to the single-reminder layout
        /// and makes closing return DialogResult.OK.
        /// </summary>
        public Boolean FromTaskList = false;
        /// <summary>
        /// Only read when FromTaskList is true: it chooses between starting a new reminder for the
        /// task and opening the task's existing one.
        /// </summary>
        public Boolean TaskNew = false;
        /// <summary>
        /// Task ID used to look up the task or its reminder in Load, and passed to ReminderDao.Add
        /// so a new reminder is linked to it; it stays null otherwise.
        /// </summary>
        public String TaskID = null;
        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the reminder grid from every stored reminder, keeping each reminder's ID in its
        /// row Tag for the other handlers to read.
        /// </summary>
        private void RefreshReminderView()
        {
            Dao.ReminderDao rDao = new Dao.ReminderDao();
            System.Data.DataTable dt = rDao.GetReminderAll();
            // The old rows are cleared before the handler is detached, so this clear can still
            // raise SelectionChanged.
            if (this.dgReminders.Rows.Count > 0) this.dgReminders.Rows.Clear();

            // Detached so that adding rows does not call SelectReminderRow, which would hit the
            // database once per row.
            this.dgReminders.SelectionChanged -= new System.EventHandler(this.dgReminders_SelectionChanged);
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                int index = this.dgReminders.Rows.Add();
                this.dgReminders.Rows[index].Tag = dr["ID"].ToString();
                this.dgReminders.Rows[index].Cells[0].Value = dr["TITLE"].ToString();
                // A TYPE of "0" shows the to-do text, and any other value shows the task text. The
                // texts come from the combo items, so the grid shows the localized names.
                if (dr["TYPE"].ToString() == "0") { this.dgReminders.Rows[index].Cells[1].Value = this.cmbTypes.Items[0]; }
                else { this.dgReminders.Rows[index].Cells[1].Value = this.cmbTypes.Items[1]; }
                this.dgReminders.Rows[index].Cells[2].Value = Utils.StrUtil.Object2ShortDateTime(dr["CRDT"].ToString());
                this.dgReminders.Rows[index].Cells[3].Value = Utils.StrUtil.Object2ShortDateTime(dr["MDDT"].ToString());
            }
            this.dgReminders.SelectionChanged += new System.EventHandler(this.dgReminders_SelectionChanged);
        }

        /// <summary>
        /// Loads one reminder into the editor. It does this by reading the ID from the row Tag,
        /// then fetching the reminder, its datetimes and its repeat times.
        /// </summary>
        private void SelectReminderRow(DataGridViewRow dgvRow) 
        {
            String rID = dgvRow.Tag.ToString();
            Dao.ReminderDao rDao = new Dao.ReminderDao();
            System.Data.DataRow reminder = rDao.GetReminder(rID);
            // This tag is what TS_Main_Save_Click reads to decide between updating and adding.
            this.txtTitle.Tag = rID;
            this.txtTitle.Text = reminder["TITLE"].ToString();
            this.txtContent.Text = reminder["DATA"].ToString();
            // The stored TYPE is used directly as the combo index. It must be "0" or "1", since
            // only two items exist.
            this.cmbTypes.SelectedIndex = Convert.ToInt32(reminder["TYPE"].ToString());

            // Cleared first so datetimes from the previously selected reminder do not carry over.
            this.dgDatetimes.Rows.Clear();
            System.Data.DataTable dtList = rDao.GetDateTimes(rID);
            foreach (System.Data.DataRow dr in dtList.Rows)
            {
                this.dgDatetimes.Rows[this.dgDatetimes.Rows.Add()].Cells[0].Value = dr["ALCL"].ToString();
            }

            // Every repeat option is reset to unchecked at the current time. Without this, a
            // reminder with no repeat row would still show the settings of the reminder selected
            // before it.
            DateTime dtDefault = DateTime.Now;
    
            this.chkEveryDay.Checked = false;
            this.dtpEveryDay.Value = dtDefault;
            this.chkSunday.Checked = false;
            this.dtpSunday.Value = dtDefault;
            this.chkMonday.Checked = false;
            this.dtpMonday.Value = dtDefault;
            this.chkTuesday.Checked = false;
            this.dtpTuesday.Value = dtDefault;
            this.chkWednesday.Checked = false;
            this.dtpWednesday.Value = dtDefault;
            this.chkThursday.Checked = false;
            this.dtpThursday.Value = dtDefault;
            this.chkFriday.Checked = false;
            this.dtpFriday.Value = dtDefault;
            this.chkSaturday.Checked = false;
            this.dtpSaturday.Value = dtDefault;

            System.Data.DataTable rtList = rDao.GetRepeatTimes(rID);
            foreach (System.Data.DataRow dr in rtList.Rows)
            {
                // MODE values match the Tag strings of the checkboxes, which Save writes as the
                // mode. A mode not listed here is ignored. If a mode appears twice, the later
                // row's time wins.
                switch (dr["MODE"].ToString())
                {
                    case "EVE":
                        this.chkEveryDay.Checked = true;
                        this.dtpEveryDay.Value = HopNotes.Utils.DateTimeUtil.ParseTime(dr["HHMM"].ToString());
                        break;
                    case "SUN":
                        this.chkSunday.Checked = true;
                        this.dtpSunday.Value = HopNotes.Utils.DateTimeUtil.ParseTime(dr["HHMM"].ToString());
                        break;
                    case "MON":
                        this.chkMonday.Checked = true;
                        this.dtpMonday.Value = HopNotes.Utils.DateTimeUtil.ParseTime(dr["HHMM"].ToString());
                        break;
                    case "TUE":
                        this.chkTuesday.Checked = true;
                        this.dtpTuesday.Value = HopNotes.Utils.DateTimeUtil.ParseTime(dr["HHMM"].ToString());
                        break;
                    case "WED":
                        this.chkWednesday.Checked = true;
                        this.dtpWednesday.Value = HopNotes.Utils.DateTimeUtil.ParseTime(dr["HHMM"].ToString());
                        break;
                    case "THU":
                        this.chkThursday.Checked = true;
                        this.dtpThursday.Value = HopNotes.Utils.DateTimeUtil.ParseTime(dr["HHMM"].ToString());
                        break;
                    case "FRI":
                        this.chkFriday.Checked = true;
                        this.dtpFriday.Value = HopNotes.Utils.DateTimeUtil.ParseTime(dr["HHMM"].ToString());
                        break;
                    case "SAT":
                        this.chkSaturday.Checked = true;
                        this.dtpSaturday.Value = HopNotes.Utils.DateTimeUtil.ParseTime(dr["HHMM"].ToString());
                        break;
                }
            }

        }
        #endregion

        #region Events

        /// <summary>
        /// In task-list mode, the form changes from list plus editor to the editor alone, and the
        /// title and type are locked because they come from the task.
        /// </summary>
        private void RemindersForm_Load(object sender, EventArgs e)
        {
            if (FromTaskList)
            {
                // The form is narrowed to 415 pixels, about the editor's 410-pixel minimum, and
                // shifted right by 165. panelContent is moved into panelFill before splitMain is
                // removed, so the editor stays on the form.
                this.Left = this.Left + 165;
                this.Width = 415;
                panelContent.Parent = panelFill;
                panelFill.Controls.Remove(splitMain);
                this.MinimizeBox = false;
                this.MaximizeBox = false;
                // New and Delete are dropped because this mode works on exactly the one reminder
                // tied to TaskID.
                this.TS_Main.Items.Remove(TS_Main_New);
                this.TS_Main.Items.Remove(TS_Main_Delete);
                if (TaskNew)
                {
                    // Clears the editor and sets txtTitle.Tag to "", so the first Save adds a
                    // reminder and passes TaskID to ReminderDao.Add.
                    TS_Main_New_Click(sender, e);
                    Dao.TaskDao tDao = new Dao.TaskDao();
                    System.Data.DataRow taskdr = tDao.GetTaskByID(TaskID);
                    this.txtTitle.Text = taskdr["NAME"].ToString();
                    this.txtTitle.Enabled = false;
                    // Index 1 is the task type.
                    this.cmbTypes.SelectedIndex = 1;
                    this.cmbTypes.Enabled = false;
                }
                else
                {
                    // The reminder is found through its task, and its grid row is matched by the
                    // ID kept in the row Tag. Selecting that row raises SelectionChanged, which
                    // loads the reminder. If no row matches, nothing is selected and the editor
                    // keeps whatever the constructor loaded.
                    Dao.ReminderDao rDao = new Dao.ReminderDao();
                    System.Data.DataRow reminderdr = rDao.GetReminderByTaskID(TaskID);
                    String reminderID = reminderdr["ID"].ToString();
                    foreach (DataGridViewRow dgvrow in this.dgReminders.Rows)
                    {
                        if (dgvrow.Tag.ToString() == reminderID)
                        {
                            dgvrow.Selected = true;
                            break;
                        }
                    }
                    this.txtTitle.Enabled = false;
                    this.cmbTypes.Enabled = false;
                }
            }
            else 
            {
                // Here the type combo is locked, and TS_Main_New_Click also resets it to 0. A
                // reminder already loaded by the constructor keeps its own type.
                if (this.dgReminders.SelectedRows.Count <= 0)
                    this.cmbTypes.SelectedIndex = 0;
                this.cmbTypes.Enabled = false;
                this.splitMain.SplitterWidth = 2;
            }
        }

        /// <summary>
        /// Appends the picked date and time to the datetimes grid only; nothing is stored until
        /// Save. Seconds are always written as ":00", and the same datetime can be added more than
        /// once.
        /// </summary>
        private void btnAddDatetime_Click(object sender, EventArgs e)
        {
            int index = this.dgDatetimes.Rows.Add();
            this.dgDatetimes.Rows[index].Cells[0].Value = Utils.StrUtil.ParseStdDate(this.dtpDatetime.Value) + " " + Utils.StrUtil.ParseShortTime(this.dtpTime.Value) + ":00";
            // Rows.Add appends, so the last row is the one just added.
            this.dgDatetimes.Rows[this.dgDatetimes.Rows.Count - 1].Selected = true;
        }

        /// <summary>
        /// MultiSelect is false on this grid, so at most one row is removed, and only from the
        /// grid; Save writes the final list.
        /// </summary>
        private void btnDeleteDatetime_Click(object sender, EventArgs e)
        {
            if (this.dgDatetimes.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dgvRow in this.dgDatetimes.SelectedRows)
                {
                    this.dgDatetimes.Rows.Remove(dgvRow);
                }
            }
        }

        /// <summary>
        /// Validates the title, then stores the reminder and replaces its datetimes and repeat
        /// times with exactly what the editor shows.
        /// </summary>
        private void TS_Main_Save_Click(object sender, EventArgs e)
        {
            if (this.txtTitle.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show(this, Shell.UI_String.MSG_WARN_REMINDER_TITLE_CANNOT_EMPTY, AppInfo.AssemblyTitle);
                return;
            }

            // This rejects titles containing any of \ / : * ? " < > |. Letter case plays no part
            // in this character class.
            String pattern = @"[\\/:*?""<>|]";
            if (Regex.IsMatch(this.txtTitle.Text.Trim(), pattern, RegexOptions.IgnoreCase))
            {
                System.Windows.Forms.MessageBox.Show(this, Shell.UI_String.MSG_INFO_REMINDER_CHECK_TITLE_VALID, AppInfo.AssemblyTitle);
                return;
            }

            String reminderid = (String)txtTitle.Tag;
            Dao.ReminderDao rDao = new Dao.ReminderDao();
            // An ID in the tag means the reminder already exists. Both null, as the designer
            // leaves it, and "", as New sets it, mean a new one.
            if (reminderid != null && reminderid != "")//not new and existed
            {
                rDao.Update(reminderid, this.txtTitle.Text.Trim(), this.txtContent.Text.Trim());
                // All stored datetimes and repeat times are deleted here, and the loops below
                // insert the current editor values. The result is a full replace rather than a
                // merge.
                rDao.RemoveDateTimes(reminderid);
                rDao.RemoveRepeatTimes(reminderid);
                // This branch relies on the edited reminder's row being the selected one. The
                // dates are re-read so the grid shows the modified time written by Update.
                DataGridViewRow dgvRow = this.dgReminders.SelectedRows[0];
                dgvRow.Cells[0].Value = this.txtTitle.Text.Trim();
                System.Data.DataRow reminder = rDao.GetReminder(reminderid);
                dgvRow.Cells[2].Value = Utils.StrUtil.Object2ShortDateTime(reminder["CRDT"].ToString());
                dgvRow.Cells[3].Value = Utils.StrUtil.Object2ShortDateTime(reminder["MDDT"].ToString());
            }
            else//add or sent to tasklist
            {
                // Storing the new ID in the tag makes the next Save take the update branch instead
                // of adding a duplicate.
                reminderid = rDao.Add(this.txtTitle.Text.Trim(), this.cmbTypes.SelectedIndex, this.txtContent.Text, TaskID);
                txtTitle.Tag = reminderid;
                // Detached while the new row is inserted and selected. Otherwise SelectReminderRow
                // would reload the reminder and clear the unsaved datetimes and repeat checkboxes
                // before the loops below write them.
                this.dgReminders.SelectionChanged -= new System.EventHandler(this.dgReminders_SelectionChanged);
                this.dgReminders.Rows.Insert(0, 1);
                DataGridViewRow dgvRow = this.dgReminders.Rows[0];
                dgvRow.Tag = reminderid;
                dgvRow.Cells[0].Value = this.txtTitle.Text.Trim();
                dgvRow.Cells[1].Value = this.cmbTypes.Items[this.cmbTypes.SelectedIndex];
                System.Data.DataRow reminder = rDao.GetReminder(reminderid);
                dgvRow.Cells[2].Value = Utils.StrUtil.Object2ShortDateTime(reminder["CRDT"].ToString());
                dgvRow.Cells[3].Value = Utils.StrUtil.Object2ShortDateTime(reminder["MDDT"].ToString());
                dgvRow.Selected = true;
                this.dgReminders.SelectionChanged += new System.EventHandler(this.dgReminders_SelectionChanged);
            }

            foreach (DataGridViewRow dgRow in this.dgDatetimes.Rows)
            {
                // Each datetime is stored as the text shown in its grid cell.
                rDao.AddDateTime(reminderid, dgRow.Cells[0].Value.ToString());
            }

            // The checkbox Tag (EVE, SUN and so on) is stored as the repeat mode, with the time as
            // hours and minutes plus ":00". Each picker's Tag keeps the value returned by
            // AddRepeatTime.
            if (this.chkEveryDay.Checked) dtpEveryDay.Tag = rDao.AddRepeatTime(reminderid, (String)this.chkEveryDay.Tag, HopNotes.Utils.StrUtil.ParseShortTime(this.dtpEveryDay.Value) + ":00");
            if (this.chkSunday.Checked) dtpSunday.Tag = rDao.AddRepeatTime(reminderid, (String)this.chkSunday.Tag, HopNotes.Utils.StrUtil.ParseShortTime(this.dtpSunday.Value) + ":00");
            if (this.chkMonday.Checked) dtpMonday.Tag = rDao.AddRepeatTime(reminderid, (String)this.chkMonday.Tag, HopNotes.Utils.StrUtil.ParseShortTime(this.dtpMonday.Value) + ":00");
            if (this.chkTuesday.Checked) dtpTuesday.Tag = rDao.AddRepeatTime(reminderid, (String)this.chkTuesday.Tag, HopNotes.Utils.StrUtil.ParseShortTime(this.dtpTuesday.Value) + ":00");
            if (this.chkWednesday.Checked) dtpWednesday.Tag = rDao.AddRepeatTime(reminderid, (String)this.chkWednesday.Tag, HopNotes.Utils.StrUtil.ParseShortTime(this.dtpWednesday.Value) + ":00");
            if (this.chkThursday.Checked) dtpThursday.Tag = rDao.AddRepeatTime(reminderid, (String)this.chkThursday.Tag, HopNotes.Utils.StrUtil.ParseShortTime(this.dtpThursday.Value) + ":00");
            if (this.chkFriday.Checked) dtpFriday.Tag = rDao.AddRepeatTime(reminderid, (String)this.chkFriday.Tag, HopNotes.Utils.StrUtil.ParseShortTime(this.dtpFriday.Value) + ":00");
            if (this.chkSaturday.Checked) dtpSaturday.Tag = rDao.AddRepeatTime(reminderid, (String)this.chkSaturday.Tag, HopNotes.Utils.StrUtil.ParseShortTime(this.dtpSaturday.Value) + ":00");
        }

        private void TS_Main_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The caller of the form receives OK in task-list mode and Cancel otherwise, whichever way
        /// the form is closed.
        /// </summary>
        private void RemindersForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.FromTaskList)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Resets the editor to an unsaved reminder. The empty tag makes the next Save add a new
        /// reminder rather than update one, and every date picker is set to the current time.
        /// </summary>
        private void TS_Main_New_Click(object sender, EventArgs e)
        {
            this.txtTitle.Tag = "";
            this.txtTitle.Text = "";
            this.txtContent.Text = "";
            this.cmbTypes.SelectedIndex = 0;

            DateTime dtDefault = DateTime.Now;
            this.dtpDatetime.Value = dtDefault;
            this.dtpTime.Value = dtDefault;
            this.dgDatetimes.Rows.Clear();

            this.chkEveryDay.Checked = false;
            this.dtpEveryDay.Value = dtDefault;
            this.chkSunday.Checked = false;
            this.dtpSunday.Value = dtDefault;
            this.chkMonday.Checked = false;
            this.dtpMonday.Value = dtDefault;
            this.chkTuesday.Checked = false;
            this.dtpTuesday.Value = dtDefault;
            this.chkWednesday.Checked = false;
            this.dtpWednesday.Value = dtDefault;
            this.chkThursday.Checked = false;
            this.dtpThursday.Value = dtDefault;
            this.chkFriday.Checked = false;
            this.dtpFriday.Value = dtDefault;
            this.chkSaturday.Checked = false;
            this.dtpSaturday.Value = dtDefault;
            this.txtTitle.Focus();
        }

        /// <summary>
        /// With no reminder selected, this only clears the editor.
        /// </summary>
        private void TS_Main_Delete_Click(object sender, EventArgs e)
        {
            if (this.dgReminders.SelectedRows.Count <= 0)
            {
                this.TS_Main_New_Click(sender, e);
                return;
            }

            Dao.ReminderDao rDao = new Dao.ReminderDao();
            // Deleted from storage first, then from the grid. Removing the row can move the
            // selection, and the selection handler then loads whichever row becomes selected.
            rDao.Remove(this.dgReminders.SelectedRows[0].Tag.ToString());
            this.dgReminders.Rows.Remove(this.dgReminders.SelectedRows[0]);
            // With no row selected after the removal, the editor no longer shows a stored
            // reminder, so it is cleared as for New.
            if (this.dgReminders.SelectedRows.Count <= 0)
                this.TS_Main_New_Click(sender, e);
        }

        /// <summary>
        /// Only a non-empty selection loads a reminder, so clearing the selection leaves the editor
        /// as it was.
        /// </summary>
        private void dgReminders_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgReminders.SelectedRows.Count > 0)
                SelectReminderRow(this.dgReminders.SelectedRows[0]);
        }
        #endregion
    }
}
