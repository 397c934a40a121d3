/*
 * Exercises the data-access classes against real note database files. Each test first builds a
 * fresh seeded database with NewSeededDatabase, which also becomes the open connection the DAOs
 * then work on, and then checks the rows that DAO calls leave behind. The tests cover passwords
 * and opening, the demo seed, catalog nesting, moves and cascading deletes, documents, tasks and
 * reminders, and the searches that fill a ListView and can replace what they find. Small helpers
 * turn a DataTable into its ID column and plain text into RTF bytes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HopNotes.Dao;
using HopNotes.Exceptions;
using HopNotes.Utils;
using Xunit;
using static HopNotes.Dao.CatalogDao;

namespace HopNotes.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another. These tests need that because
    /// SQLiteHelper holds a single open database, and each test switches it to a new file.
    /// </summary>
    [Collection("Database")]
    public class DaoTests
    {
        public DaoTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// A note database as the first start makes it: the default file, opened with the empty
        /// password and seeded by MainDao. It stays the open database.
        /// </summary>
        internal static string NewSeededDatabase()
        {
            // A new GUID name per call means no two tests ever open the same file.
            string path = Path.Combine(TestEnv.TempDir, Guid.NewGuid().ToString("N") + ".hdb");
            Shell.ExtractDefaultDBFile(path);
            Assert.True(SQLiteHelper.InitConnection(path, ""));
            MainDao mainDao = new MainDao();
            // The call order matters: the connection opened just above is the one these MainDao
            // calls work on, and the demo rows are added only after the data is erased and the
            // base rows are in place.
            mainDao.EraseAllData();
            mainDao.InitBase();
            mainDao.InitDemo();
            return path;
        }

        /// <summary>
        /// This takes the first root catalog of the given type. In a seeded database there is one
        /// task root (see the assertion in the password test), so this yields the demo catalog.
        /// </summary>
        internal static string DemoCatalog(CatalogType type)
        {
            return new CatalogDao().GetRootCatalogList(type).Rows[0]["ID"].ToString();
        }

        /// <summary>
        /// An ordered string array lets Assert.Equal compare both the membership and the order of
        /// the rows.
        /// </summary>
        private static string[] IDs(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()).ToArray();
        }

        /// <summary>
        /// The RTF comes from a real RichTextBox and is encoded with Encoding.Default, the same
        /// encoding the search test uses to read the stored bytes back.
        /// </summary>
        private static byte[] Rtf(string text)
        {
            using (RichTextBox rtb = new RichTextBox())
            {
                rtb.Text = text;
                return Encoding.Default.GetBytes(rtb.Rtf);
            }
        }

        [Fact]
        public void ANoteDatabaseOpensOnlyWithItsPasswordAndAWrongOneKeepsTheOpenDatabase()
        {
            string first = NewSeededDatabase();
            string second = NewSeededDatabase();
            // ChangePassword acts on the open database, which is second, because it was seeded
            // last.
            SQLiteHelper.ChangePassword("secret");
            Assert.True(SQLiteHelper.InitConnection(first, ""));

            // With the password set, the empty one no longer opens second. The next assertions
            // show that the failed attempt leaves first open and usable.
            Assert.False(SQLiteHelper.InitConnection(second, ""));

            Assert.Equal(first, SQLiteHelper.GetDBPath());
            Assert.Equal(1, new CatalogDao().GetRootCatalogList(CatalogType.TASK).Rows.Count);
            // second still holds its seed data once it is opened with the new password.
            Assert.True(SQLiteHelper.InitConnection(second, "secret"));
            Assert.Equal(second, SQLiteHelper.GetDBPath());
            Assert.Equal(1, new CatalogDao().GetRootCatalogList(CatalogType.TASK).Rows.Count);
        }

        [Fact]
        public void ANewNoteDatabaseIsEncryptedHoldsTheEmptySchemaAndLeavesTheOpenOneOpen()
        {
            string open = NewSeededDatabase();
            string made = Path.Combine(TestEnv.TempDir, Guid.NewGuid().ToString("N") + ".hdb");

            // This only writes a file. The assertions below check that it neither switches nor
            // touches the open seeded database, which still counts 2 catalog rows.
            Shell.ExtractDefaultDBFile(made);

            Assert.Equal(open, SQLiteHelper.GetDBPath());
            Assert.Equal(2, Convert.ToInt32(SQLiteHelper.ExecuteScalar("select count(*) from CATALOG")));
            // A plain SQLite file begins with the 15 ASCII bytes "SQLite format 3", so a different
            // header shows the extracted file is encrypted.
            Assert.NotEqual("SQLite format 3", Encoding.ASCII.GetString(File.ReadAllBytes(made), 0, 15));
            Assert.True(SQLiteHelper.InitConnection(made, ""));
            // An unseeded file still carries the full schema (11 tables) while CATALOG stays
            // empty.
            Assert.Equal(11, Convert.ToInt32(SQLiteHelper.ExecuteScalar("select count(*) from SQLITE_MASTER where TYPE='table'")));
            Assert.Equal(0, Convert.ToInt32(SQLiteHelper.ExecuteScalar("select count(*) from CATALOG")));
        }

        [Fact]
        public void TheDemoTaskAndDiaryShowInTheListQueries()
        {
            NewSeededDatabase();
            string today = StrUtil.GetCurDate();

            // A creation range of today to today still catches the demo task made today, so the
            // range includes its end day.
            DataTable tasks = new TaskDao().QueryListByConditions(DemoCatalog(CatalogType.TASK), null, null, null, null, 0, 100, today, today, null, null);
            // For a date such as 2024-05-01 the first seven characters give the month key 2024-05.
            DataTable diaries = new DiaryDao().QueryListOfMonth(today.Substring(0, 7));
            DataTable dayTasks = new DiaryDao().QueryDiaryWithTaskDiary(today);

            Assert.Equal(1, tasks.Rows.Count);
            Assert.Equal(1L, tasks.Rows[0]["GRNO"]);
            Assert.Equal(today, diaries.Rows[0]["REDT"]);
            // The day's task diary links back to the same demo task found by the list query.
            Assert.Equal(tasks.Rows[0]["ID"], dayTasks.Rows[0]["TaskID"]);
            Assert.Equal(today, dayTasks.Rows[0]["TDDT"]);
        }

        [Fact]
        public void EraseAllDataAlsoClearsTheReminderHistory()
        {
            NewSeededDatabase();
            ReminderDao dao = new ReminderDao();
            // A history row is written first, so the count of zero after the erase shows the erase
            // removed it.
            dao.AddReminderHistory("R1", 0, "Call", StrUtil.GetCurDateTime());

            new MainDao().EraseAllData();

            Assert.Equal(0, dao.GetHistory().Rows.Count);
        }

        [Fact]
        public void CatalogsNestReportTheirPathAndMoveToTheRootLevel()
        {
            NewSeededDatabase();
            CatalogDao dao = new CatalogDao();
            string root = dao.AddRootCatalog(CatalogType.DOCUMENT, "Work", "Office", 1);
            string child = dao.AddChildCatalog(CatalogType.DOCUMENT, root, "Projects", "", 0);
            string grandChild = dao.AddChildCatalog(CatalogType.DOCUMENT, child, "Alpha", "", 0);
            // A new root catalog is listed after the existing ones.
            Assert.Equal(root, IDs(dao.GetRootCatalogList(CatalogType.DOCUMENT)).Last());
            Assert.Equal("Work\\Projects\\Alpha", dao.QueryCatalogPath(grandChild));

            // "N" as the new parent moves child to the root level, and its subtree goes with it,
            // as the path of grandChild shows.
            dao.MoveCatalog(child, "N");

            Assert.Equal(child, IDs(dao.GetRootCatalogList(CatalogType.DOCUMENT)).Last());
            Assert.Empty(IDs(dao.GetChildrenCatalog(root, CatalogType.DOCUMENT)));
            Assert.Equal("Projects\\Alpha", dao.QueryCatalogPath(grandChild));
        }

        [Fact]
        public void ACatalogCannotMoveIntoItsOwnSubtree()
        {
            NewSeededDatabase();
            CatalogDao dao = new CatalogDao();
            string root = dao.AddRootCatalog(CatalogType.TASK, "Home", "", 0);
            string child = dao.AddChildCatalog(CatalogType.TASK, root, "Garden", "", 0);

            // root cannot be moved under its own child. The path check afterwards shows nothing
            // changed.
            UserException ex = Assert.Throws<UserException>(() => dao.MoveCatalog(root, child));

            Assert.Equal(Shell.UI_String.MSG_WARN_MOVECATALOG_INTO_ITSELF, ex.Message);
            Assert.Equal("Home\\Garden", dao.QueryCatalogPath(child));
        }

        [Fact]
        public void DeletingADocumentCatalogRemovesItsSubtreeAndTheirDocuments()
        {
            NewSeededDatabase();
            CatalogDao catalogDao = new CatalogDao();
            DocDao docDao = new DocDao();
            string root = catalogDao.AddRootCatalog(CatalogType.DOCUMENT, "Old", "", 0);
            string child = catalogDao.AddChildCatalog(CatalogType.DOCUMENT, root, "Older", "", 0);
            string inRoot = docDao.AddDoc(root, "A", 0, null, null);
            string inChild = docDao.AddDoc(child, "B", 0, null, null);
            string elsewhere = docDao.AddDoc(DemoCatalog(CatalogType.DOCUMENT), "C", 0, null, null);

            // The return value "N" matches the parent value the tests use for a root-level
            // catalog.
            Assert.Equal("N", catalogDao.DeleteCatalog(root, CatalogType.DOCUMENT));

            Assert.Null(catalogDao.GetCatalogVO(root));
            Assert.Null(catalogDao.GetCatalogVO(child));
            Assert.Null(docDao.GetDocByID(inRoot));
            Assert.Null(docDao.GetDocByID(inChild));
            // The document in the demo catalog is the control: only documents inside the deleted
            // subtree go.
            Assert.NotNull(docDao.GetDocByID(elsewhere));
        }

        [Fact]
        public void DeletingATaskCatalogRemovesItsTasksWithTheirDiaryAndReminders()
        {
            NewSeededDatabase();
            CatalogDao catalogDao = new CatalogDao();
            TaskDao taskDao = new TaskDao();
            ReminderDao reminderDao = new ReminderDao();
            string root = catalogDao.AddRootCatalog(CatalogType.TASK, "Chores", "", 0);
            string child = catalogDao.AddChildCatalog(CatalogType.TASK, root, "Paint", "", 0);
            // The task sits in the child catalog, so the test checks that deleting the root
            // reaches two levels down, with the diary, repeat time and date time hung off it.
            string task = taskDao.AddTask(child, "Fence", "0", "2024-05-01", "2024-05-02", "1", "1", "0");
            taskDao.AddTaskDiary(task, "2024-05-01");
            string reminder = reminderDao.Add("Fence", 1, "", task);
            reminderDao.AddRepeatTime(reminder, "EVE", "08:00:00");
            reminderDao.AddDateTime(reminder, "2024-05-01 08:00:00");

            catalogDao.DeleteCatalog(root, CatalogType.TASK);

            Assert.Null(catalogDao.GetCatalogVO(child));
            Assert.Null(taskDao.GetTaskByID(task));
            Assert.Empty(IDs(taskDao.QueryTaskDiaryList(task)));
            Assert.Null(reminderDao.GetReminder(reminder));
            Assert.Empty(IDs(reminderDao.GetRepeatTimes(reminder)));
            Assert.Empty(IDs(reminderDao.GetDateTimes(reminder)));
            // The demo catalog still lists its single task, so the delete stayed inside the
            // removed subtree.
            Assert.Single(IDs(taskDao.QueryListByConditions(DemoCatalog(CatalogType.TASK), null, null, null, null, -1, -1, null, null, null, null)));
        }

        [Fact]
        public void DeletingATaskRemovesItsDiaryAndReminder()
        {
            NewSeededDatabase();
            TaskDao taskDao = new TaskDao();
            ReminderDao reminderDao = new ReminderDao();
            string task = taskDao.AddTask(DemoCatalog(CatalogType.TASK), "Fence", "0", "2024-05-01", "2024-05-02", "1", "1", "0");
            taskDao.AddTaskDiary(task, "2024-05-01");
            string reminder = reminderDao.Add("Fence", 1, "", task);
            reminderDao.AddDateTime(reminder, "2024-05-01 08:00:00");

            taskDao.DeleteTask(task);

            Assert.Null(taskDao.GetTaskByID(task));
            Assert.Empty(IDs(taskDao.QueryTaskDiaryList(task)));
            Assert.Null(reminderDao.GetReminder(reminder));
            Assert.Empty(IDs(reminderDao.GetDateTimes(reminder)));
        }

        [Fact]
        public void ANewDocumentIsStoredAndRenamed()
        {
            NewSeededDatabase();
            DocDao dao = new DocDao();
            string cid = DemoCatalog(CatalogType.DOCUMENT);

            string id = dao.AddDoc(cid, "Photo", 2, ".png", new byte[] { 1, 2, 3 });
            dao.UpdateDocTitle(id, "Holiday photo");

            DataRow row = dao.GetDocByID(id);
            Assert.Equal(cid, row["CID"]);
            Assert.Equal("Holiday photo", row["TITLE"]);
            // CRMD comes back as a long (2L) because SQLite returns integer columns as Int64.
            Assert.Equal(2L, row["CRMD"]);
            Assert.Equal(".png", row["TYPE"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, row["DATA"]);
        }

        [Fact]
        public void DocumentsAreFilteredByTitleModeAndTheWholeDaysOfADateRange()
        {
            NewSeededDatabase();
            DocDao dao = new DocDao();
            string cid = new CatalogDao().AddRootCatalog(CatalogType.DOCUMENT, "Filed", "", 0);
            string note = dao.AddDoc(cid, "Meeting note", 0, null, null);
            string board = dao.AddDoc(cid, "Meeting board", 2, ".png", new byte[] { 1 });
            dao.AddDoc(cid, "Receipt", 1, ".pdf", new byte[] { 2 });
            string today = StrUtil.GetCurDate();
            string yesterday = StrUtil.GetCurDate(-1);

            // "TITLE DESC" puts "Meeting note" before "Meeting board", because note sorts after
            // board. The third document, "Receipt", lacks the word and is left out.
            Assert.Equal(new[] { note, board }, IDs(dao.QueryListByConditions(cid, "Meeting", null, null, null, null, null, "TITLE DESC")));
            // The mode set {2, 3} matches only board (mode 2): note is mode 0 and the receipt mode
            // 1.
            Assert.Equal(new[] { board }, IDs(dao.QueryListByConditions(cid, null, new[] { 2, 3 }, null, null, null, null, null)));
            // All three documents were stored today, so the first date pair from yesterday to
            // today covers them all.
            Assert.Equal(3, dao.QueryListByConditions(cid, null, null, yesterday, today, null, null, null).Rows.Count);
            // The second date pair, limited to yesterday, matches none of today's documents.
            Assert.Empty(IDs(dao.QueryListByConditions(cid, null, null, null, null, yesterday, yesterday, null)));
        }

        [Fact]
        public void ADocumentPasswordIsSetAndCleared()
        {
            NewSeededDatabase();
            DocDao dao = new DocDao();
            string id = dao.AddDoc(DemoCatalog(CatalogType.DOCUMENT), "Secrets", 0, null, null);

            dao.SetPassword(id, "key");
            Assert.Equal("key", dao.GetDocByID(id)["KEY"]);
            dao.SetPassword(id, "");
            Assert.Equal("", dao.GetDocByID(id)["KEY"]);
        }

        [Fact]
        public void ADocumentMovesToAnotherCatalogAndIsDeleted()
        {
            NewSeededDatabase();
            DocDao dao = new DocDao();
            string from = DemoCatalog(CatalogType.DOCUMENT);
            string to = new CatalogDao().AddRootCatalog(CatalogType.DOCUMENT, "Archive", "", 0);
            string id = dao.AddDoc(from, "Letter", 0, null, null);

            dao.MoveToCatalog(id, to);
            Assert.Equal(new[] { id }, IDs(dao.QueryListByConditions(to, null, null, null, null, null, null, null)));
            dao.DeleteDoc(id);
            Assert.Null(dao.GetDocByID(id));
        }

        [Fact]
        public void ContentSearchReplacesOnlyInRichTextDocumentsWithoutAPassword()
        {
            NewSeededDatabase();
            DocDao dao = new DocDao();
            string cid = new CatalogDao().AddRootCatalog(CatalogType.DOCUMENT, "Travel", "", 0);
            string open = dao.AddDoc(cid, "Open", 0, null, Rtf("plan the trip"));
            string locked = dao.AddDoc(cid, "Locked", 0, null, Rtf("plan the trip"));
            dao.SetPassword(locked, "key");
            byte[] file = Encoding.ASCII.GetBytes("plan the trip");
            string attached = dao.AddDoc(cid, "Attached", 1, ".txt", file);
            ListView lv = new ListView();

            // The count of 1 shows that only open is searched. locked has a password and attached
            // is a mode 1 file, so neither is searched, and the unchanged bytes of attached are
            // checked at the end.
            Assert.Equal(1, dao.FindByContent("trip", RichTextBoxFinds.None, lv, "tour"));

            Assert.Equal(open, lv.Items[0].Name);
            // The position is 1-based. In "plan the trip" the word trip starts at zero-based index
            // 9 (p0 l1 a2 n3 space4 t5 h6 e7 space8 t9), so the list shows 10.
            Assert.Equal("10", lv.Items[0].SubItems[1].Text);
            using (RichTextBox rtb = new RichTextBox())
            {
                rtb.Rtf = Encoding.Default.GetString((byte[])dao.GetDocByID(open)["DATA"]);
                Assert.Equal("plan the tour", rtb.Text.TrimEnd());
            }
            Assert.Equal(file, dao.GetDocByID(attached)["DATA"]);
        }

        [Fact]
        public void TaskAndDiaryContentSearchFindsEveryHitAndReplacesIt()
        {
            NewSeededDatabase();
            ListView lv = new ListView();

            // The same ListView collects hits from all three searches. Only the first item's
            // position is checked here.
            Assert.Equal(1, new TaskDao().FindByContent("task", RichTextBoxFinds.None, lv, "job"));
            Assert.Equal("20", lv.Items[0].SubItems[1].Text);
            // A null replacement only searches. Finding no "task" after the first call shows that
            // the replacement was saved.
            Assert.Equal(0, new TaskDao().FindByContent("task", RichTextBoxFinds.None, lv, null));
            Assert.Equal(1, new DiaryDao().FindByContent("job", RichTextBoxFinds.None, lv, null));
        }

        [Fact]
        public void TitleSearchListsHitsWithAnEmptyPositionAndRenamesThem()
        {
            NewSeededDatabase();
            DocDao dao = new DocDao();
            string id = dao.AddDoc(DemoCatalog(CatalogType.DOCUMENT), "Trip plan", 0, null, null);
            ListView lv = new ListView();

            Assert.Equal(1, dao.FindByTitle("Trip", lv, "Tour"));

            Assert.Equal(id, lv.Items[0].Name);
            // A title hit has no position inside content, so its second column is empty.
            Assert.Equal("", lv.Items[0].SubItems[1].Text);
            Assert.Equal("Tour plan", dao.GetDocByID(id)["TITLE"]);
        }

        [Fact]
        public void ANameReplacementOverTheLengthLimitIsRefusedAndTheHitIsStillLaidOut()
        {
            NewSeededDatabase();
            using (Form form = new Form())
            {
                ListView lv = new ListView { View = View.Details, Dock = DockStyle.Fill };
                lv.Columns.Add("", 100);
                form.Controls.Add(lv);
                // Showing the form gives the Details-view list a real layout, so the Bounds
                // checked later are measured.
                form.Show();

                // A replacement of 100 characters exceeds the length limit, so FindByName throws.
                Assert.Throws<UserException>(() => new TaskDao().FindByName("Task", lv, new string('x', 100)));

                // A non-zero height proves the hit was added to the list and laid out before the
                // throw.
                Assert.NotEqual(0, lv.Items[0].Bounds.Height);
            }
        }
    }
}
