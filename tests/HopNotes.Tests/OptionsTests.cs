/*
 * Drives the Options dialog as a user would. Each test starts the main window, opens Tools >
 * Options, sets controls found by their field names, presses OK, Cancel or a page button, and then
 * reloads the settings with AppConfig.Init to check what was written. The constructor and Dispose
 * both put the shipped configuration back, and Dispose also closes the database connection, so
 * every test begins from the same settings. The start page tests also read and clean the current
 * user's Run registry key.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using HopNotes.Dao;
using HopNotes.Utils;
using Microsoft.Win32;
using Xunit;
using static HopNotes.Dao.CatalogDao;

namespace HopNotes.Tests
{
    /// <summary>
    /// Classes in the "Database" collection never run at the same time under xUnit, since they
    /// share the note database and the settings files.
    /// </summary>
    [Collection("Database")]
    public class OptionsTests : IDisposable
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public OptionsTests()
        {
            TestEnv.Init();
            TestEnv.RestoreShippedConfig();
        }

        public void Dispose()
        {
            SQLiteHelper.Close();
            TestEnv.RestoreShippedConfig();
        }

        /// <summary>
        /// Looks the field up on the owner's runtime type, public or not; a wrong name makes
        /// GetField return null and the call fail with a NullReferenceException.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Starts the main window as the first start after an install does (it seeds the default
        /// database), opens Tools > Options from it and runs act on the dialog once it is up.
        /// Every other dialog that opens meanwhile is handed to answer, or closed when answer
        /// leaves it open (MainWindowTests.Answering). A failure in act or answer is thrown after
        /// the dialog has closed.
        /// </summary>
        private static void ThroughOptions(Action<OptionsForm> act, Action<Form> answer = null)
        {
            // Set only when the Options dialog appears, so the check after the window closes fails
            // a test whose act never ran instead of letting it pass.
            OptionsForm options = null;
            using (MainForm main = MainWindowTests.StartAfterInit())
            {
                MainWindowTests.Answering(main, () => Get<ToolStripMenuItem>(main, "MI_Options").PerformClick(), f =>
                {
                    if (f is OptionsForm) act(options = (OptionsForm)f);
                    else if (answer != null) answer(f);
                });
            }
            Assert.NotNull(options);
        }

        private static void Select(OptionsForm options, string page)
        {
            // Nodes[page] finds a node by its Name key, not its text, and gives null for an
            // unknown key.
            TreeView tree = Get<TreeView>(options, "TV_Items");
            tree.SelectedNode = tree.Nodes[page];
        }

        private static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        [Fact]
        public void GeneralPageSettingsAreSavedOnOK()
        {
            ThroughOptions(options =>
            {
                Select(options, OptionsForm.Name_General);
                Get<ComboBox>(options, "cmbExternalFileMaxSize").SelectedItem = "50 MB";
                Get<CheckBox>(options, "chkEmptyTempDirWhenExit").Checked = false;
                Click(options, "btnOK");
            });

            // Init reloads the stored settings, so these checks see what OK wrote and not values
            // held in memory.
            Assert.True(AppConfig.Init());
            Assert.Equal("50 MB", AppConfig.Document.GetExternalFileMaxSize());
            Assert.False(AppConfig.GetEmptyTempDirChecked());
        }

        [Fact]
        public void StartPageSavesItsSettingsAndWritesTheRunKey()
        {
            // The Run key exists on every Windows machine; Mono's registry starts without it.
            Registry.CurrentUser.CreateSubKey(RunKey).Close();
            try
            {
                ThroughOptions(options =>
                {
                    Select(options, OptionsForm.Name_Start);
                    Get<CheckBox>(options, "chkRunOnStartup").Checked = true;
                    Get<CheckBox>(options, "chkCheckUpdateOnStart").Checked = true;
                    Click(options, "btnOK");
                });

                Assert.True(AppConfig.Init());
                Assert.True(AppConfig.GetRunOnStartup());
                Assert.True(AppConfig.GetCheckUpdateOnStart());
                // The program's entry is named by its assembly title and runs the executable with
                // the -st argument.
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey))
                    Assert.Equal(Application.ExecutablePath + " -st", run.GetValue(AppInfo.AssemblyTitle));
            }
            finally
            {
                // Passing false makes DeleteValue do nothing when the value is missing, so the
                // cleanup does not fail after a run that wrote nothing.
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey, true))
                    run.DeleteValue(AppInfo.AssemblyTitle, false);
            }
        }

        [Fact]
        public void OKWithRunAtStartupOffSavesTheStartPageWhenTheRunKeyHasNoValue()
        {
            // The key exists but holds no value for the program: the case where turning run at
            // startup off has nothing to remove.
            Registry.CurrentUser.CreateSubKey(RunKey).Close();
            ThroughOptions(options =>
            {
                Select(options, OptionsForm.Name_Start);
                Get<CheckBox>(options, "chkRunOnStartup").Checked = false;
                Get<CheckBox>(options, "chkAllowMultiApp").Checked = false;
                Click(options, "btnOK");
            });

            Assert.True(AppConfig.Init());
            Assert.False(AppConfig.GetRunOnStartup());
            Assert.False(AppConfig.GetAllowMultiApp());
        }

        [Fact]
        public void OptionsOpenAfterTheSettingsAreResetAndShowTheDefaultFontSize()
        {
            // The argument array is wrapped in an object array because Main takes one string[]
            // parameter; passed bare, its two strings would be read as two arguments.
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { "-s", "AppConfig:Reset" } });
            // The reset asks for the note database at the next start; this start opens the default one.
            AppConfig.DB.SetStartPassword(false, false);
            AppConfig.DB.SetDBPath(new[] { AppConfig.DefaultHdb, "" });

            ThroughOptions(options =>
            {
                Select(options, OptionsForm.Name_FontNColor);
                // The cast drops the fraction of the default size, e.g. 8.25 becomes 8, and the
                // selected item must be a boxed int of that value: the string "8" would not be
                // equal.
                Assert.Equal((int)System.Drawing.SystemFonts.DefaultFont.Size, Get<ComboBox>(options, "cmbFontSize").SelectedItem);
                Click(options, "btnCancel");
            });
        }

        [Fact]
        public void AFileThatIsNotAnImageIsNotRegisteredAsAnIcon()
        {
            string file = System.IO.Path.Combine(TestEnv.TempDir, "notes.txt");
            System.IO.File.WriteAllText(file, "not an image");
            // Count of icons in use before the add, which the rejected file must leave unchanged.
            int used = AppConfig.Tools.Icons.GetIconsUsed();
            ThroughOptions(options =>
            {
                Select(options, OptionsForm.Name_Icons);
                // Any message the add brings up is accepted through its AcceptButton, or closed by
                // Answering when it has none.
                Get<OpenFileDialog>(options, "openIconDlg").FileName = file;
                Click(options, "btnAddIconFile");
                Click(options, "btnCancel");
            }, dialog => { if (dialog.AcceptButton != null) dialog.AcceptButton.PerformClick(); });

            Assert.True(AppConfig.Init());
            Assert.Equal(used, AppConfig.Tools.Icons.GetIconsUsed());
            // The slot after the last used icon stays empty, so nothing was stored for the text
            // file.
            Assert.Equal("", AppConfig.Tools.Icons.GetIcon(used + 1));
        }

        [Fact]
        public void TakeARestPageSavesThePickedCatalogAndTheDelay()
        {
            string catalogID = null;
            ThroughOptions(options =>
            {
                Select(options, OptionsForm.Name_TakeARest);
                Get<NumericUpDown>(options, "numSlideDelay").Value = 12;
                Click(options, "btnSelectCatalog");
                Click(options, "btnOK");
            }, picker =>
            {
                TreeView tree = Get<TreeView>(picker, "TVDocCatalog");
                tree.SelectedNode = tree.Nodes[0];
                // The node's Name is the catalog ID; it is checked below against the first root
                // document catalog in the database.
                catalogID = tree.Nodes[0].Name;
                Click(picker, "btnOK");
            });

            Assert.True(AppConfig.Init());
            Assert.Equal(new CatalogDao().GetRootCatalogList(CatalogType.DOCUMENT).Rows[0]["ID"].ToString(), catalogID);
            Assert.Equal(catalogID, AppConfig.Tools.TaskARest.GetSlideCatalogID());
            Assert.Equal(12, AppConfig.Tools.TaskARest.GetSlideDelay());
        }

        [Fact]
        public void ChangedDatabasePasswordOpensTheDatabaseAndIsStored()
        {
            ThroughOptions(options =>
            {
                Select(options, OptionsForm.Name_Database);
                Get<TextBox>(options, "txtPassword").Text = "n3w";
                Get<TextBox>(options, "txtConfirmPassword").Text = "n3w";
                // The page's submit button applies the password; the dialog is then cancelled, so
                // what is checked was stored by the submit alone.
                Click(options, "btnNoteDB_Submit");
                Click(options, "btnCancel");
            });

            Assert.True(AppConfig.Init());
            string[] db = AppConfig.DB.GetDBPath();
            Assert.Equal("n3w", db[1]);
            // Closing first lets the file be reopened: the empty password is refused, the stored
            // one accepted, and the ten task groups show the data survived the change.
            SQLiteHelper.Close();
            Assert.False(SQLiteHelper.InitConnection(db[0], ""));
            Assert.True(SQLiteHelper.InitConnection(db[0], db[1]));
            Assert.Equal(10, new TaskDao().GetGroupList().Rows.Count);
        }

        [Fact]
        public void RenamedTaskGroupIsStored()
        {
            ThroughOptions(options =>
            {
                Select(options, OptionsForm.Name_TaskGroup);
                Get<TextBox>(options, "txtTaskGroup3").Text = "Garden";
                Click(options, "btnOK");
            });

            DataTable groups = new TaskDao().GetGroupList();
            // Rows[3] is the fourth group, the one edited through txtTaskGroup3; only its name was
            // edited, and its colour is expected to stay 179,217,255.
            Assert.Equal("Garden", groups.Rows[3]["GRNA"].ToString());
            Assert.Equal("179,217,255", groups.Rows[3]["COLR"].ToString());
        }
    }
}
