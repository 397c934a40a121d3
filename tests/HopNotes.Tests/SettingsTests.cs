/*
 * Checks the settings and start-up behaviour around AppConfig and Shell: the shipped values Init
 * loads, which changes survive a reload, the language texts, the reset argument, the trial day
 * count and a refused registration code. The constructor and Dispose put the shipped configuration
 * back, so each test starts from it. RunProgram calls the private Main through reflection to act
 * as a command line start.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HopNotes.Utils;
using Xunit;

namespace HopNotes.Tests
{
    [Collection("Database")]
    public class SettingsTests : IDisposable
    {
        public SettingsTests()
        {
            TestEnv.Init();
            TestEnv.RestoreShippedConfig();
        }

        public void Dispose()
        {
            TestEnv.RestoreShippedConfig();
        }

        /// <summary>
        /// Runs the program's entry point with start arguments, as the command line does.
        /// </summary>
        private static void RunProgram(params string[] args)
        {
            // Main takes one string[] parameter, so the array is wrapped in an object array;
            // passed bare, it would be read as one argument per string.
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
        }

        [Fact]
        public void InitLoadsTheShippedSettings()
        {
            Assert.True(AppConfig.Init());

            Assert.Equal(AppConfig.LANG_English, AppConfig.GetLanguage());
            Assert.Equal(new[] { AppConfig.DefaultHdb, "" }, AppConfig.DB.GetDBPath());
            Assert.False(AppConfig.DB.GetStartPassword());
            Assert.Equal(10, AppConfig.Tools.Icons.GetIconsUsed());
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" }, AppConfig.Tools.Icons.GetIconList().Keys);
            Assert.Equal(new[] { "MDDT,DESC,S", "TITLE,AESC,D", "CRDT,DESC,D" }, AppConfig.DocumentList.GetSort());
        }

        [Fact]
        public void SavedSettingsComeBackOnInitAndUnsavedOnesAreDropped()
        {
            AppConfig.Tools.TaskARest.SetSlideDelay(7);
            // The angle brackets and ampersand must come back unchanged through the saved file.
            AppConfig.Find.SetFindHistory(new[] { "a <b> & c", "d" });
            // Called with false, and the check below expects 0 after Init, so this change is not
            // stored while the two above are.
            AppConfig.Tools.TaskARest.SetPlayOrder(1, false);

            Assert.True(AppConfig.Init());

            Assert.Equal(7, AppConfig.Tools.TaskARest.GetSlideDelay());
            Assert.Equal(new[] { "a <b> & c", "d" }, AppConfig.Find.GetFindHistory());
            Assert.Equal(0, AppConfig.Tools.TaskARest.GetPlayOrder());
        }

        [Fact]
        public void ShellInitGivesTheTextsOfTheChosenLanguage()
        {
            try
            {
                Assert.True(Shell.Init());
                Assert.Equal("Register", Shell.UI_String.DLG_TITLE_REGISTER);

                AppConfig.SetLanguage(AppConfig.LANG_Chinese);
                Assert.True(Shell.Init());
                Assert.Equal("注册", Shell.UI_String.DLG_TITLE_REGISTER);
            }
            finally
            {
                // Put back in finally so later tests read English texts even when an assertion
                // above fails.
                AppConfig.SetLanguage(AppConfig.LANG_English);
                Shell.Init();
            }
        }

        [Fact]
        public void ResetArgumentRestoresTheDefaultsAndKeepsTheBuiltInIcons()
        {
            AppConfig.UI.SetDefaultView("Doc");
            // Slot 11 is added on top of the shipped slots 0 to 10; the reset is expected to drop
            // it and leave eleven built-in entries.
            AppConfig.Tools.Icons.AddIcon(11, "icon11.png");

            RunProgram("-s", "AppConfig:Reset");

            Assert.True(AppConfig.Init());
            Assert.Equal("Diary", AppConfig.UI.GetDefaultView());
            Assert.Equal("", AppConfig.Tools.Icons.GetIcon(11));
            Assert.Equal(11, AppConfig.Tools.Icons.GetIconList().Count);
            Assert.Equal(11, AppConfig.Tools.Icons.GetIconsUsed());
        }

        [Fact]
        public void TrialDaysAreCountedFromTheInitStampAndEndAtZero()
        {
            try
            {
                // -init stamps cache.ini; the first start moves the stamp into the registry.
                RunProgram("-init");
                // Clearing the ini value after reading it leaves the registry as the only place
                // holding the stamp.
                string stamp = OSUtil.GetIniString("INIT", "SD", AppConfig.CacheIniPath);
                OSUtil.SetIniString("INIT", "SD", "", AppConfig.CacheIniPath);
                Assert.NotEqual("", stamp);
                RegistryUtil.InitSetupDate(AppInfo.AssemblyFileVersion, stamp);
                Assert.Equal(30, Shell.VerifyAuthorization());

                TestEnv.SetSetupDate(DateTime.Now.AddDays(-12));
                // Twelve days after setup gives 30 - 12 = 18 days left.
                Assert.Equal(18, Shell.VerifyAuthorization());

                TestEnv.SetSetupDate(DateTime.Now.AddDays(-31));
                // After 31 days the count stops at 0 rather than going to -1, and 0 is not the
                // registered result.
                Assert.Equal(0, Shell.VerifyAuthorization());
                Assert.NotEqual(Shell.VERIFY_REGISTERED, Shell.VerifyAuthorization());
            }
            finally
            {
                // Resets the setup date so later tests get a full trial again.
                TestEnv.SetSetupDate(DateTime.Now);
            }
        }

        [Fact]
        public void ARegistrationCodeIsRefusedAndNothingIsStored()
        {
            string shown = null;
            using (RegisterForm form = new RegisterForm())
            using (Timer timer = new Timer())
            {
                form.DaysLeft = 18;
                form.FromMain = true;
                form.txtEmail.Text = "someone@example.com";
                form.txtCode.Text = "ABCD-EFGH-1234";

                // clicked allows a single press of Register; ticks caps the run at about 100 ticks
                // of 100 ms, roughly ten seconds, before the form is closed.
                bool clicked = false;
                int ticks = 0;
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    Form box = null;
                    // OpenForms is copied first because setting DialogResult on the box closes it,
                    // which would change the collection while it is being enumerated.
                    foreach (Form f in new ArrayList(Application.OpenForms))
                        if (f.GetType().Name == "MessageBoxForm") box = f;

                    if (box != null)
                    {
                        shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        box.DialogResult = DialogResult.OK;
                    }
                    else if (!clicked && form.Visible)
                    {
                        // Clicked after this tick returns: a tick does not come again while its
                        // handler waits on the message box.
                        clicked = true;
                        form.BeginInvoke((MethodInvoker)(() => form.btnRegister.PerformClick()));
                    }
                    else if (shown != null || ++ticks > 100)
                        form.Close();
                };
                timer.Start();

                // ShowDialog blocks, and the timer's ticks run inside its message loop; without
                // the close at the end the call would not return.
                Assert.NotEqual(DialogResult.OK, form.ShowDialog());
            }

            Assert.Equal(Shell.UI_String.MSG_WARN_REGISTER_CODE_INVALID, shown);
            // No code is stored in the registry for this version after the refusal.
            Assert.Null(RegistryUtil.GetRegisterCode(AppInfo.AssemblyFileVersion));
            Assert.NotEqual(Shell.VERIFY_REGISTERED, Shell.VerifyAuthorization());
        }

        [Fact]
        public void ReminderFormsConstructWithTheirIcons()
        {
            string path = Path.Combine(TestEnv.TempDir, Guid.NewGuid().ToString("N") + ".hdb");
            Shell.ExtractDefaultDBFile(path);
            // The forms are built with a freshly extracted default database open.
            Assert.True(SQLiteHelper.InitConnection(path, ""));

            using (PopupRemindersForm popup = new PopupRemindersForm())
                Assert.NotNull(popup.Icon);
            using (RemindersForm reminders = new RemindersForm())
                Assert.NotNull(reminders.Icon);
        }
    }
}
