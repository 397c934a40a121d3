using System;
using System.Data;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class InsertItemLinkForm : Form
    {
        /// <summary>
        /// 0 links documents, 1 links tasks. The caller fills tvCatalog with the matching catalog
        /// tree and, after OK, links the checked items of lvItems (Text the title or name, Name
        /// the ID).
        /// </summary>
        public int ItemType = 0;

        public InsertItemLinkForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            lblItems.Text = Shell.UI_String.LBL_INSERTITEMLINK_FORM_ITEMS_TEXT;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        private void InsertItemLinkForm_Load(object sender, EventArgs e)
        {
            if (ItemType == 1) this.Text = Shell.UI_String.DLG_TITLE_INSERT_TASK_LINK;
            else this.Text = Shell.UI_String.DLG_TITLE_INSERT_DOCUMENT_LINK;
        }

        /// <summary>
        /// Lists the items of the selected catalog (node Name = catalog ID).
        /// </summary>
        private void tvCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            lvItems.BeginUpdate();
            lvItems.Items.Clear();
            if (ItemType == 1)
            {
                DataTable dt = new TaskDao().QueryListByConditions(e.Node.Name, null, null, null, null, -1, -1, null, null, null, null, null);
                foreach (DataRow row in dt.Rows)
                {
                    lvItems.Items.Add(row["ID"].ToString(), row["NAME"].ToString(), -1);
                }
            }
            else
            {
                DataTable dt = new DocDao().QueryListByConditions(e.Node.Name, null, null, null, null, null, null, null);
                foreach (DataRow row in dt.Rows)
                {
                    lvItems.Items.Add(row["ID"].ToString(), row["TITLE"].ToString(), -1);
                }
            }
            lvItems.EndUpdate();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The form writes nothing; the caller inserts a link for each checked item.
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
