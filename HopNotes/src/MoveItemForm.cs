/*
 * Shows a modal picker where the user chooses a destination catalog for a document or a task. The
 * caller sets CatalogType and CurCatalogID before showing the form. On load, the tree is filled
 * from CatalogDao: first the root catalogs, then each branch through RefreshChildrenCatalog, so
 * the whole hierarchy is built up front. Each node's Name holds its catalog ID, and the node
 * matching CurCatalogID is painted yellow. OK copies the selected node's ID into RetCatalogID and
 * closes with DialogResult.OK, unless that ID is the current catalog, in which case a warning is
 * shown and the dialog stays open.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

using HopNotes.Dao;

namespace HopNotes
{
    public partial class MoveItemForm : Form
    {
        /// <summary>
        /// Chooses which catalog tree is loaded, which icons are used and which window title is
        /// shown, so it must be set before the form loads. Any value other than DOCUMENT or TASK
        /// leaves the tree empty and gets the task title.
        /// </summary>
        public CatalogDao.CatalogType CatalogType;
        /// <summary>
        /// ID of the catalog the item is in now; its node is highlighted, and choosing it again is
        /// refused.
        /// </summary>
        public String CurCatalogID;
        /// <summary>
        /// Set from the selected node's Name when OK is pressed. After a refused choice it can
        /// still hold the current catalog ID, so read it only when DialogResult is OK.
        /// </summary>
        public String RetCatalogID;

        public MoveItemForm()
        {
            InitializeComponent();
            
            // set form style            
            Utils.CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(),AppConfig.UI.GetFontSize());

            // UI String
            lblDestinationCatalog.Text = Shell.UI_String.LBL_MOVETASKCATALOG_FORM_DESTINATIONCATALOG_TEXT;
            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
            btnOK.Text = Shell.UI_String.BTN_OK_TEXT;

            // icons
            ImageList userIconList = Shell.UserIcons.GetImageList();
            // Copies the four catalog icons from the shared user icon list into IL_16, each under
            // its key's string form, because every node's ImageKey, StateImageKey and
            // SelectedImageKey refer to the icons by that string.
            IL_16.Images.Add(Shell.UserIcons.KEY_DOC_ROOT_CATALOG.ToString(), userIconList.Images[Shell.UserIcons.KEY_DOC_ROOT_CATALOG]);
            IL_16.Images.Add(Shell.UserIcons.KEY_DOC_CHILD_CATALOG.ToString(), userIconList.Images[Shell.UserIcons.KEY_DOC_CHILD_CATALOG]);
            IL_16.Images.Add(Shell.UserIcons.KEY_TASK_ROOT_CATALOG.ToString(), userIconList.Images[Shell.UserIcons.KEY_TASK_ROOT_CATALOG]);
            IL_16.Images.Add(Shell.UserIcons.KEY_TASK_CHILD_CATALOG.ToString(), userIconList.Images[Shell.UserIcons.KEY_TASK_CHILD_CATALOG]);
        }

        /// <summary>
        /// Builds a top-level document catalog node. The text is the title, Name carries the ID
        /// that btnOK_Click later returns, and all three image keys use the root icon.
        /// </summary>
        private TreeNode CreateDocCatalogNode(String title, String id) 
        {
            TreeNode tn = new TreeNode(title)
            {
                Name = id,
                ImageKey = Shell.UserIcons.KEY_DOC_ROOT_CATALOG.ToString(),
                StateImageKey = Shell.UserIcons.KEY_DOC_ROOT_CATALOG.ToString(),
                SelectedImageKey = Shell.UserIcons.KEY_DOC_ROOT_CATALOG.ToString(),
            };
            if (tn.Name == CurCatalogID) tn.BackColor = Color.Yellow;
            return tn;
        }

        /// <summary>
        /// Same as CreateDocCatalogNode but with the task root icon; child nodes get the child icon
        /// in RefreshChildrenCatalog instead.
        /// </summary>
        private TreeNode CreateTaskCatalogNode(String title, String id) 
        {
            TreeNode tn = new TreeNode(title)
            {
                Name = id,
                ImageKey = Shell.UserIcons.KEY_TASK_ROOT_CATALOG.ToString(),
                StateImageKey = Shell.UserIcons.KEY_TASK_ROOT_CATALOG.ToString(),
                SelectedImageKey = Shell.UserIcons.KEY_TASK_ROOT_CATALOG.ToString(),
            };
            if (tn.Name == CurCatalogID) tn.BackColor = Color.Yellow;
            return tn;
        }

        /// <summary>
        /// Fills tv with the root catalogs of the given type, each with its full subtree already
        /// attached. BeginUpdate and EndUpdate wrap the whole load so the control redraws once at
        /// the end. tv.Nodes is not cleared here, so the tree is expected to be empty beforehand.
        /// </summary>
        private void RefreshCatalogTree(TreeView tv, CatalogDao.CatalogType catalogType) 
        {
            if (catalogType == CatalogDao.CatalogType.DOCUMENT)
            {
                tv.BeginUpdate();

                CatalogDao daoCat = new CatalogDao();
                DataTable dt = daoCat.GetRootCatalogList(catalogType);
                foreach (DataRow dr in dt.Rows)
                {
                    // The subtree is built completely before the root is added to the tree.
                    TreeNode tn = CreateDocCatalogNode(dr["TITLE"].ToString(), dr["ID"].ToString());
                    RefreshChildrenCatalog(tn, catalogType);
                    tv.Nodes.Add(tn);
                }
                tv.EndUpdate();
            }
            else if (catalogType == CatalogDao.CatalogType.TASK)
            {
                tv.BeginUpdate();

                CatalogDao daoCat = new CatalogDao();
                DataTable dt = daoCat.GetRootCatalogList(catalogType);
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode tn = CreateTaskCatalogNode(dr["TITLE"].ToString(), dr["ID"].ToString());
                    RefreshChildrenCatalog(tn, catalogType);
                    tv.Nodes.Add(tn);
                }
                tv.EndUpdate();
            }
        }

        /// <summary>
        /// Replaces parentNode's children with the catalogs GetChildrenCatalog returns for its ID,
        /// recursing depth-first so the entire branch loads eagerly. One child query runs per node,
        /// leaves included, so a tree of 50 catalogs issues 50 child queries plus the one root
        /// query.
        /// </summary>
        private void RefreshChildrenCatalog(TreeNode parentNode, CatalogDao.CatalogType catalogType)
        {
            if (catalogType == CatalogDao.CatalogType.DOCUMENT)
            {
                parentNode.Nodes.Clear();

                CatalogDao daoCat = new CatalogDao();
                DataTable dt = daoCat.GetChildrenCatalog(parentNode.Name, CatalogDao.CatalogType.DOCUMENT);
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode tn = new TreeNode(dr["TITLE"].ToString())
                    {
                        ImageKey = Shell.UserIcons.KEY_DOC_CHILD_CATALOG.ToString(),
                        StateImageKey = Shell.UserIcons.KEY_DOC_CHILD_CATALOG.ToString(),
                        SelectedImageKey = Shell.UserIcons.KEY_DOC_CHILD_CATALOG.ToString(),
                        Name = dr["ID"].ToString(),
                    };
                    // The highlight applies at any depth, so the current catalog is marked
                    // wherever it sits.
                    if (tn.Name == CurCatalogID) tn.BackColor = Color.Yellow;

                    // Recursion stops when a catalog has no child rows, so the depth of the stored
                    // hierarchy sets the recursion depth.
                    RefreshChildrenCatalog(tn, catalogType);

                    parentNode.Nodes.Add(tn);
                }
            }
            else if (catalogType == CatalogDao.CatalogType.TASK)
            {
                parentNode.Nodes.Clear();

                CatalogDao daoCat = new CatalogDao();
                DataTable dt = daoCat.GetChildrenCatalog(parentNode.Name, CatalogDao.CatalogType.TASK);
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode tn = new TreeNode(dr["TITLE"].ToString())
                    {
                        ImageKey = Shell.UserIcons.KEY_TASK_CHILD_CATALOG.ToString(),
                        StateImageKey = Shell.UserIcons.KEY_TASK_CHILD_CATALOG.ToString(),
                        SelectedImageKey = Shell.UserIcons.KEY_TASK_CHILD_CATALOG.ToString(),
                        Name = dr["ID"].ToString(),
                    };
                    if (tn.Name == CurCatalogID) tn.BackColor = Color.Yellow;

                    RefreshChildrenCatalog(tn, catalogType);

                    parentNode.Nodes.Add(tn);
                }
            }
        }

        /// <summary>
        /// Sets Cancel explicitly, matching the button's DialogResult and the form's CancelButton,
        /// so Escape and a click give the same result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void MoveItemForm_Load(object sender, EventArgs e)
        {
            if (CatalogType == CatalogDao.CatalogType.DOCUMENT) this.Text = Shell.UI_String.DLG_TITLE_MOVEDOC;
            else this.Text =  Shell.UI_String.DLG_TITLE_MOVETASK;

            // After a fresh load, TopNode is the first root, and preselecting it lets OK work
            // without a click. An empty tree leaves nothing selected.
            RefreshCatalogTree(TVCatalog, CatalogType);
            if (TVCatalog.TopNode != null) TVCatalog.SelectedNode = TVCatalog.TopNode;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {            
            // With no selection, the dialog closes as Cancel.
            if (TVCatalog.SelectedNode != null)
            {
                RetCatalogID = TVCatalog.SelectedNode.Name;
                // Check input
                if (CurCatalogID == RetCatalogID)
                {
                    MessageBox.Show(this, Shell.UI_String.MSG_WARN_MOVEITEM_CHOOSE_DIFFERENT_CATALOG, AppInfo.AssemblyTitle);
                    return;
                }
                
                this.DialogResult = DialogResult.OK;                
            }
            else this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
