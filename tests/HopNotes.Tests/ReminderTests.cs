using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HopNotes.Common;
using HopNotes.Dao;
using Xunit;

namespace HopNotes.Tests
{
    [Collection("Database")]
    public class ReminderTests : IDisposable
    {
        private MainForm mainForm;

        public ReminderTests()
        {
            TestEnv.Init();
        }

        public void Dispose()
        {
            if (mainForm != null)
            {
                ((AlarmClock)Field(mainForm, "alarmClock")).Stop();
                ((Form)Field(mainForm, "popupRemindersForm")).Dispose();
                mainForm.Dispose();
            }
            TestEnv.RestoreShippedConfig();
        }

        private static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The next whole minute, or the one after when this one is nearly over: reminders are
        /// kept to the minute.
        /// </summary>
        private static DateTime SoonMinute()
        {
            DateTime now = DateTime.Now;
            return now.Date.AddHours(now.Hour).AddMinutes(now.Minute + (now.Second < 50 ? 1 : 2));
        }

        /// <summary>
        /// Saves a new reminder in Tools &gt; Reminders as a user does: New, a title, then either
        /// the date and time added to the list or the time of that weekday checked, and Save.
        /// Returns the new reminder's ID.
        /// </summary>
        private static string SaveReminder(string title, DateTime at, bool weekly)
        {
            using (RemindersForm form = new RemindersForm())
            {
                form.Show();
                ToolStrip ts = Find<ToolStrip>(form, "TS_Main");
                ts.Items["TS_Main_New"].PerformClick();
                Find<TextBox>(form, "txtTitle").Text = title;
                if (weekly)
                {
                    Find<CheckBox>(form, "chk" + at.DayOfWeek).Checked = true;
                    Find<DateTimePicker>(form, "dtp" + at.DayOfWeek).Value = at;
                }
                else
                {
                    Find<DateTimePicker>(form, "dtpDatetime").Value = at;
                    Find<DateTimePicker>(form, "dtpTime").Value = at;
                    Find<Button>(form, "btnAddDatetime").PerformClick();
                }
                ts.Items["TS_Main_Save"].PerformClick();
                return (string)Find<TextBox>(form, "txtTitle").Tag;
            }
        }

        /// <summary>
        /// The main window as the program starts on the note database at path; its constructor
        /// starts the reminder watcher.
        /// </summary>
        private void StartMainForm(string path)
        {
            // Other runs of the test host may be open at the same time.
            AppConfig.SetAllowMultiApp(true, false);
            AppConfig.DB.SetDBPath(path, "");
            mainForm = new MainForm(false);
        }

        /// <summary>
        /// Runs the window's messages until two clock ticks after the given time.
        /// </summary>
        private static void RunMessagesUntil(DateTime time)
        {
            while (DateTime.Now < time.AddSeconds(11))
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static DataRow[] History(string rid)
        {
            return new ReminderDao().GetHistory().Rows.Cast<DataRow>().Where(r => r["RID"].ToString() == rid).ToArray();
        }

        [Fact]
        public void AReminderSavedForADateAndTimeIsRaisedOnceAndThePopupShowsItAndRecordsItInTheHistory()
        {
            string path = DaoTests.NewSeededDatabase();
            DateTime at = SoonMinute();
            string rid = SaveReminder("Call back", at, false);
            StartMainForm(path);

            RunMessagesUntil(at);

            DataRow history = Assert.Single(History(rid));
            Assert.Equal(at.ToString("yyyy-MM-dd HH:mm:00"), history["ALCL"].ToString());
            DataGridView shown = Find<DataGridView>((Form)Field(mainForm, "popupRemindersForm"), "dgReminders");
            Assert.Equal("Call back", Assert.Single(shown.Rows.Cast<DataGridViewRow>()).Cells[2].Value);
        }

        [Fact]
        public void AfterTheOnlyReminderIsDeletedSaveStoresTheEditorAsANewReminder()
        {
            DaoTests.NewSeededDatabase();
            SaveReminder("Call back", SoonMinute(), false);
            using (RemindersForm form = new RemindersForm())
            {
                form.Show();
                ToolStrip ts = Find<ToolStrip>(form, "TS_Main");
                ts.Items["TS_Main_Delete"].PerformClick();
                Find<TextBox>(form, "txtTitle").Text = "Pay rent";
                ts.Items["TS_Main_Save"].PerformClick();
            }

            Assert.Equal(new[] { "Pay rent" }, new ReminderDao().GetReminderAll().Rows.Cast<DataRow>().Select(r => r["TITLE"].ToString()));
        }

        [Fact]
        public void AWeeklyRepeatForTodaysWeekdayIsTheNextAlarm()
        {
            DaoTests.NewSeededDatabase();
            // A repeat time counts from today's date: wait until the next minute is still today.
            while (SoonMinute().Date != DateTime.Today) Thread.Sleep(1000);
            DateTime at = SoonMinute();

            string rid = SaveReminder("Stand-up", at, true);

            DataRow alarm = Assert.Single(new ReminderDao().GetAlarmList().Rows.Cast<DataRow>());
            Assert.Equal(rid, alarm["ID"].ToString());
            Assert.Equal(at.ToString("yyyy-MM-dd HH:mm:00"), alarm["ALCL"].ToString());
        }

        [Fact]
        public void AfterADatabaseSwitchOnlyOneClockRaisesAReminder()
        {
            StartMainForm(DaoTests.NewSeededDatabase());
            DaoTests.NewSeededDatabase();
            DateTime at = SoonMinute();
            string rid = SaveReminder("Call back", at, false);
            typeof(MainForm).GetMethod("StartRemindersWatcher", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mainForm, null);

            RunMessagesUntil(at);

            Assert.Single(History(rid));
        }
    }
}
