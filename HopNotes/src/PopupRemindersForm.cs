/*
 * Shows a pop-up list of fired reminders, lets the user edit and save each reminder's stored
 * content, and can swap in a history view. AddReminder adds one grid row per reminder and logs
 * each one through ReminderDao. Each row keeps three keys: the history id in the row's Tag, the
 * reminder id in the title cell's Tag, and, for task rows only, the task id in the type cell's
 * Tag. Selecting a row loads its content by reminder id, and clicking the action link closes the
 * history entry by history id and removes the row. The history panel and the list panel fill the
 * same area, and lblHistory.Tag records which one is in front.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using HopNotes;

using static HopNotes.Shell;
using HopNotes.Utils;
using HopNotes.Model;
using HopNotes.Dao;

namespace HopNotes
{
    public partial class PopupRemindersForm : Form
    {
        /// <summary>
        /// Win32 imports used by the mouse-down handlers to turn a left-button press into a window
        /// drag.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Set by the caller; lblViewTask_Click dereferences it, so it must be assigned before View
        /// Task is clicked.
        /// </summary>
        public MainForm mainForm;
        private ReminderDao reminderDao = new ReminderDao();

        public PopupRemindersForm()
        {
            InitializeComponent();

            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            this.Text = UI_String.TXT_POPUPREMINDERS_TITLE;

            this.dgReminders_Col_Type.HeaderText = UI_String.LVC_POPUPREMINDERS_REMINDERS_TYPE;
            this.dgReminders_Col_DateTime.HeaderText = UI_String.LVC_POPUPREMINDERS_REMINDERS_DATETIME;
            this.dgReminders_Col_Title.HeaderText = UI_String.LVC_POPUPREMINDERS_REMINDERS_TITLE;
            this.dgReminders_Col_Action.HeaderText = UI_String.LVC_POPUPREMINDERS_REMINDERS_ACTION;

            this.lblViewTask.Text = UI_String.LBL_POPUPREMINDERS_REMINDERS_VIEWTASK;
            this.lblSaveContent.Text = UI_String.LBL_POPUPREMINDERS_REMINDERS_SAVE;
            this.lblStampReminder.Text = UI_String.LBL_POPUPREMINDERS_REMINDERS_STAMP;

            this.toolTip.SetToolTip(this.lblTopmost, UI_String.LBL_POPUPREMINDERS_REMINDERS_NOTOPMOST_TIP);
            this.toolTip.SetToolTip(this.lblHistory, UI_String.LBL_POPUPREMINDERS_REMINDERS_HIDE_HISTORY_TIP);

            this.CM_History_Empty.Text = UI_String.CMENU_POPUPREMINDERS_REMINDERS_EMPTY_HISTORY;
            this.CM_Reminders_ClearAll.Text = UI_String.CMENU_POPUPREMINDERS_REMINDERS_CLEAR_ALL;

            // Starting topmost matches the designer's Topmost image and the tooltip set above,
            // which lblTopmost_Click swaps together.
            this.TopMost = true;
            // A null Tag means the reminder list is in front; lblHistory_Click sets it to "Hide"
            // while history is shown.
            this.lblHistory.Tag = null;
            // Save stays disabled until the user edits the content box.
            this.lblSaveContent.Enabled = false;
        }

        #region Form Event Handler

        #region GUI Init and Change Events

        private void panelCaption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, (IntPtr)0x2, IntPtr.Zero);
            }
        }

        #endregion

        #region Popup Reminders

        /// <summary>
        /// Beeps once per call, even for an empty array. SelectionChanged is detached while rows
        /// are added so that each new row does not trigger a database read; the handler is called
        /// once at the end instead.
        /// </summary>
        public void AddReminder(PopupReminderVO[] prVOs)
        {
            System.Media.SystemSounds.Beep.Play();

            DataGridViewRow dgvRow = null;
            this.dgReminders.SelectionChanged -= new System.EventHandler(this.dgReminders_SelectionChanged);
            foreach (PopupReminderVO prVO in prVOs)
            {
                dgvRow = this.dgReminders.Rows[this.dgReminders.Rows.Add()];
                if (prVO.Type == 0)
                    dgvRow.Cells[0].Value = UI_String.CMB_REMINDER_FORM_TYPE_TODO;
                else
                {
                    dgvRow.Cells[0].Value = UI_String.CMB_REMINDER_FORM_TYPE_TASK;
                    dgvRow.Cells[0].Tag = prVO.TaskID;
                }
                // Keeps the first 16 characters of ALCL; Substring throws
                // ArgumentOutOfRangeException if ALCL is shorter than that.
                dgvRow.Cells[1].Value = prVO.ALCL.Substring(0, 16);
                dgvRow.Cells[2].Value = prVO.Title;
                dgvRow.Cells[2].Tag = prVO.RID;
                dgvRow.Cells[3].Value = UI_String.LVR_POPUPREMINDERS_REMINDERS_DONE;
                // The value returned by AddReminderHistory is the key that dgReminders_CellClick
                // passes to UpdateReminderHistory.
                dgvRow.Tag = reminderDao.AddReminderHistory(prVO.RID, prVO.Type, prVO.Title, prVO.ALCL);
            }

            if (dgReminders.Rows.Count > 0)
            {
                // The handler is detached at this point, so selecting the last row does not load
                // its content; the direct call below does. If the array is empty but older rows
                // remain, the last row is still reselected.
                dgReminders.Rows[dgReminders.Rows.Count - 1].Selected = true;
                this.dgReminders_SelectionChanged(dgReminders, null);
            }
            this.dgReminders.SelectionChanged += new System.EventHandler(this.dgReminders_SelectionChanged);
        }

        #endregion

        #region History

        /// <summary>
        /// Appends rows without clearing the grid first, so it relies on ClearHistory having run
        /// when history was last hidden. Type is compared as the string "0".
        /// </summary>
        private void RefreshHistory()
        {
            DataGridViewRow dgvRow = null;
            DataTable dt = reminderDao.GetHistory();
            foreach (DataRow row in dt.Rows)
            {
                dgvRow = this.dgHistory.Rows[this.dgHistory.Rows.Add()];
                if (row["Type"].ToString() == "0")
                    dgvRow.Cells[0].Value = UI_String.CMB_REMINDER_FORM_TYPE_TODO;
                else
                {
                    dgvRow.Cells[0].Value = UI_String.CMB_REMINDER_FORM_TYPE_TASK;
                }
                dgvRow.Cells[1].Value = row["ALCL"].ToString().Substring(0, 16);
                dgvRow.Cells[2].Value = row["Title"].ToString();
            }
        }

        /// <summary>
        /// Clears only the grid; stored history is left intact, unlike CM_History_Empty_Click.
        /// </summary>
        private void ClearHistory()
        {
            this.dgHistory.Rows.Clear();
        }

        #endregion

        #endregion

        #region Components Event Handler

        private void TS_Main_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the selected reminder's DATA by the reminder id in the title cell's Tag.
        /// TextChanged is detached during the load so that a programmatic fill does not enable
        /// Save.
        /// </summary>
        private void dgReminders_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgReminders.SelectedRows.Count > 0)
            {
                DataGridViewRow dgvRow = this.dgReminders.SelectedRows[0];
                DataRow row = reminderDao.GetReminder(dgvRow.Cells[2].Tag.ToString());
                this.txtReminderContent.TextChanged -= new System.EventHandler(this.txtReminderContent_TextChanged);
                this.txtReminderContent.Text = row["DATA"].ToString();
                this.txtReminderContent.TextChanged += new System.EventHandler(this.txtReminderContent_TextChanged);
                this.lblSaveContent.Enabled = false;
                if (dgvRow.Cells[0].Tag != null && dgvRow.Cells[0].Tag.ToString() != "")
                {
                    this.lblViewTask.Enabled = true;
                }
                else
                {
                    this.lblViewTask.Enabled = false;
                }
            }
        }

        private void txtReminderContent_TextChanged(object sender, EventArgs e)
        {
            this.lblSaveContent.Enabled = true;
        }

        /// <summary>
        /// Column 3 is the action link, and RowIndex -1 is the header row. The history entry is
        /// updated with status 2 and the row is removed; the content box is emptied once no rows
        /// are left.
        /// </summary>
        private void dgReminders_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
            {
                reminderDao.UpdateReminderHistory(this.dgReminders.Rows[e.RowIndex].Tag.ToString(), 2);
                dgReminders.Rows.RemoveAt(e.RowIndex);
                if (this.dgReminders.Rows.Count == 0)
                {
                    this.txtReminderContent.Text = "";
                }
            }
        }

        /// <summary>
        /// ReleaseCapture ends the panel's mouse capture, then WM_NCLBUTTONDOWN with HTCAPTION
        /// (0xA1, 2) makes Windows treat the press as a title-bar press, so dragging the bottom
        /// panel moves the form.
        /// </summary>
        private void panelCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, (IntPtr)0x2, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Flips TopMost and swaps the icon and tooltip with it; the tooltip describes what the
        /// next click will do.
        /// </summary>
        private void lblTopmost_Click(object sender, EventArgs e)
        {
            if (this.TopMost)
            {
                this.lblTopmost.Image = Properties.Resources.IMG16_NoTopmost;
                this.TopMost = false;
                this.toolTip.SetToolTip(this.lblTopmost, UI_String.LBL_POPUPREMINDERS_REMINDERS_TOPMOST_TIP);
            }
            else
            {
                this.lblTopmost.Image = Properties.Resources.IMG16_Topmost;
                this.TopMost = true;
                this.toolTip.SetToolTip(this.lblTopmost, UI_String.LBL_POPUPREMINDERS_REMINDERS_NOTOPMOST_TIP);
            }
        }

        private void PopupRemindersForm_Paint(object sender, PaintEventArgs e)
        {
        }

        private void lblViewTask_Click(object sender, EventArgs e)
        {
            if (this.dgReminders.SelectedRows.Count > 0)
            {
                this.mainForm.OpenTask(this.dgReminders.SelectedRows[0].Cells[0].Tag.ToString(), true);
                this.mainForm.CM_NotifyIcon_ShowMainWindow_Click(sender, e);
            }
        }

        /// <summary>
        /// Showing history rebuilds it from the database and hiding it clears the grid, so repeated
        /// toggles do not duplicate rows.
        /// </summary>
        private void lblHistory_Click(object sender, EventArgs e)
        {
            if (this.lblHistory.Tag == null)
            {
                RefreshHistory();
                this.panelHistory.BringToFront();
                this.lblHistory.Tag = "Hide";
                this.lblHistory.Image = Properties.Resources.IMG16_HistoryAlter;
                this.toolTip.SetToolTip(this.lblHistory, UI_String.LBL_POPUPREMINDERS_REMINDERS_SHOW_HISTORY_TIP);
            }
            else
            {
                ClearHistory();
                this.panelList.BringToFront();
                this.lblHistory.Tag = null;
                this.lblHistory.Image = Properties.Resources.IMG16_History;
                this.toolTip.SetToolTip(this.lblHistory, UI_String.LBL_POPUPREMINDERS_REMINDERS_HIDE_HISTORY_TIP);
            }
        }

        /// <summary>
        /// Writes the box's text under the selected row's reminder id, then disables Save until the
        /// next edit.
        /// </summary>
        private void lblSaveContent_Click(object sender, EventArgs e)
        {
            if (this.dgReminders.SelectedRows.Count > 0)
            {
                reminderDao.UpdateContent(this.dgReminders.SelectedRows[0].Cells[2].Tag.ToString(), this.txtReminderContent.Text);
                this.lblSaveContent.Enabled = false;
            }
        }

        /// <summary>
        /// Removes only the visible rows; their history entries are not updated.
        /// </summary>
        private void CM_Reminders_ClearAll_Click(object sender, EventArgs e)
        {
            this.dgReminders.Rows.Clear();
            this.txtReminderContent.Text = "";
        }

        private void lblStampReminder_Click(object sender, EventArgs e)
        {
            if (this.dgReminders.SelectedRows.Count > 0)
            {
                // AppendText raises TextChanged, so adding a stamp enables Save.
                this.txtReminderContent.AppendText("\r\n-- " + StrUtil.GetCurDateTime() + " --");
            }
        }

        private void CM_History_Empty_Click(object sender, EventArgs e)
        {
            // Cancel leaves both the stored history and the grid untouched; OK clears the stored
            // history through the DAO and then empties the grid.
            if (MessageBox.Show(this, "Are you sure to clear reminder history?", AppInfo.AssemblyTitle, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            reminderDao.ClearHistory();
            this.dgHistory.Rows.Clear();
        }

        #endregion
    }
}
