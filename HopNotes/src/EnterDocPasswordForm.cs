using System;
using System.Data;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class EnterDocPasswordForm : Form
    {
        /// <summary>
        /// The locked document. The caller sets it before showing the dialog.
        /// </summary>
        public string DocumentID = null;

        public EnterDocPasswordForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.DLG_TITLE_ENTER_DOC_PASSWORD;
            lblTip.Text = Shell.UI_String.LBL_ENTERDOCPASSWORD_FORM_TIP;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The form only checks the password; the callers open the document or clear the lock.
            DataRow row = new DocDao().GetDocByID(DocumentID);
            if (row == null || row["KEY"].ToString() != txtPassword.Text.Trim())
            {
                // A wrong password keeps the dialog open for another try.
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_PASSWORD_WRONG, AppInfo.AssemblyTitle);
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }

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
