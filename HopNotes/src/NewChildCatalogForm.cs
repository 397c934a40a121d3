/*
 * Dialog that adds a child catalog under a given parent, or edits an existing catalog when
 * OnlyCreate is false. The caller passes the parent's ID and title through SetParentCatalogInfo
 * and sets CatalogType and the mode before showing it. Load shows the parent title and picks the
 * button caption. Saving validates the title, calls CatalogDao, and returns DialogResult.Yes with
 * the new ID, title and icon in public fields. The owner-drawn combo pairs each icon key with the
 * image at its index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HopNotes.Exceptions;
using HopNotes.Dao;
using AppConfig = HopNotes.AppConfig;
using HopNotes.Components;
using static HopNotes.Dao.CatalogDao;
using HopNotes.Utils;

namespace HopNotes
{
    public partial class NewChildCatalogForm : Form
    {
        /// <summary>
        /// Passed to AddChildCatalog; if the caller never sets it, the enum's default value is
        /// used.
        /// </summary>
        public CatalogType CatalogType;

        public NewChildCatalogForm()
        {
            InitializeComponent();

            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // Shell strings replace the designer's caption text, so the form follows the UI
            // language.
            lblParentCatalogName.Text = Shell.UI_String.LBL_NEWCHILDCATALOG_FORM_PARENT_TEXT;
            lblCatalogTitle.Text = Shell.UI_String.LBL_NEWCATALOG_FORM_TITLE_TEXT;
            lblDescription.Text = Shell.UI_String.LBL_NEWCATALOG_FORM_DESCRIPTION_TEXT;
            btnClose.Text = Shell.UI_String.BTN_CANCEL_TEXT;

            // 图标设置
            var imageList = Shell.UserIcons.GetImageList();
            var iconList = AppConfig.Tools.Icons.GetIconList();
            // Item order decides which image is drawn, since drawing uses the item index as the
            // image index.
            foreach (var key in iconList.Keys)
            {
                cmbIcons.Items.Add(key);
            }
        }

        private string PID = "";
        private string PTitle = "";
        /// <summary>
        /// Must be called before the dialog is shown: Load copies PTitle into txtParent, and save
        /// passes PID as the parent. If it is never called, both stay empty strings.
        /// </summary>
        public void SetParentCatalogInfo(string pid, string title)
        {
            PID = pid;
            PTitle = title;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        public string OldCatalogID = "";
        /// <summary>
        /// Defaults to create mode; with false, OldCatalogID must name the catalog to update.
        /// </summary>
        public bool OnlyCreate = true;

        public string NewCatalogID = null;
        public string NewCatalogTitle = null;
        public string NewIcon = null;
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // A title that is empty after trimming is refused and the dialog stays open.
            if (txtTitle.Text.Trim() == "")
            {
                MessageBox.Show(this, Shell.UI_String.MSG_INFO_NEWCATALOG_TITLE_NOT_EMPTY, AppInfo.AssemblyTitle);
                return;
            }

            try
            {
                var dao = new CatalogDao();
                // SelectedItem is null when no icon is picked, and Convert.ToInt32 then yields 0.
                NewIcon = (string)cmbIcons.SelectedItem;
                NewCatalogTitle = txtTitle.Text.Trim();

                if (OnlyCreate)
                    NewCatalogID = dao.AddChildCatalog(CatalogType, PID, NewCatalogTitle, txtDesc.Text.Trim(), Convert.ToInt32(NewIcon));
                else
                    dao.ModifyCatalog(OldCatalogID, NewCatalogTitle, txtDesc.Text.Trim(), Convert.ToInt32(NewIcon));
            }
            catch (UserException ex)
            {
                // Only UserException is caught here; its message is shown and no result is
                // returned.
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
                return;
            }
            // The caller treats Yes as a completed save and reads NewCatalogID, which stays null
            // after a modify.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void NewChildCatalogForm_Load(object sender, EventArgs e)
        {
            txtParent.Text = PTitle;
            // Done at Load because OnlyCreate is set by the caller after construction.
            if (OnlyCreate) btnSave.Text = Shell.UI_String.BTN_CREATE_TEXT; else btnSave.Text = Shell.UI_String.BTN_SAVE_TEXT;
        }

        private void cmbIcons_DrawItem(object sender, DrawItemEventArgs e)
        {
            var imageList = Shell.UserIcons.GetImageList();
            Rectangle bounds = e.Bounds;
            Size iconSize = imageList.ImageSize;
            Font font = Shell.SysDefaultFont;
            if (e.Index >= 0)
            {
                string iconID = (string)cmbIcons.Items[e.Index];
                // An item drawn in the exact NoAccelerator|NoFocusRect state is plain white; every
                // other state is highlighted light blue.
                if ((e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect)))
                {
                    e.Graphics.FillRectangle(Brushes.White, bounds);
                    // The image sits one pixel below the item's top, and the key text starts one
                    // icon width to the right.
                    imageList.Draw(e.Graphics, bounds.Left, bounds.Top + 1, e.Index);
                    e.Graphics.DrawString(iconID, font, Brushes.Black, bounds.Left + iconSize.Width, bounds.Top);
                    e.DrawFocusRectangle();
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(204, 232, 255)))
                        e.Graphics.FillRectangle(brush, bounds);
                    imageList.Draw(e.Graphics, bounds.Left, bounds.Top + 1, e.Index);
                    e.Graphics.DrawString(iconID, font, Brushes.Black, bounds.Left + iconSize.Width, bounds.Top);
                    e.DrawFocusRectangle();
                }
            }
        }
    }
}
