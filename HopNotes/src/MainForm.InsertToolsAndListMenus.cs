/*
 * Handles the main form's menu, toolbar, tray, grid and catalog-tree events. It inserts dates,
 * pictures, hyperlinks, task or document links and GUIDs into the rich text editor that has focus,
 * and it opens the find, reminder, rest and update tools. Most list handlers read the selected
 * row's Tag from dgTask or dgDoc and show a modal dialog. On DialogResult.OK they write through a
 * DAO and re-render only that row with RenderTaskRow or RenderDocRow. Catalog reordering moves a
 * TreeNode among its siblings, then saves the whole sibling order through
 * CatalogDao.UpdateChildrenSort. The tray handlers share BeforeToSystemTray, so restoring the
 * window brings back the state it had before it was hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

using HopNotes.Components;
using HopNotes.Dao;
using HopNotes.Model;
using static HopNotes.Shell;
using HopNotes.Utils;


namespace HopNotes
{
    /// <summary>
    /// 主窗体类
    /// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{ 
        /// <summary>
        /// Jumps from an open task tab to that task's row in the task list. The tab's Tag is a
        /// TaskTag whose CID is the task's catalog, and tabPageTaskList.Tag holds the catalog
        /// currently listed.
        /// </summary>
        private void PM_TaskTab_LocateListItem_Click(object sender, EventArgs e)
        {
            MainForm.TaskTag taskTag = (MainForm.TaskTag)tabCtrlTask.SelectedTab.Tag;

            // If the list shows another catalog, the row is not in the grid yet. The task ID is
            // parked in locateTaskItemID and the catalog node is selected instead. Otherwise the
            // row is located at once and the list tab is brought to the front.
            if (tabPageTaskList.Tag.ToString() != taskTag.CID)
            {
                locateTaskItemID = tabCtrlTask.SelectedTab.Name;

                // Find with searchAllChildren true searches the whole tree by node Name, so
                // catalog nodes must be keyed by catalog ID. With no match nothing is selected,
                // but locateTaskItemID stays set.
                TreeNode[] nodes = TVTaskCatalog.Nodes.Find(taskTag.CID, true);
                if (nodes.Length > 0)
                {
                    nodes[0].EnsureVisible();
                    TVTaskCatalog.SelectedNode = nodes[0];
                }
            }
            else
            {
                LocateTaskItem(tabCtrlTask.SelectedTab.Name);
                tabCtrlTask.SelectedTab = tabPageTaskList;
            }
        }


        private void MM_Edit_Find_Click(object sender, EventArgs e)
        {
            // A single FindForm is kept in findForm and reused. It is created and wired to this
            // form only once, and is always shown modeless with this form as owner.
            if (findForm == null)
            {
                findForm = new FindForm();
                findForm.MainForm = this;

                findForm.Show(this);
            }
            else
            {
                findForm.Show(this);
            }
        }

        private void MM_Insert_DateTime_Click(object sender, EventArgs e)
        {
            InsertDateTimeForm dForm = new InsertDateTimeForm();

            // The editor is taken before the dialog opens, so the text goes into the editor that
            // had focus when the menu was used.
            RichTextBoxEx focusedEditor = GetFocusedRichTextBox();

            if (dForm.ShowDialog(this) == DialogResult.OK)
            {
                // A null ReturnDateTime leaves the editor untouched. Setting SelectedText replaces
                // the current selection, or inserts at the caret when nothing is selected.
                if (dForm.ReturnDateTime != null)
                {
                    focusedEditor.SelectedText = dForm.ReturnDateTime;
                }
            }
        }

        private void MM_Insert_Picture_Click(object sender, EventArgs e)
        {
            openDlg_InsertPicture.Title = UI_String.TXT_OPENDIALOG_SELECTFILE_TITLE;
            openDlg_InsertPicture.FileName = "";
            openDlg_InsertPicture.Filter = UI_String.FLR_COMMON_IMAGE;

            if (this.openDlg_InsertPicture.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // The image goes in by way of the clipboard and the editor's Paste. This
                    // overwrites whatever the user had on the clipboard. With copy set to false,
                    // the data is not kept on the clipboard after the application exits.
                    Bitmap fileImg = new Bitmap(openDlg_InsertPicture.FileName);

                    Clipboard.SetDataObject(fileImg, false);

                    RichTextBoxEx focusedEditor = GetFocusedRichTextBox();
                    // If the editor does not accept the Bitmap format, nothing is inserted and no
                    // message is shown.
                    if (focusedEditor.CanPaste(DataFormats.GetFormat(DataFormats.Bitmap)))
                    {
                        focusedEditor.Paste();
                    }
                }
                catch (Exception ex)
                {
                    // Reached when the chosen file cannot be loaded as a Bitmap, for example a
                    // file that is not an image.
                    MessageBox.Show("Open picture file failed." + ex.Message, AppInfo.AssemblyTitle, MessageBoxButtons.OK);                
                }
            }
        }

        private void MM_Insert_HyperLink_Click(object sender, EventArgs e)
        {
            RichTextBoxEx focusedEditor = GetFocusedRichTextBox();

            InsertHyperLinkForm iForm = new InsertHyperLinkForm();

            if (iForm.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // With an empty label, the target is used as the link text. With a label, each
                    // backslash in the target is doubled first, so C:\a\b is passed as C:\\a\\b.
                    if (iForm.Return_Label == "")
                        focusedEditor.InsertLink(iForm.Return_Target);
                    else
                        focusedEditor.InsertLink(iForm.Return_Label, iForm.Return_Target.Replace("\\", "\\\\"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
                }
            }
        }

        private void MM_Insert_TaskLink_Click(object sender, EventArgs e)
        {
            // ItemType 1 sets the picker to tasks; the document link handler uses 0.
            InsertItemLinkForm iForm = new InsertItemLinkForm();
            iForm.ItemType = 1;

            // Each top-level catalog node is cloned, subtree included, because a TreeNode can
            // belong to only one TreeView at a time.
            foreach (TreeNode vNode in TVTaskCatalog.Nodes)
            {
                TreeNode cgNode = vNode.Clone() as TreeNode;

                iForm.tvCatalog.Nodes.Add(cgNode);
            }

            if (iForm.ShowDialog(this) == DialogResult.OK)
            {

                RichTextBoxEx focusedEditor = GetFocusedRichTextBox();

                foreach (ListViewItem lvi in iForm.lvItems.CheckedItems)
                {
                    focusedEditor.InsertLink(UI_String.PREFIX_TASK + lvi.Text, "file://TASK#" + lvi.Name);
                }
            }
        }

        private void MM_Insert_DocumentLink_Click(object sender, EventArgs e)
        {
            InsertItemLinkForm iForm = new InsertItemLinkForm();
            iForm.ItemType = 0;

            foreach (TreeNode vNode in TVDocCatalog.Nodes)
            {
                TreeNode cgNode = vNode.Clone() as TreeNode;

                iForm.tvCatalog.Nodes.Add(cgNode);
            }

            if (iForm.ShowDialog(this) == DialogResult.OK)
            {
                RichTextBoxEx focusedEditor = GetFocusedRichTextBox();
    
                foreach (ListViewItem lvi in iForm.lvItems.CheckedItems)
                {
                    focusedEditor.InsertLink(UI_String.PREFIX_DOCUMENT + lvi.Text, "file://DOC#" + lvi.Name);
                }
            }
        }


        private void MM_Insert_GUIDs_Click(object sender, EventArgs e)
        {
            RichTextBoxEx focusedEditor = GetFocusedRichTextBox();
            // Generates a new GUID in upper case and puts it in place of the editor's current
            // selection.
            focusedEditor.SelectedText = CommonUtil.NewGuid().ToUpper();
        }


        /// <summary>
        /// 配置文件变化处理
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnConfigFileChanged(object source, FileSystemEventArgs e)
        {
        
            // Specify what is done when a file is changed, created, or deleted.
            if (e.ChangeType == WatcherChangeTypes.Created)
            {
            }
            else if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                return;
            }
            else if (e.ChangeType == WatcherChangeTypes.Deleted)
            {
            }
        }


        /// <summary>
        /// 自动检查最新版本更新
        /// </summary>
        private void AutoCheckLastVersion(bool showNoUpdate)
        {
            // Posts an encrypted payload to AppInfo.WebSite_Update and reads a JSON reply. A
            // non-empty reply means a newer version exists, and the user is asked whether to open
            // its page. showNoUpdate only decides whether an empty reply shows the up-to-date
            // message. Network, parse and missing-key failures all end in the catch below.
            try
            {
                // 准备POST数据
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("gb2312");

                // The payload is a single-quoted JSON-like string holding the raw setup date, OS
                // version, registered email and the file version joined to the version stage with
                // a pipe.
                string rawSD = RegistryUtil.GetRawSetupDate(AppInfo.AssemblyFileVersion);
                
                string strPost = "{'SD':'" + rawSD + "','UserOS':'" + OSUtil.GetVersion()
                 + "','UserEmail':'" + RegistryUtil.GetRegisterEmail(AppInfo.AssemblyFileVersion)
                 + "','Version':'" + AppInfo.AssemblyFileVersion + "|" + AppInfo.VersionStage + "'}";
                

                // 加密数据
                string CKEY = AESUtil.Encrypt(strPost, "YOUR_AES_KEY_PLACEHOLDER_32CHARS");

                // 加密数据通讯参数
                
                byte[] bytes = System.Text.Encoding.Default.GetBytes(CKEY);


                string strResult = String.Empty;

                // The body is the AES ciphertext string turned into bytes with Encoding.Default.
                // ContentLength must equal that byte count.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AppInfo.WebSite_Update);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;charset=gb2312";
                request.ContentLength = bytes.Length;

                // Disposing the request stream ends the body before GetResponse is called.
                using (Stream outstream = request.GetRequestStream())
                {
                    outstream.Write(bytes, 0, bytes.Length);
                }

                System.Net.HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                if (response != null && response.StatusCode == HttpStatusCode.OK)
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        strResult = sr.ReadToEnd();

                        // 解析返回数据
                        List<Dictionary<string, string>> retCol = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(strResult);
                        // The reply is a list of string dictionaries, and only the first entry is
                        // read. Its VER fills the prompt and its ADDR is appended to the site
                        // address. For ADDR /download, English gives WebSite plus /download, and
                        // any other language gives WebSite plus /zh-cn/download.
                        if (retCol.Count > 0)
                        {
                            if (MessageBox.Show(String.Format(UI_String.MSG_INFO_OPEN_LATESTVERSIONPAGE, retCol[0]["VER"].ToString()),
                                AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                string webSite = AppInfo.WebSite;
                                string webLanguage = AppConfig.GetLanguage();
                                if (webLanguage == AppConfig.LANG_English)
                                {
                                    webSite += retCol[0]["ADDR"];
                                }
                                else
                                    webSite += "/zh-cn" + retCol[0]["ADDR"];
                                // Starting a process with a URL opens it in the default browser.
                                System.Diagnostics.Process.Start(webSite);
                            }
                        }
                        else
                        {
                            if (showNoUpdate)
                                MessageBox.Show(UI_String.MSG_INFO_OPEN_CURRENT_IS_LATEST, AppInfo.AssemblyTitle);
                        }
                    }
                }
                // Closing the response releases the connection.
                response.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppInfo.AssemblyTitle);
            }
        }



        /// <summary>
        /// Runs the rest tool on the document catalog stored in the settings. If no ID is stored,
        /// or the ID no longer maps to a catalog in the database, the user is offered the options
        /// dialog opened on its TakeARest page. Both invalid cases behave the same.
        /// </summary>
        private void MM_Tools_TakeARest_Click(object sender, EventArgs e)
        {
            string catalogID = AppConfig.Tools.TaskARest.GetSlideCatalogID();
            if (catalogID != null && catalogID != "")
            {
                CatalogDao catdao = new CatalogDao();
                CatalogVO catalog = catdao.GetCatalogVO(catalogID);
                if (catalog == null)
                {
                    if (MessageBox.Show(UI_String.MSG_TAKEAREST_DOC_CATALOG_INVALID, AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OptionsForm oForm = new OptionsForm();
                        oForm.mainForm = this;
                        oForm.TVDocCatalog = this.TVDocCatalog;
                        oForm.InitName = "TakeARest";
                        oForm.ShowDialog(this);
                        return;
                    }
                    else
                        return;
                }
                else
                {
                    // The rest form runs modally against the stored catalog ID.
                    TakeARestForm tarForm = new TakeARestForm();
                    tarForm.mainForm = this;
                    tarForm.CatalogID = catalogID;
                    tarForm.ShowDialog(this);
                    // Reuses the tray restore handler to show the window in its saved state and
                    // hide the tray icon, then repaints.
                    CM_NotifyIcon_ShowMainWindow_Click(sender, e);
                    this.Refresh();
                }
            }
            else
            {
                if (MessageBox.Show(UI_String.MSG_TAKEAREST_DOC_CATALOG_INVALID, AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    OptionsForm oForm = new OptionsForm();
                    oForm.mainForm = this;
                    oForm.TVDocCatalog = this.TVDocCatalog;
                    oForm.InitName = "TakeARest";
                    oForm.ShowDialog(this);
                    return;
                }
                else
                    return;
            }
        }

        private void MM_Tools_Reminders_Click(object sender, EventArgs e)
        {
            RemindersForm rmForm = new RemindersForm();
            rmForm.ShowDialog(this);
        }





        private void btnTaskSortClosePanel_Click(object sender, EventArgs e)
        {
            // Each close button on a sort or filter bar reuses the handler of the button that
            // shows that bar.
            this.btnShowTaskSort_Click(sender, e);
        }

        private void btnTaskFilterClosePanel_Click(object sender, EventArgs e)
        {
            this.btnShowTaskFilter_Click(sender, e);
        }

        private void btnDocSortBarClosePanel_Click(object sender, EventArgs e)
        {
            this.btnShowDocSortSetting_Click(sender, e);
        }

        private void btnDocFilterBarClosePanel_Click(object sender, EventArgs e)
        {
            this.btnShowDocFilterBar_Click(sender, e);
        }

        private void MM_Tools_MoveDatabase_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the window and shows the tray icon. A double-click on the icon or its Show menu
        /// item brings the window back.
        /// </summary>
        public void MM_Tools_SystemTray_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.notifyIconMain.Visible = true;
        }

        private void TS_DBOptions_OpenInExplore_Click(object sender, EventArgs e)
        {
            // The status label must hold a file path. Its directory is opened in Explorer.
            System.Diagnostics.Process.Start("Explorer.exe", System.IO.Path.GetDirectoryName(StatusLabel_DBPath.Text));
        }

        private void notifyIconMain_DoubleClick(object sender, EventArgs e)
        {
            this.CM_NotifyIcon_ShowMainWindow_Click(sender, e);
        }

        /// <summary>
        /// Restores the window from the tray. WindowState is set back to BeforeToSystemTray before
        /// Show, and the tray icon is hidden again.
        /// </summary>
        public void CM_NotifyIcon_ShowMainWindow_Click(object sender, EventArgs e)
        {
            if (!ShowInTaskbar) ShowInTaskbar = true;

            WindowState = BeforeToSystemTray;
            Show();

            notifyIconMain.Visible = false;
        }

        #region 任务列表右键菜单事件

        private void PM_TaskList_AddReminder_Click(object sender, EventArgs e)
        {
            // The selected row's Tag holds the task ID, so at least one row must be selected. The
            // right-click handler below makes sure of this for the context menu.
            String taskID = dgTask.SelectedRows[0].Tag.ToString();

            RemindersForm rmForm = new RemindersForm();
            rmForm.TaskID = taskID;
            rmForm.FromTaskList = true;
            // TaskNew true asks the reminder form to create a reminder; the Set handler below
            // passes false to edit the existing one.
            rmForm.TaskNew = true;
            if (rmForm.ShowDialog(this) == DialogResult.OK) {
                TaskDao taskCtr = new TaskDao();
                
                // After OK the task is reloaded and only its row is redrawn, so the reminder cell
                // reflects the change.
                RenderTaskRow(taskCtr.GetTaskByID(taskID), dgTask.SelectedRows[0]);
            }
        }

        private void PM_TaskList_SetReminder_Click(object sender, EventArgs e)
        {
            String taskID = dgTask.SelectedRows[0].Tag.ToString();

            RemindersForm rmForm = new RemindersForm();
            rmForm.TaskID = taskID;
            rmForm.FromTaskList = true;
            rmForm.TaskNew = false;
            if (rmForm.ShowDialog(this) == DialogResult.OK) {
                TaskDao taskCtr = new TaskDao();
                RenderTaskRow(taskCtr.GetTaskByID(taskID), dgTask.SelectedRows[0]);
            }
        }

        private void PM_TaskList_RemoveReminder_Click(object sender, EventArgs e)
        {
            String taskID = dgTask.SelectedRows[0].Tag.ToString();

            ReminderDao remCtr = new ReminderDao();
            // Removes the task's reminders without asking for confirmation, then redraws the row.
            remCtr.RemoveByTaskID(taskID);

            TaskDao taskCtr = new TaskDao();
            RenderTaskRow(taskCtr.GetTaskByID(taskID), dgTask.SelectedRows[0]);
        }

        #endregion

        /// <summary>       
        /// 自绘ListView的标题 
        /// </summary>  
        private void LV_TaskList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Owner drawing is switched on for the list, but the column headers fall back to
            // default painting.
            e.DrawDefault = true;
        }

        #region DataGridView Events

        private void dgTask_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-clicking a cell selects its row, so context menu handlers that read
            // SelectedRows[0] act on the row under the mouse. Header clicks have index -1 and are
            // ignored.
            if (e.Button == MouseButtons.Right
                && e.RowIndex > -1
                && e.ColumnIndex > -1)
            {
                dgTask.Rows[e.RowIndex].Selected = true;
            }
        }

        private void dgTask_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so double-clicking a header opens nothing.
            if (e.RowIndex >= 0)
                OpenTask(dgTask.Rows[e.RowIndex].Tag.ToString(), true);
        }

        private void dgTask_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key reuses the delete-task menu handler.
                this.MI_DeleteTask_Click(sender, e);
            }
        }

        private void dgTask_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter is handled on KeyUp and opens only the first selected task.
            if (e.KeyCode == Keys.Return)
            {
                if (dgTask.SelectedRows.Count > 0)
                {
                    OpenTask(dgTask.SelectedRows[0].Tag.ToString(), true);
                }
            }
        }


        private void dgDoc_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                OpenDoc(dgDoc.Rows[e.RowIndex].Tag.ToString(), true, false);
        }

        private void dgDoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Only the first selected document is deleted, even when several rows are
                // selected.
                if (dgDoc.SelectedRows.Count > 0)
                {
                    DeleteDocFromList(dgDoc.SelectedRows[0]);
                }
            }
        }

        private void dgDoc_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (dgDoc.SelectedRows.Count > 0)
                {
                    OpenDoc(dgDoc.SelectedRows[0].Tag.ToString(), true, false);
                }
            }
        }

        private void dgDoc_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right
                && e.RowIndex > -1
                && e.ColumnIndex > -1)
            {
                dgDoc.Rows[e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// 任务右键菜单Open
        /// </summary>
        private void PM_TaskList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The reminder cell's Tag is "Y" when the task has a reminder. Add is then hidden and
            // Set and Remove are shown, and the reverse otherwise. With no row selected, the items
            // keep their previous visibility.
            if (dgTask.SelectedRows.Count > 0)
            {
                if (dgTask.SelectedRows[0].Cells["dgTask_Col_Reminder"].Tag.ToString() == "Y")
                {
                    this.PM_TaskList_AddReminder.Visible    = false;
                    this.PM_TaskList_SetReminder.Visible    = true;
                    this.PM_TaskList_RemoveReminder.Visible = true;
                }
                else
                {
                    this.PM_TaskList_AddReminder.Visible    = true;
                    this.PM_TaskList_SetReminder.Visible    = false;
                    this.PM_TaskList_RemoveReminder.Visible = false;
                }
            }
        }

        private void PM_TaskList_Move_Click(object sender, EventArgs e)
        {
            MoveItemForm mForm = new MoveItemForm();
            mForm.CatalogType = CatalogDao.CatalogType.TASK;
            // The dialog is given the catalog currently listed, taken from tabPageTaskList.Tag.
            mForm.CurCatalogID = tabPageTaskList.Tag.ToString();
            if (mForm.ShowDialog(this) == DialogResult.OK)
            {
                String catalogid = mForm.RetCatalogID;
                String taskid = dgTask.SelectedRows[0].Tag as String;
                taskDao.MoveToCatalog(taskid, catalogid);

                // The moved task now belongs to another catalog, so its row is removed from this
                // list and not redrawn.
                dgTask.Rows.Remove(dgTask.SelectedRows[0]);
            }
        }

        private void PM_DocList_Move_Click(object sender, EventArgs e)
        {
            MoveItemForm mForm = new MoveItemForm();
            mForm.CatalogType = CatalogDao.CatalogType.DOCUMENT;
            // The document version of the move: the listed catalog comes from tabPageDocList.Tag,
            // and the row is dropped after the move.
            mForm.CurCatalogID = tabPageDocList.Tag.ToString();
            if (mForm.ShowDialog(this) == DialogResult.OK)
            {
                String catalogid = mForm.RetCatalogID;
                String docid = dgDoc.SelectedRows[0].Tag as String;
                documentDao.MoveToCatalog(docid, catalogid);

                dgDoc.Rows.Remove(dgDoc.SelectedRows[0]);
            }
        }

        #endregion

        private void PM_TaskDiaryList_GoTask_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;

            ListView curListView = GetCurDiaryTaskListView();
            // PM_TaskDiaryList.Tag holds the index of the diary list item the menu was opened for.
            // That item's second subitem Tag holds the task ID.
            ListViewItem lvi = curListView.Items[Convert.ToInt32(PM_TaskDiaryList.Tag)];

            OpenTask(lvi.SubItems[1].Tag as String, true);
        }

        private void PM_DocList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dgDoc.SelectedRows.Count > 0)
            {
                // The first column's Tag is a bool that is true when the document has a password.
                // It decides whether Remove or Set is offered.
                if ((bool)dgDoc.SelectedRows[0].Cells["dgDoc_Col0"].Tag)
                {
                    this.PM_DocList_RemovePassword.Visible = true;
                    this.PM_DocList_SetPassword.Visible = false;
                }
                else
                {
                    this.PM_DocList_RemovePassword.Visible = false;
                    this.PM_DocList_SetPassword.Visible = true;
                }
            }
        }



        private void PM_DocList_SetPassword_Click(object sender, EventArgs e)
        {
            if (dgDoc.SelectedRows.Count > 0)
            {
                String docid = dgDoc.SelectedRows[0].Tag.ToString();

                AddDocPasswordForm pForm = new AddDocPasswordForm();
                pForm.DocumentID = docid;
                // After OK the document is read back from DocDao and its row redrawn, so the grid
                // shows the new password state.
                if (pForm.ShowDialog(this) == DialogResult.OK)
                {
                    DocDao docCtr = new DocDao();
                    DataRow row = docCtr.GetDocByID(docid);
                    RenderDocRow(row, dgDoc.SelectedRows[0]);                    
                }
            }
        }

        private void PM_DocList_RemovePassword_Click(object sender, EventArgs e)
        {
            if (dgDoc.SelectedRows.Count > 0)
            {
                String docid = dgDoc.SelectedRows[0].Tag.ToString();

                EnterDocPasswordForm epForm = new EnterDocPasswordForm();
                epForm.DocumentID = docid;
                // The current password has to be entered correctly before it is cleared.
                // Cancelling leaves the document unchanged.
                if (epForm.ShowDialog(this) != DialogResult.OK) return;

                // 清空口令
                DocDao docCtr = new DocDao();
                docCtr.SetPassword(dgDoc.SelectedRows[0].Tag.ToString(), "");

                DataRow row = docCtr.GetDocByID(docid);
                RenderDocRow(row, dgDoc.SelectedRows[0]);
            }
        }


        /// <summary>
        /// 目录上移
        /// </summary>
        private void PM_DocCatalog_MoveUp_Click(object sender, EventArgs e)
        {
            // Moves the selected catalog up one place among its siblings. A first child has no
            // PrevNode and nothing changes.
            TreeNode currentNode = this.TVDocCatalog.SelectedNode;

            if (currentNode.PrevNode == null) return;

            TreeNode parentNode = currentNode.Parent;
            TreeNode preSibingNode = currentNode.PrevNode;

            String currId = currentNode.Name;
            String preId = preSibingNode.Name;

            // Top-level catalogs have no parent, so the tree's own Nodes collection is the sibling
            // list.
            TreeNodeCollection childNodes = (parentNode == null ? TVDocCatalog.Nodes : parentNode.Nodes);
            
            currentNode.Remove();

            // After Remove, the previous sibling's index is still the slot to take. With siblings
            // A, B, C and C selected, B has index 1; removing C leaves A, B, and inserting at 1
            // gives A, C, B.
            childNodes.Insert(preSibingNode.Index, currentNode);
            // Removing a node clears the selection, so it is set again on the moved node.
            TVDocCatalog.SelectedNode = currentNode;

            int catCount = childNodes.Count;
            String[] sortArray = new String[catCount];
            // The full sibling order is sent, not just the two swapped IDs. UpdateChildrenSort
            // receives every child name in display order.
            for (int i = 0; i < catCount; i++)
            {
                sortArray[i] = childNodes[i].Name;
            }

            CatalogDao catCtr = new CatalogDao();
            catCtr.UpdateChildrenSort(sortArray);
        }

        /// <summary>
        /// Moves the selected catalog down one place. A last child has no NextNode and nothing
        /// changes.
        /// </summary>
        private void PM_DocCatalog_MoveDown_Click(object sender, EventArgs e)
        {
            TreeNode currentNode = this.TVDocCatalog.SelectedNode;

            if (currentNode.NextNode == null) return;

            TreeNode parentNode = currentNode.Parent;
            TreeNode nextSibingNode = currentNode.NextNode;

            String currId = currentNode.Name;
            String nextId = nextSibingNode.Name;
            // The next sibling's index is read before Remove. Removing the current node moves the
            // next sibling down by one, and inserting at the old index places the current node
            // after it. With A, B, C and A selected, B's index is 1; removing A leaves B, C, and
            // inserting at 1 gives B, A, C.
            int nextIndex = nextSibingNode.Index;

            TreeNodeCollection childNodes = (parentNode == null ? TVDocCatalog.Nodes : parentNode.Nodes);

            currentNode.Remove();

            childNodes.Insert(nextIndex, currentNode);
            TVDocCatalog.SelectedNode = currentNode;

            int catCount = childNodes.Count;
            String[] sortArray = new String[catCount];
            for (int i = 0; i < catCount; i++)
            {
                sortArray[i] = childNodes[i].Name;
            }

            CatalogDao catCtr = new CatalogDao();
            catCtr.UpdateChildrenSort(sortArray);
        }

        /// <summary>
        /// Same move-up steps as the document catalog, applied to TVTaskCatalog.
        /// </summary>
        private void PM_TaskCatalog_MoveUp_Click(object sender, EventArgs e)
        {
            TreeNode currentNode = this.TVTaskCatalog.SelectedNode;

            if (currentNode.PrevNode == null) return;

            TreeNode parentNode = currentNode.Parent;
            TreeNode preSibingNode = currentNode.PrevNode;

            String currId = currentNode.Name;
            String preId = preSibingNode.Name;

            TreeNodeCollection childNodes = (parentNode == null ? TVTaskCatalog.Nodes : parentNode.Nodes);

            currentNode.Remove();

            childNodes.Insert(preSibingNode.Index, currentNode);
            TVTaskCatalog.SelectedNode = currentNode;

            int catCount = childNodes.Count;
            String[] sortArray = new String[catCount];
            for (int i = 0; i < catCount; i++)
            {
                sortArray[i] = childNodes[i].Name;
            }

            CatalogDao catCtr = new CatalogDao();
            catCtr.UpdateChildrenSort(sortArray);
        }

        /// <summary>
        /// Same move-down steps as the document catalog. The next index is again captured before
        /// Remove.
        /// </summary>
        private void PM_TaskCatalog_MoveDown_Click(object sender, EventArgs e)
        {
            TreeNode currentNode = this.TVTaskCatalog.SelectedNode;

            if (currentNode.NextNode == null) return;

            TreeNode parentNode = currentNode.Parent;
            TreeNode nextSibingNode = currentNode.NextNode;

            String currId = currentNode.Name;
            String nextId = nextSibingNode.Name;
            int nextIndex = nextSibingNode.Index;

            TreeNodeCollection childNodes = (parentNode == null ? TVTaskCatalog.Nodes : parentNode.Nodes);

            currentNode.Remove();

            childNodes.Insert(nextIndex, currentNode);
            TVTaskCatalog.SelectedNode = currentNode;

            int catCount = childNodes.Count;
            String[] sortArray = new String[catCount];
            for (int i = 0; i < catCount; i++)
            {
                sortArray[i] = childNodes[i].Name;
            }

            CatalogDao catCtr = new CatalogDao();
            catCtr.UpdateChildrenSort(sortArray);
        }

        #region 工具栏事件处理

        /// <summary>
        /// panelColor is shared by the foreground and background buttons, and SetForeColor records
        /// which mode it is in. Clicking this button while the panel is already showing foreground
        /// colors hides it and gives focus back to its editor. Otherwise the panel switches to
        /// foreground mode and moves under this button.
        /// </summary>
        private void toolBtnForeColorPanel_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rteTarget = null;
            if (panelColor.SetForeColor && panelColor.Visible)
            {
                panelColor.Hide();
                panelColor.RTB.Focus();
            }
            else
            {
                // 当前颜色面板正在显示，获取其关联的文档内容编辑框
                if (panelColor.Visible)
                    rteTarget = panelColor.RTB;
                else
                    rteTarget = GetFocusedRichTextBox();

                // If the panel was showing background colors, it keeps the editor it was already
                // tied to. Otherwise the focused editor is used, and with none focused nothing
                // happens.
                if (rteTarget != null)
                {
                    panelColor.Title = UI_String.PANEL_FORECOLOR_TITLE;
                    panelColor.SetForeColor = true;
                    panelColor.RTB = rteTarget;
                    
                    Point p = new System.Drawing.Point();
                    p.X = toolBtnForeColorPanel.Bounds.Left;
                    p.Y = toolBtnForeColorPanel.Bounds.Top+toolBtnForeColorPanel.Height;
                    p = toolStrip.PointToScreen(p);
                    // 窗体设计器决定显示时ColorPanel的Parent为MainForm，这里要转换目标位置为窗体客户区坐标
                    p = this.PointToClient(p);
                    panelColor.Top = p.Y;
                    // The panel opens left-aligned under the button unless its right edge would
                    // pass the form width, with a 3-pixel margin. In that case its right edge is
                    // lined up with the button's. With form width 800, panel width 200 and p.X
                    // 700, 903 is over 800, so Left becomes 700 plus the button width minus 200.
                    if (p.X + panelColor.Width + 3 > this.Width)
                        panelColor.Left = p.X + toolBtnForeColorPanel.Width - panelColor.Width;
                    else
                        panelColor.Left = p.X;
                    panelColor.BringToFront();
                    panelColor.Show();
                    panelColor.Focus();
                }
            }
        }

        /// <summary>
        /// Mirrors the foreground handler. It hides the panel only when it is already showing
        /// background colors, and otherwise switches it to background mode under this button.
        /// </summary>
        private void toolBtnBackColorPanel_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rteTarget = null;
            if (panelColor.SetForeColor == false && panelColor.Visible)
            {
                panelColor.Hide();
                panelColor.RTB.Focus();
            }
            else
            {
                // 当前颜色面板正在显示，获取其关联的文档内容编辑框
                if (panelColor.Visible)
                    rteTarget = panelColor.RTB;
                else
                    rteTarget = GetFocusedRichTextBox();

                if (rteTarget != null)
                {
                    panelColor.Title = UI_String.PANEL_BACKCOLOR_TITLE;
                    panelColor.SetForeColor = false;
                    panelColor.RTB = rteTarget;

                    Point p = new System.Drawing.Point();
                    p.X = toolBtnBackColorPanel.Bounds.Left;
                    p.Y = toolBtnBackColorPanel.Bounds.Top + toolBtnBackColorPanel.Height;
                    p = toolStrip.PointToScreen(p);
                    // 窗体设计器决定显示时ColorPanel的Parent为MainForm，这里要转换目标位置为窗体客户区坐标
                    p = this.PointToClient(p);
                    panelColor.Top = p.Y;
                    if (p.X + panelColor.Width + 3 > this.Width)
                        panelColor.Left = p.X + toolBtnBackColorPanel.Width - panelColor.Width;
                    else
                        panelColor.Left = p.X;
                    panelColor.BringToFront();
                    panelColor.Show();
                    panelColor.Focus();
                }
            }
        }



        #endregion

        private void TSB_TaskCatalog_Refresh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 工具栏自绘系统风格的渐变效果
        /// </summary>
        private void toolStrip_Paint(object sender, PaintEventArgs e)
        {
            ToolStrip ts = sender as ToolStrip;
            // In System render mode, the clip on this paint pass's Graphics leaves out the bottom
            // two pixel rows of the strip. Other render modes are left alone. The three handlers
            // below do the same for their strips.
            if (ts.RenderMode == ToolStripRenderMode.System)
            {
                Rectangle clip = new Rectangle(0, 0, ts.Width, ts.Height - 2);
                e.Graphics.SetClip(clip);
            }
        }

        private void TS_DocumentCatalog_Paint(object sender, PaintEventArgs e)
        {
            ToolStrip ts = sender as ToolStrip;
            if (ts.RenderMode == ToolStripRenderMode.System)
            {
                Rectangle clip = new Rectangle(0, 0, ts.Width, ts.Height - 2);
                e.Graphics.SetClip(clip);
            }
        }

        private void TS_Diary_Paint(object sender, PaintEventArgs e)
        {
            ToolStrip ts = sender as ToolStrip;
            if (ts.RenderMode == ToolStripRenderMode.System)
            {
                Rectangle clip = new Rectangle(0, 0, ts.Width, ts.Height - 2);
                e.Graphics.SetClip(clip);
            }
        }

        private void TS_TaskCatalog_Paint(object sender, PaintEventArgs e)
        {
            ToolStrip ts = sender as ToolStrip;
            if (ts.RenderMode == ToolStripRenderMode.System)
            {
                Rectangle clip = new Rectangle(0, 0, ts.Width, ts.Height - 2);
                e.Graphics.SetClip(clip);
            }
        }

        private void MI_CloseDiaryOthers_Click(object sender, EventArgs e)
        {
            // Walks the tabs from last to first, so removing a tab does not shift the indexes
            // still to be visited.
            for (int i = tabCtrlDiary.TabCount - 1; i >= 0; i--)
            {
                TabPage tpItem = tabCtrlDiary.TabPages[i];

                if (tpItem == tabCtrlDiary.SelectedTab)
                    continue;

                // A title ending in " *" marks an unsaved diary. The two-character suffix is cut
                // off to get the name for the prompt. Answering No still closes the tab without
                // saving.
                if (tpItem.Text.EndsWith(" *"))
                {
                    if (MessageBox.Show(String.Format(UI_String.MSG_CONFIRM_DIARY_CHANGED_SAVE, tpItem.Text.Substring(0, tpItem.Text.Length - 2)), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        SaveDiary(tpItem);
                }

                this.tabCtrlDiary.Controls.Remove(tpItem);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only when called from Dispose, not
            // from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
