/*
 * Works the task and database dialogs through their modal ShowDialog calls, with DialogRun playing
 * the user: it runs a list of steps on the open dialog, answers each message box with a fixed
 * result and keeps its text. Each test then checks the dialog's result, the messages seen and what
 * reached the database or the settings. Database files are made in the test temp directory, and
 * most tests open a seeded database first so task and catalog queries have data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HopNotes.Dao;
using HopNotes.Utils;
using Xunit;
using static HopNotes.Dao.CatalogDao;

namespace HopNotes.Tests
{
    /// <summary>
    /// Shares the "Database" collection so these tests never run alongside other users of the open
    /// connection and settings.
    /// </summary>
    [Collection("Database")]
    public class TaskFormsTests
    {
        public TaskFormsTests()
        {
            TestEnv.Init();
        }

        /// <summary>
        /// Shows the dialog modally, as its caller does, and works it from a Forms timer: a tick
        /// answers an open message box with <paramref name="answer"/> and records its text,
        /// otherwise it runs the next step on the dialog; after the last step it closes the dialog.
        /// A step runs outside the tick, so a message box it opens is answered by a later tick.
        /// </summary>
        private sealed class DialogRun
        {
            public DialogResult Result;
            /// <summary>
            /// Text of every message box answered, in the order the boxes appeared.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public static DialogRun Show(Form form, DialogResult answer, params Action[] steps)
            {
                DialogRun run = new DialogRun();
                Exception failure = null;
                // A box may still be in OpenForms on the next tick after its result is set; the
                // set keeps a later tick from answering or recording it twice.
                HashSet<Form> answered = new HashSet<Form>();
                // busy is true from when a step is posted until it returns, which includes any
                // time it spends waiting on a message box it opened; while it is set no new step
                // is posted.
                bool busy = false;
                // next is the index of the step to run; ticks counts the ticks that answered no
                // box.
                int next = 0, ticks = 0;
                using (Timer timer = new Timer())
                {
                    timer.Interval = 100;
                    timer.Tick += (s, e) =>
                    {
                        // Copied because answering a box closes it and would change OpenForms
                        // during the loop.
                        foreach (Form f in new ArrayList(Application.OpenForms))
                        {
                            if (f.GetType().Name == "MessageBoxForm" && answered.Add(f))
                            {
                                run.Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                                f.DialogResult = answer;
                                // At most one box is answered per tick, and no step is posted on a
                                // tick that answered one.
                                return;
                            }
                        }
                        // At 100 ms a tick, 300 ticks is about 30 seconds; after that the dialog
                        // is closed, so a stuck run ends instead of waiting in ShowDialog.
                        if (++ticks > 300)
                        {
                            form.Close();
                            return;
                        }
                        // Nothing runs before ShowDialog has shown the form or after it has
                        // closed.
                        if (busy || !form.Visible) return;
                        busy = true;
                        form.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                // Once every step has run, the next posted call closes the dialog,
                                // unless a step already closed it through its own buttons.
                                if (next < steps.Length) steps[next++]();
                                else form.Close();
                            }
                            catch (Exception ex)
                            {
                                // The exception is kept and rethrown after ShowDialog returns, as
                                // the inner exception of the step failure; the dialog is closed so
                                // the run does end.
                                failure = ex;
                                form.Close();
                            }
                            busy = false;
                        }));
                    };
                    timer.Start();
                    // Blocks until the dialog closes; the timer's ticks run in the dialog's own
                    // message loop.
                    run.Result = form.ShowDialog();
                    timer.Stop();
                }
                if (failure != null) throw new InvalidOperationException("A step failed", failure);
                return run;
            }
        }

        private static T Get<T>(Form form, string name) where T : Control
        {
            // Controls[name] only searches the form's direct children and gives null for an
            // unknown name, so a control inside a panel is not found this way.
            return (T)form.Controls[name];
        }

        private static string NewPath()
        {
            // A new file name in the test temp directory for each call, so tests never share a
            // database file.
            return Path.Combine(TestEnv.TempDir, Guid.NewGuid().ToString("N") + ".hdb");
        }

        [Fact]
        public void ANewNoteDatabaseFileOpensWithTheEmptyPasswordAndHoldsTheSchema()
        {
            DaoTests.NewSeededDatabase();
            string path = NewPath();

            using (NewNoteDBForm form = new NewNoteDBForm())
            {
                // Any message would be answered OK, but the check below expects none at all.
                DialogRun run = DialogRun.Show(form, DialogResult.OK, () =>
                {
                    Get<TextBox>(form, "txtDBPath").Text = path;
                    form.txtPassword.Text = "secret";
                    Get<TextBox>(form, "txtConfirmPassword").Text = "secret";
                    Get<Button>(form, "btnOK").PerformClick();
                });

                Assert.Equal(DialogResult.OK, run.Result);
                Assert.Empty(run.Messages);
                Assert.Equal(path, form.DBPath);
                Assert.Equal("secret", form.txtPassword.Text.Trim());
            }

            // What the caller does next: open it with the empty password.
            Assert.True(SQLiteHelper.InitConnection(path, ""));
            // Names are upper-cased before the check, as SQLite keeps table names in the case they
            // were created with.
            string[] tables = SQLiteHelper.GetDataTable("select NAME from SQLITE_MASTER where TYPE='table'")
                .Rows.Cast<DataRow>().Select(r => r["NAME"].ToString().ToUpper()).ToArray();
            foreach (string table in new[] { "CATALOG", "DOCUMENT", "DIARY", "TASK_GROUP", "TASK", "TASK_DIARY", "REMINDERS" })
                Assert.Contains(table, tables);
            // The new database holds the tables but no task groups, unlike a seeded one.
            Assert.Equal(0, new TaskDao().GetGroupList().Rows.Count);
        }

        [Fact]
        public void AnExistingFileIsKeptWhenReplacingItIsDeclined()
        {
            string path = NewPath();
            File.WriteAllText(path, "not a note database");

            using (NewNoteDBForm form = new NewNoteDBForm())
            {
                // No declines the replace confirmation that the OK button raises for an existing
                // file.
                DialogRun run = DialogRun.Show(form, DialogResult.No, () =>
                {
                    Get<TextBox>(form, "txtDBPath").Text = path;
                    Get<Button>(form, "btnOK").PerformClick();
                });

                // The dialog does not end with OK, shows the replace question once with the path
                // in it, and the file keeps its text.
                Assert.NotEqual(DialogResult.OK, run.Result);
                Assert.Equal(new[] { string.Format(Shell.UI_String.MSG_CONFIRM_NEWNOTEDB_REPLACE_FILE, path) }, run.Messages);
            }
            Assert.Equal("not a note database", File.ReadAllText(path));
        }

        [Fact]
        public void OpenDatabaseFormOpensADatabaseWithItsPasswordAndRefusesAWrongOne()
        {
            // locked gets the password secret; current, opened after it, is the database in use
            // when the form opens, and only it holds the task added here.
            string locked = DaoTests.NewSeededDatabase();
            SQLiteHelper.ChangePassword("secret");
            string current = DaoTests.NewSeededDatabase();
            string catalogID = new CatalogDao().GetRootCatalogList(CatalogType.TASK).Rows[0]["ID"].ToString();
            // The task is a marker: finding it tells which database the connection is on.
            string taskID = new TaskDao().AddTask(catalogID, "Only in the current database", "0", "2030-01-01", "2030-01-02", "0", "2", "0");

            string pathAfterWrongPassword = null;
            bool taskAfterWrongPassword = false;
            try
            {
                using (OpenDatabaseForm form = new OpenDatabaseForm())
                {
                    form.NewLogin = false;
                    DialogRun run = DialogRun.Show(form, DialogResult.OK,
                        () =>
                        {
                            form.txtDBPath.Text = locked;
                            form.txtPassword.Text = "wrong";
                            Get<Button>(form, "btnOK").PerformClick();
                        },
                        () =>
                        {
                            // Recorded between the two presses: after the wrong password the
                            // connection must still be on current, with the marker task visible.
                            pathAfterWrongPassword = SQLiteHelper.GetDBPath();
                            taskAfterWrongPassword = new TaskDao().GetTaskByID(taskID) != null;
                            form.txtPassword.Text = "secret";
                            Get<Button>(form, "btnOK").PerformClick();
                        });

                    Assert.Equal(DialogResult.OK, run.Result);
                    Assert.Equal(new[] { Shell.UI_String.MSG_WARN_OPENDB_PASSWORD_WRONG }, run.Messages);
                }

                Assert.Equal(current, pathAfterWrongPassword);
                Assert.True(taskAfterWrongPassword);
                // After the right password the connection moves to locked, the marker is gone, and
                // the path with its password is stored in the settings.
                Assert.Equal(locked, SQLiteHelper.GetDBPath());
                Assert.Null(new TaskDao().GetTaskByID(taskID));
                Assert.Equal(new[] { locked, "secret" }, AppConfig.DB.GetDBPath());
            }
            finally
            {
                // The settings now name the locked database, so the shipped configuration is put
                // back even when an assertion fails.
                TestEnv.RestoreShippedConfig();
            }
        }

        [Fact]
        public void ATaskIsCreatedAndThenModifiedThroughAddTaskForm()
        {
            DaoTests.NewSeededDatabase();
            string catalogID = new CatalogDao().GetRootCatalogList(CatalogType.TASK).Rows[0]["ID"].ToString();
            TaskDao dao = new TaskDao();
            // The same query with the same arguments is run again after the dialog, so the
            // difference counts the tasks it added.
            int tasksBefore = dao.QueryListByConditions(catalogID, null, null, null, null, -1, -1, null, null, null, null).Rows.Count;

            string taskID;
            using (AddTaskForm form = new AddTaskForm())
            {
                form.setCatalogID(catalogID);
                DialogRun run = DialogRun.Show(form, DialogResult.OK,
                    () =>
                    {
                        // A name with a slash is refused with a message, and the dialog stays open
                        // for the second step.
                        form.txtName.Text = "a/b";
                        form.btnSave.PerformClick();
                    },
                    () =>
                    {
                        // Surrounding spaces are trimmed before saving, as the stored name below
                        // shows.
                        form.txtName.Text = "  Write the plan  ";
                        Get<ComboBox>(form, "cmbGroup").SelectedIndex = 3;
                        Get<DateTimePicker>(form, "dtpStartDate").Value = new DateTime(2030, 3, 1);
                        Get<DateTimePicker>(form, "dtpFinishDate").Value = new DateTime(2030, 3, 9);
                        // The state and priority lists show the texts from the Shell maps; the
                        // stored values are the map keys, here 1 and 0.
                        Get<ComboBox>(form, "cmbState").SelectedItem = Shell.UI_String.SMAP_TASK_STAT["1"];
                        Get<ComboBox>(form, "cmbPriority").SelectedItem = Shell.UI_String.SMAP_TASK_PRIY["0"];
                        Get<NumericUpDown>(form, "numProgress").Value = 30;
                        form.btnSave.PerformClick();
                    });

                // Save closes the dialog with Yes, not OK.
                Assert.Equal(DialogResult.Yes, run.Result);
                Assert.Equal(new[] { Shell.UI_String.MSG_INFO_TASK_CHECK_NAME_VALID }, run.Messages);
                taskID = form.TaskID;
            }

            DataRow row = dao.GetTaskByID(taskID);
            // The refused name added nothing.
            Assert.Equal(tasksBefore + 1, dao.QueryListByConditions(catalogID, null, null, null, null, -1, -1, null, null, null, null).Rows.Count);
            Assert.Equal(catalogID, row["CID"].ToString());
            Assert.Equal("Write the plan", row["NAME"].ToString());
            Assert.Equal("3", row["GRID"].ToString());
            Assert.Equal("2030-03-01", row["STDT"].ToString());
            Assert.Equal("2030-03-09", row["ENDT"].ToString());
            Assert.Equal("1", row["STAT"].ToString());
            Assert.Equal("0", row["PRIY"].ToString());
            Assert.Equal("30", row["PRGS"].ToString());

            // Modify, as MI_ModifyTask_Click sets the form up.
            using (AddTaskForm form = new AddTaskForm())
            {
                // OnlyCreate false and setTaskInfo load the stored task into the form before it is
                // shown.
                form.OnlyCreate = false;
                form.setTaskInfo(taskID, row["NAME"].ToString(), Convert.ToInt32(row["GRID"].ToString()),
                    row["STDT"].ToString(), row["ENDT"].ToString(), row["STAT"].ToString(),
                    row["PRIY"].ToString(), row["PRGS"].ToString());
                string shownName = null, shownState = null;
                int shownGroup = -1;
                DialogRun run = DialogRun.Show(form, DialogResult.OK, () =>
                {
                    // Read first to check that the form shows the stored name, group and state
                    // before they are edited.
                    shownName = form.txtName.Text;
                    shownGroup = Get<ComboBox>(form, "cmbGroup").SelectedIndex;
                    shownState = (string)Get<ComboBox>(form, "cmbState").SelectedItem;
                    form.txtName.Text = "Write the final plan";
                    Get<ComboBox>(form, "cmbState").SelectedItem = Shell.UI_String.SMAP_TASK_STAT["4"];
                    Get<NumericUpDown>(form, "numProgress").Value = 100;
                    form.btnSave.PerformClick();
                });

                Assert.Equal(DialogResult.Yes, run.Result);
                Assert.Equal("Write the plan", shownName);
                Assert.Equal(3, shownGroup);
                Assert.Equal(Shell.UI_String.SMAP_TASK_STAT["1"], shownState);
                // TaskID keeps the same value, so the save updated the row instead of adding
                // another.
                Assert.Equal(taskID, form.TaskID);
            }

            row = dao.GetTaskByID(taskID);
            Assert.Equal("Write the final plan", row["NAME"].ToString());
            // Fields not touched in this step keep their stored values.
            Assert.Equal("3", row["GRID"].ToString());
            Assert.Equal("2030-03-01", row["STDT"].ToString());
            Assert.Equal("2030-03-09", row["ENDT"].ToString());
            Assert.Equal("4", row["STAT"].ToString());
            Assert.Equal("0", row["PRIY"].ToString());
            Assert.Equal("100", row["PRGS"].ToString());
        }

        [Fact]
        public void ASecondDiaryEntryForTheSameTaskAndDayIsNotAdded()
        {
            DaoTests.NewSeededDatabase();
            string catalogID = new CatalogDao().GetRootCatalogList(CatalogType.TASK).Rows[0]["ID"].ToString();
            TaskDao dao = new TaskDao();
            string taskID = dao.AddTask(catalogID, "Diary task", "0", "2030-01-01", "2030-01-31", "0", "2", "0");

            // Results and messages are gathered over both runs and checked together after the
            // loop.
            DialogResult[] results = new DialogResult[2];
            List<string> messages = new List<string>();
            for (int i = 0; i < 2; i++)
            {
                // As the diary view opens it for a task row without an entry that day.
                using (AddTaskDiaryForm form = new AddTaskDiaryForm())
                {
                    form.setTaskID(taskID);
                    // Fixes the diary date at 2030-01-05 and disables the date picker, as checked
                    // after each run.
                    form.DisableDateTime("2030-01-05");
                    DialogRun run = DialogRun.Show(form, DialogResult.OK, () => Get<Button>(form, "btnSave").PerformClick());
                    results[i] = run.Result;
                    messages.AddRange(run.Messages);
                    Assert.False(form.dtpStartDate.Enabled);
                    Assert.Equal("2030-01-05", StrUtil.ParseStdDate(form.dtpStartDate.Value));
                }
            }

            // The first save succeeds with Yes; the second, for the same task and day, is refused
            // with a warning naming the date and ends with Cancel.
            Assert.Equal(new[] { DialogResult.Yes, DialogResult.Cancel }, results);
            Assert.Equal(new[] { string.Format(Shell.UI_String.MSG_WARN_ADDTASKDIARY_DIARY_EXISTS, "2030-01-05") }, messages);
            Assert.Equal(new[] { "2030-01-05" }, dao.QueryTaskDiaryList(taskID).Rows.Cast<DataRow>().Select(r => r["TDDT"].ToString()).ToArray());
        }
    }
}
