using System;
using System.IO;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class AddDocForm : Form
    {
        /// <summary>
        /// True creates a document in the catalog given to setCatalogID. False edits the document
        /// DocumentID, whose title and kind Init passes in.
        /// </summary>
        public bool OnlyCreate = true;
        /// <summary>
        /// Set by the caller when editing; after a Yes result of a create it holds the new ID.
        /// </summary>
        public string DocumentID = null;

        private string catalogID = null;
        private string title = "";
        private int crmd = 0;

        public void setCatalogID(string id)
        {
            catalogID = id;
        }

        /// <summary>
        /// This must be called before the form loads, because Load copies these values into the
        /// controls.
        /// </summary>
        public void Init(string title, int crmd)
        {
            this.title = title;
            this.crmd = crmd;
        }

        public AddDocForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            lblTitle.Text = Shell.UI_String.LBL_NEWCATALOG_FORM_TITLE_TEXT;
            lblCreateMode.Text = Shell.UI_String.LBL_ADDDOC_FORM_CREATEMODE_TEXT;
            lblFile.Text = Shell.UI_String.LBL_ADDDOC_FORM_FILE_TEXT;
            btnBrowse.Text = Shell.UI_String.BTN_ADDDOC_FORM_BROWSE_TEXT;
            chkOpenAfterCreates.Text = Shell.UI_String.CHK_ADDDOC_FORM_OPEN_AFTER_SAVING;
            btnClose.Text = Shell.UI_String.BTN_CANCEL_TEXT;

            // The position in the list is the CRMD value.
            for (int i = 0; i <= 3; i++)
            {
                cmbCreateMode.Items.Add(DocDao.GetCRMDName(i));
            }
            cmbCreateMode.SelectedIndex = 0;
        }

        private void AddDocForm_Load(object sender, EventArgs e)
        {
            if (!OnlyCreate)
            {
                txtTitle.Text = title;
                cmbCreateMode.SelectedIndex = crmd;
                // The kind of a document stays; an attached file may be replaced by another.
                cmbCreateMode.Enabled = false;
            }
        }

        private void cmbCreateMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtFilePath.Enabled = cmbCreateMode.SelectedIndex > 0;
            btnBrowse.Enabled = cmbCreateMode.SelectedIndex > 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openDlg.Title = Shell.UI_String.TXT_OPENDIALOG_SELECTFILE_TITLE;
            openDlg.FileName = "";
            if (cmbCreateMode.SelectedIndex == 2) openDlg.Filter = Shell.UI_String.FLR_COMMON_IMAGE;
            else if (cmbCreateMode.SelectedIndex == 3) openDlg.Filter = Shell.UI_String.FLR_ADDDOC_AUDIO;
            else openDlg.Filter = Shell.UI_String.FLR_ADDDOC_ALL_FILES;
            if (openDlg.ShowDialog(this) == DialogResult.OK)
            {
                txtFilePath.Text = openDlg.FileName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string newTitle = txtTitle.Text.Trim();
            if (newTitle == "")
            {
                MessageBox.Show(this, Shell.UI_String.MSG_INFO_ADDDOC_TITLE_NOT_EMPTY, AppInfo.AssemblyTitle);
                return;
            }

            int newCrmd = cmbCreateMode.SelectedIndex;
            string path = txtFilePath.Text.Trim();
            string type = "";
            byte[] data = null;
            // A new external document needs its file; an edited one keeps its file unless another
            // is chosen.
            if (newCrmd > 0 && (OnlyCreate || path != ""))
            {
                if (!File.Exists(path))
                {
                    MessageBox.Show(this, Shell.UI_String.MSG_WARN_ADDDOC_FILE_NOT_FOUND, AppInfo.AssemblyTitle);
                    return;
                }
                // The setting reads like "20 MB".
                string maxSize = AppConfig.Document.GetExternalFileMaxSize();
                if (new FileInfo(path).Length > Convert.ToInt64(maxSize.Split(' ')[0]) * 1024 * 1024)
                {
                    MessageBox.Show(this, String.Format(Shell.UI_String.MSG_WARN_ADDDOC_FILE_TOO_LARGE, maxSize), AppInfo.AssemblyTitle);
                    return;
                }
                data = File.ReadAllBytes(path);
                // The extension keeps its dot, because the document is opened as title + TYPE.
                type = Path.GetExtension(path);
            }

            DocDao dao = new DocDao();
            if (OnlyCreate)
            {
                DocumentID = dao.AddDoc(catalogID, newTitle, newCrmd, type, data);
            }
            else
            {
                dao.UpdateDocTitle(DocumentID, newTitle);
                if (data != null) dao.UpdateDoc(DocumentID, newCrmd, type, data);
            }

            // Yes tells the caller the document is stored; it only reloads it.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
    }
}
