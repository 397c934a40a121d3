/*
 * Dialog that lists the current time in six formats and preselects the first. OK, or
 * double-clicking an entry, copies the chosen string into ReturnDateTime and closes with
 * DialogResult.OK. Cancel leaves ReturnDateTime null.
 */
using System;
using System.Windows.Forms;

using HopNotes.Utils;

namespace HopNotes
{
    public partial class InsertDateTimeForm : Form
    {
        /// <summary>
        /// The text to insert, read by the caller after OK; null inserts nothing.
        /// </summary>
        public string ReturnDateTime = null;

        public InsertDateTimeForm()
        {
            // Must run first, since the text assignments below need the controls it creates.
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.MENU_INSERT_DATETIME;
            lblFormats.Text = Shell.UI_String.LBL_INSERTDATETIME_FORM_FORMATS_TEXT;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void InsertDateTimeForm_Load(object sender, EventArgs e)
        {
            // The time the dialog opens, in each of the program's own formats.
            DateTime now = DateTime.Now;
            // All six entries come from one captured now, so they agree with each other; they are
            // not refreshed while the dialog stays open.
            lstFormats.Items.Add(StrUtil.ParseStdDate(now));
            lstFormats.Items.Add(StrUtil.ParseSimpleDateTime(now));
            lstFormats.Items.Add(StrUtil.ParseStdDateTime(now));
            lstFormats.Items.Add(StrUtil.ParseFullDateTime(now));
            lstFormats.Items.Add(StrUtil.ParseShortTime(now));
            lstFormats.Items.Add(StrUtil.ParseStdTime(now));
            // Starting with a selection means OK returns an entry even if the user never clicks
            // the list.
            lstFormats.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ReturnDateTime = (string)lstFormats.SelectedItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lstFormats_DoubleClick(object sender, EventArgs e)
        {
            // The guard skips double-clicks made while nothing is selected.
            if (lstFormats.SelectedItem != null) btnOK_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
