/*
 * Switches the main window between an open-database state and a locked state, runs startup and
 * shutdown, and handles the document catalog tree and the document tabs. Load restores the
 * left-hand view saved at the last exit and may start an update check on a separate thread.
 * Closing runs BeforeClose through OnClosing. It gathers every tab whose title ends in " *" and
 * lets a dialog save or drop them, and FormClosed then writes the database path, window position,
 * selected catalogs, default view and open tabs into AppConfig. A document tab carries a
 * DocumentTag: when GetCrmd returns 0 the text sits in a RichTextBoxEx, otherwise it sits in a
 * temp file reached through a BTN_OPEN button's DocOpenedTempFileTag. Selecting a catalog node
 * reloads its list and pushes the node's path into a five-entry history combo backed by a
 * path-to-ID map.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Web;
using HopNotes.Common;
using HopNotes.Components;
using HopNotes.Model;
using HopNotes.Utils;
using HopNotes.Dao;
using static HopNotes.Shell;

namespace HopNotes
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 软件功能选项初始化
        /// </summary>
        private void ActiveInterface(bool active)
        {
            // True shows every child of panelFill and enables each top-level menu and its direct
            // drop-down items; only one level of drop-down is touched, so deeper submenu items
            // keep whatever state they had.
            if (active)
            {
                foreach (Control c in panelFill.Controls)
                {
                    c.Visible = true;
                }
                foreach (ToolStripMenuItem m in menuStrip.Items)
                {
                    m.Enabled = true;
                    foreach (ToolStripItem m2 in m.DropDownItems)
                    {
                        m2.Enabled = true;
                    }
                }
                TS_DatabaseOptions.Enabled = true;
            }
            else
            {
                // The background colour is set only here; the active branch leaves it as it is.
                panelFill.BackColor = System.Drawing.Color.LightGray;
                foreach (Control c in panelFill.Controls)
                {
                    c.Visible = false;
                }
                foreach (ToolStripMenuItem m in menuStrip.Items)
                {
                    m.Enabled = false;
                    foreach (ToolStripItem m2 in m.DropDownItems)
                    {
                        m2.Enabled = false;
                    }
                }
                // These re-enables must come after the blanket disable loop, which would otherwise
                // switch them off again; they keep File open/create/recent/exit and the Help
                // entries usable while no database is open.
                MM_File.Enabled = true;
                MI_File_Exit.Enabled = true;
                MI_AddNoteDB.Enabled = true;
                MM_File_OpenDatabase.Enabled = true;
                MM_File_RecentOpenedDB.Enabled = true;
                MM_Help.Enabled = true;
                MI_About.Enabled = true;
                MI_HelpContents.Enabled = true;
                MI_CheckUpdate.Enabled = true;
                MI_Help_Register.Enabled = true;

                TS_DatabaseOptions.Enabled = false;

                // The status bar drops the previous database's path and size, so a locked window
                // shows no stale file details.
                StatusLabel_DBPath.Text = "";
                StatusLabel_DBSize.Text = "";
            }
        }


        private void MainForm_Load(object sender, EventArgs e)
        {
            // The tray handler is queued with BeginInvoke so it runs after Load has returned, and
            // Opacity goes back to 1 only once the handler has run.
            if (StartupToSystemTray)
            {
                // Hidden once Load has returned: a form hidden inside its own Load is shown after it.
                // Once only: showing the window again raises Load again under Mono.
                StartupToSystemTray = false;
                BeginInvoke((MethodInvoker)delegate { MM_Tools_SystemTray_Click(sender, e); this.Opacity = 1; });
            }
            // 启动默认的树型目录视图
            string dv = AppConfig.UI.GetDefaultView();
            // The accepted values are the same three strings that FormClosed writes; any other
            // value leaves the tab chosen in the designer.
            if (dv == "Doc")
                this.tabCtrlLeft.SelectedTab = tabPageDocCatalog;
            else if (dv == "Task")
                this.tabCtrlLeft.SelectedTab = tabPageTaskCatalog;
            else if (dv == "Diary")
                this.tabCtrlLeft.SelectedTab = tabPageDiaryCatalog;
            // The selection handler is called directly with null sender and args, because
            // assigning SelectedTab raises no change event when that page is already selected, and
            // the right-hand panel must still follow it.
            tabCtrlLeft_SelectedIndexChanged(null, null);
            tabCtrlLeft.Invalidate();
            if (AppConfig.GetCheckUpdateOnStart())
            {
                // The check runs with argument false on a new Thread, so the window does not wait
                // for it; a Thread created this way is a foreground thread, so the process stays
                // alive until it finishes.
                ThreadStart streadStart = delegate { AutoCheckLastVersion(false); };
                System.Threading.Thread th = new System.Threading.Thread(streadStart);
                th.Start();
            }
        }

        
        /// <summary>
        /// 关闭前执行的诊断动作
        /// </summary>
        private Boolean BeforeClose()
        {
            // The dialog gets the three editor tab controls, the left catalog pages and delegates
            // to the three save handlers, so it can save pages itself instead of returning a list.
            ProcessModifiedContentForm p = new ProcessModifiedContentForm();
            p.tabCtrlDiary = this.tabCtrlDiary;
            p.tabCtrlTask = this.tabCtrlTask;
            p.tabCtrlDoc = this.tabCtrlDoc;
            p.tabCtrlLeft = this.tabCtrlLeft;
            p.tabPageDiaryCatalog = this.tabPageDiaryCatalog;
            p.tabPageTaskCatalog = this.tabPageTaskCatalog;
            p.tabPageDocCatalog = this.tabPageDocCatalog;
            p.call_MI_SaveDiary_Click = new ProcessModifiedContentForm.MI_SaveDiary_Click(MI_SaveDiary_Click);
            p.call_MI_SaveTask_Click = new ProcessModifiedContentForm.MI_SaveTask_Click(MI_SaveTask_Click);
            p.call_MI_SaveDoc_Click = new ProcessModifiedContentForm.MI_SaveDoc_Click(MI_SaveDoc_Click);

            // Each list is cleared, then filled with the pages whose title ends in " *", shown
            // without that two-character marker: a page titled "Plan *" is listed as "Plan". Diary
            // and task items keep the page's Tag as it is.
            ListView lv = p.LV_Diaries;
            lv.BeginUpdate();
            lv.Items.Clear();
            lv.EndUpdate();
            lv.BeginUpdate();
            foreach (TabPage page in tabCtrlDiary.TabPages)
            {
                if (page.Text.EndsWith(" *"))
                {
                    ListViewItem item = new ListViewItem(page.Text.Substring(0, page.Text.Length - 2));
                    item.Tag = page.Tag;
                    item.Name = page.Name;
                    lv.Items.Add(item);
                }
            }
            lv.EndUpdate();

            lv = p.LV_Tasks;
            lv.BeginUpdate();
            lv.Items.Clear();
            lv.EndUpdate();
            lv.BeginUpdate();
            foreach (TabPage page in tabCtrlTask.TabPages)
            {
                if (page.Text.EndsWith(" *"))
                {
                    ListViewItem item = new ListViewItem(page.Text.Substring(0, page.Text.Length - 2));
                    item.Tag = page.Tag;
                    item.Name = page.Name;
                    lv.Items.Add(item);
                }
            }
            lv.EndUpdate();

            lv = p.LV_Documents;
            lv.BeginUpdate();
            lv.Items.Clear();
            lv.EndUpdate();
            lv.BeginUpdate();
            foreach (TabPage page in tabCtrlDoc.TabPages)
            {
                if (page.Text.EndsWith(" *"))
                {
                    ListViewItem item = new ListViewItem(page.Text.Substring(0, page.Text.Length - 2));
                    // Document items carry the DocumentTag's ID instead of the tag object, unlike
                    // the diary and task lists above.
                    item.Tag = ((DocumentTag)page.Tag).GetID();
                    item.Name = page.Name;
                    lv.Items.Add(item);
                }
            }
            lv.EndUpdate();
            // The later assignments override the earlier ones, so the dialog opens on diaries
            // first, then tasks, then documents. With unsaved documents and tasks but no diaries,
            // the Tasks page is shown.
            if (p.LV_Documents.Items.Count > 0)
                p.tabCtrlMain.SelectedTab = p.tabPageDocuments;
            if (p.LV_Tasks.Items.Count > 0)
                p.tabCtrlMain.SelectedTab = p.tabPageTasks;
            if (p.LV_Diaries.Items.Count > 0)
                p.tabCtrlMain.SelectedTab = p.tabPageDiaries;
            // With nothing unsaved, closing goes ahead at once without the dialog, and the alarm
            // clock is not stopped on this path.
            if (p.LV_Documents.Items.Count == 0 &&
                p.LV_Tasks.Items.Count == 0 &&
                p.LV_Diaries.Items.Count == 0)
            {
                return true;
            }
            else
            {
                // Only OK allows the close and stops the alarm clock; any other result returns
                // false, which cancels the close.
                if (p.ShowDialog(this) == DialogResult.OK)
                {
                    if (alarmClock != null)
                        alarmClock.Stop();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancel is overwritten by BeforeClose's answer before base.OnClosing raises Closing,
            // so subscribers see the decision already made.
            e.Cancel = !BeforeClose();
            base.OnClosing(e);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 保存数据库的路径
            AppConfig.DB.SetDBPath(new string[] 
                        { SQLiteHelper.GetDBPath(),
                            SQLiteHelper.GetDBPwd()
                        }, true);
            // 保存软件的启动位置
            AppConfig.SaveStartPosition(this);
            // 删除临时存放目录
            if (AppConfig.GetEmptyTempDirChecked())
                OSUtil.EmptyDir(AppConfig.TempDir);
            // 保存上次选择的项目类别目录
            if (TVTaskCatalog.SelectedNode != null)
                AppConfig.TaskList.SetLastCatalogID(TVTaskCatalog.SelectedNode.Name, true);
            if (TVDocCatalog.SelectedNode != null)
                AppConfig.DocumentList.SetLastCatalogID(TVDocCatalog.SelectedNode.Name, true);
            // 关闭软件的界面是哪个类型的
            if (tabCtrlLeft.SelectedTab == tabPageDocCatalog)
                AppConfig.UI.SetDefaultView("Doc", true);
            else if (tabCtrlLeft.SelectedTab == tabPageTaskCatalog)
                AppConfig.UI.SetDefaultView("Task", true);
            else if (tabCtrlLeft.SelectedTab == tabPageDiaryCatalog)
                AppConfig.UI.SetDefaultView("Diary", true);

            // One map per editor: the key identifies the page (diary pages by Tag text, document
            // and task pages by Name) and the value is true only for the selected page. Two pages
            // with the same key would make Add throw ArgumentException.
            Dictionary<string, bool> tmpHash = new Dictionary<string, bool>();
            // 保存日志的标签页情况
            foreach (TabPage tp in tabCtrlDiary.TabPages)
            {
                tmpHash.Add(tp.Tag.ToString(), tp == tabCtrlDiary.SelectedTab);
            }
            AppConfig.Diary.SetDiaryTabPages(tmpHash, true);
            // The diary year is saved as the toolbar button's current text, not as a number.
            AppConfig.Diary.SetYear(TSB_Diary_CurYear.Text, true);

            // 保存文档的标签页情况
            tmpHash = new Dictionary<string, bool>();
            foreach (TabPage tp in tabCtrlDoc.TabPages)
            {
                tmpHash.Add(tp.Name, tp == tabCtrlDoc.SelectedTab);
            }
            AppConfig.DocumentList.SetDocumentTabPages(tmpHash, true);


            // 保存任务的标签页情况
            tmpHash = new Dictionary<string, bool>();
            foreach (TabPage tp in tabCtrlTask.TabPages)
            {
                tmpHash.Add(tp.Name, tp == tabCtrlTask.SelectedTab);
            }
            AppConfig.TaskList.SetTaskTabPages(tmpHash, true);
        }

        private void DBHistoryPathItem_Click(Object sender, EventArgs e)
        {
            // The history item's text holds a prefix, then a space, then the path; everything
            // after the first space is kept. "2 notes.db" gives "notes.db"; text with no space
            // gives pos -1, so the whole text is used.
            string path = ((ToolStripItem)sender).Text;
            int pos = path.IndexOf(" ");
            path = path.Substring(pos + 1, path.Length - pos - 1);
            // Choosing the database that is already open only warns; any other path, including the
            // current one while the connection is closed, goes through the switch form.
            if (SQLiteHelper.GetConnectionState() == System.Data.ConnectionState.Open
                && path == SQLiteHelper.GetDBPath())
            {
                MessageBox.Show(this, UI_String.MSG_WARN_SWITCHDB_DB_OPENED, AppInfo.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                ShowSwitchDBNoteForm(new OpenDatabaseForm(), path);
            }
        }
        

        private void menu_view_uilanguage_english_Click(object sender, EventArgs e)
        {
            // The choice is only saved; the message asks for a restart because the UI strings are
            // not reloaded here.
            AppConfig.SetLanguage("English");
            MessageBox.Show(UI_String.MSG_INFO_UILANGUAGE_RESTART_APP, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
            ToolStripMenuItem menuitem = (ToolStripMenuItem)sender;
            // The sibling item is found by position, so this assumes the Chinese item sits at
            // index 1 of MI_UILanguages.
            menuitem.CheckState = CheckState.Checked;
            ((ToolStripMenuItem)MI_UILanguages.DropDownItems[1]).Checked = false;
        }

        private void menu_view_uilanguage_chinese_Click(object sender, EventArgs e)
        {
            AppConfig.SetLanguage("Chinese");
            MessageBox.Show(UI_String.MSG_INFO_UILANGUAGE_RESTART_APP, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
            ToolStripMenuItem menuitem = (ToolStripMenuItem)sender;
            // Mirror of the English handler; here the English item is taken to be at index 0.
            menuitem.CheckState = CheckState.Checked;
            ((ToolStripMenuItem)MI_UILanguages.DropDownItems[0]).Checked = false;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exit closes the window as its close box does: the unsaved-work check runs once and
            // FormClosed stores the open tabs.
            Close();
        }
        
        private void TVDocCatalog_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void MI_AddDocCatalog_Click(object sender, EventArgs e)
        {
            // The form is set up for a root document catalog; a dialog result of Yes means the
            // catalog was created.
            NewCatalogForm ncf = new NewCatalogForm();
            ncf.Text = UI_String.DLG_TITLE_NEW_ROOT_DOCUMENT_CATALOG;
            ncf.CatalogType = CatalogDao.CatalogType.DOCUMENT;
            ncf.cmbIcons.SelectedIndex = 0;
            ncf.btnSave.Text = UI_String.BTN_CREATE_TEXT;

            if (ncf.ShowDialog(this) == DialogResult.Yes)
            {
                TreeNode node = CreateCatalogNode(ncf.NewCatalogTitle, ncf.NewCatalogID, ncf.NewIcon);
                // The new node is appended after the existing roots; selecting it raises
                // AfterSelect, which loads its empty document list and adds its path to the
                // history.
                TVDocCatalog.Nodes.Add(node);
                if (this.tabCtrlLeft.SelectedTab != this.tabPageDocCatalog)
                    this.tabCtrlLeft.SelectedTab = this.tabPageDocCatalog;
                node.EnsureVisible();
                TVDocCatalog.SelectedNode = node;
            }
        }

        private void AddCatalogPath(int type, ToolStripComboBox cb, TreeNode node)
        {
            string path = node.FullPath;
            // Type 1 means the task combo and any other value the document combo; the navigation
            // handler is detached while the items and Text change, so these edits do not navigate
            // back into the tree.
            if (type == 1)
                cb.SelectedIndexChanged -= new EventHandler(toolCmbTaskCatalogPaths_SelectedIndexChanged);
            else
                cb.SelectedIndexChanged -= new EventHandler(toolCmbDocCatalogPaths_SelectedIndexChanged);

            // This removes older copies of the same path so it appears only once.
            for (int i = cb.Items.Count - 1; i >= 0; i--)
            {
                if (cb.Items[i].ToString() == path)
                    cb.Items.RemoveAt(i);
            }
            // After duplicates are removed the history is capped at five by dropping the oldest
            // entry. With A,B,C,D,E, selecting C gives C,A,B,D,E; selecting F gives F,A,B,C,D.
            if (cb.Items.Count == 5)
                cb.Items.RemoveAt(4);
            cb.Items.Insert(0, path);
            cb.Text = path;

            if (type == 1)
            {
                cb.SelectedIndexChanged += new EventHandler(toolCmbTaskCatalogPaths_SelectedIndexChanged);
                // The map resolves a path chosen in the combo to a node ID; the first ID stored
                // for a path is kept, and entries are never removed here, so the map can outgrow
                // the five visible entries.
                if (!TaskCatalogPaths.ContainsKey(path))
                    TaskCatalogPaths.Add(path, node.Name);
            }
            else
            {
                cb.SelectedIndexChanged += new EventHandler(toolCmbDocCatalogPaths_SelectedIndexChanged);
                if (!DocCatalogPaths.ContainsKey(path))
                    DocCatalogPaths.Add(path, node.Name);
            }
        }
        
        private void TVDocCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node's Name is the catalog ID. The list tab's Tag is set to it, and SaveDoc
            // compares against that Tag to decide whether a saved document's row is visible.
            string nodeID = e.Node.Name;
            CatalogDao dao = new CatalogDao();
            string desc = dao.GetCatalogDesc(nodeID);
            txtDocCatalogDesc.Text = desc;
            tabPageDocList.Text = e.Node.Text + " - " + UI_String.TABLIST_DOCUMENT_TEXT;
            tabPageDocList.ImageKey = e.Node.ImageKey;
            tabPageDocList.Tag = nodeID;
            RefreshDocList(null);
            // 增加路径显示
            AddCatalogPath(0, toolCmbDocCatalogPaths, e.Node);
            panelDoc.BringToFront();
            // 切换到指向选中目录的文档列表
            if (this.tabCtrlDoc.SelectedTab != this.tabPageDocList)
                this.tabCtrlDoc.SelectedTab = tabPageDocList;
        }

        private void SaveDoc(TabPage page)
        {
            // A null page is ignored, so callers may pass SelectedTab without checking it.
            if (page == null)
                return;
            DocumentTag tag = (DocumentTag)page.Tag;
            if (tag.GetCrmd() == 0)
            {
                // The editor is expected as the first child of the page's first control; if it is
                // not a RichTextBoxEx, nothing is saved and the " *" marker stays.
                if (page.Controls.Count > 0 && page.Controls[0].Controls[0] is RichTextBoxEx)
                {
                    RichTextBoxEx rtb = (RichTextBoxEx)(page.Controls[0].Controls[0]);
                    MemoryStream ms = new MemoryStream();
                    rtb.SaveFile(ms, RichTextBoxStreamType.RichText);
                    // The page's Name is the document ID; the whole editor content is stored as
                    // RTF bytes, and only then is the unsaved marker removed from the title.
                    string docid = page.Name;
                    DocDao dao = new DocDao();
                    dao.SaveDoc(docid, ms.ToArray());
                    if (page.Text.EndsWith(" *"))
                        page.Text = page.Text.Substring(0, page.Text.Length - 2);
                    // The grid row is re-rendered from the database only when the list currently
                    // shows the document's catalog, since otherwise the row is not present.
                    if (tabPageDocList.Tag.ToString() == tag.GetCID())
                    {
                        DataRow drow = dao.GetDocByID(docid);
                        RenderDocRow(drow, FindRowByTag(dgDoc, docid));
                    }
                }
            }
            else
            {
                // The button is searched for in all nested controls; without it nothing is saved.
                // The page title is not changed in this branch.
                Control[] bs = page.Controls.Find("BTN_OPEN", true);
                if (bs.Length != 0)
                {
                    DocOpenedTempFileTag altag = (DocOpenedTempFileTag)bs[0].Tag;
                    string filename = altag.GetFileName();
                    DocDao dao = new DocDao();
                    byte[] buffer;
                    // The whole temp file is read into one buffer and stored together with the
                    // tag's Crmd and document type.
                    using (FileStream fs = new FileStream(filename, FileMode.Open))
                    {
                        buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                    }
                    dao.UpdateDoc(tag.GetID(), tag.GetCrmd(), tag.GetDocType(), buffer);
                    if (tabPageDocList.Tag.ToString() == tag.GetCID())
                    {
                        DataRow drow = dao.GetDocByID(tag.GetID());
                        RenderDocRow(drow, FindRowByTag(dgDoc, tag.GetID()));
                    }
                }
            }
        }

        private void MI_SaveDoc_Click(object sender, EventArgs e)
        {
            SaveDoc(tabCtrlDoc.SelectedTab);
        }

        private void CloseDoc()
        {
            // Works on whichever document tab is selected, so callers select the page first, as
            // DeleteDocFromList does.
            TabPage tabPage = this.tabCtrlDoc.SelectedTab;
            if (tabPage.Text.EndsWith(" *"))
            {
                // Yes saves before closing and No closes without saving; there is no way to cancel
                // the close.
                if (MessageBox.Show(String.Format(UI_String.MSG_CONFIRM_DOCUMENT_CHANGED_SAVE, tabPage.Text.Substring(0, tabPage.Text.Length - 2)), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    SaveDoc(tabPage);
            }
            // The tab is taken before it is removed, because its tag and controls are still needed
            // below. The focus leaves its editor first: Mono's TabControl throws on removing the
            // page that holds it.
            tabCtrlDoc.Focus();
            tabCtrlDoc.Controls.Remove(this.tabCtrlDoc.SelectedTab);
            DocumentTag dtag = (DocumentTag)tabPage.Tag;
            //关闭文件执行的动作
            if (dtag.GetCrmd() != 0)
            {
                Control[] bs = tabPage.Controls.Find("BTN_OPEN", true);
                if (bs.Length != 0)
                {
                    DocOpenedTempFileTag altag = (DocOpenedTempFileTag)bs[0].Tag;
                    Process p = null;
                    // Any failure, such as a process that already ended or an ID that no longer
                    // exists, is swallowed, so the tab is still gone either way.
                    try
                    {
                        p = Process.GetProcessById(altag.GetProcessID());
                        if (!p.HasExited)
                        {
                            p.CloseMainWindow();
                        }
                        p.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void MI_CloseDoc_Click(object sender, EventArgs e)
        {
            CloseDoc();
        }

        private void tabCtrlDoc_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The loop starts at index 1, so a right-click on the first page never opens
                // PM_DocTab; a hit on any other tab selects it first, so the menu's actions apply
                // to that page.
                for (int i = 1; i < tabCtrlDoc.TabPages.Count; i++)
                {
                    if (tabCtrlDoc.GetTabRect(i).Contains(new System.Drawing.Point(e.X, e.Y)))
                    {
                        tabCtrlDoc.SelectedTab = tabCtrlDoc.TabPages[i];
                        PM_DocTab.Show(tabCtrlDoc, e.X, e.Y);
                    }
                }
            }
        }

        private void TVDocCatalog_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
                TreeNode node = TVDocCatalog.GetNodeAt(p);
                if (node != null)
                {
                    // On a node every item and separator is shown. Types are matched by their full
                    // name, so a subclass of these types would be left as it is.
                    foreach (System.ComponentModel.Component c in PM_DocCatalog.Items)
                    {
                        if (c.GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                        {
                            ToolStripMenuItem m = (ToolStripMenuItem)c;
                            m.Visible = true;
                        }
                        else if (c.GetType().ToString() == "System.Windows.Forms.ToolStripSeparator")
                        {
                            ToolStripSeparator m = (ToolStripSeparator)c;
                            m.Visible = true;
                        }
                    }
                    // The menu is shown before the node is selected; selecting it raises
                    // AfterSelect, which loads that catalog's list.
                    PM_DocCatalog.Show(TVDocCatalog, e.X, e.Y);
                    TVDocCatalog.SelectedNode = node;
                }
                else
                {
                    // On empty space only the add, refresh, collapse and expand items and the two
                    // named separators stay visible, because the others need a node.
                    foreach (System.ComponentModel.Component c in PM_DocCatalog.Items)
                    {
                        if (c.GetType().ToString() == "System.Windows.Forms.ToolStripMenuItem")
                        {
                            ToolStripMenuItem m = (ToolStripMenuItem)c;
                            if (m.Name == "MI_AddDocCatalog" ||
                                m.Name == "MI_RefreshDocCatalog" ||
                                m.Name == "PM_DocCatalog_CollpaseAll" ||
                                m.Name == "PM_DocCatalog_ExpandAll")
                                m.Visible = true;
                            else
                                m.Visible = false;
                        }
                        else if (c.GetType().ToString() == "System.Windows.Forms.ToolStripSeparator")
                        {
                            ToolStripSeparator m = (ToolStripSeparator)c;
                            if (m.Name == "toolStripSeparator_DocNoHidden" ||
                                m.Name == "toolStripSeparator_DocNoHidden1")
                                m.Visible = true;
                            else
                                m.Visible = false;
                        }
                    }
                    PM_DocCatalog.Show(TVDocCatalog, e.X, e.Y);
                }
            }
        }

        private void PM_DocList_OpenDocument_Click(object sender, EventArgs e)
        {
            // The row's Tag holds the document ID and the handler opens the first selected row.
            string docid = dgDoc.SelectedRows[0].Tag.ToString();
            OpenDoc(docid, true, false);
        }

        /// <summary>
        /// 删除文档( 在列表界面中删除 )
        /// </summary>
        private void DeleteDocFromList(DataGridViewRow row)
        {
            DialogResult dr;
            // Cell 1 of the row supplies the title in the confirmation; only No aborts.
            dr = MessageBox.Show(this, String.Format(UI_String.MSG_CONFIRM_DOCUMENT_BEFORE_DELETED, row.Cells[1].Value.ToString()), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo);
            if (dr == DialogResult.No)
                return;
            string id = row.Tag as string;
            // An open tab for the document has the ID as its Name and is found at any depth; it is
            // closed first through CloseDoc, which may offer to save it just before the deletion.
            Control[] cs = tabCtrlDoc.Controls.Find(id, true);
            if (cs.Length != 0)
            {
                TabPage tabPage = (TabPage)cs[0];
                tabCtrlDoc.SelectedTab = tabPage;
                CloseDoc();
            }
            DocDao dao = new DocDao();
            dao.DeleteDoc(id);
            // The row is removed locally instead of reloading the list, and the total count is
            // recomputed from the rows left.
            dgDoc.Rows.Remove(row);
            toolLblDocListTotal.Text = UI_String.LBL_DOCLIST_TOATAL_TEXT + dgDoc.Rows.Count;
        }

        private void MI_DeleteDoc_Click(object sender, EventArgs e)
        {
            DeleteDocFromList(dgDoc.SelectedRows[0]);
        }
        
        private void MI_DeleteDocCatalog_Click(object sender, EventArgs e)
        {
            TreeNode node = TVDocCatalog.SelectedNode;
            // Only direct children are counted; a node that has any is refused.
            if (node.GetNodeCount(false) > 0)
            {
                MessageBox.Show(this, UI_String.MSG_INFO_CATALOG_NODE_HAS_CHILDREN, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
                return;
            }
            string oldText = node.Text;
            DialogResult dr;
            dr = MessageBox.Show(this, String.Format(UI_String.MSG_CONFIRM_DOCUMENT_CATALOG_BEFORE_DELETED, oldText), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo);
            if (dr == DialogResult.No)
                return;
            CatalogDao dao = new CatalogDao();
            // 递归
            string parentCatalogID = dao.DeleteCatalog(TVDocCatalog.SelectedNode.Name, CatalogDao.CatalogType.DOCUMENT);
            // A root node is removed, then the top node is selected if one remains. A child node
            // has its parent selected first, so AfterSelect loads the parent's list before the
            // node goes.
            if (node.Parent == null)
            {
                TVDocCatalog.Nodes.Remove(node);
                if (TVDocCatalog.TopNode != null)
                    TVDocCatalog.SelectedNode = TVDocCatalog.TopNode;
            }
            else
            {
                TVDocCatalog.SelectedNode = node.Parent;
                node.Remove();
            }
        }

        private void MI_AddChildDocCatalog_Click(object sender, EventArgs e)
        {
            NewChildCatalogForm nccf = new NewChildCatalogForm();
            nccf.Text = UI_String.DLG_TITLE_NEW_CHILD_DOCUMENT_CATALOG;
            nccf.CatalogType = CatalogDao.CatalogType.DOCUMENT;
            nccf.cmbIcons.SelectedIndex = 0;
            // The new catalog's parent is the node selected when the menu was used.
            nccf.SetParentCatalogInfo(TVDocCatalog.SelectedNode.Name, TVDocCatalog.SelectedNode.Text);
            nccf.btnSave.Text = UI_String.BTN_CREATE_TEXT;

            if (nccf.ShowDialog(this) == DialogResult.Yes)
            {
                // The parent's children are reloaded from the database instead of adding one node,
                // and then the new node is found by its ID at any depth and selected.
                RefreshChildrenCatalog(TVDocCatalog.SelectedNode, CatalogDao.CatalogType.DOCUMENT);
                if (!TVDocCatalog.SelectedNode.IsExpanded)
                    TVDocCatalog.SelectedNode.Expand();
                TreeNode[] reslist = TVDocCatalog.Nodes.Find(nccf.NewCatalogID, true);
                if (reslist.Length != 0)
                {
                    reslist[0].EnsureVisible();
                    TVDocCatalog.SelectedNode = reslist[0];
                }
            }
        }

        private void TMI_AddDocCatalog_Click(object sender, EventArgs e)
        {
            MI_AddDocCatalog_Click(sender, e);
        }

        private void MI_ModifyDocCatalog_Click(object sender, EventArgs e)
        {
            TreeNode node = TVDocCatalog.SelectedNode;
            string oldId = node.Name;

            // Root catalogs are edited in NewCatalogForm and child catalogs in NewChildCatalogForm
            // with their parent info; in both, OldCatalogID plus OnlyCreate false puts the form
            // into edit mode.
            if (node.Parent == null) // 没有父节点的目录修改的界面
            {
                CatalogDao dao = new CatalogDao();
                CatalogVO catVO = dao.GetCatalogVO(node.Name);
                NewCatalogForm ncf = new NewCatalogForm();
                ncf.Text = UI_String.DLG_TITLE_MODIFY_DOCUMENT_CATALOG;
                ncf.txtTitle.Text = catVO.Title;
                ncf.txtDesc.Text = catVO.Desc;
                ncf.cmbIcons.SelectedItem = catVO.Icon;
                ncf.OldCatalogID = node.Name;
                ncf.OnlyCreate = false;

                if (ncf.ShowDialog(this) == DialogResult.Yes)
                {
                    // The node text is changed only when the trimmed title differs from the stored
                    // one; the dialog's Yes result means the change was already saved.
                    if (ncf.txtTitle.Text.Trim() != catVO.Title)
                        node.Text = ncf.txtTitle.Text.Trim();

                    // All three image keys get the same icon, so the node looks the same whether
                    // selected or not.
                    string icon = (string)ncf.cmbIcons.SelectedItem;
                    node.ImageKey = icon;
                    node.StateImageKey = icon;
                    node.SelectedImageKey = icon;
                    if (this.tabCtrlLeft.SelectedTab != this.tabPageDocCatalog)
                        this.tabCtrlLeft.SelectedTab = this.tabPageDocCatalog;
                }
            }
            else
            {
                CatalogDao dao = new CatalogDao();
                CatalogVO catVO = dao.GetCatalogVO(node.Name);
                NewChildCatalogForm nccf = new NewChildCatalogForm();
                nccf.Text = UI_String.DLG_TITLE_MODIFY_DOCUMENT_CATALOG;
                nccf.txtTitle.Text = catVO.Title;
                nccf.txtDesc.Text = catVO.Desc;
                nccf.cmbIcons.SelectedItem = catVO.Icon;
                nccf.OldCatalogID = node.Name;
                nccf.OnlyCreate = false;
                nccf.SetParentCatalogInfo(node.Parent.Name, node.Parent.Text);

                if (nccf.ShowDialog(this) == DialogResult.Yes)
                {
                    // Same update as the root branch: trimmed title if changed, then the icon on
                    // all three image keys.
                    if (nccf.txtTitle.Text.Trim() != catVO.Title)
                        node.Text = nccf.txtTitle.Text.Trim();

                    string icon = (string)nccf.cmbIcons.SelectedItem;
                    node.ImageKey = icon;
                    node.StateImageKey = icon;
                    node.SelectedImageKey = icon;
                    if (this.tabCtrlLeft.SelectedTab != this.tabPageDocCatalog)
                        this.tabCtrlLeft.SelectedTab = this.tabPageDocCatalog;
                }
            }
        }

        private void TVTaskCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Task counterpart of the document AfterSelect: the task list tab's Tag becomes the
            // catalog ID, and the path goes into the task history with type 1.
            string nodeID = e.Node.Name;
            CatalogDao dao = new CatalogDao();
            string desc = dao.GetCatalogDesc(nodeID);
            txtTaskCatalogDesc.Text = desc;
            tabPageTaskList.ImageKey = e.Node.ImageKey;
            tabPageTaskList.Text = e.Node.Text + " - " + UI_String.TABLIST_TASK_TEXT;
            tabPageTaskList.Tag = nodeID;
            RefreshTaskList(null);
            // 增加路径显示
            AddCatalogPath(1, toolCmbTaskCatalogPaths, e.Node);
            panelTask.BringToFront();
            // 切换到指定选中目录的任务列表
            if (this.tabCtrlTask.SelectedTab != this.tabPageTaskList)
                this.tabCtrlTask.SelectedTab = tabPageTaskList;
        }

        private void TVTaskCatalog_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }
    }

}
