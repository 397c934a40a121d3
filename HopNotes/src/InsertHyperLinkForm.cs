/*
 * Dialog that collects link text and a target address. OK with a blank address shows a warning and
 * keeps the dialog open. Otherwise OK stores both values, trimmed, and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using HopNotes.Utils;

namespace HopNotes
{
    public partial class InsertHyperLinkForm : Form
    {
        /// <summary>
        /// Read by the caller after OK. An empty label makes the address its own link text.
        /// </summary>
        public string Return_Label = "";
        /// <summary>
        /// Both fields stay empty when the dialog is cancelled.
        /// </summary>
        public string Return_Target = "";

        public InsertHyperLinkForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.DLG_TITLE_INSERT_HYPERLINK;
            lblLabel.Text = Shell.UI_String.LBL_INSERTHYPERLINK_FORM_LABEL_TEXT;
            lblTarget.Text = Shell.UI_String.LBL_INSERTHYPERLINK_FORM_TARGET_TEXT;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming first means an address of only spaces also counts as empty. Returning
            // without setting DialogResult keeps the dialog open.
            if (txtTarget.Text.Trim() == "")
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_INSERTHYPERLINK_TARGET_CANNOT_EMPTY, AppInfo.AssemblyTitle);
                return;
            }

            Return_Label = txtLabel.Text.Trim();
            Return_Target = txtTarget.Text.Trim();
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
