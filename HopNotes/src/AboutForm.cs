/*
 * Builds the About dialog: it creates the designer layout, applies the shared form style, replaces
 * the designer's placeholder texts with assembly info and localized strings, and closes with an OK
 * result when the OK button is clicked.
 */
using System;
using System.Windows.Forms;

using HopNotes.Utils;

namespace HopNotes
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            // Must run first, because it creates the labels and button that the lines below assign
            // text to.
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = String.Format(Shell.UI_String.DLG_TITLE_ABOUT, AppInfo.AssemblyTitle);
            lblProductName.Text = AppInfo.AssemblyTitle;
            // The file version and the version stage are joined with one space before being
            // inserted into the localized format string.
            lblVersion.Text = String.Format(Shell.UI_String.LBL_ABOUT_FORM_VERSION_TEXT, AppInfo.AssemblyFileVersion + " " + AppInfo.VersionStage);
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
