/*
 * Handles the main form's context menus and mouse events for task catalogs, task records, task
 * diaries, document editing and the diary calendar. Each handler reads the current selection (a
 * tree node, a grid row's Tag, a tab page's Name or Tag, or the current diary day button), opens a
 * modal dialog or calls a DAO, and then refreshes only the affected part of the UI instead of
 * reloading whole views. Tab pages and grid rows are matched to records through IDs stored in Name
 * and Tag, and a trailing " *" on a tab title marks unsaved changes. SaveTask and SaveDiary remove
 * that marker, and CloseTask and MI_CloseDiary_Click check for it before removing a tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing.Imaging;
using System.Data;
using System.IO; 
using HopNotes.Utils;
using HopNotes.Dao;
using HopNotes.Components;
using System.Collections.Generic;
namespace HopNotes
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        //Event process TVTaskCatalog_MouseDown-------------Start---------------
        private void TVTaskCatalog_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a right click is handled; other mouse buttons leave the tree's normal behaviour
            // alone.
            if (e.Button == MouseButtons.Right)
            {
                Point ClickPoint = new Point(e.X, e.Y);
                // GetNodeAt takes client coordinates from the mouse args and returns null when the
                // click lands on empty space, which decides which set of menu items to show.
                TreeNode CurrentNode = TVTaskCatalog.GetNodeAt(ClickPoint);
                if (CurrentNode != null)
                {
                    // When a node is clicked, every menu item and separator is made visible again.
                    // The full type name is compared as a string, so only exact ToolStripMenuItem
                    // and ToolStripSeparator entries are changed and any other item kind keeps its
                    // visibility.
                    foreach (Component Item in PM_TaskCatalog.Items)
                    {
                        if (Item.GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                        {
                            ToolStripMenuItem mnuItem = (ToolStripMenuItem)Item;
                            mnuItem.Visible = true;
                        }
                        else if (Item.GetType().ToString() == "System.Windows.Forms.ToolStripSeparator")
                        {
                            ToolStripSeparator mnuItem = (ToolStripSeparator)Item;
                            mnuItem.Visible = true;
                        }
                    }
                    // The popup is shown first and the node is selected afterwards. The menu
                    // handlers read TVTaskCatalog.SelectedNode, so this assignment is what points
                    // their commands at the node that was right-clicked.
                    PM_TaskCatalog.Show(TVTaskCatalog, e.X, e.Y);        //Show Popup Menu
                    TVTaskCatalog.SelectedNode = CurrentNode;
                }
                else
                {
                    // On empty space only the add-root, refresh, collapse-all and expand-all items
                    // and the two named separators stay visible. Every other item is hidden, so
                    // commands that work on a node are not offered.
                    foreach (Component Item in PM_TaskCatalog.Items)
                    {
                        if (Item.GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                        {
                            ToolStripMenuItem mnuItem = (ToolStripMenuItem)Item;

                            if (mnuItem.Name == "MI_AddTaskRootCatalog" ||
                                mnuItem.Name == "MI_RefreshTaskCatalog" || mnuItem.Name == "PM_TaskCatalogCollapseAll" ||
                                mnuItem.Name == "PM_TaskCatalogExpandAll")
                                mnuItem.Visible = true;
                            else
                                mnuItem.Visible = false;
                        }
                        else if (Item.GetType().ToString() == "System.Windows.Forms.ToolStripSeparator")
                        {
                            ToolStripSeparator mnuItem = (ToolStripSeparator)Item;
                            if (mnuItem.Name == "toolStripSeparator_TaskNoHidden" || mnuItem.Name == "toolStripSeparator_TaskNoHidden1")
                                mnuItem.Visible = true;
                            else
                                mnuItem.Visible = false;
                        }
                    }
                    // SelectedNode is not changed here, so it keeps whatever node was selected
                    // before.
                    PM_TaskCatalog.Show(TVTaskCatalog, e.X, e.Y);        //Show Popup Menu
                }
            }
        }
        //Event process TVTaskCatalog_MouseDown-------------End---------------

        //Event process MI_AddChildTaskCatalog_Click-------------Start---------------
        private void MI_AddChildTaskCatalog_Click(object sender, System.EventArgs e)
        {
            // Creates a child under TVTaskCatalog.SelectedNode. A node must be selected, because
            // its Name and Text are read below.
            NewChildCatalogForm newChildCatalogForm = new NewChildCatalogForm();            
            newChildCatalogForm.Text = Shell.UI_String.DLG_TITLE_NEW_CHILD_TASK_CATALOG;
            
            newChildCatalogForm.CatalogType = HopNotes.Dao.CatalogDao.CatalogType.TASK;
            //Must after CatalogType setting
            newChildCatalogForm.cmbIcons.SelectedIndex = 0;
            // A catalog node's Name holds its catalog ID and its Text holds the title. Both are
            // passed to the dialog as the parent.
            newChildCatalogForm.SetParentCatalogInfo(TVTaskCatalog.SelectedNode.Name, TVTaskCatalog.SelectedNode.Text);                    
            // DialogResult.Yes means the catalog was saved; any other result leaves the tree as it
            // was.
            if (newChildCatalogForm.ShowDialog(this) == DialogResult.Yes)
            {
                //Refresh Catalog
                RefreshChildrenCatalog(TVTaskCatalog.SelectedNode, HopNotes.Dao.CatalogDao.CatalogType.TASK);
                // The parent is expanded after the refresh so that the new child can be scrolled
                // to and selected.
                if (!TVTaskCatalog.SelectedNode.IsExpanded)
                    TVTaskCatalog.SelectedNode.Expand();
                //After RefreshChildrenCatalog, old node will be replaced with new node                
                //Also must re-find node according to NewCatalogID
                TreeNode[] nodes = TVTaskCatalog.Nodes.Find(newChildCatalogForm.NewCatalogID, true);
                // Find with true searches every level by node key, which is the catalog ID. If no
                // node matches, the parent stays selected.
                if (nodes.Length > 0)
                {
                    // EnsureVisible expands the node's ancestors and scrolls the tree to it before
                    // it becomes the selection.
                    nodes[0].EnsureVisible();
                    TVTaskCatalog.SelectedNode = nodes[0];
                }                
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its results have been read.
            newChildCatalogForm.Dispose();
        }
        //Event process MI_AddChildTaskCatalog_Click-------------End---------------
        //Event process MI_AddTaskRootCatalog_Click
        private void MI_AddTaskRootCatalog_Click(object sender, System.EventArgs e)
        {
            // Uses the root catalog dialog, which has no parent, and relabels its save button as a
            // create button.
            NewCatalogForm newTaskCatalogForm = new NewCatalogForm();            
            newTaskCatalogForm.Text = Shell.UI_String.DLG_TITLE_NEW_ROOT_TASK_CATALOG;
            newTaskCatalogForm.btnSave.Text = Shell.UI_String.BTN_CREATE_TEXT;
            newTaskCatalogForm.CatalogType = HopNotes.Dao.CatalogDao.CatalogType.TASK;
            newTaskCatalogForm.cmbIcons.SelectedIndex = 0;
            if (newTaskCatalogForm.ShowDialog(this) == DialogResult.Yes)
            {
                // The new root node is built from the dialog's title, ID and icon and appended at
                // the end of the top level, rather than reloading the tree.
                TreeNode node = CreateCatalogNode(newTaskCatalogForm.NewCatalogTitle, newTaskCatalogForm.NewCatalogID, newTaskCatalogForm.NewIcon);
                TVTaskCatalog.Nodes.Add(node);
                // Switching tabs raises tabCtrlLeft_SelectedIndexChanged, which brings the task
                // panel to the front before the node is revealed.
                if (tabCtrlLeft.SelectedTab != tabPageTaskCatalog)
                    tabCtrlLeft.SelectedTab = tabPageTaskCatalog;
                
                // The node is scrolled into view and then selected, so the next menu command acts
                // on it.
                node.EnsureVisible();
                TVTaskCatalog.SelectedNode = node;
            }
            newTaskCatalogForm.Dispose();
        }

        //Event process MI_ModifyTasktCatalog_Click-------------Start---------------
        private void MI_ModifyTasktCatalog_Click(object sender, System.EventArgs e)
        {
            // Edits the selected node. The root and child branches differ only in which dialog
            // they use and in the parent info given to the child dialog.
            TreeNode node = TVTaskCatalog.SelectedNode;

            string CurCatalogID = node.Name;

            if (node.Parent == null)        //Root Node
            {
                HopNotes.Dao.CatalogDao dao = new HopNotes.Dao.CatalogDao();
                // The stored title, description and icon are loaded by catalog ID to fill in the
                // dialog's fields.
                HopNotes.Model.CatalogVO oldTaskCatalogVO = dao.GetCatalogVO(node.Name);
                NewCatalogForm newTaskCatalogForm = new NewCatalogForm();
                newTaskCatalogForm.Text = Shell.UI_String.DLG_TITLE_MODIFY_ROOT_TASK_CATALOG;
                //Init Value
                newTaskCatalogForm.txtTitle.Text = oldTaskCatalogVO.Title;                
                newTaskCatalogForm.txtDesc.Text = oldTaskCatalogVO.Desc;
                newTaskCatalogForm.cmbIcons.SelectedItem = oldTaskCatalogVO.Icon;
                // OldCatalogID names the record being edited, and OnlyCreate is set to false, so
                // the dialog works on this ID.
                newTaskCatalogForm.OldCatalogID = node.Name;
                newTaskCatalogForm.OnlyCreate = false;

                // Only the visible node is patched after a save. The title is compared trimmed
                // with the stored one and updated only when it differs.
                if (newTaskCatalogForm.ShowDialog(this) == DialogResult.Yes)
                {
                    //Maybe Modify Title/Desc only, don't need refresh

                    //Just Update TreeNode's Text
                    
                    if (newTaskCatalogForm.txtTitle.Text.Trim() != oldTaskCatalogVO.Title)
                        node.Text = newTaskCatalogForm.txtTitle.Text.Trim();

                    // The icon is copied to all three image keys, so the node shows the same icon
                    // selected or not. This runs even if the icon was not changed.
                    string newIcon = (string)newTaskCatalogForm.cmbIcons.SelectedItem;

                    node.ImageKey = newIcon;
                    node.StateImageKey = newIcon;
                    node.SelectedImageKey = newIcon;
                    if (tabCtrlLeft.SelectedTab != tabPageTaskCatalog)
                        tabCtrlLeft.SelectedTab = tabPageTaskCatalog;
                }
                newTaskCatalogForm.Dispose();
            }
            else                            //Child Node
            {
                HopNotes.Dao.CatalogDao dao = new HopNotes.Dao.CatalogDao();
                HopNotes.Model.CatalogVO oldTaskCatalogVO = dao.GetCatalogVO(node.Name);
                NewChildCatalogForm newTaskCatalogForm = new NewChildCatalogForm();
                // The parent's ID and title are given to the child dialog the same way as when a
                // child is created.
                newTaskCatalogForm.SetParentCatalogInfo(node.Parent.Name, node.Parent.Text);
                newTaskCatalogForm.Text = Shell.UI_String.DLG_TITLE_MODIFY_TASK_CATALOG;
                //Init Value
                newTaskCatalogForm.txtTitle.Text = oldTaskCatalogVO.Title;                
                newTaskCatalogForm.txtDesc.Text = oldTaskCatalogVO.Desc;
                newTaskCatalogForm.cmbIcons.SelectedItem = oldTaskCatalogVO.Icon;
                newTaskCatalogForm.OldCatalogID = node.Name;
                newTaskCatalogForm.OnlyCreate = false;

                if (newTaskCatalogForm.ShowDialog(this) == DialogResult.Yes)
                {
                    //Maybe Modify Title/Desc only, don't need refresh

                    //Just Update TreeNode's Text
                    
                    if (newTaskCatalogForm.txtTitle.Text.Trim() != oldTaskCatalogVO.Title)
                        node.Text = newTaskCatalogForm.txtTitle.Text.Trim();

                    string newIcon = (string)newTaskCatalogForm.cmbIcons.SelectedItem;

                    node.ImageKey = newIcon;
                    node.StateImageKey = newIcon;
                    node.SelectedImageKey = newIcon;
                    if (tabCtrlLeft.SelectedTab != tabPageTaskCatalog)
                        tabCtrlLeft.SelectedTab = tabPageTaskCatalog;
                }
                newTaskCatalogForm.Dispose();
            }
        }
        //Event process MI_ModifyTasktCatalog_Click-------------End---------------
        //Event process MI_DeleteTaskCatalog_Click-------------Start---------------
        private void MI_DeleteTaskCatalog_Click(object sender, System.EventArgs e)
        {
            // Deletes the selected task catalog after two checks: the node must have no children,
            // and the user must confirm.
            TreeNode node = TVTaskCatalog.SelectedNode;
            // GetNodeCount(false) counts only direct children. Any child blocks the delete, so
            // only leaf catalogs can be removed.
            if (node.GetNodeCount(false) > 0)        //// Children Catalog
            {
                MessageBox.Show(this, Shell.UI_String.MSG_INFO_CATALOG_NODE_HAS_CHILDREN, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
                return;
            }

            String nodetext = TVTaskCatalog.SelectedNode.Text;
            // The node's title is put into the confirmation text, and Cancel returns before
            // anything is deleted.
            if (MessageBox.Show(this, String.Format(Shell.UI_String.MSG_CONFIRM_TASK_CATALOG_BEFORE_DELETED, nodetext),
                AppInfo.AssemblyTitle, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;    //don't delete
            
            HopNotes.Dao.CatalogDao dao = new HopNotes.Dao.CatalogDao();
            // The record is deleted through the DAO with the TASK type before the tree changes, so
            // the tree is only updated after DeleteCatalog returns.
            string parentCatalogID = dao.DeleteCatalog(TVTaskCatalog.SelectedNode.Name, HopNotes.Dao.CatalogDao.CatalogType.TASK);

            // node.Parent can still be read here because the node has not been removed yet.
            if (node.Parent == null)        //Root Node
            {
                // After a root node is removed, TopNode (the first visible node) becomes the
                // selection if any nodes are left.
                TVTaskCatalog.Nodes.Remove(node);

                if (TVTaskCatalog.TopNode != null)
                    TVTaskCatalog.SelectedNode = TVTaskCatalog.TopNode;
            }
            else                            //Child node
            {
                // The parent is selected before the node is removed, so the selection moves to the
                // parent and not to a neighbour of the deleted node.
                TVTaskCatalog.SelectedNode = node.Parent;
                node.Remove();               
            }
        }
        //Event process MI_DeleteTaskCatalog_Click-------------End---------------
        private void MI_Options_Click(object sender, System.EventArgs e)
        {
            // The options dialog is given this form and the document catalog tree so it can act on
            // them, and it is disposed after it closes.
            OptionsForm optionsForm = new OptionsForm();            
            optionsForm.mainForm = this;
            optionsForm.TVDocCatalog = TVDocCatalog;

            optionsForm.ShowDialog(this);

            optionsForm.Dispose();
        }

        /// <summary>
        /// Scans the rows in order and returns the first row whose cell at cellIndex, converted to
        /// a string, equals value; returns null if none match. Each row's cell must hold a non-null
        /// Value, because ToString is called on it.
        /// </summary>
        private DataGridViewRow FindRowByValue(DataGridView dgv, int cellIndex, string value)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Cells[cellIndex].Value.ToString() == value)
                    return row;
            }
            return null;
        }

        /// <summary>
        /// Grid rows carry their record ID (task or document) in Tag. Returns the first row whose
        /// Tag text matches, or null. Every row's Tag must be non-null.
        /// </summary>
        private DataGridViewRow FindRowByTag(DataGridView dgv, string tagValue)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Tag.ToString() == tagValue)
                    return row;
            }
            return null;
        }

        private void MI_ModifyTask_Click(object sender, System.EventArgs e)
        {
            // The task ID comes from the first selected row's Tag, so at least one row must be
            // selected.
            string taskId = dgTask.SelectedRows[0].Tag as string;                  

            AddTaskForm ModifyTaskForm = new AddTaskForm();
        
            ModifyTaskForm.Text = Shell.UI_String.DLG_TITLE_MODIFY_TASK;
            ModifyTaskForm.btnSave.Text = Shell.UI_String.BTN_SAVE_TEXT;

            //Init Content
            TaskDao dao = new TaskDao();
            // The current record is loaded before the dialog opens. It fills in the dialog and is
            // later used to tell whether the name changed.
            DataRow taskRow = dao.GetTaskByID(taskId);

            ModifyTaskForm.OnlyCreate = false;

            // The record's columns are passed as strings, except GRID, which is converted to an
            // int.
            ModifyTaskForm.setTaskInfo(taskId, taskRow["NAME"].ToString(), Convert.ToInt32(taskRow["GRID"].ToString()),
                taskRow["STDT"].ToString(), taskRow["ENDT"].ToString(), taskRow["STAT"].ToString(),
                taskRow["PRIY"].ToString(), taskRow["PRGS"].ToString());
            // After a save, the record is loaded again and the matching grid row is redrawn in
            // place. If no row carries the task ID, the grid is left as it is.
            if (ModifyTaskForm.ShowDialog(this) == DialogResult.Yes)
            {
                DataRow newTaskRow = dao.GetTaskByID(taskId);
                ///Refresh DataGridView row
                DataGridViewRow row = FindRowByTag(dgTask, taskId);                
                if (row != null)
                {                    
                    RenderTaskRow(newTaskRow, row);
                }

                // The original name is compared with the trimmed new name. Only when they differ
                // is the title of an open tab for this task updated.
                if (taskRow["Name"].ToString() != ModifyTaskForm.txtName.Text.Trim())
                {
                    //Open Same Task before ?
                    Control[] cnt0 = tabCtrlTask.Controls.Find(taskId, true);
                    // An open task tab is found by its control name, which is the task ID.
                    // Controls.Find returns an empty array when nothing matches.
                    if (cnt0 != null && cnt0.Length > 0)
                    {
                        cnt0[0].Text = ModifyTaskForm.txtName.Text.Trim();
                    }

                }
            }
            ModifyTaskForm.Dispose();
        }

        private void PM_TaskList_OpenTask_Click(object sender, System.EventArgs e)
        {
            // Opens the task whose ID is in the first selected row's Tag.
            OpenTask(dgTask.SelectedRows[0].Tag.ToString(), true);
        }

        private void DeleteTask(DataGridViewRow row)
        {
            // Cell 1 holds the task name shown in the confirmation. Answering No returns before
            // any change is made.
            string taskName = row.Cells[1].Value.ToString();
            if (MessageBox.Show(this, String.Format(Shell.UI_String.MSG_CONFIRM_TASK_BEFORE_DELETED, taskName),
                                      AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                return;    //don't delete

            string taskId = row.Tag as string;

            // If the task is open in a tab, that tab is selected first, because CloseTask always
            // acts on the selected tab. This also gives the user a chance to save pending edits
            // before the record is deleted.
            Control[] cnt = tabCtrlTask.Controls.Find(taskId, true);
            if (cnt != null && cnt.Length > 0)
            {
                TabPage page = (TabPage)cnt[0];

                tabCtrlTask.SelectedTab = page;
               
                this.CloseTask();
            }

            TaskDao dao = new TaskDao();
            // The record is deleted, then its grid row is removed and the total label is rebuilt
            // from the remaining row count.
            dao.DeleteTask(taskId);

            /////Refresh DataGridView
            dgTask.Rows.Remove(row);
            toolLblTaskList_Total.Text = Shell.UI_String.LBL_TASKLIST_TOATAL_TEXT + dgTask.Rows.Count;
        }

        private void MI_DeleteTask_Click(object sender, System.EventArgs e)
        {
            // Does nothing when no row is selected.
            if (dgTask.SelectedRows.Count > 0)
            {
                DeleteTask(dgTask.SelectedRows[0]);
            }
        }

        /// <summary>
        /// The loop starts at 1, so the first tab never gets the tab menu. The hit tab is selected
        /// before the menu appears, so menu commands act on it.
        /// </summary>
        private void tabCtrlTask_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 1; i < tabCtrlTask.TabPages.Count; i++)
                {
                    if (tabCtrlTask.GetTabRect(i).Contains(new Point(e.X, e.Y)))
                    {
                        tabCtrlTask.SelectedTab = tabCtrlTask.TabPages[i];
                        PM_TaskTab.Show(tabCtrlTask, e.X, e.Y);        //Show Popup Menu
                    }
                }
            }
        }

        /// <summary>
        /// Writes an open task tab back to storage. The task list page is skipped, and so is any
        /// page with four or fewer direct controls, which is not treated as a task editor page.
        /// </summary>
        private void SaveTask(TabPage page)
        {
            if (page == tabPageTaskList) return;

            // The page Name is the task ID, and it is used to find the editor and the saved
            // record.
            string taskId = page.Name;
            if (page != null  && page.Controls.Count > 4)
            {
                // Controls.Find searches nested controls. Index 0 expects the editor named with
                // the prefix and task ID to exist on the page.
                RichTextBoxEx hntxtbox = (RichTextBoxEx)page.Controls.Find(RTBTASKCONTENT_PREFIX + taskId, true)[0];

                // The editor's content is written as RTF into a memory stream, and its bytes are
                // stored as the task content.
                MemoryStream stm = new MemoryStream();
                hntxtbox.SaveFile(stm, RichTextBoxStreamType.RichText);

                TaskDao taskdao = new TaskDao();
                
                // The date pickers, status and priority combos and the progress box are all found
                // by fixed control names on the page.
                DateTimePicker dtpick = (DateTimePicker)page.Controls.Find("StartDate", true)[0];
                string stdate = StrUtil.ParseStdDate(dtpick.Value);

                dtpick = (DateTimePicker)page.Controls.Find("FinishDate", true)[0];
                string fdate = StrUtil.ParseStdDate(dtpick.Value);

                ComboBox statcc = (ComboBox)page.Controls.Find("States", true)[0];
                ComboBox priycc = (ComboBox)page.Controls.Find("Priorities", true)[0];
                NumericUpDown progressnm = (NumericUpDown)page.Controls.Find("Progress", true)[0];

                // The combos show display text, which GetTaskSTATValue and GetTaskPRIYValue turn
                // back into stored values. Progress is formatted as a string.
                taskdao.SaveTaskContent(taskId, stdate, fdate, 
                    Shell.UI_String.GetTaskSTATValue((string)statcc.SelectedItem),
                    Shell.UI_String.GetTaskPRIYValue((string)priycc.SelectedItem),
                    String.Format("{0}",progressnm.Value), 
                    stm.ToArray());
                
                // Removes the two-character " *" unsaved marker. For example, "Plan *" becomes
                // "Plan".
                if (page.Text.EndsWith(" *")) page.Text = page.Text.Substring(0, page.Text.Length-2);

                ///Update DataGridView Row
                DataRow row = taskdao.GetTaskByID(taskId);
                DataGridViewRow dgrow = FindRowByTag(dgTask, taskId);
                if (dgrow != null)
                {
                    RenderTaskRow(row, dgrow);
                }
            }
        }
        private void MI_SaveTask_Click(object sender, System.EventArgs e)
        {
            this.SaveTask(tabCtrlTask.SelectedTab);
        }

        /// <summary>
        /// Closes the selected task tab. If its title ends with " *", the user is asked whether to
        /// save. No discards the changes, and the tab is removed either way.
        /// </summary>
        private void CloseTask()
        {
            TabPage page = tabCtrlTask.SelectedTab;

            if (page.Text.EndsWith(" *"))
            {                
                // The title without its marker is shown in the prompt, and Yes saves the same page
                // before it is removed.
                if (MessageBox.Show(String.Format(Shell.UI_String.MSG_CONFIRM_TASK_CHANGED_SAVE, page.Text.Substring(0, page.Text.Length - 2)),
                    AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.SaveTask(page);                    
                }

            }

           tabCtrlTask.Controls.Remove(tabCtrlTask.SelectedTab);
        }
        private void MI_CloseTask_Click(object sender, System.EventArgs e)
        {
            this.CloseTask();
        }

        /// <summary>
        /// The text of the menu's owning strip, compared with VIEW_TASKDIARY, tells which view the
        /// command came from. For any other view the dialog is created but never shown, only
        /// disposed.
        /// </summary>
        private void MI_AddTaskDiary_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;

            AddTaskDiaryForm newform = new AddTaskDiaryForm();

            if (mnu.GetCurrentParent().Text == VIEW_TASKDIARY)
            {
                // The task tab's Name is the task ID that the new diary entry is attached to.
                newform.setTaskID(tabCtrlTask.SelectedTab.Name);
                if (newform.ShowDialog(this) == DialogResult.Yes)
                {
                    // After a save, the current task's diary list is reloaded and the entry whose
                    // date text matches the new entry's start date is selected. If several entries
                    // share that date, the first one is selected.
                    ListView curListView = 
                        this.GetCurTaskDiaryListView();
                    //Refresh List
                    RefreshTaskDiaryList(curListView, tabCtrlTask.SelectedTab.Name);
                    //Select !
                    string strdt = StrUtil.ParseStdDate(newform.dtpStartDate.Value);
                    foreach (ListViewItem item in curListView.Items)
                    {
                        if (strdt == item.Text)
                        {
                            item.Selected = true;
                            break;
                        }
                    }
                }
            }
            newform.Dispose();
        }


        private void MI_DeleteTaskDiary_Click(object sender, System.EventArgs e)
        {
            // Both branches delete the list item at the index stored in PM_TaskDiaryList.Tag,
            // using the item's Tag as the diary ID, and then reload the list that was showing it.
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
            if (mnu.GetCurrentParent().Text == VIEW_TASKDIARY)
            {
                ListView curListView =
                   this.GetCurTaskDiaryListView();                
                // The stored index is converted with Convert.ToInt32. An index outside the list's
                // range makes the Items indexer throw.
                ListViewItem item = curListView.Items[(Convert.ToInt32(PM_TaskDiaryList.Tag))];

                if (MessageBox.Show(this, String.Format(Shell.UI_String.MSG_CONFIRM_TASK_DIARY_BEFORE_DELETE, item.Text),
                              AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;    //don't delete
                                
                TaskDao dao = new TaskDao();
                // In the task view, the list is reloaded for the task named by the selected task
                // tab.
                dao.DeleteTaskDiary(item.Tag as string);
                //Refresh List
                RefreshTaskDiaryList(curListView, tabCtrlTask.SelectedTab.Name);
            }
            else
            {
                ListView curListView =
                    this.GetCurDiaryTaskListView();

                //Current double clicked columnItem

                //curListView.SelectedItems[0] is not the item which user double clicked !!!
                //Only PM_TaskDiaryList.Tag we recorded is correct !
                ListViewItem item = curListView.Items[(Convert.ToInt32(PM_TaskDiaryList.Tag))];

                if (MessageBox.Show(this, String.Format(Shell.UI_String.MSG_CONFIRM_TASK_DIARY_BEFORE_DELETE, item.Text),
                              AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;    //don't delete

                TaskDao dao = new TaskDao();
                dao.DeleteTaskDiary(item.Tag as string);
                //Refresh List
                RefreshDiaryTaskList(curListView, (string)tabCtrlDiary.SelectedTab.Tag);
            }
        }

        /// <summary>
        /// Reloads the list the menu was opened from, telling the views apart by the owning strip's
        /// text the same way as the add and delete handlers.
        /// </summary>
        private void PM_TaskDiaryList_Refresh_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
            if (mnu.GetCurrentParent().Text == VIEW_TASKDIARY)
            {
                ListView curListView =
                   this.GetCurTaskDiaryListView();
                RefreshTaskDiaryList(curListView, tabCtrlTask.SelectedTab.Name);
            }
            else
            {
                ListView curListView =
                   this.GetCurDiaryTaskListView();
                RefreshDiaryTaskList(curListView, (string)tabCtrlDiary.SelectedTab.Tag);
            }
        }

        private void MI_ModifyDocument_Click(object sender, System.EventArgs e)
        {
            // The document ID comes from the selected row's Tag, and the catalog ID comes from
            // tabPageDocList.Tag.
            string docID = dgDoc.SelectedRows[0].Tag as string;

            HopNotes.Dao.DocDao dao = new HopNotes.Dao.DocDao();
            DataRow docRow = dao.GetDocByID(docID);

            AddDocForm newDocForm = new AddDocForm();
            newDocForm.Text = Shell.UI_String.DLG_TITLE_MODIFY_DOCUMENT;
            newDocForm.btnSave.Text = Shell.UI_String.BTN_SAVE_TEXT;

            newDocForm.OnlyCreate = false;
            newDocForm.DocumentID = docID;
            newDocForm.setCatalogID(tabPageDocList.Tag as string);
            // The dialog is filled with the stored title and the CRMD value converted to an int.
            newDocForm.Init(docRow["TITLE"].ToString(), Convert.ToInt32(docRow["CRMD"].ToString()));
            
            if (newDocForm.ShowDialog(this) == DialogResult.Yes)
            {
                // After a save, the record is loaded again and its grid row is redrawn. The new
                // CRMD value decides how an open tab is refreshed.
                docRow = dao.GetDocByID(docID);
                int newCRMDValue = Convert.ToInt32(docRow["CRMD"].ToString());
                RenderDocRow(docRow, FindRowByTag(dgDoc, docID));

                //find cur tab page with Same document
                Control[] cnt = tabCtrlDoc.Controls.Find(docID, true);
                if (cnt != null && cnt.Length > 0)
                {
                    TabPage page = (TabPage)cnt[0];
                    page.Text = docRow["TITLE"].ToString();
                    
                    // Only for CRMD 1 or 2 is the page rebuilt: it gets a new DocumentTag, its
                    // controls are cleared, and RefreshDocFilePage creates them again from the new
                    // record. Other values only change the title.
                    if (newCRMDValue == 1 || newCRMDValue == 2)
                    {
                        DocumentTag pageTag = new DocumentTag(docID, docRow["CID"].ToString(), newCRMDValue, docRow["TYPE"].ToString());
                        page.Tag = pageTag;

                        page.Controls.Clear();

                        this.RefreshDocFilePage(page, docRow);                        

                    }
                }
                // If the dialog's open-after checkbox is ticked, the document is opened by its ID.
                if (newDocForm.chkOpenAfterCreates.Checked)
                {
                    OpenDoc(newDocForm.DocumentID, true, false);
                }
            }
            newDocForm.Dispose();
        }

        private void MainMI_AddDiary_Click(object sender, System.EventArgs e)
        {
            // Switches to the diary view before the dialog opens, then opens the dialog in
            // create-only mode.
            tabCtrlLeft.SelectedTab = tabPageDiaryCatalog;
            //// Set Save Button Text
            NewDiaryForm newform = new NewDiaryForm();
            newform.btnSave.Text = Shell.UI_String.BTN_SAVE_TEXT;
            newform.btnClose.Text = Shell.UI_String.BTN_CANCEL_TEXT;
            newform.OnlyCreate = true;
            if (newform.ShowDialog(this) == DialogResult.Yes)
            {
                // The first seven characters of the new entry's date form the month key used in
                // the month table's name, and the first four are compared with the year shown in
                // TSB_Diary_CurYear.
                string yearmonth = newform.NewDiaryDate.Substring(0, 7);
                string year = yearmonth.Substring(0, 4);                
                // If the shown year matches, only that month's table is redrawn and scrolled into
                // view. If no table with that name exists, nothing is refreshed.
                if (year == TSB_Diary_CurYear.Text)     //just insert new
                {                    
                    Control[] ctl = flowPanelDiary.Controls.Find(TABLE_MONTH_PREFIX + yearmonth, true);
                    if (ctl.Length > 0)
                    {
                        //Replace
                        RefreshDiaryMonthDayCells((TableLayoutPanel)ctl[0], yearmonth, null);

                        flowPanelDiary.ScrollControlIntoView(ctl[0]);
                    }
                    
                }
                else                                    //just insert the year's diary collection
                {
                    // For another year, the year filter is rebuilt so the year can be listed, and
                    // the whole year view is built for it before the month table is looked up.
                    RefreshDiaryYearFilter();
                    RefreshDiaryYearView(year);

                    Control[] ctl = flowPanelDiary.Controls.Find(TABLE_MONTH_PREFIX + yearmonth, true);
                    if (ctl.Length > 0)
                    {
                        //Replace
                        RefreshDiaryMonthDayCells((TableLayoutPanel)ctl[0], yearmonth, null);
                        flowPanelDiary.ScrollControlIntoView(ctl[0]);
                    }
                }
                // The new entry is opened in a tab once the calendar is current.
                OpenDiary(newform.NewDiaryDate, true);

                if (tabCtrlLeft.SelectedTab != tabPageDiaryCatalog)
                    tabCtrlLeft.SelectedTab = tabPageDiaryCatalog;
                
            }            
            newform.Dispose();
        }
        /// <summary>
        /// Shares the handler of the main menu's add-diary item.
        /// </summary>
        private void MI_AddDiary_Click(object sender, System.EventArgs e)
        {
            MainMI_AddDiary_Click(sender, e);
        }

        /// <summary>
        /// Keeps the view menu checks, the toolbar buttons and the visible panel in step with the
        /// selected left tab.
        /// </summary>
        private void tabCtrlLeft_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabCtrlLeft.SelectedTab == null) return;

            if (tabCtrlLeft.SelectedTab == tabPageDocCatalog)
            {                
                MainMI_DocumentView.Checked = true;
                toolBtnDocView.Checked = true;

                panelDoc.BringToFront();
                TVDocCatalog.Focus();

                // If the tree has nodes but nothing selected, the top node is selected so that
                // commands which read SelectedNode have a node to work on.
                if (TVDocCatalog.Nodes.Count > 0 && TVDocCatalog.SelectedNode == null)
                {
                    TVDocCatalog.SelectedNode = TVDocCatalog.TopNode;
                }
            }
            else if (tabCtrlLeft.SelectedTab == tabPageTaskCatalog)
            {                
                MainMI_TaskView.Checked = true;
                toolBtnTaskView.Checked = true;

                panelTask.BringToFront();
                TVTaskCatalog.Focus();

                if (TVTaskCatalog.Nodes.Count > 0 && TVTaskCatalog.SelectedNode == null)
                {
                    TVTaskCatalog.SelectedNode = TVTaskCatalog.TopNode;
                }
            } 
            else if (tabCtrlLeft.SelectedTab == tabPageDiaryCatalog)
            {
                MainMI_DiaryView.Checked = true;
                toolBtnDiaryView.Checked = true;

                // The diary view has no tree, so only its panel is brought to the front.
                panelDiary.BringToFront();                
                
            }
        }

        private void MI_SaveDiary_Click(object sender, System.EventArgs e)
        {            
            SaveDiary(tabCtrlDiary.SelectedTab);
        }

        /// <summary>
        /// The page Name is the diary ID. Unlike SaveTask, any page with at least one control is
        /// saved, and only the RTF content is stored.
        /// </summary>
        private void SaveDiary(TabPage page)
        {
            string diaryId = page.Name;
            if (page != null && page.Controls.Count > 0)
            {
                RichTextBoxEx hntxtbox = (RichTextBoxEx)page.Controls.Find(RTBDIARYCONTENT_PREFIX + diaryId, true)[0];

                MemoryStream stm = new MemoryStream();
                hntxtbox.SaveFile(stm, RichTextBoxStreamType.RichText);

                DiaryDao diarydao = new DiaryDao();
                diarydao.SaveDiaryContent(diaryId, stm.ToArray());
                // Removes the " *" unsaved marker once the content is written.
                if (page.Text.EndsWith(" *")) page.Text = page.Text.Substring(0, page.Text.Length-2);
            }
        }

        private void MI_CloseDiary_Click(object sender, System.EventArgs e)
        {
            // If the selected diary tab is marked unsaved, the user is asked whether to save. Yes
            // saves the same tab through MI_SaveDiary_Click, because the selection has not changed
            // yet.
            if (tabCtrlDiary.SelectedTab.Text.EndsWith(" *"))
            {
                if (MessageBox.Show(String.Format(Shell.UI_String.MSG_CONFIRM_DIARY_CHANGED_SAVE, tabCtrlDiary.SelectedTab.Text.Substring(0, tabCtrlDiary.SelectedTab.Text.Length - 2)), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    this.MI_SaveDiary_Click(sender, e);
            }
            // The tab is removed whether or not it was saved.
            tabCtrlDiary.Controls.Remove(tabCtrlDiary.SelectedTab);
        }

        private void tabCtrlDiary_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Unlike the task tabs, every diary tab, including the first, can open the tab
                // menu.
                for (int i = 0; i < tabCtrlDiary.TabPages.Count; i++)
                {
                    if (tabCtrlDiary.GetTabRect(i).Contains(new Point(e.X, e.Y)))
                    {
                        tabCtrlDiary.SelectedTab = tabCtrlDiary.TabPages[i];
                        PM_DiaryTab.Show(tabCtrlDiary, e.X, e.Y);        //Show Popup Menu
                    }
                }
            }
        }

        private void MI_ModifyDiary_Click(object sender, System.EventArgs e)
        {
            NewDiaryForm newdiaryform = new NewDiaryForm();
            
            newdiaryform.btnSave.Text = Shell.UI_String.BTN_SAVE_TEXT;
            newdiaryform.btnClose.Text = Shell.UI_String.BTN_CANCEL_TEXT;

            newdiaryform.OnlyCreate = false;

            // The current day button's Tag holds the diary ID, which is used to load the entry and
            // to set up the dialog.
            Button btn = GetCurLabelDiaryDayLinkBtn();

            HopNotes.Dao.DiaryDao dao = new DiaryDao();
            DataRow row = dao.QueryDiary(btn.Tag.ToString());

            // TOPIC and REDT from the stored row fill in the edit dialog.
            newdiaryform.Init(btn.Tag.ToString(),row["TOPIC"].ToString(), row["REDT"].ToString());
            // A saved edit shows the entry's new topic in the day description.
            if (newdiaryform.ShowDialog(this) == DialogResult.Yes)
                ShowDiaryDesc(btn.Tag.ToString());
            newdiaryform.Dispose();
        }

        private void MI_DeleteDiary_Click(object sender, System.EventArgs e)
        {
            // The day button's Name holds the entry's date, and its first seven characters give
            // the month key of the table to redraw.
            Button btn = GetCurLabelDiaryDayLinkBtn();
            string diaryDate = btn.Name;
            string yearMonth = diaryDate.Substring(0, 7); 
            

            if (MessageBox.Show(String.Format(Shell.UI_String.MSG_CONFIRM_DIARY_BEFORE_DELETE, diaryDate), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DiaryDao dao = new DiaryDao();
                // After deleting the record by the ID in the button's Tag, the open tab whose Name
                // equals that ID is removed.
                dao.DeleteDiary(btn.Tag.ToString());

                foreach (TabPage page in tabCtrlDiary.TabPages)
                {
                    if (page.Name == btn.Tag.ToString())
                        tabCtrlDiary.TabPages.Remove(page);
                }

                // The month table is redrawn so the deleted day is updated, and the year filter is
                // rebuilt because the year may have no entries left.
                Control[] ctl = flowPanelDiary.Controls.Find(TABLE_MONTH_PREFIX + yearMonth, true);
                if (ctl.Length > 0)
                {
                    //Replace
                    RefreshDiaryMonthDayCells((TableLayoutPanel)ctl[0], yearMonth, null); 
                } 

                RefreshDiaryYearFilter();
            }
        }

        private void MI_Undo_Click(object sender, System.EventArgs e)
        {
            // Each edit command acts on the rich text editor that has focus and does nothing when
            // no editor has focus.
            RichTextBoxEx box = GetFocusedRichTextBox();
            if (box != null) box.Undo();            
        }

        private void MI_Redo_Click(object sender, System.EventArgs e)
        {
            RichTextBoxEx box = GetFocusedRichTextBox();
            if (box != null) box.Redo();
        }

        private void MI_Cut_Click(object sender, System.EventArgs e)
        {
            RichTextBoxEx box = GetFocusedRichTextBox(); 
            if (box != null) box.Cut();
        }

        private void MI_Copy_Click(object sender, System.EventArgs e)
        {
            RichTextBoxEx box = GetFocusedRichTextBox();
            if (box != null) box.Copy();
        }
    }
}
