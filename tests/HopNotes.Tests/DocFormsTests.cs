/*
 * Drives the document, catalog and insert dialogs modally, the way the program's callers show
 * them, and then checks what each dialog stored or returned. The ShowDialog helper starts two
 * WinForms timers before the modal loop begins. These timers tick inside that loop: one answers
 * and counts message boxes, the other runs the test's actions once on the open dialog. The helper
 * then closes whatever the actions leave open and rethrows any failure after the loop ends. Most
 * tests start from a seeded database built by DaoTests and read the results back through the DAOs.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using HopNotes.Dao;
using HopNotes.Utils;
using Xunit;
using static HopNotes.Dao.CatalogDao;
using Timer = System.Windows.Forms.Timer;

namespace HopNotes.Tests
{
    /// <summary>
    /// The tests share the static database connection with DaoTests, so they run in the same serial
    /// collection.
    /// </summary>
    [Collection("Database")]
    public class DocFormsTests
    {
        /// <summary>Message boxes answered while the last dialog was up.</summary>
        private int messageBoxes;

        public DocFormsTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// This returns the first document in the demo document catalog. The seed holds exactly
        /// one, as the size-limit test counts.
        /// </summary>
        private static string DemoDocument()
        {
            return new DocDao().QueryListByConditions(DaoTests.DemoCatalog(CatalogType.DOCUMENT), null, null, null, null, null, null, null).Rows[0]["ID"].ToString();
        }

        /// <summary>
        /// Shows the dialog modally, as its caller does, and runs act on it once it is up. Message
        /// boxes it opens meanwhile are answered with OK and counted. A dialog that act leaves open
        /// is closed afterwards, so ShowDialog then returns Cancel. A failure in act is thrown
        /// here, after the dialog has closed.
        /// </summary>
        private DialogResult ShowDialog(Form dialog, Action act)
        {
            // This is reset per dialog, so a test's count covers only the message boxes its own
            // dialog raised.
            messageBoxes = 0;
            ExceptionDispatchInfo failure = null;
            // WinForms timers tick on the UI thread inside the modal loop that dialog.ShowDialog
            // runs. This is the only way to act on a dialog while that call blocks.
            using (Timer answer = new Timer { Interval = 50 })
            using (Timer run = new Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    // The open forms are copied first, so forms that close during the loop do not
                    // change the collection being walked.
                    foreach (Form f in new ArrayList(Application.OpenForms))
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            messageBoxes++;
                            // Setting DialogResult closes the message box and hands OK back to the
                            // code that showed it.
                            f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                run.Tick += (s, e) =>
                {
                    // The timer stops before act runs, so act runs only once, even if act itself
                    // pumps messages.
                    run.Stop();
                    try
                    {
                        act();
                    }
                    catch (Exception ex)
                    {
                        // Throwing here would happen inside the message loop. The failure is kept
                        // and rethrown once ShowDialog returns.
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }
                    // A dialog still open after act is closed, so ShowDialog returns Cancel rather
                    // than hanging the test.
                    if (dialog.DialogResult == DialogResult.None) dialog.Close();
                };
                answer.Start();
                run.Start();
                DialogResult result = dialog.ShowDialog();
                // ExceptionDispatchInfo.Throw keeps the original stack trace of the failure raised
                // in act.
                if (failure != null) failure.Throw();
                return result;
            }
        }

        [Fact]
        public void ANewDocumentIsStoredInTheCatalogAsAnEmptyUnlockedRichTextDocument()
        {
            DaoTests.NewSeededDatabase();
            string cid = DaoTests.DemoCatalog(CatalogType.DOCUMENT);
            AddDocForm form = new AddDocForm();
            form.Text = Shell.UI_String.DLG_TITLE_NEW_DOCUMENT;
            form.btnSave.Text = Shell.UI_String.BTN_CREATE_TEXT;
            form.setCatalogID(cid);

            DialogResult result = ShowDialog(form, () =>
            {
                // The padded title is stored trimmed, as the TITLE assertion shows.
                form.txtTitle.Text = "  Meeting notes ";
                form.btnSave.PerformClick();
            });

            Assert.Equal(DialogResult.Yes, result);
            DataRow row = new DocDao().GetDocByID(form.DocumentID);
            Assert.Equal(cid, row["CID"].ToString());
            Assert.Equal("Meeting notes", row["TITLE"].ToString());
            Assert.Equal(0, Convert.ToInt32(row["CRMD"]));
            Assert.Equal("", row["KEY"].ToString());
            // A new empty rich text document has no content bytes yet, so DATA is DBNull.
            Assert.Equal(DBNull.Value, row["DATA"]);
        }

        [Fact]
        public void ANewFileDocumentStoresTheFileBytesAndItsExtensionWithTheDot()
        {
            DaoTests.NewSeededDatabase();
            string file = Path.Combine(TestEnv.TempDir, Guid.NewGuid().ToString("N") + ".Txt");
            // The bytes 0 and 255 show the file is stored byte for byte, with no text conversion.
            byte[] bytes = { 1, 2, 3, 0, 255 };
            File.WriteAllBytes(file, bytes);
            AddDocForm form = new AddDocForm();
            form.setCatalogID(DaoTests.DemoCatalog(CatalogType.DOCUMENT));

            DialogResult result = ShowDialog(form, () =>
            {
                form.txtTitle.Text = "Attachment";
                form.cmbCreateMode.SelectedIndex = 1;
                form.txtFilePath.Text = file;
                form.btnSave.PerformClick();
            });

            Assert.Equal(DialogResult.Yes, result);
            DataRow row = new DocDao().GetDocByID(form.DocumentID);
            Assert.Equal(1, Convert.ToInt32(row["CRMD"]));
            // The extension keeps its leading dot and the ".Txt" casing of the file name.
            Assert.Equal(".Txt", row["TYPE"].ToString());
            Assert.Equal(bytes, (byte[])row["DATA"]);
        }

        [Fact]
        public void AFileLargerThanTheSettingIsRefusedAndNothingIsStored()
        {
            DaoTests.NewSeededDatabase();
            string cid = DaoTests.DemoCatalog(CatalogType.DOCUMENT);
            string file = Path.Combine(TestEnv.TempDir, Guid.NewGuid().ToString("N") + ".png");
            // The setting's first word is read as megabytes. A setting that begins with 10 gives
            // 10 * 1024 * 1024 = 10485760 bytes, and the file is made one byte larger.
            long limit = Convert.ToInt64(AppConfig.Document.GetExternalFileMaxSize().Split(' ')[0]) * 1024 * 1024;
            // SetLength sizes the file without writing its bytes one by one.
            using (FileStream fs = File.Create(file)) fs.SetLength(limit + 1);
            AddDocForm form = new AddDocForm();
            form.setCatalogID(cid);
            bool stayedOpen = false;

            ShowDialog(form, () =>
            {
                form.txtTitle.Text = "Too big";
                form.cmbCreateMode.SelectedIndex = 2;
                form.txtFilePath.Text = file;
                form.btnSave.PerformClick();
                // The state is read inside act, because the helper closes the dialog once act
                // returns.
                stayedOpen = form.DialogResult == DialogResult.None;
            });
            File.Delete(file);

            Assert.True(stayedOpen);
            Assert.Equal(1, messageBoxes);
            Assert.Null(form.DocumentID);
            // The demo catalog still holds only its demo document, so nothing was stored.
            Assert.Equal(1, new DocDao().QueryListByConditions(cid, null, null, null, null, null, null, null).Rows.Count);
        }

        [Fact]
        public void ModifyingADocumentRenamesItAndKeepsItsContent()
        {
            DaoTests.NewSeededDatabase();
            string id = DemoDocument();
            DocDao dao = new DocDao();
            DataRow before = dao.GetDocByID(id);
            AddDocForm form = new AddDocForm();
            // OnlyCreate set to false, together with an existing DocumentID, puts the form into
            // modify mode. Init shows the current title and mode.
            form.OnlyCreate = false;
            form.DocumentID = id;
            form.setCatalogID(before["CID"].ToString());
            form.Init(before["TITLE"].ToString(), Convert.ToInt32(before["CRMD"].ToString()));
            string shownTitle = null;

            DialogResult result = ShowDialog(form, () =>
            {
                shownTitle = form.txtTitle.Text;
                form.txtTitle.Text = "Renamed";
                form.btnSave.PerformClick();
            });

            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal(before["TITLE"].ToString(), shownTitle);
            DataRow after = dao.GetDocByID(id);
            Assert.Equal("Renamed", after["TITLE"].ToString());
            Assert.Equal(before["CRMD"].ToString(), after["CRMD"].ToString());
            // Renaming leaves the content bytes as they were.
            Assert.Equal((byte[])before["DATA"], (byte[])after["DATA"]);
        }

        [Fact]
        public void ADocumentPasswordIsStoredOnlyWhenBothEntriesMatch()
        {
            DaoTests.NewSeededDatabase();
            string id = DemoDocument();
            AddDocPasswordForm form = new AddDocPasswordForm();
            form.DocumentID = id;
            bool refusedMismatch = false;

            DialogResult result = ShowDialog(form, () =>
            {
                form.txtPassword.Text = "secret";
                // The two entries differ only in the case of the last letter, so the comparison is
                // case-sensitive.
                form.txtConfirmPassword.Text = "secreT";
                form.btnOK.PerformClick();
                // After a mismatch the dialog stays open, raises one message box and stores no
                // key. The second click, with matching entries, is the one that saves.
                refusedMismatch = form.DialogResult == DialogResult.None && messageBoxes == 1
                    && new DocDao().GetDocByID(id)["KEY"].ToString() == "";
                form.txtConfirmPassword.Text = "secret";
                form.btnOK.PerformClick();
            });

            Assert.True(refusedMismatch);
            // This dialog ends with OK, unlike AddDocForm, which ends with Yes.
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("secret", new DocDao().GetDocByID(id)["KEY"].ToString());
        }

        [Fact]
        public void AWrongDocumentPasswordIsRefusedAndTheRightOneAccepted()
        {
            DaoTests.NewSeededDatabase();
            string id = DemoDocument();
            new DocDao().SetPassword(id, "secret");
            EnterDocPasswordForm form = new EnterDocPasswordForm();
            form.DocumentID = id;
            bool refusedWrong = false;

            DialogResult result = ShowDialog(form, () =>
            {
                // "Secret" against the stored "secret" is refused, so the check is case-sensitive.
                form.txtPassword.Text = "Secret";
                form.btnOK.PerformClick();
                refusedWrong = form.DialogResult == DialogResult.None && messageBoxes == 1;
                form.txtPassword.Text = "secret";
                form.btnOK.PerformClick();
            });

            Assert.True(refusedWrong);
            Assert.Equal(DialogResult.OK, result);
            // Entering the password only checks it; the stored key stays the same.
            Assert.Equal("secret", new DocDao().GetDocByID(id)["KEY"].ToString());
        }

        [Fact]
        public void ACatalogMovesUnderAnotherCatalogWithItsChildren()
        {
            DaoTests.NewSeededDatabase();
            CatalogDao dao = new CatalogDao();
            string a = dao.AddRootCatalog(CatalogType.DOCUMENT, "A", "", 0);
            string a1 = dao.AddChildCatalog(CatalogType.DOCUMENT, a, "A1", "", 1);
            string b = dao.AddRootCatalog(CatalogType.DOCUMENT, "B", "", 0);
            MoveCatalogForm form = new MoveCatalogForm();
            form.CatalogType = CatalogType.DOCUMENT;
            form.CurCatalogID = a;
            form.CurParentID = "N";
            // Nodes.Find matches node names, which hold catalog IDs, and the true argument
            // searches the whole tree.
            form.TVCatalog.ImageList = new ImageList();

            DialogResult result = ShowDialog(form, () =>
            {
                form.TVCatalog.SelectedNode = form.TVCatalog.Nodes.Find(b, true)[0];
                form.btnOK.PerformClick();
            });

            Assert.Equal(DialogResult.Yes, result);
            // NewParentID tells the caller where the catalog went.
            Assert.Equal(b, form.NewParentID);
            Assert.DoesNotContain(a, dao.GetRootCatalogList(CatalogType.DOCUMENT).Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            Assert.Equal(new[] { a }, dao.GetChildrenCatalog(b, CatalogType.DOCUMENT).Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            // a1 is still a child of a, so the whole subtree moved.
            Assert.Equal(new[] { a1 }, dao.GetChildrenCatalog(a, CatalogType.DOCUMENT).Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
        }

        [Fact]
        public void ACatalogIsNotMovedUnderItsOwnChild()
        {
            DaoTests.NewSeededDatabase();
            CatalogDao dao = new CatalogDao();
            string a = dao.AddRootCatalog(CatalogType.TASK, "A", "", 2);
            string a1 = dao.AddChildCatalog(CatalogType.TASK, a, "A1", "", 3);
            MoveCatalogForm form = new MoveCatalogForm();
            // As the task caller does: the type comes last.
            form.CurCatalogID = a;
            form.CurParentID = "N";
            form.TVCatalog.ImageList = new ImageList();
            form.CatalogType = CatalogType.TASK;
            bool stayedOpen = false;

            DialogResult result = ShowDialog(form, () =>
            {
                // Choosing a1 means moving a under its own child. The dialog refuses this with one
                // message box and stays open.
                form.TVCatalog.SelectedNode = form.TVCatalog.Nodes.Find(a1, true)[0];
                form.btnOK.PerformClick();
                stayedOpen = form.DialogResult == DialogResult.None;
            });

            Assert.True(stayedOpen);
            Assert.Equal(1, messageBoxes);
            // The helper then closes the open dialog, so the result is Cancel rather than Yes.
            Assert.NotEqual(DialogResult.Yes, result);
            Assert.Contains(a, dao.GetRootCatalogList(CatalogType.TASK).Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            Assert.Equal(new[] { a1 }, dao.GetChildrenCatalog(a, CatalogType.TASK).Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
        }

        [Fact]
        public void TheChosenDateTimeFormatComesBackWithTheCurrentTime()
        {
            // This dialog needs no database, so no seeded database is built.
            InsertDateTimeForm form = new InsertDateTimeForm();
            // The start time is set one second back because the returned text drops fractions of a
            // second.
            DateTime from = DateTime.Now.AddSeconds(-1);

            DialogResult result = ShowDialog(form, () =>
            {
                // The third format in the list is the one that ParseExact reads below.
                form.lstFormats.SelectedIndex = 2;
                form.btnOK.PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            DateTime back = DateTime.ParseExact(form.ReturnDateTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange(back, from, DateTime.Now);
        }

        [Fact]
        public void AHyperlinkComesBackWithItsLabelAndTarget()
        {
            InsertHyperLinkForm form = new InsertHyperLinkForm();

            DialogResult result = ShowDialog(form, () =>
            {
                form.txtLabel.Text = " Home page ";
                form.txtTarget.Text = "http://example.org/a b";
                form.btnOK.PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            // The label comes back trimmed. The space inside the target is kept.
            Assert.Equal("Home page", form.Return_Label);
            Assert.Equal("http://example.org/a b", form.Return_Target);
        }

        [Fact]
        public void TheCheckedDocumentsOfTheSelectedCatalogComeBackAsLinks()
        {
            DaoTests.NewSeededDatabase();
            string cid = DaoTests.DemoCatalog(CatalogType.DOCUMENT);
            string id = new DocDao().AddDoc(cid, "Second", 0, "", null);
            InsertItemLinkForm form = new InsertItemLinkForm();
            form.ItemType = 0;
            // The node Name carries the catalog ID that the dialog uses to list that catalog's
            // items.
            form.tvCatalog.Nodes.Add(new TreeNode("My pictures") { Name = cid });

            DialogResult result = ShowDialog(form, () =>
            {
                form.tvCatalog.SelectedNode = form.tvCatalog.Nodes[0];
                // Indexing Items by a string uses the item Name, which is the document ID.
                form.lvItems.Items[id].Checked = true;
                form.btnOK.PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            // The list shows both the demo document and the new one. Only the checked one comes
            // back as a link.
            Assert.Equal(2, form.lvItems.Items.Count);
            ListViewItem link = Assert.Single(form.lvItems.CheckedItems.Cast<ListViewItem>());
            Assert.Equal(id, link.Name);
            Assert.Equal("Second", link.Text);
        }

        [Fact]
        public void TheCheckedTasksOfTheSelectedCatalogComeBackAsLinks()
        {
            DaoTests.NewSeededDatabase();
            string cid = DaoTests.DemoCatalog(CatalogType.TASK);
            // This is the demo catalog's task; DaoTests expects exactly one there.
            DataRow task = new TaskDao().QueryListByConditions(cid, null, null, null, null, -1, -1, null, null, null, null).Rows[0];
            InsertItemLinkForm form = new InsertItemLinkForm();
            form.ItemType = 1;
            form.tvCatalog.Nodes.Add(new TreeNode("Daily routine") { Name = cid });

            DialogResult result = ShowDialog(form, () =>
            {
                form.tvCatalog.SelectedNode = form.tvCatalog.Nodes[0];
                form.lvItems.Items[0].Checked = true;
                form.btnOK.PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            ListViewItem link = Assert.Single(form.lvItems.CheckedItems.Cast<ListViewItem>());
            Assert.Equal(task["ID"].ToString(), link.Name);
            Assert.Equal(task["NAME"].ToString(), link.Text);
        }

        [Fact]
        public void TheSlideCatalogDialogReturnsOkOnlyWithACatalogSelected()
        {
            SelectSlideCatalogForm form = new SelectSlideCatalogForm();
            // With no catalog selected, OK does not close the dialog with OK, so the helper closes
            // it and the result is Cancel.
            DialogResult withoutSelection = ShowDialog(form, () => form.btnOK.PerformClick());

            // The second case uses a fresh form.
            form = new SelectSlideCatalogForm();
            form.TVDocCatalog.Nodes.Add(new TreeNode("Pictures") { Name = "c1" });
            DialogResult withSelection = ShowDialog(form, () =>
            {
                form.TVDocCatalog.SelectedNode = form.TVDocCatalog.Nodes[0];
                form.btnOK.PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, withoutSelection);
            Assert.Equal(DialogResult.OK, withSelection);
            Assert.Equal("c1", form.TVDocCatalog.SelectedNode.Name);
            // For a root node, FullPath is its text alone.
            Assert.Equal("Pictures", form.TVDocCatalog.SelectedNode.FullPath);
        }
    }
}
