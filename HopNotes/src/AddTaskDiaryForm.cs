using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class AddTaskDiaryForm : Form
    {
        private string taskID = null;

        public void setTaskID(string id)
        {
            taskID = id;
        }

        /// <summary>
        /// Fixes the entry's day to diaryDate ("yyyy-MM-dd") and disables the picker.
        /// </summary>
        public void DisableDateTime(string diaryDate)
        {
            DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
            dateFormat.ShortDatePattern = "yyyy-MM-dd";
            dtpStartDate.Value = Convert.ToDateTime(diaryDate, dateFormat);
            dtpStartDate.Enabled = false;
        }

        public AddTaskDiaryForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.DLG_TITLE_NEW_TASK_DIARY;
            lblDiaryDate.Text = Shell.UI_String.LBL_NEWDIARY_FORM_DIARYDATE_TEXT;
            btnSave.Text = Shell.UI_String.BTN_CREATE_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The callers find the new entry by this text.
            string tddt = StrUtil.ParseStdDate(dtpStartDate.Value);

            TaskDao dao = new TaskDao();
            // A task has one diary entry a day; the existing one is kept and the dialog closes as
            // Cancel, as NewDiaryForm does.
            foreach (DataRow row in dao.QueryTaskDiaryList(taskID).Rows)
            {
                if (row["TDDT"].ToString() == tddt)
                {
                    MessageBox.Show(this, String.Format(Shell.UI_String.MSG_WARN_ADDTASKDIARY_DIARY_EXISTS, tddt),
                        AppInfo.AssemblyTitle, MessageBoxButtons.OK);
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }
            }

            dao.AddTaskDiary(taskID, tddt);
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
