using System;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class AddDocPasswordForm : Form
    {
        /// <summary>
        /// The document that gets the password. The caller sets it before showing the dialog.
        /// </summary>
        public string DocumentID = null;

        public AddDocPasswordForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.DLG_TITLE_SET_DOC_PASSWORD;
            lblPassword.Text = Shell.UI_String.LBL_OPTIONS_FORM_PASSWORD_TEXT;
            lblConfirmPassword.Text = Shell.UI_String.LBL_OPTIONS_FORM_CONFIRM_PASSWORD_TEXT;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both entries are trimmed, as EnterDocPasswordForm trims the one it checks. An empty
            // password would unlock the document instead of locking it.
            string pwd = txtPassword.Text.Trim();
            if (pwd == "")
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_DOCPASSWORD_CANNOT_EMPTY, AppInfo.AssemblyTitle);
                return;
            }
            if (pwd != txtConfirmPassword.Text.Trim())
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_OPTIONS_TOWPASSWORD_BE_CONSISTENT, AppInfo.AssemblyTitle);
                return;
            }

            new DocDao().SetPassword(DocumentID, pwd);
            // OK, although the form stores the password itself: the caller only redraws the row.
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
