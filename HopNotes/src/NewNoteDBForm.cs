using System;
using System.IO;
using System.Windows.Forms;

using HopNotes.Utils;

namespace HopNotes
{
    public partial class NewNoteDBForm : Form
    {
        /// <summary>
        /// The file made by this dialog. It holds the path only after an OK result; the caller then
        /// opens it with an empty password and sets txtPassword's text as the new one.
        /// </summary>
        public string DBPath = "";

        public NewNoteDBForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.DLG_TITLE_NEW_NOTEDB;
            lblDBPath.Text = Shell.UI_String.LBL_OPTIONS_FORM_NOTEDBPATH_TEXT;
            lblPassword.Text = Shell.UI_String.LBL_OPTIONS_FORM_PASSWORD_TEXT;
            lblConfirmPassword.Text = Shell.UI_String.LBL_OPTIONS_FORM_CONFIRM_PASSWORD_TEXT;
            btnOK.Text = Shell.UI_String.BTN_CREATE_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = Shell.UI_String.FLR_NOTEDB;
            dlg.DefaultExt = "hdb";
            // btnOK asks before an existing file is replaced, so the dialog does not ask as well.
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtDBPath.Text = dlg.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = txtDBPath.Text.Trim();
            if (path == "")
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_NEWNOTEDB_PATH_CANNOT_EMPTY, AppInfo.AssemblyTitle);
                return;
            }
            // The caller stores the trimmed password, so the two boxes are compared the same way.
            if (txtPassword.Text.Trim() != txtConfirmPassword.Text.Trim())
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_OPTIONS_TOWPASSWORD_BE_CONSISTENT, AppInfo.AssemblyTitle);
                return;
            }
            // The caller erases whatever the file holds, so an existing file is replaced only when
            // the user agrees.
            if (File.Exists(path))
            {
                if (MessageBox.Show(this, String.Format(Shell.UI_String.MSG_CONFIRM_NEWNOTEDB_REPLACE_FILE, path),
                    AppInfo.AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
            }

            try
            {
                Shell.ExtractDefaultDBFile(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
                return;
            }

            DBPath = path;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
