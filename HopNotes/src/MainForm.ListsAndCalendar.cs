/*
 * Fills and refreshes the main form's document grid and task grid, and builds and updates the
 * diary calendar. RefreshDocList and RefreshTaskList turn the filter and sort controls into DAO
 * query arguments, then clear the grid and draw each returned row through RenderDocRow or
 * RenderTaskRow. After a reload, a pending id stored in locateDocItemID or locateTaskItemID is
 * selected and then cleared. For the diary, CreateDiaryMonthPanel builds one month's title strip
 * and 7x7 table, and CreateDiaryMonthDayCells adds its 42 day buttons. RefreshDiaryMonthPanel and
 * RefreshDiaryMonthDayCells relabel those buttons for a "yyyy-MM" month, and the click and
 * right-click handlers open, create or offer actions on the clicked day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Globalization;
using System.Data;
using System.Data.SQLite;
using System.Web;
using System.Management;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using HopNotes.Common;
using HopNotes.Utils;
using HopNotes.Dao;
using static HopNotes.Shell;
using HopNotes.Properties;

namespace HopNotes
{
    public partial class MainForm : Form
    {
        #region ListViewEvent
        // TaskDiary MouseDown代理
        private void TaskDiaryListView_MouseDown(object sender, MouseEventArgs e)
        {
            ListView ltView = (ListView)sender;
            // Only a right click opens the menu. Clicking on an item shows Delete and stores that
            // item's index in the menu's Tag; clicking on empty space hides Delete.
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                ListViewItem lvItem = ltView.GetItemAt(e.X, e.Y);
                if (lvItem != null)
                {
                    PM_TaskDiaryList.Tag = lvItem.Index;                    
                    MI_DeleteTaskDiary.Visible = true;
                }
                else MI_DeleteTaskDiary.Visible = false; 
                MI_AddTaskDiary.Visible = true;
                // Each time the menu opens, this code sets the visibility of every entry it uses
                // and stamps the menu's Text with the view name. Nothing is left over from a
                // previous opening.
                PM_TaskDiaryList_GoTask.Visible = false;
                PM_TaskDiaryList.Text = VIEW_TASKDIARY;
                PM_TaskDiaryList.Show(ltView, e.X, e.Y);
            }
        }
        #endregion

        #region DocListFunction
        /// <summary>
        /// Only restores the tab caption and empties the grid; the filter and sort controls are
        /// left as they are.
        /// </summary>
        private void ResetDocList()
        {
            tabPageDocList.Text = UI_String.TABLIST_DOCUMENT_TEXT;
            dgDoc.Rows.Clear();
        }

        private void ResetTaskList()
        {
            tabPageTaskList.Text = UI_String.TABLIST_TASK_TEXT;
            dgTask.Rows.Clear();
        }

        /// <summary>
        /// A null dgvRow appends a new grid row; otherwise the given row is overwritten in place.
        /// The row Tag keeps the document ID as a string, which LocateDocItem matches against.
        /// </summary>
        private void RenderDocRow(DataRow row, DataGridViewRow dgvRow)
        {
            string CRMDName = "";
            string DocType = "";
            if (dgvRow == null) dgvRow = dgDoc.Rows[dgDoc.Rows.Add()];

            dgvRow.Tag = row["ID"].ToString();
            // CRMD codes 0 to 3 each choose an icon. Any other code leaves the icon cell
            // untouched, which on a newly added row means it stays empty. A non-numeric CRMD
            // throws in Convert.ToInt32.
            switch (Convert.ToInt32(row["CRMD"].ToString()))
            {
                case 0:
                    dgvRow.Cells["dgDoc_Col0"].Value = Resources.IMG16_DocList_DOC;
                    break;
                case 1:
                    dgvRow.Cells["dgDoc_Col0"].Value = Resources.IMG16_DocList_FILE;
                    break;
                case 2:
                    dgvRow.Cells["dgDoc_Col0"].Value = Resources.IMG16_DocList_IMAGE;
                    break;
                case 3:
                    dgvRow.Cells["dgDoc_Col0"].Value = Resources.IMG16_DocList_AUDIO;
                    break;
            }
            // A non-empty KEY column turns the row text green and sets the icon cell's Tag to
            // true. Otherwise the text is black and the Tag is false.
            if (row["KEY"].ToString().Length > 0)
            {
                dgvRow.Cells["dgDoc_Col0"].Tag = true;
                dgvRow.DefaultCellStyle.ForeColor = Color.FromArgb(0, 153, 51);
            }
            else
            {
                dgvRow.Cells["dgDoc_Col0"].Tag = false;
                dgvRow.DefaultCellStyle.ForeColor = Color.Black;
            }
            CRMDName = DocDao.GetCRMDName(Convert.ToInt32(row["CRMD"].ToString()));
            DocType = row["TYPE"].ToString();
            dgvRow.Cells[1].Value = row["TITLE"].ToString();
            // The type column joins the CRMD name with TYPE in brackets. If GetCRMDName returns
            // "X" and TYPE is "pdf", the cell reads "X (pdf)". An empty TYPE leaves just "X".
            dgvRow.Cells[2].Value = CRMDName + (DocType == "" ? "" : " (" + DocType + ")");
            // Cells 1 to 4 are addressed by position, so they must stay in the grid's column
            // order: title, type, creation time, modification time.
            dgvRow.Cells[3].Value = StrUtil.Object2ShortDateTime(row["CRDT"]);
            dgvRow.Cells[4].Value = StrUtil.Object2ShortDateTime(row["MDDT"]);
            dgvRow.ContextMenuStrip = PM_DocList;
        }

        /// <summary>
        /// Works in two modes. A non-empty columnOrderBy ignores every filter and queries only by
        /// the tab's group with that ordering. Otherwise, each checked filter adds its condition,
        /// unchecked ones pass null, and the sort panel supplies the ordering.
        /// </summary>
        private void RefreshDocList(string columnOrderBy)
        {
            // The group id comes from the tab's Tag. It is null when the Tag is not a string.
            string condGroupID = tabPageDocList.Tag as string;
            DocDao dao = new DocDao();
            DataTable dt = null;
            if (columnOrderBy != null && columnOrderBy != "") //action by order by a column
            {
                dt = dao.QueryListByConditions(condGroupID, null, null, null, null, null, null, columnOrderBy);
            }
            else
            {
                string condTitleFilter = null;
                if (chkDocFilterTitle.Checked)
                {
                    condTitleFilter = txtDocFilterTitle.Text.Trim();
                }
                int[] condCrmds = null;
                if (chkDocFilterCrmds.Checked)
                {
                    // The positions of the checked entries, not their texts, are passed as the
                    // CRMD filter values. The entry order in that list therefore has to follow the
                    // CRMD codes.
                    condCrmds = new int[chkListDocFilterCrmds.CheckedIndices.Count];
                    chkListDocFilterCrmds.CheckedIndices.CopyTo(condCrmds, 0);
                }
                string condCreationDateFrom = null;
                string condCreationDateTo = null;
                if (chkDocFilterCreationDate.Checked)
                {
                    condCreationDateFrom = StrUtil.ParseStdDate(dtpDocFilterCreationDateFrom.Value);
                    condCreationDateTo = StrUtil.ParseStdDate(dtpDocFilterCreationDateTo.Value);
                }
                string condModifyDateFrom = null;
                string condModifyDateTo = null;
                if (chkDocFilterModifiedDate.Checked)
                {
                    condModifyDateFrom = StrUtil.ParseStdDate(dtpDocFilterModifiedDateFrom.Value);
                    condModifyDateTo = StrUtil.ParseStdDate(dtpDocFilterModifiedDateTo.Value);
                }
                //-- sort item
                string condColumnOrderBy = null;
                // Each sort item is a container whose Controls[0] is a direction ComboBox and
                // Controls[1] an enable CheckBox; its Tag holds the column name. The container
                // order sets the sort priority. With "TITLE" ascending and "CRDT" descending
                // checked, the text becomes "TITLE,CRDT DESC," and the trailing comma is cut
                // below.
                foreach (Control ctrl in flowPanelDocSortItems.Controls)
                {
                    CheckBox ckBox = (CheckBox)ctrl.Controls[1];
                    if (ckBox.Checked)
                    {
                        // Appending to a null string works because C# string concatenation treats
                        // null as empty.
                        condColumnOrderBy += ctrl.Tag.ToString();
                        ComboBox cbBox = (ComboBox)ctrl.Controls[0];
                        if (cbBox.SelectedIndex == 0) condColumnOrderBy += ",";
                        else condColumnOrderBy += " DESC,";
                    }
                }
                // With nothing checked, the text stays null and the DAO gets no ordering.
                if (condColumnOrderBy != null) condColumnOrderBy = condColumnOrderBy.Substring(0, condColumnOrderBy.Length - 1);
                dt = dao.QueryListByConditions(condGroupID, condTitleFilter, condCrmds, condCreationDateFrom, condCreationDateTo, condModifyDateFrom, condModifyDateTo, condColumnOrderBy);
            }
            // Clearing first makes the query result replace the grid content instead of adding to
            // it.
            dgDoc.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                RenderDocRow(row, null);
            }
            toolLblDocListTotal.Text = UI_String.LBL_DOCLIST_TOATAL_TEXT + dgDoc.Rows.Count;
            // A pending id is selected once, after this reload, and then reset to "" so later
            // refreshes do not jump back to it.
            if (locateDocItemID != "") 
            {
                LocateDocItem(locateDocItemID);
                locateDocItemID = "";
            }
        }

        /// <summary>
        /// Scans the rows in order and selects the first whose Tag equals docID, then brings the
        /// list tab to the front. If no row matches, nothing changes.
        /// </summary>
        private void LocateDocItem(string docID)
        {
            foreach (DataGridViewRow row in dgDoc.Rows)
            {
                if (row.Tag.ToString() == docID)
                {
                    row.Selected = true;
                    tabCtrlDoc.SelectedTab = tabPageDocList;
                    break;
                }
            }
        }
        #endregion

        #region TaskListFunction
        /// <summary>
        /// COLR holds "r,g,b" text, for example "255,128,0", turned into a Color. An empty COLR
        /// leaves the grid's background colour for the group cell.
        /// </summary>
        private void RenderTaskRow(DataRow row, DataGridViewRow dgvRow)
        {
            Color groupColor = dgTask.BackgroundColor;
            if (row["COLR"].ToString() != "")
            {
                string[] groupColorAry = row["COLR"].ToString().Split(',');
                groupColor = Color.FromArgb(Convert.ToInt32(groupColorAry[0]), Convert.ToInt32(groupColorAry[1]), Convert.ToInt32(groupColorAry[2]));
            }
            
            if (dgvRow == null) dgvRow = dgTask.Rows[dgTask.Rows.Add()];
            dgvRow.Tag = row["ID"].ToString();
            int progress = Convert.ToInt32(row["PRGS"].ToString());
            // An aborted task gets the abort icon whatever its progress. Otherwise the progress
            // picks one of five icons: 0, 1–49, 50, 51–99 or 100. For example, 30 gives the
            // below-half icon. A value outside 0–100 sets no icon.
            if (row["STAT"].ToString() == Const.STR_TASK_STAT_ABORT)
                dgvRow.Cells[0].Value = Resources.IMG16_PRGS_100_ABORT;
            else
            {
                if (progress == 100) dgvRow.Cells[0].Value = Resources.IMG16_PRGS_100;
                else if (progress == 0) dgvRow.Cells[0].Value = Resources.IMG16_PRGS_0;
                else if (progress > 0 && progress < 50) dgvRow.Cells[0].Value = Resources.IMG16_PRGS_l50;
                else if (progress == 50) dgvRow.Cells[0].Value = Resources.IMG16_PRGS_50;
                else if (progress > 50 && progress < 100) dgvRow.Cells[0].Value = Resources.IMG16_PRGS_g50;
            }
            string priority = row["PRIY"].ToString();
            dgvRow.Cells[1].Value = row["NAME"].ToString();
            dgvRow.Cells[2].Value = row["GRNA"].ToString();
            dgvRow.Cells[2].Style.SelectionBackColor = groupColor;
            dgvRow.Cells[2].Style.BackColor = groupColor;
            // The priority code is looked up in SMAP_TASK_PRIY for the text, so a code missing
            // from that map throws. Codes "0" to "3" also colour the cell. Setting
            // SelectionBackColor too keeps the colour visible while the row is selected.
            dgvRow.Cells[3].Value = UI_String.SMAP_TASK_PRIY[priority];
            switch (priority)
            {
                case "0":
                    dgvRow.Cells[3].Style.SelectionBackColor = Color.FromArgb(255, 26, 64);
                    dgvRow.Cells[3].Style.BackColor = Color.FromArgb(255, 26, 64);
                    break;
                case "1":
                    dgvRow.Cells[3].Style.SelectionBackColor = Color.FromArgb(255, 204, 0);
                    dgvRow.Cells[3].Style.BackColor = Color.FromArgb(255, 204, 0);
                    break;
                case "2":
                    dgvRow.Cells[3].Style.SelectionBackColor = Color.FromArgb(51, 255, 0);
                    dgvRow.Cells[3].Style.BackColor = Color.FromArgb(51, 255, 0);
                    break;
                case "3":
                    dgvRow.Cells[3].Style.SelectionBackColor = Color.FromArgb(0, 204, 255);
                    dgvRow.Cells[3].Style.BackColor = Color.FromArgb(0, 204, 255);
                    break;
            }            
            dgvRow.Cells[4].Value = UI_String.SMAP_TASK_STAT[row["STAT"].ToString()];
            dgvRow.Cells[5].Value = progress;
            // A non-empty RID shows the clock icon and marks the cell Tag "Y". Otherwise the cell
            // shows the empty image and the Tag is "N", so the flag is also kept as plain text.
            if (row["RID"].ToString() != "")
            {
                dgvRow.Cells[6].Tag = "Y";
                dgvRow.Cells[6].Value = Resources.IMG16_Clock;
            }
            else
            {
                dgvRow.Cells[6].Tag = "N";
                dgvRow.Cells[6].Value = Resources.IMG16_Empty;
            }
            // Start and finish dates use the date-only format, unlike the date-time columns of the
            // document grid.
            dgvRow.Cells[7].Value = StrUtil.Object2Date(row["STDT"]);
            dgvRow.Cells[8].Value = StrUtil.Object2Date(row["ENDT"]);
            dgvRow.ContextMenuStrip = PM_TaskList;
        }

        /// <summary>
        /// Mirrors RefreshDocList. A non-empty columnOrderBy drops every filter, and -1 for both
        /// progress bounds means no progress filter.
        /// </summary>
        private void RefreshTaskList(string columnOrderBy)
        {
            string condGroupID = tabPageTaskList.Tag as string;
            TaskDao dao = new TaskDao();
            DataTable dt = null;
            if (columnOrderBy != null && columnOrderBy != "") //action by order by a column
            {
                dt = dao.QueryListByConditions(condGroupID, null, null, null, null, -1, -1, null, null, null, null, columnOrderBy);
            }
            else
            {
                string condName = null;
                if (chkTaskFilter_Name.Checked) condName = txtTaskFilter_Name.Text.Trim();
                string condGroup = null;
                // The group filter passes the combo's selected position as text, not the item's
                // label. For example, the third entry gives "2".
                if (chkTaskFilter_Group.Checked) condGroup = cmbTaskFilter_Group.SelectedIndex.ToString();
                string condPriority = null;
                // Priority and state texts shown in the combos are converted back to their stored
                // codes before querying.
                if (chkTaskFilter_Priority.Checked) condPriority = UI_String.GetTaskPRIYValue((string)cmbTaskFilter_Priority.SelectedItem);
                string condState = null;
                if (chkTaskFilter_State.Checked) condState = UI_String.GetTaskSTATValue((string)cmbTaskFilter_State.SelectedItem);
                decimal condProgressA = -1;
                decimal condProgressB = -1;
                if (chkTaskFilter_Progress.Checked)
                {
                    condProgressA = numTaskFilter_ProgressA.Value;
                    condProgressB = numTaskFilter_ProgressB.Value;
                }
                string condStartDateFrom = null;
                string condStartDateTo = null;
                if (chkTaskFilter_StartDate.Checked)
                {
                    condStartDateFrom = StrUtil.ParseStdDate(dtpTaskFilter_StartDateFrom.Value);
                    condStartDateTo = StrUtil.ParseStdDate(dtpTaskFilterStartDateTo.Value);
                }
                string condFinishDateFrom = null;
                string condFinishDateTo = null;
                if (chkTaskFilter_FinishDate.Checked)
                {
                    condFinishDateFrom = StrUtil.ParseStdDate(dtpTaskFilter_FinishDateFrom.Value);
                    condFinishDateTo = StrUtil.ParseStdDate(dtpTaskFilter_FinishDateTo.Value);
                }
                //-- sort item
                string condColumnOrderBy = null;
                // The task sort panel follows the same container layout and comma-joining rule as
                // the document sort panel.
                foreach (Control ctrl in flowPanelTaskSortItems.Controls)
                {
                    CheckBox ckBox = (CheckBox)ctrl.Controls[1];
                    if (ckBox.Checked)
                    {
                        condColumnOrderBy += ctrl.Tag.ToString();
                        ComboBox cbBox = (ComboBox)ctrl.Controls[0];
                        if (cbBox.SelectedIndex == 0) condColumnOrderBy += ",";
                        else condColumnOrderBy += " DESC,";
                    }
                }
                if (condColumnOrderBy != null) condColumnOrderBy = condColumnOrderBy.Substring(0, condColumnOrderBy.Length - 1);
                dt = dao.QueryListByConditions(condGroupID, condName, condGroup, condPriority, condState, condProgressA, condProgressB, condStartDateFrom, condStartDateTo, condFinishDateFrom, condFinishDateTo, condColumnOrderBy);
            }
            dgTask.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                RenderTaskRow(row, null);
            }
            toolLblTaskList_Total.Text = UI_String.LBL_TASKLIST_TOATAL_TEXT+ dgTask.Rows.Count;
            // As with documents, a pending task id is selected once after reload and then cleared.
            if (locateTaskItemID != "")
            {
                LocateTaskItem(locateTaskItemID);
                locateTaskItemID = "";
            }
        }

        /// <summary>
        /// Selects the first row whose Tag equals taskID and switches to the task list tab;
        /// otherwise does nothing.
        /// </summary>
        private void LocateTaskItem(string taskID)
        {
            foreach (DataGridViewRow row in dgTask.Rows)
            {
                if (row.Tag.ToString() == taskID)
                {
                    row.Selected = true;
                    tabCtrlTask.SelectedTab = tabPageTaskList;
                    break;
                }
            }
        }
        #endregion

        #region DiaryFunction
        /// <summary>
        /// Builds one month block 224 pixels high: a 24-pixel title strip plus a table of 200
        /// pixels (one 20-pixel weekday row and six 30-pixel day rows). The outer panel's
        /// Controls[0] is the title panel, whose Controls[0] is the label, and Controls[1] is the
        /// table. RefreshDiaryMonthPanel reaches them by these positions.
        /// </summary>
        private Panel CreateDiaryMonthPanel()
        {
            Panel panel = new Panel();
            panel.Width = flowPanelDiary.ClientSize.Width;
            panel.Height =  224;
            panel.BorderStyle = BorderStyle.None;
            panel.Margin = new Padding(0);
            //--create title
            Panel titlePanel = new Panel();
            titlePanel.Left = 3;
            titlePanel.Top = 0;
            titlePanel.Height = 24;
            titlePanel.Width = panel.Width - 6;
            titlePanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            titlePanel.Margin = new Padding(0);            
            Label titlelabel = new Label()
            {
                Left = 0,
                Top = 0,
                AutoSize = false,
                Width = titlePanel.Width,
                Height = titlePanel.Height,
                Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                Font = new Font(AppConfig.UI.GetFontName(), 9F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.FromArgb(204, 204, 204),
                ForeColor = Color.Black
            };
            titlePanel.Controls.Add(titlelabel);
            panel.Controls.Add(titlePanel);
            //--create TableLayoutPanel
            TableLayoutPanel monthPanel = new TableLayoutPanel();
            monthPanel.Top = titlePanel.Height + 1;
            monthPanel.Left = 3;
            monthPanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            monthPanel.Width = titlePanel.Width;
            monthPanel.Height = panel.Height - titlePanel.Height;
            monthPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            monthPanel.RowCount = 7;
            monthPanel.ColumnCount = 7;
            // The seven equal percent weights split the width evenly; each column gets one seventh
            // whatever the absolute numbers.
            monthPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.142857F));
            monthPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.142857F));
            monthPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.142857F));
            monthPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.142857F));
            monthPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.142857F));
            monthPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.142857F));
            monthPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.142857F));
            monthPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            monthPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            monthPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            monthPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            monthPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            monthPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            monthPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            //--set doubleBuffer
            typeof(TableLayoutPanel).GetProperty(
                "DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance
                ).SetValue(monthPanel, true, null);
            panel.Controls.Add(monthPanel);
            //--create weekday label
            Font fontRow1 = new Font(AppConfig.UI.GetFontName(), 9F, FontStyle.Bold);
            Color color = Color.Black;
            Color backcolor = Color.White;
            int colIdx = 0;
            // Header labels follow the key order of SMAP_WEEK_DAYS, so the first key becomes
            // column 0. Key "0" is drawn red and "6" blue. The "W" name prefix is what lets
            // RefreshDiaryMonthDayCells skip these labels.
            foreach (string k in UI_String.SMAP_WEEK_DAYS.Keys)
            {
                Label labelr = new Label();
                labelr.Name = "W" + k;
                labelr.Text = UI_String.SMAP_WEEK_DAYS[k];
                labelr.Font = fontRow1;
                labelr.AutoSize = false;
                labelr.Dock = DockStyle.Fill;
                if (k == "0") labelr.ForeColor = Color.FromArgb(255, 26, 64);
                else if (k == "6") labelr.ForeColor = AppConfig.MainBlue;
                else labelr.ForeColor = color;
                labelr.BackColor = backcolor;
                labelr.Margin = new Padding(0);
                labelr.TextAlign = ContentAlignment.MiddleCenter;
                monthPanel.Controls.Add(labelr, colIdx, 0);
                colIdx++;
            }                        
            CreateDiaryMonthDayCells(monthPanel);            
            return panel;
        }

        /// <summary>
        /// month must be "yyyy-MM". The panel is renamed to it, and the first day is parsed with an
        /// explicit "yyyy-MM-dd" pattern so the current culture cannot change the parse.
        /// </summary>
        private void RefreshDiaryMonthPanel(Panel monthPanel, string month, Dictionary<string, string> diaryDays = null)
        {
            monthPanel.Name = month;
            
            DateTimeFormatInfo dtf = new DateTimeFormatInfo();
            dtf.ShortDatePattern = "yyyy-MM-dd";
            // English uses the culture's year-month pattern "Y". Other languages use "yyyy年M月",
            // where "M" drops the leading zero, so "-03" shows as "3月".
            if (AppConfig.GetLanguage() == AppConfig.LANG_English)
                monthPanel.Controls[0].Controls[0].Text = Convert.ToDateTime(month + "-01", dtf).ToString("Y");
            else 
            {
                DateTime date = Convert.ToDateTime(month + "-01", dtf);
                monthPanel.Controls[0].Controls[0].Text = date.ToString("yyyy年M月");
            }
            // The table is renamed TABLE_MONTH_PREFIX plus the month so it can be found by name.
            monthPanel.Controls[1].Name = TABLE_MONTH_PREFIX + month;
            RefreshDiaryMonthDayCells((TableLayoutPanel)monthPanel.Controls[1], month, diaryDays);
        }


        /// <summary>
        /// Adds 42 buttons in rows 1 to 6, row by row after the seven header labels. The button at
        /// row r, column c therefore sits at Controls index r*7+c. Name "N" marks a button not yet
        /// bound to a date, and both day handlers ignore it.
        /// </summary>
        private void CreateDiaryMonthDayCells(TableLayoutPanel monthTable)
        {
            //add DayCell
            Button b = null;
            for (int r = 1; r <= 6; r++)
            {
                for (int c = 0; c <= 6; c++)
                {
                    b = new Button() 
                    { 
                        Name = "N", 
                        Dock = DockStyle.Fill, 
                        Text = "", 
                        Margin = new Padding(0), 
                        TextAlign = ContentAlignment.MiddleCenter, 
                        FlatStyle = FlatStyle.Flat 
                    };
                    b.FlatAppearance.BorderSize = 0;
                    b.MouseDown += new MouseEventHandler(LabelDiaryDayLinkBtn_MouseDown);
                    b.Click += new System.EventHandler(LabelDiaryDayLinkBtn_Click);
                    monthTable.Controls.Add(b, c, r);
                }
            }
            //set weekday color
            KeyValuePair<string, string> firstWeekDay = UI_String.SMAP_WEEK_DAYS.First();
            // The weekend columns take the header's colours. With a Sunday-first week, column 0 is
            // red and column 6 blue. Otherwise the week is treated as Monday-first, so column 6 is
            // red and column 5 blue.
            if (firstWeekDay.Key == "0")
            {
                for (int r = 1; r <= 6; r++)
                {
                    Control ctrl = monthTable.GetControlFromPosition(0, r);
                    ctrl.ForeColor = Color.FromArgb(255, 26, 64);
                    ctrl = monthTable.GetControlFromPosition(6, r);
                    ctrl.ForeColor = AppConfig.MainBlue;
                }
            }
            else
            {
                for (int r = 1; r <= 6; r++)
                {
                    Control ctrl = monthTable.GetControlFromPosition(6, r);
                    ctrl.ForeColor = Color.FromArgb(255, 26, 64);
                    ctrl = monthTable.GetControlFromPosition(5, r);
                    ctrl.ForeColor = AppConfig.MainBlue;
                }
            }            
        }

        private void RefreshDiaryMonthDayCells(TableLayoutPanel monthTable, string month, Dictionary<string, string> diaryDays = null)
        {            
            // Every day button is reset to a blank, disabled, white, unbound state before the new
            // month is laid out; the "W" header labels are skipped.
            for (int c = monthTable.Controls.Count - 1; c >= 0; c--)
            {
                Control ctrl = monthTable.Controls[c];
                if (!ctrl.Name.StartsWith("W"))
                {
                    Button b = (Button)ctrl;
                    b.Name = "";
                    b.Text = "";
                    b.BackColor = Color.Black;
                    b.BackColor = Color.White;
                    b.Cursor = Cursors.Default;
                    b.Tag = "";
                    b.Enabled = false;
                    // Today's white text goes back to its column's colour, taken from the cell
                    // below it (or above it, in the last row).
                    if (b.ForeColor == Color.White)
                        b.ForeColor = monthTable.GetControlFromPosition(monthTable.GetColumn(b), monthTable.GetRow(b) < 6 ? monthTable.GetRow(b) + 1 : 5).ForeColor;
                }
            }
            // Without a supplied map, this month's diaries are loaded as a date-to-ID map. Each
            // REDT must be unique here, since Dictionary.Add throws on a repeated key.
            if (diaryDays == null)
            {
                DiaryDao ddao = new DiaryDao();
                DataTable dt = ddao.QueryListOfMonth(month);
                diaryDays = new Dictionary<string, string>();
                foreach (DataRow r in dt.Rows)
                {
                    diaryDays.Add(r["REDT"].ToString(), r["ID"].ToString());
                }
            }
            // The year and month are read from fixed positions 0–3 and 5–6 of the "yyyy-MM" text.
            int days = DateTime.DaysInMonth(Convert.ToInt32(month.Substring(0, 4)), Convert.ToInt32(month.Substring(5, 2)));

            DateTimeFormatInfo dtf = new DateTimeFormatInfo();
            dtf.ShortDatePattern = "yyyy-MM-dd";
            DateTime date = Convert.ToDateTime(month + "-01", dtf);
            int firstDayOfWeek = DateTimeUtil.GetDayOfWeek(date.DayOfWeek);
            Button label = null;
            int day = 1;
            int startWDay = 0;
            int startRow = 1;
            Color cellcolor = Color.Black;
            Color hasDiarycolor = Color.FromArgb(218, 254, 104);
            string today = StrUtil.GetCurDate();
            Font font = new Font(AppConfig.UI.GetFontName(), 9F);

            KeyValuePair<string, string> firstWeekDay = UI_String.SMAP_WEEK_DAYS.First();
            // With a Sunday-first header, the weekday index of day 1 is used as its column
            // directly. Otherwise it shifts left by one, with 0 wrapping to column 6. For example,
            // index 3 lands in column 2 and index 0 in column 6.
            if (firstWeekDay.Key == "0")
            {
                startWDay = firstDayOfWeek;
            }
            else
            {
                if (firstDayOfWeek == 0) startWDay = 6;
                else startWDay = firstDayOfWeek - 1;
            }

            string lablStrDate = "";
            for (day = 1; day <= days; day++)
            {
                // Index startWDay + startRow*7 follows the layout of 7 labels and then 42 buttons.
                // A 31-day month starting in column 6 ends on row 6 at index 48, the last control.
                label = (Button)monthTable.Controls[startWDay + startRow * 7];
                label.Enabled = true;
                lablStrDate=month + "-" + String.Format("{0:00}", day);
                label.Name = lablStrDate;
                label.Text = Convert.ToString(day);
                // A day with a diary gets the highlight colour, a hand cursor and the diary ID in
                // its Tag. An empty Tag is how the click handlers recognise a day without a diary.
                if (diaryDays.ContainsKey(lablStrDate))
                {
                    label.BackColor = hasDiarycolor;
                    label.Cursor = Cursors.Hand;
                    label.Tag = diaryDays[lablStrDate];
                }
                // Today's white-on-blue overrides the diary highlight. The reset loop restores the
                // column colour on the next refresh.
                if (lablStrDate == today)
                {
                    label.ForeColor = Color.White;
                    label.BackColor = Color.DodgerBlue;
                }                
                // After column 6, the next day wraps to column 0 of the following row.
                if (startWDay == 6)
                {
                    startWDay = 0;
                    startRow++;
                }
                else startWDay++;
            }
        }

        //event
        private void LabelDiaryDayLinkBtn_Click(object sender, EventArgs e)
        {
            // Buttons named "" or "N" are not bound to a date and are ignored.
            Button label = (Button)sender;
            if (label.Name == "" || label.Name == "N") return;
            // For a day without a diary, the date is handed to NewDiaryForm and the add-diary
            // handler runs. If InitDiaryDate is still non-empty afterwards, that day's diary is
            // opened.
            if (label.Tag == null || label.Tag.ToString() == "")
            {
                NewDiaryForm.InitDiaryDate = label.Name;
                MainMI_AddDiary_Click(sender, e);
                if(NewDiaryForm.InitDiaryDate !="") 
                    OpenDiary(label.Name, true);
            }                
            else
            {
                OpenDiary(label.Name, true);
            }
        }
        private void TS_Diary_Today_Click(object sender, EventArgs e)
        {
            // The year is the first four characters of the current-date text. A different year is
            // selected by clicking the drop-down item with that year's text.
            string date = StrUtil.GetCurDate();
            string year = date.Substring(0, 4);
            string ym = date.Substring(0, 8);
            if (year != TSB_Diary_CurYear.Text)
            {
                foreach (ToolStripDropDownItem item in TSB_Diary_CurYear.DropDownItems)
                {
                    if (item.Text == year)
                        item.PerformClick();
                }
            }
            // Day buttons are named by their date, so Find locates today's button. Its
            // Parent.Parent is the month panel (button, then table, then panel), and that panel is
            // scrolled into view.
            Control[] cs = flowPanelDiary.Controls.Find(date, true);
            if (cs.Length > 0)
            {
                flowPanelDiary.ScrollControlIntoView(cs[0].Parent.Parent);
            }
        }

        /// <summary>
        /// With an id, scrolls to the first control named by it and shows that diary's TOPIC. A
        /// null id clears the description box.
        /// </summary>
        private void ShowDiaryDesc(string diaryID)
        {
            if (diaryID != null)
            {
                Control[] cs = flowPanelDiary.Controls.Find(diaryID, true);
                if (cs.Length > 0)
                {
                    flowPanelDiary.ScrollControlIntoView(cs[0]);
                }
                DiaryDao ddao = new DiaryDao();
                DataRow dr = ddao.QueryDiary(diaryID);
                txtDiaryDayDesc.Text = (string)dr["TOPIC"];
            }
            else txtDiaryDayDesc.Text = "";
        }

        /// <summary>
        /// Loads the whole year's diary map once and passes it to each month, so no month runs its
        /// own query. The first twelve controls of flowPanelDiary must be the month panels from
        /// January to December. For example, i = 3 builds "-03".
        /// </summary>
        private void RefreshDiaryNavigator()
        {
            string month = "";
            DiaryDao ddao = new DiaryDao();
            Dictionary<string, string> diaryDays = ddao.GetDiaryDaysOfYear(TSB_Diary_CurYear.Text);
            for (int i = 1; i <= 12; i++)
            {
                month = TSB_Diary_CurYear.Text + "-" + Convert.ToString(i).PadLeft(2, '0');
                RefreshDiaryMonthPanel((Panel)flowPanelDiary.Controls[i - 1], month, diaryDays);
            }
        }

        private void flowPanelDiary_ClientSizeChanged(object sender, EventArgs e)
        {
            // Keeps each month panel 6 pixels narrower than the flow panel's client area when its
            // size changes.
            FlowLayoutPanel flpl = (FlowLayoutPanel)sender;
            foreach (Control ctrl in flpl.Controls)
            {
                ctrl.Width = flpl.ClientSize.Width - 6;
            }
        }

        private void LabelDiaryDayLinkBtn_MouseDown(object sender, MouseEventArgs e)
        {
            Button label = (Button)sender;
            // Unbound buttons are ignored, and only a right click opens the menu.
            if (label.Name == "" || label.Name == "N") return;
            if (e.Button == MouseButtons.Right)
            {
                // An empty day offers only Add and stores the date in NewDiaryForm beforehand. A
                // day with a diary offers Delete and Modify instead.
                if (label.Tag == null || label.Tag.ToString() == "")
                {
                    NewDiaryForm.InitDiaryDate = label.Name;
                    MI_AddDiary.Visible = true;
                    MI_DeleteDiary.Visible = false;
                    MI_ModifyDiary.Visible = false;
                }
                else
                {
                    MI_AddDiary.Visible = false;
                    MI_DeleteDiary.Visible = true;
                    MI_ModifyDiary.Visible = true;
                }
                PM_DiaryNavigator.Show(label, e.X, e.Y);
                // The clicked button is kept in CurLabelDiaryDay so later code can read it through
                // GetCurLabelDiaryDayLinkBtn.
                SetCurLabelDiaryDayLinkBtn(label);
            }
        }

        /// <summary>
        /// These three accessors wrap CurLabelDiaryDay. After Clear, Get returns null until the
        /// next right click on a day.
        /// </summary>
        private void SetCurLabelDiaryDayLinkBtn(Button label)
        {
            CurLabelDiaryDay = label;
        }

        private Button GetCurLabelDiaryDayLinkBtn()
        {
            return CurLabelDiaryDay;
        }

        private void ClearCurLabelDiaryDayLinkBtn()
        {
            CurLabelDiaryDay = null;
        }

        /// <summary>
        /// Searches the page and all its children for the control named RTBDIARYCONTENT_PREFIX plus
        /// the page name. It returns the first match cast to RichTextBox, or null when there is
        /// none.
        /// </summary>
        public RichTextBox FindRTXFromDiaryPage(TabPage page)
        {
            Control[] cs = page.Controls.Find(RTBDIARYCONTENT_PREFIX + page.Name, true);
            if (cs.Length > 0)
            {
                return (RichTextBox)cs[0];
            }
            else return null;
        }
        #endregion
    }
}
