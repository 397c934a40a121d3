using System;
using System.Windows.Forms;

using HopNotes.Utils;

namespace HopNotes
{
    public partial class SelectSlideCatalogForm : Form
    {
        public SelectSlideCatalogForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.DLG_TITLE_SELECT_SLIDE_CATALOG;
            lblSlideCatalog.Text = Shell.UI_String.LBL_OPTIONS_FORM_TAKEAREST_SLIDECATALOG;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The caller reads TVDocCatalog.SelectedNode after OK, so OK needs a selected
            // catalog; without one the dialog closes as Cancel, as MoveItemForm does.
            if (TVDocCatalog.SelectedNode != null) this.DialogResult = DialogResult.OK;
            else this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SelectSlideCatalogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mono destroys the handles of a closed dialog, and a TreeView without a handle
            // reports no SelectedNode. Taken out of the form, the tree keeps its handle and the
            // selection the caller reads.
            Controls.Remove(TVDocCatalog);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
