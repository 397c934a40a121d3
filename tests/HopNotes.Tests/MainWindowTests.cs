using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HopNotes.Components;
using HopNotes.Utils;
using Xunit;

namespace HopNotes.Tests
{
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
            typeof(AppInfo).Assembly.GetType("HopNotes.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { new[] { "-init" } });
            var form = new MainForm(toTray);
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static T Get<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void TheFirstStartSetsUpTheDefaultDatabaseAndShowsTheDemoData()
        {
            using (var form = StartAfterInit())
            {
                Assert.Equal("", OSUtil.GetIniString("INIT", "SD", AppConfig.CacheIniPath));
                Assert.Equal(AppConfig.DefaultHdb, SQLiteHelper.GetDBPath());
                Assert.Single(Get<TreeView>(form, "TVDocCatalog").Nodes);
                Assert.Single(Get<TreeView>(form, "TVTaskCatalog").Nodes);

                Get<ToolStripMenuItem>(form, "MainMI_DocumentView").PerformClick();
                Assert.Single(Get<DataGridView>(form, "dgDoc").Rows);
                Get<ToolStripMenuItem>(form, "MainMI_TaskView").PerformClick();
                Assert.Equal(1, Get<TabControl>(form, "tabCtrlLeft").SelectedIndex);
                Assert.Single(Get<DataGridView>(form, "dgTask").Rows);
            }
        }

        [Fact]
        public void MenuItemsReachTheirResultThroughTheWindow()
        {
            using (var form = StartAfterInit())
            {
                string docId = SQLiteHelper.GetDataTable("select ID from DOCUMENT").Rows[0]["ID"].ToString();
                TabPage page = form.OpenDoc(docId, true);
                var editor = AllControls(page).OfType<RichTextBoxEx>().First();
                editor.Text = "abc";
                form.ActiveControl = editor;
                editor.Select(0, 3);
                Get<ToolStripMenuItem>(form, "MainMI_Base64Encode").PerformClick();
                Assert.Equal(StrUtil.BASE64Encode("abc"), editor.Text);

                Get<ToolStripMenuItem>(form, "MainMI_SaveContent").PerformClick();
                var content = new RichTextBox();
                CommonUtil.FillRichText(content, (byte[])new Dao.DocDao().GetDocByID(docId)["DATA"]);
                Assert.Equal(StrUtil.BASE64Encode("abc"), content.Text);
            }
        }

        [Fact]
        public void ExitStoresTheOpenTabsAsClosingTheWindowDoes()
        {
            try
            {
                var form = StartAfterInit();
                string docId = SQLiteHelper.GetDataTable("select ID from DOCUMENT").Rows[0]["ID"].ToString();
                form.OpenDoc(docId, true);
                Get<ToolStripMenuItem>(form, "MI_File_Exit").PerformClick();

                Assert.True(form.IsDisposed);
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
                Application.DoEvents();
                Assert.False(form.Visible);

                Get<ToolStripMenuItem>(form, "CM_NotifyIcon_ShowMainWindow").PerformClick();
                Application.DoEvents();
                Assert.True(form.Visible);
            }
        }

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
