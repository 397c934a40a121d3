using System;
using System.Windows.Forms;

using HopNotes.Utils;

namespace HopNotes
{
    public partial class RegisterForm : Form
    {
        /// <summary>
        /// The caller sets both before showing the dialog. DaysLeft is what
        /// Shell.VerifyAuthorization returned. FromMain is false when the dialog is shown at the
        /// start because the trial is over; the program then ends when it closes.
        /// </summary>
        public int DaysLeft = 0;
        public bool FromMain = true;

        public RegisterForm()
        {
            InitializeComponent();

            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            Text = Shell.UI_String.DLG_TITLE_REGISTER;
            lblEmail.Text = Shell.UI_String.LBL_REGISTER_FORM_EMAIL_TEXT;
            lblCode.Text = Shell.UI_String.LBL_REGISTER_FORM_CODE_TEXT;
            btnRegister.Text = Shell.UI_String.BTN_REGISTER_FORM_REGISTER_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void RegisterForm_Load(object sender, EventArgs e)
        {
            lblDaysLeft.Text = string.Format(Shell.UI_String.LBL_REGISTER_FORM_DAYSLEFT_TEXT, DaysLeft);
            if (!FromMain)
                lblDaysLeft.Text = Shell.UI_String.LBL_REGISTER_FORM_TRIAL_OVER_TEXT;
        }

        private void BtnRegister_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            string code = txtCode.Text.Trim();

            if (!StrUtil.IsValidEmail(email))
            {
                MessageBox.Show(this, Shell.UI_String.MSG_INFO_REGISTER_EMAIL_INVALID, AppInfo.AssemblyTitle);
                txtEmail.Focus();
                return;
            }

            // No registration validates (Shell.IsValidRegistration), so every code is refused and
            // nothing is stored.
            if (!Shell.IsValidRegistration(email, code))
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_REGISTER_CODE_INVALID, AppInfo.AssemblyTitle);
                txtCode.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
