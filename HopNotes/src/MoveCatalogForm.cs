using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Exceptions;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class MoveCatalogForm : Form
    {
        /// <summary>
        /// The caller sets these before showing the dialog, in any order: the tree is built in
        /// Load. "N" stands for the top level, in CurParentID as in NewParentID, which holds the
        /// new parent after a Yes result.
        /// </summary>
        public CatalogDao.CatalogType CatalogType;
        public string CurCatalogID;
        public string CurParentID;
        public string NewParentID;

        public MoveCatalogForm()
        {
            InitializeComponent();

            // set form style
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // UI String
            this.Text = Shell.UI_String.DLG_TITLE_MOVECATALOG;
            lblDestinationCatalog.Text = Shell.UI_String.LBL_MOVETASKCATALOG_FORM_DESTINATIONCATALOG_TEXT;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        /// <summary>
        /// Node Name holds the catalog ID and ImageKey its icon, as in the main window, whose
        /// ImageList the caller gives TVCatalog.
        /// </summary>
        private void AddChildrenCatalog(TreeNode parentNode, CatalogDao daoCat)
        {
            foreach (DataRow dr in daoCat.GetChildrenCatalog(parentNode.Name, CatalogType).Rows)
            {
                TreeNode tn = new TreeNode(dr["TITLE"].ToString())
                {
                    Name = dr["ID"].ToString(),
                    ImageKey = dr["ICON"].ToString(),
                    SelectedImageKey = dr["ICON"].ToString(),
                };
                // The catalog being moved is highlighted, as MoveItemForm marks the current one.
                if (tn.Name == CurCatalogID) tn.BackColor = Color.Yellow;
                AddChildrenCatalog(tn, daoCat);
                parentNode.Nodes.Add(tn);
            }
        }

        private void MoveCatalogForm_Load(object sender, EventArgs e)
        {
            TVCatalog.BeginUpdate();
            // The top level is a target of its own; its children are the root catalogs.
            TreeNode rootNode = new TreeNode(Shell.UI_String.TVN_MOVECATALOG_FORM_ROOT_TEXT) { Name = "N" };
            AddChildrenCatalog(rootNode, new CatalogDao());
            TVCatalog.Nodes.Add(rootNode);
            rootNode.Expand();
            TVCatalog.EndUpdate();
            TVCatalog.SelectedNode = rootNode;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (TVCatalog.SelectedNode == null)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            string newParentID = TVCatalog.SelectedNode.Name;
            if (newParentID == CurParentID)
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_MOVEITEM_CHOOSE_DIFFERENT_CATALOG, AppInfo.AssemblyTitle);
                return;
            }
            try
            {
                // Refuses the catalog itself and its sub-catalogs as the new parent.
                new CatalogDao().MoveCatalog(CurCatalogID, newParentID);
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
                return;
            }

            NewParentID = newParentID;
            // Yes tells the caller the catalog has moved; it only moves the node in its tree.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
