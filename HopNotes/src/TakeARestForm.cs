using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Utils;

namespace HopNotes
{
    /// <summary>
    /// A full-screen slide show of the image documents (CRMD 2) of one document catalog. A click
    /// or Escape ends it.
    /// </summary>
    public partial class TakeARestForm : Form
    {
        public MainForm mainForm;
        /// <summary>
        /// The catalog to show; the caller has checked that it exists.
        /// </summary>
        public string CatalogID;

        private List<string> slideIDs = new List<string>();
        private int slideIndex = -1;
        private bool randomOrder = false;
        private Random random = new Random();
        private bool passwordConfirmed = false;

        public TakeARestForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.MENU_TOOLS_TAKEAREST_TEXT;
            lblPassword.Text = Shell.UI_String.LBL_TAKEAREST_FORM_PASSWORD_TEXT;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
        }

        private void TakeARestForm_Load(object sender, EventArgs e)
        {
            // The main window goes to the tray while the slides run; the caller brings it back.
            mainForm.MM_Tools_SystemTray_Click(this, EventArgs.Empty);

            DataTable dt = new DocDao().QueryListByConditions(CatalogID, null, new int[] { 2 }, null, null, null, null, "CRDT");
            foreach (DataRow row in dt.Rows)
            {
                // A locked image is shown only with its password, so it stays out of the show.
                if (row["KEY"].ToString() == "") slideIDs.Add(row["ID"].ToString());
            }

            randomOrder = AppConfig.Tools.TaskARest.GetPlayOrder() == 1;
            // The delay is in seconds; less than one counts as one, as the timer needs a positive interval.
            slideTimer.Interval = Math.Max(1, AppConfig.Tools.TaskARest.GetSlideDelay()) * 1000;
            ShowNextSlide();
            slideTimer.Start();
        }

        private void ShowNextSlide()
        {
            if (slideIDs.Count == 0) return;
            if (randomOrder) slideIndex = random.Next(slideIDs.Count);
            else slideIndex = (slideIndex + 1) % slideIDs.Count;

            DataRow row = new DocDao().GetDocByID(slideIDs[slideIndex]);
            Image old = picSlide.Image;
            try
            {
                // The stream stays open with the image, as Image.FromStream requires.
                picSlide.Image = Image.FromStream(new MemoryStream((byte[])row["DATA"]));
            }
            catch (ArgumentException)
            {
                // A file that is no readable image is passed over.
                return;
            }
            if (old != null) old.Dispose();
        }

        private void slideTimer_Tick(object sender, EventArgs e)
        {
            ShowNextSlide();
        }

        private void picSlide_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TakeARestForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void TakeARestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With the option set, only the note database password ends the show; a database
            // without a password has nothing to ask for.
            if (!passwordConfirmed && AppConfig.Tools.TaskARest.GetConfirmDBPasswordOnClosing() && SQLiteHelper.GetDBPwd() != "")
            {
                e.Cancel = true;
                pnlPassword.Visible = true;
                txtPassword.Focus();
                return;
            }
            slideTimer.Stop();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text.Trim() != SQLiteHelper.GetDBPwd())
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_PASSWORD_WRONG, AppInfo.AssemblyTitle);
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            passwordConfirmed = true;
            this.Close();
        }
    }
}
