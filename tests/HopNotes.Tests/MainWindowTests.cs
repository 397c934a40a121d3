/*
 * Drives the main window end to end. Each test runs the program's init path through reflection,
 * builds and shows a MainForm, clicks its menu items, then checks the window's controls or the
 * note database, read back through SQLiteHelper and the DAO classes. Private controls are reached
 * by field name through Get. Modal dialogs that a click opens are answered from a Forms timer in
 * Answering, so a click that blocks in ShowDialog still returns to the test. Tests that write the
 * settings file restore it in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using HopNotes.Components;
using HopNotes.Dao;
using HopNotes.Utils;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace HopNotes.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so tests that share the database
    /// and settings never overlap.
    /// </summary>
    [Collection("Database")]
    public class MainWindowTests
    {
        /// <summary>
        /// Runs `HopNotes.exe -init` and then starts the main window, as an install and the first start do;
        /// toTray starts it as `-st` does.
        /// </summary>
        internal static MainForm StartAfterInit(bool toTray = false)
        {
            TestEnv.Init();
            // Other test runs on the machine share the process name; the main window would
            // hand over to them and end this one.
            AppConfig.SetAllowMultiApp(true);
            // The reminder clock would go on reading the note database from a pool thread after
            // the window is gone, and the update check would run on one.
            AppConfig.Tools.Reminders.SetDisable(true);
            AppConfig.SetCheckUpdateOnStart(false);
            // Program.Main is static and non-public, so it is found by reflection and called with
            // the single argument "-init". It runs to completion before the window is built.
            typeof(AppInfo).Assembly.GetType("HopNotes.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { new[] { "-init" } });
            // Show raises the form's Load, and one DoEvents pumps the queued messages so the
            // window has finished starting before a test touches its controls.
            var form = new MainForm(toTray);
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static T Get<T>(MainForm form, string name)
        {
            // Finds an instance field of MainForm by name, public or not. An unknown name makes
            // GetField return null and GetValue throw, and a wrong T throws InvalidCastException.
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Runs act on the window while a Forms timer answers the modal dialogs it opens, as a user
        /// would: each is handed to answer, and one that answer leaves open is closed with Yes (a
        /// message box) or OK. Returns the texts of the message boxes. A failure in answer is
        /// thrown here.
        /// </summary>
        internal static List<string> Answering(MainForm form, Action act, Action<Form> answer = null)
        {
            // Message box texts are kept in the order the timer first sees each box.
            var messages = new List<string>();
            // Holds forms already dispatched, so a dialog still open at the next tick is not
            // answered a second time.
            var handled = new ArrayList();
            // Only the first failure in answer is kept and rethrown.
            ExceptionDispatchInfo failure = null;
            // A Forms timer ticks on the UI thread, so it keeps firing inside the modal loop that
            // ShowDialog runs while act is blocked. One tick comes about every 50 ms.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Iterates a copy of OpenForms, so forms opening or closing during the loop
                    // cannot disturb the enumeration.
                    foreach (Form f in new ArrayList(Application.OpenForms))
                    {
                        // Skips the main window and forms already handled. A form not yet visible
                        // is picked up on a later tick.
                        if (f == form || handled.Contains(f) || !f.Visible) continue;
                        handled.Add(f);
                        // Message boxes are recognised by the type name MessageBoxForm, and their
                        // text is read from the private field msgbox_text.
                        bool box = f.GetType().Name == "MessageBoxForm";
                        if (box) messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        // BeginInvoke queues the answer onto the dialog's message loop. The tick
                        // returns at once, and answer runs while the dialog is showing modally.
                        f.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                if (answer != null) answer(f);
                            }
                            catch (Exception ex)
                            {
                                // The exception is stored rather than thrown, because a throw here
                                // would surface in the message loop and not in the test.
                                if (failure == null) failure = ExceptionDispatchInfo.Capture(ex);
                            }
                            // Setting DialogResult closes a modal form. If answer already closed
                            // the dialog, for example by clicking its save button, it is no longer
                            // visible and is left alone.
                            if (f.Visible) f.DialogResult = box ? DialogResult.Yes : DialogResult.OK;
                        }));
                    }
                };
                timer.Start();
                // act runs synchronously. Leaving the using block disposes the timer, so no tick
                // fires after act has returned.
                act();
            }
            // Rethrows with the original stack trace of the failure inside answer.
            if (failure != null) failure.Throw();
            return messages;
        }

        /// <summary>An answer to a file dialog: types the path as its file name and accepts it.</summary>
        internal static Action<Form> PickFile(string path)
        {
            return dialog =>
            {
                // The file name box is taken to be the first drop-down style ComboBox among the
                // dialog's direct controls. Setting its text and clicking the accept button picks
                // the path.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void TheFirstStartSetsUpTheDefaultDatabaseAndShowsTheDemoData()
        {
            using (var form = StartAfterInit())
            {
                // After init, the SD entry of the INIT section in the cache ini is empty.
                Assert.Equal("", OSUtil.GetIniString("INIT", "SD", AppConfig.CacheIniPath));
                Assert.Equal(AppConfig.DefaultHdb, SQLiteHelper.GetDBPath());
                // Init leaves exactly one root catalog for documents and one for tasks.
                Assert.Single(Get<TreeView>(form, "TVDocCatalog").Nodes);
                Assert.Single(Get<TreeView>(form, "TVTaskCatalog").Nodes);

                Get<ToolStripMenuItem>(form, "MainMI_DocumentView").PerformClick();
                Assert.Single(Get<DataGridView>(form, "dgDoc").Rows);
                Get<ToolStripMenuItem>(form, "MainMI_TaskView").PerformClick();
                // Switching to the task view selects the second tab of the left tab control.
                Assert.Equal(1, Get<TabControl>(form, "tabCtrlLeft").SelectedIndex);
                Assert.Single(Get<DataGridView>(form, "dgTask").Rows);
            }
        }

        [Fact]
        public void MenuItemsReachTheirResultThroughTheWindow()
        {
            using (var form = StartAfterInit())
            {
                // The first DOCUMENT row is the demo document that init created.
                string docId = SQLiteHelper.GetDataTable("select ID from DOCUMENT").Rows[0]["ID"].ToString();
                TabPage page = form.OpenDoc(docId, true);
                var editor = AllControls(page).OfType<RichTextBoxEx>().First();
                editor.Text = "abc";
                // The editor is made active and "abc" is selected, so the menu command acts on
                // this editor's selection.
                form.ActiveControl = editor;
                editor.Select(0, 3);
                Get<ToolStripMenuItem>(form, "MainMI_Base64Encode").PerformClick();
                Assert.Equal(StrUtil.BASE64Encode("abc"), editor.Text);

                Get<ToolStripMenuItem>(form, "MainMI_SaveContent").PerformClick();
                var content = new RichTextBox();
                // The stored DATA bytes are loaded into a fresh RichTextBox, so plain text is
                // compared and not the stored format.
                CommonUtil.FillRichText(content, (byte[])new Dao.DocDao().GetDocByID(docId)["DATA"]);
                Assert.Equal(StrUtil.BASE64Encode("abc"), content.Text);
            }
        }

        [Fact]
        public void ExitStoresTheOpenTabsAsClosingTheWindowDoes()
        {
            // No using block here, because Exit disposes the window itself, as checked below. The
            // finally block restores the settings that exit wrote.
            try
            {
                var form = StartAfterInit();
                string docId = SQLiteHelper.GetDataTable("select ID from DOCUMENT").Rows[0]["ID"].ToString();
                form.OpenDoc(docId, true);
                Get<ToolStripMenuItem>(form, "MI_File_Exit").PerformClick();

                Assert.True(form.IsDisposed);
                // AppConfig.Init reloads the settings from disk. The tab list then holds the
                // opened document with the value true.
                Assert.True(AppConfig.Init());
                Assert.True(AppConfig.DocumentList.GetDocumentTabPages()[docId]);
            }
            finally
            {
                TestEnv.RestoreShippedConfig();
            }
        }

        [Fact]
        public void ATrayStartShowsTheWindowAtTheFirstShowMainWindow()
        {
            using (var form = StartAfterInit(true))
            {
                // A tray start is checked after one more pump of messages, to confirm the window
                // stays hidden.
                Application.DoEvents();
                Assert.False(form.Visible);

                Get<ToolStripMenuItem>(form, "CM_NotifyIcon_ShowMainWindow").PerformClick();
                Application.DoEvents();
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void AnOpenTaskIsExportedAsText()
        {
            using (var form = StartAfterInit())
            {
                TabPage page = form.OpenTask(SQLiteHelper.GetDataTable("select ID from TASK").Rows[0]["ID"].ToString(), true);
                // The task's editor is picked by its name, which is "rtbTaskContent_" followed by
                // the tab page's name.
                string content = AllControls(page).OfType<RichTextBoxEx>().First(c => c.Name == "rtbTaskContent_" + page.Name).Text;
                // A fresh file name in the temp directory, so the read below sees only this
                // export.
                string file = Path.Combine(TestEnv.TempDir, Guid.NewGuid().ToString("N") + ".txt");

                Answering(form, () => Get<ToolStripMenuItem>(form, "CMI_ExportTask").PerformClick(), PickFile(file));

                // The content must not be empty, so the equality below shows that the text was
                // really exported.
                Assert.NotEqual("", content);
                Assert.Equal(content, File.ReadAllText(file));
            }
        }

        [Fact]
        public void DiaryModifyStoresTheTopicOfTheDayRightClicked()
        {
            using (var form = StartAfterInit())
            {
                DataRow diary = SQLiteHelper.GetDataTable("select ID, REDT from DIARY").Rows[0];
                // The day button for the diary is found by a name equal to its REDT value.
                Button day = (Button)Get<FlowLayoutPanel>(form, "flowPanelDiary").Controls.Find(diary["REDT"].ToString(), true)[0];
                // Calls the protected OnMouseDown with the right button at (2, 2), so the window
                // handles the press as a real right click on that day.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(day, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0) });

                // Modify opens a NewDiaryForm. The answer changes its topic and saves it.
                Answering(form, () => Get<ToolStripMenuItem>(form, "MI_ModifyDiary").PerformClick(), dialog =>
                {
                    var properties = (NewDiaryForm)dialog;
                    properties.Controls.Find("txtTopic", true)[0].Text = "Changed topic";
                    properties.btnSave.PerformClick();
                });

                // Reads the first DIARY row again, the same one clicked above, and expects a
                // non-empty MDDT after the change.
                DataRow row = SQLiteHelper.GetDataTable("select TOPIC, MDDT from DIARY").Rows[0];
                Assert.Equal("Changed topic", row["TOPIC"].ToString());
                Assert.NotEqual("", row["MDDT"].ToString());
            }
        }

        [Fact]
        public void CloseOthersSavesTheEditedDiaryTabThatIsClosed()
        {
            using (var form = StartAfterInit())
            {
                DiaryDao dao = new DiaryDao();
                // Two diaries with distinct dates are added, and both are opened as tabs. Only the
                // first one is edited.
                string edited = dao.AddDiary("2030-01-02", "Edited");
                dao.AddDiary("2030-01-03", "Kept open");
                TabPage page = form.OpenDiary("2030-01-02", true);
                form.OpenDiary("2030-01-03", true);
                // The diary editor is named "rtbDiaryContent_" followed by the id that AddDiary
                // returned.
                AllControls(page).OfType<RichTextBoxEx>().First(c => c.Name == "rtbDiaryContent_" + edited).Text = "Written before closing";

                // Answering accepts with Yes the one box that closing shows, and that Yes is what
                // leads to the save checked below.
                List<string> asked = Answering(form, () => Get<ToolStripMenuItem>(form, "MI_CloseDiaryOthers").PerformClick());

                Assert.Single(asked);
                var content = new RichTextBox();
                CommonUtil.FillRichText(content, (byte[])dao.QueryDiaryContent("2030-01-02")["DATA"]);
                // Trailing whitespace from the round trip through the stored rich text is ignored.
                Assert.Equal("Written before closing", content.Text.TrimEnd());
            }
        }

        [Fact]
        public void ANewDocumentOpenedAfterCreatingIsMarkedWhenTypedInto()
        {
            using (var form = StartAfterInit())
            {
                // Another document tab is already open and active before the new document is
                // created.
                EditDemoDocument(form);

                Answering(form, () => Get<ToolStripMenuItem>(form, "MM_File_NewDoc").PerformClick(), dialog =>
                {
                    var add = (AddDocForm)dialog;
                    add.txtTitle.Text = "Typed";
                    // With "open after creating" checked, the new document opens as the selected
                    // tab of tabCtrlDoc.
                    add.chkOpenAfterCreates.Checked = true;
                    add.btnSave.PerformClick();
                });
                TabPage created = Get<TabControl>(form, "tabCtrlDoc").SelectedTab;
                AllControls(created).OfType<RichTextBoxEx>().First().AppendText("typed");

                // Typing into the editor marks the tab title with a trailing " *".
                Assert.Equal("Typed *", created.Text);
            }
        }

        [Fact]
        public void DocumentSortSettingsAreSaved()
        {
            try
            {
                using (var form = StartAfterInit())
                {
                    Get<ToolStripMenuItem>(form, "MainMI_DocumentView").PerformClick();
                    Get<ToolStripButton>(form, "toolBtnDocSort").PerformClick();
                    // The first sort item holds a ComboBox as its first control, and its Tag is
                    // the key stored in the setting.
                    Control first = Get<FlowLayoutPanel>(form, "flowPanelDocSortItems").Controls[0];
                    ((ComboBox)first.Controls[0]).SelectedIndex = 0;
                    Get<Button>(form, "btnDocSortSaveSettings").PerformClick();

                    Assert.True(AppConfig.Init());
                    // Each stored sort entry is compared without its last two characters. The
                    // first must be the item's Tag followed by ",AESC".
                    Assert.Equal(new[] { first.Tag + ",AESC" }, AppConfig.DocumentList.GetSort().Take(1).Select(x => x.Substring(0, x.Length - 2)));
                    // Saving keeps all three sort entries, not only the one that was changed.
                    Assert.Equal(3, AppConfig.DocumentList.GetSort().Length);
                }
            }
            finally
            {
                TestEnv.RestoreShippedConfig();
            }
        }

        [Fact]
        public void SavingAnEditedAttachmentStoresItsBytesAndKeepsTheOnePage()
        {
            using (var form = StartAfterInit())
            {
                Get<ToolStripMenuItem>(form, "MainMI_DocumentView").PerformClick();
                // The document list tab's Tag holds the id of the catalog it shows.
                string cid = Get<TabPage>(form, "tabPageDocList").Tag.ToString();
                // Adds a document with type 1, extension ".dat" and three bytes of data.
                string docId = new DocDao().AddDoc(cid, "Attached", 1, ".dat", new byte[] { 1, 2, 3 });
                TabPage page = null;
                // Opening is wrapped in Answering in case it shows a dialog. The page is captured
                // by the lambda.
                Answering(form, () => page = form.OpenDoc(docId, true));
                // The open button's Tag has a GetFileName method, called by reflection. Writing
                // two bytes to that file changes the attachment as an outside program would.
                object tag = page.Controls.Find("BTN_OPEN", true)[0].Tag;
                File.WriteAllBytes((string)tag.GetType().GetMethod("GetFileName").Invoke(tag, null), new byte[] { 4, 5 });

                List<string> shown = Answering(form, () => Get<ToolStripMenuItem>(form, "MI_SaveDoc").PerformClick());

                // Saving stores the file's new bytes, leaves one open button on the page, and
                // shows no message box.
                Assert.Equal(new byte[] { 4, 5 }, (byte[])new DocDao().GetDocByID(docId)["DATA"]);
                Assert.Single(page.Controls.Find("BTN_OPEN", true));
                Assert.Empty(shown);
            }
        }

        [Fact]
        public void TheDocumentListShowsTheWholeExtensionOfAnAttachedFile()
        {
            using (var form = StartAfterInit())
            {
                Get<ToolStripMenuItem>(form, "MainMI_DocumentView").PerformClick();
                // The extension is longer than three characters, so the list must show it whole.
                string file = Path.Combine(TestEnv.TempDir, "app.properties");
                File.WriteAllBytes(file, new byte[] { 1 });

                Answering(form, () => Get<ToolStripMenuItem>(form, "MM_File_NewDoc").PerformClick(), dialog =>
                {
                    var add = (AddDocForm)dialog;
                    add.txtTitle.Text = "Settings";
                    // The create mode at index 1 is chosen, and the file path is given.
                    add.cmbCreateMode.SelectedIndex = 1;
                    add.txtFilePath.Text = file;
                    add.btnSave.PerformClick();
                });

                // In the document grid, cell 1 holds the title and cell 2 ends with the extension
                // in brackets.
                DataGridViewRow row = Get<DataGridView>(form, "dgDoc").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Settings");
                Assert.EndsWith("(.properties)", (string)row.Cells[2].Value);
            }
        }

        [Fact]
        public void TheTaskListMenuOpensWithNoTaskSelected()
        {
            using (var form = StartAfterInit())
            {
                Get<ToolStripMenuItem>(form, "MainMI_TaskView").PerformClick();
                var tasks = Get<DataGridView>(form, "dgTask");
                // With no row selected, showing the task list menu at (1, 1) over the grid must
                // still open it.
                tasks.ClearSelection();

                Get<ContextMenuStrip>(form, "PM_TaskList").Show(tasks, 1, 1);

                Assert.True(Get<ContextMenuStrip>(form, "PM_TaskList").Visible);
            }
        }

        [Fact]
        public void EditDeleteRemovesTheSelectionOnly()
        {
            using (var form = StartAfterInit())
            {
                var editor = EditDemoDocument(form);
                editor.Text = "Echo and Echo";
                // "Echo and Echo": the first Echo (0 to 3) is made bold and the second (9 to 12)
                // is selected.
                editor.Select(0, 4);
                editor.SelectionFont = new System.Drawing.Font(editor.Font, System.Drawing.FontStyle.Bold);
                editor.Select(9, 4);

                Get<ToolStripMenuItem>(form, "MI_Delete").PerformClick();

                // Only the selected Echo is removed, and the first one keeps its bold style.
                Assert.Equal("Echo and ", editor.Text);
                editor.Select(0, 4);
                Assert.True(editor.SelectionFont.Bold);
            }
        }

        [Fact]
        public void FindNextMovesFromHitToHitAndReplaceChangesTheSelectedHit()
        {
            using (var form = StartAfterInit())
            {
                var editor = EditDemoDocument(form);
                editor.Text = "one two one two";
                editor.Select(0, 0);
                // Calls the protected OnKeyDown with Ctrl+F, which opens exactly one
                // FindInContentForm, as Single asserts.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Control | Keys.F) });
                using (var find = Application.OpenForms.OfType<FindInContentForm>().Single())
                {
                    Func<string, object> field = name => typeof(FindInContentForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find);
                    ((ComboBox)field("cmbFindText")).Text = "two";
                    ((Button)field("btnFindNext")).PerformClick();
                    // In "one two one two", the word "two" starts at 4, and Find Next then moves
                    // to the second hit at 12.
                    Assert.Equal(4, editor.SelectionStart);
                    ((Button)field("btnFindNext")).PerformClick();
                    Assert.Equal(12, editor.SelectionStart);

                    ((ComboBox)field("cmbReplaceWith")).Text = "2";
                    ((Button)field("btnReplace")).PerformClick();
                    // Replace changes only the selected hit at 12.
                    Assert.Equal("one two one 2", editor.Text);
                }
            }
        }

        [Fact]
        public void ClosingADocumentTabWhileItsEditorHasTheFocusRemovesIt()
        {
            using (var form = StartAfterInit())
            {
                var editor = EditDemoDocument(form);
                editor.Focus();
                // Pumps the focus messages so the editor really has the focus when the tab is
                // closed.
                Application.DoEvents();

                Get<ToolStripMenuItem>(form, "MI_CloseDoc").PerformClick();
                Application.DoEvents();

                // Only the document list tab stays open.
                Assert.Equal(new[] { "tabPageDocList" }, Get<TabControl>(form, "tabCtrlDoc").TabPages.Cast<TabPage>().Select(p => p.Name));
            }
        }

        [Fact]
        public void TheInsertMenuIsEnabledOnlyWhileAnEditorHasTheFocus()
        {
            using (var form = StartAfterInit())
            {
                var insert = Get<ToolStripMenuItem>(form, "MM_Insert");
                // No editor has the focus yet, so the Insert menu starts disabled.
                Assert.False(insert.Enabled);

                EditDemoDocument(form);
                Assert.True(insert.Enabled);
            }
        }

        [Fact]
        public void EachOfSeveralInsertedDocumentLinksOpensItsOwnDocument()
        {
            using (var form = StartAfterInit())
            {
                // Two empty documents are added to the demo catalog, and their ids are kept to
                // check the links.
                string cid = DaoTests.DemoCatalog(CatalogDao.CatalogType.DOCUMENT);
                string[] added = { new DocDao().AddDoc(cid, "Second", 0, "", null), new DocDao().AddDoc(cid, "Third", 0, "", null) };
                var editor = EditDemoDocument(form);
                editor.Text = "";
                // Mono's RichTextBox can fail to read the alignment of a line that wraps while text is
                // inserted, so the links are kept on one line.
                editor.WordWrap = false;

                Answering(form, () => Get<ToolStripMenuItem>(form, "MM_Insert_DocumentLink").PerformClick(), dialog =>
                {
                    var links = (InsertItemLinkForm)dialog;
                    links.tvCatalog.SelectedNode = links.tvCatalog.Nodes[cid];
                    // Only the two added documents are checked in the list.
                    foreach (ListViewItem item in links.lvItems.Items) item.Checked = added.Contains(item.Name);
                    links.btnOK.PerformClick();
                });
                int at = editor.Text.IndexOf("file://DOC#");
                string first = editor.Text.Substring(at + 11, 32);
                Assert.Contains(first, added);
                // Calls the protected OnMouseClick with a left click two characters into the first
                // link, 2 pixels below the top of its line.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new MouseEventArgs(MouseButtons.Left, 1, editor.GetPositionFromCharIndex(at + 2).X, editor.GetPositionFromCharIndex(at + 2).Y + 2, 0) });

                // A document tab is named by its document id, so the selected tab shows which
                // document the link opened.
                Assert.Equal(first, Get<TabControl>(form, "tabCtrlDoc").SelectedTab.Name);
            }
        }

        /// <summary>Opens the demo document and puts the caret in its editor.</summary>
        private static RichTextBoxEx EditDemoDocument(MainForm form)
        {
            // Opens the first DOCUMENT row, the demo document.
            TabPage page = form.OpenDoc(SQLiteHelper.GetDataTable("select ID from DOCUMENT").Rows[0]["ID"].ToString(), true);
            var editor = AllControls(page).OfType<RichTextBoxEx>().First();
            form.ActiveControl = editor;
            return editor;
        }

        /// <summary>
        /// Yields every control under parent, depth first, each before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }
    }
}
