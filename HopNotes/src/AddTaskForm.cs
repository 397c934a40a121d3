/*
 * A dialog that creates a task or edits one and stores it through TaskDao. Before showing it, the
 * caller either gives a catalog with setCatalogID, or sets OnlyCreate to false and passes the
 * task's stored values to setTaskInfo. Load fills the group, state and priority boxes, then sets
 * either defaults or the passed values. Save checks the name and turns the controls back into
 * stored codes. It then calls AddTask or UpdateTask; a UserException from either is shown and the
 * form stays open, otherwise it closes with Yes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Exceptions;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class AddTaskForm : Form
    {
        /// <summary>
        /// True creates a task in the catalog given to setCatalogID; false saves the task given to
        /// setTaskInfo. After a Yes result TaskID is the saved task.
        /// </summary>
        public bool OnlyCreate = true;
        public string TaskID = null;

        private string catalogID = null;
        /// <summary>
        /// These hold setTaskInfo's arguments until Load puts them into the controls. On a create
        /// they keep these defaults, and Save still reads grid when no group is selected.
        /// </summary>
        private string name = "";
        private int grid = 0;
        private string stdt = "";
        private string endt = "";
        private string stat = null;
        private string priy = null;
        private string prgs = "0";

        /// <summary>
        /// TASK_GROUP IDs in the order of the group box items.
        /// </summary>
        private List<string> groupIDs = new List<string>();

        /// <summary>
        /// Only a create uses the catalog; an update goes by TaskID alone.
        /// </summary>
        public void setCatalogID(string id)
        {
            catalogID = id;
        }

        /// <summary>
        /// Must be called before the form loads; Load copies these values into the controls. Dates
        /// are "yyyy-MM-dd", stat and priy are the stored codes.
        /// </summary>
        public void setTaskInfo(string id, string name, int grid, string stdt, string endt, string stat, string priy, string prgs)
        {
            // TaskID is set here directly, so an update saves under this ID.
            this.TaskID = id;
            this.name = name;
            this.grid = grid;
            this.stdt = stdt;
            this.endt = endt;
            this.stat = stat;
            this.priy = priy;
            this.prgs = prgs;
        }

        public AddTaskForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String; the callers set the title and the save button's text afterwards.
            this.Text = Shell.UI_String.DLG_TITLE_NEW_TASK;
            lblName.Text = Shell.UI_String.LBL_ADDTASK_FORM_NAME_TEXT;
            lblGroup.Text = Shell.UI_String.LBL_ADDTASK_FORM_GROUP_TEXT;
            lblStartDate.Text = Shell.UI_String.TASK_PROP_STARTDATE_TEXT + ":";
            lblFinishDate.Text = Shell.UI_String.TASK_PROP_FINISHDATE_TEXT + ":";
            lblState.Text = Shell.UI_String.TASK_PROP_STATE_TEXT + ":";
            lblPriority.Text = Shell.UI_String.TASK_PROP_PRIORITY_TEXT + ":";
            lblProgress.Text = Shell.UI_String.TASK_PROP_PROGRESS_TEXT + " %:";
            chkOpenAfterCreates.Text = Shell.UI_String.CHK_ADDTASK_FORM_OPEN_AFTER_CREATES;
            btnSave.Text = Shell.UI_String.BTN_CREATE_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void AddTaskForm_Load(object sender, EventArgs e)
        {
            TaskDao dao = new TaskDao();
            foreach (DataRow dr in dao.GetGroupList().Rows)
            {
                // The IDs and the names are added in step, so item i of the group box belongs to
                // groupIDs[i]; Save relies on this to turn the selected index back into an ID.
                groupIDs.Add(dr["ID"].ToString());
                cmbGroup.Items.Add(dr["GRNA"].ToString());
            }
            // The boxes hold display texts, not codes; Save maps the chosen text back with
            // GetTaskSTATValue and GetTaskPRIYValue.
            cmbState.Items.AddRange(Shell.UI_String.SMAP_TASK_STAT.Values.ToArray());
            cmbPriority.Items.AddRange(Shell.UI_String.SMAP_TASK_PRIY.Values.ToArray());

            if (OnlyCreate)
            {
                // The group list can be empty, and setting SelectedIndex to 0 on an empty ComboBox
                // throws.
                if (cmbGroup.Items.Count > 0) cmbGroup.SelectedIndex = 0;
                cmbState.SelectedIndex = 0;
                // The same default priority as the task list filter.
                cmbPriority.SelectedIndex = 2;
            }
            else
            {
                DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
                dateFormat.ShortDatePattern = "yyyy-MM-dd";

                txtName.Text = name;
                // When grid is not among the listed IDs, IndexOf gives -1, which leaves the box
                // without a selection instead of throwing.
                cmbGroup.SelectedIndex = groupIDs.IndexOf(grid.ToString());
                // The short date pattern set above makes a "yyyy-MM-dd" string parse the same
                // under any culture.
                dtpStartDate.Value = Convert.ToDateTime(stdt, dateFormat);
                dtpFinishDate.Value = Convert.ToDateTime(endt, dateFormat);
                cmbState.SelectedItem = Shell.UI_String.SMAP_TASK_STAT[stat];
                cmbPriority.SelectedItem = Shell.UI_String.SMAP_TASK_PRIY[priy];
                numProgress.Value = decimal.Parse(prgs);
                // Only a new task can be opened from here.
                chkOpenAfterCreates.Visible = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string taskName = txtName.Text.Trim();
            if (taskName == "")
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_ADDTASK_NAME_CANNOT_EMPTY, AppInfo.AssemblyTitle);
                return;
            }

            // For groups "3" and "7" with the second item chosen, taskGrid is "7". With nothing
            // selected it falls back to grid, which is "0" on a create.
            string taskGrid = cmbGroup.SelectedIndex >= 0 ? groupIDs[cmbGroup.SelectedIndex] : grid.ToString();
            string taskStdt = StrUtil.ParseStdDate(dtpStartDate.Value);
            string taskEndt = StrUtil.ParseStdDate(dtpFinishDate.Value);
            string taskStat = Shell.UI_String.GetTaskSTATValue((string)cmbState.SelectedItem);
            string taskPriy = Shell.UI_String.GetTaskPRIYValue((string)cmbPriority.SelectedItem);
            // Stored as the task page stores it, for example "40".
            string taskPrgs = String.Format("{0}", numProgress.Value);

            try
            {
                TaskDao dao = new TaskDao();
                if (OnlyCreate)
                    TaskID = dao.AddTask(catalogID, taskName, taskGrid, taskStdt, taskEndt, taskStat, taskPriy, taskPrgs);
                else
                    dao.UpdateTask(TaskID, taskName, taskGrid, taskStdt, taskEndt, taskStat, taskPriy, taskPrgs);
            }
            catch (UserException ex)
            {
                // Only a UserException is caught: its message is shown and the dialog stays open
                // for a correction. Any other exception is not handled here.
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
                return;
            }

            // At this point TaskID holds the new or updated task.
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
