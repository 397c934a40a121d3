using System;
using System.Data;
using System.Windows.Forms;

using HopNotes.Exceptions;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class OpenDatabaseForm : Form
    {
        /// <summary>
        /// False (File > Open note database) refuses the database that is already open. The start
        /// password and a database that failed to open leave it true, and the recent-database list
        /// makes that check itself.
        /// </summary>
        public bool NewLogin = true;

        public OpenDatabaseForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.DLG_TITLE_OPEN_NOTEDB;
            lblDBPath.Text = Shell.UI_String.LBL_OPTIONS_FORM_NOTEDBPATH_TEXT;
            lblPassword.Text = Shell.UI_String.LBL_OPTIONS_FORM_PASSWORD_TEXT;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void OpenDatabaseForm_Load(object sender, EventArgs e)
        {
            // A caller that fills in the path only wants the password.
            if (txtDBPath.Text.Trim() != "") this.ActiveControl = txtPassword;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Shell.UI_String.FLR_NOTEDB;
            dlg.Title = Shell.UI_String.TXT_OPENDIALOG_SELECTFILE_TITLE;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtDBPath.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// The callers leave opening the connection to this dialog. OK means the chosen database is
        /// the open one and is stored as the note database; a wrong password or a missing file keeps
        /// the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = txtDBPath.Text.Trim();
            string pwd = txtPassword.Text.Trim();

            if (!NewLogin && SQLiteHelper.GetConnectionState() == ConnectionState.Open && path == SQLiteHelper.GetDBPath())
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_SWITCHDB_DB_OPENED, AppInfo.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                if (!SQLiteHelper.InitConnection(path, pwd))
                {
                    MessageBox.Show(this, Shell.UI_String.MSG_WARN_OPENDB_PASSWORD_WRONG, AppInfo.AssemblyTitle);
                    txtPassword.SelectAll();
                    txtPassword.Focus();
                    return;
                }
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
                return;
            }

            AppConfig.DB.SetDBPath(path, pwd);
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
