/*
 * Handles the main window's edit, format, view, database, catalog, help and export commands. Most
 * editor commands first ask GetFocusedRichTextBox for the active editor and do nothing when it
 * returns null. Font size and font family changes take one of two paths. When the selection has a
 * single font, it is replaced in one step. When the selection mixes fonts, its RTF is copied into
 * a scratch box, restyled one character at a time and pasted back over the same range, which is
 * then reselected. Database commands connect first, then update AppConfig, the interface and the
 * reminder watcher, and catalog moves re-parent a clone of the selected tree node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HopNotes.Components;
using Newtonsoft.Json;

namespace HopNotes
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Pastes into the focused editor; with no focused editor the menu item does nothing.
        /// </summary>
        private void MI_Paste_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rbox = GetFocusedRichTextBox();
            if (rbox != null)
                rbox.Paste();
        }

        /// <summary>
        /// Deletes by replacing the selected text with an empty string, so a bare caret with
        /// nothing selected changes nothing.
        /// </summary>
        private void MI_Delete_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rbox = GetFocusedRichTextBox();
            if (rbox != null)
            {
                string s = rbox.SelectedText;
                if (s.Length > 0)
                    rbox.SelectedText = "";
            }
        }

        /// <summary>
        /// Selects the whole content of the focused editor, if there is one.
        /// </summary>
        private void MI_SelectAll_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rbox = GetFocusedRichTextBox();
            if (rbox != null)
                rbox.SelectAll();
        }

        /// <summary>
        /// Undo runs only when CanUndo reports something to undo, so a click with an empty history
        /// does nothing.
        /// </summary>
        private void PM_Editor_Undo_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                if (rtbox.CanUndo)
                    rtbox.Undo();
            }
        }

        /// <summary>
        /// Mirrors the undo handler: Redo is called only when CanRedo is true.
        /// </summary>
        private void PM_Editor_Redo_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                if (rtbox.CanRedo)
                    rtbox.Redo();
            }
        }

        /// <summary>
        /// The editor's popup Save goes through btnSaveContent_Click, so choosing what to save from
        /// the editor's name happens in one place.
        /// </summary>
        private void PM_Editor_Save_Click(object sender, EventArgs e)
        {
            btnSaveContent_Click(sender, e);
        }

        /// <summary>
        /// Upper-cases the selection in place and then collapses the caret, doing nothing when the
        /// selection is empty.
        /// </summary>
        private void MainMI_Uppercase_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                int selectionlength = rtbox.SelectionLength;
                if (selectionlength > 0)
                {
                    // pos comes from IndexOf on the whole text before the replacement, so it is
                    // the first place the selected string occurs anywhere in the box. After the
                    // replacement the caret is collapsed there. A result of -1 leaves the caret
                    // where the replacement put it.
                    int pos = rtbox.Text.IndexOf(rtbox.SelectedText);
                    rtbox.SelectedText = rtbox.SelectedText.ToUpper();
                    if (pos >= 0)
                        rtbox.Select(pos, 0);
                }
            }
        }

        /// <summary>
        /// Works like the upper-case handler, but uses ToLower; the selection length and the caret
        /// rules are the same.
        /// </summary>
        private void MainMI_Lowercase_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                int selectionlength = rtbox.SelectionLength;
                if (selectionlength > 0)
                {
                    int pos = rtbox.Text.IndexOf(rtbox.SelectedText);
                    rtbox.SelectedText = rtbox.SelectedText.ToLower();
                    if (pos >= 0)
                        rtbox.Select(pos, 0);
                }
            }
        }

        /// <summary>
        /// Replaces the selection with what Utils.StrUtil.BASE64Encode returns for it, then places
        /// the caret as the case handlers do.
        /// </summary>
        private void MainMI_Base64Encode_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                int selectionlength = rtbox.SelectionLength;
                if (selectionlength > 0)
                {
                    int pos = rtbox.Text.IndexOf(rtbox.SelectedText);
                    // The replacement text can differ in length from the selection, so later text
                    // shifts. pos is still the first occurrence of the original string, not an
                    // offset into the new text.
                    rtbox.SelectedText = Utils.StrUtil.BASE64Encode(rtbox.SelectedText);
                    if (pos >= 0)
                        rtbox.Select(pos, 0);
                }
            }
        }

        /// <summary>
        /// Replaces the selection with what Utils.StrUtil.BASE64Decode returns for it, using the
        /// same caret handling as the encode handler.
        /// </summary>
        private void MainMI_Base64Decode_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                int selectionlength = rtbox.SelectionLength;
                if (selectionlength > 0)
                {
                    int pos = rtbox.Text.IndexOf(rtbox.SelectedText);
                    rtbox.SelectedText = Utils.StrUtil.BASE64Decode(rtbox.SelectedText);
                    if (pos >= 0)
                        rtbox.Select(pos, 0);
                }
            }
        }

        /// <summary>
        /// Replaces the selected text with the string Utils.StrUtil.MD5 returns for it, then
        /// collapses the caret at the first occurrence found before the change.
        /// </summary>
        private void MainMI_MD5_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                int selectionlength = rtbox.SelectionLength;
                if (selectionlength > 0)
                {
                    int pos = rtbox.Text.IndexOf(rtbox.SelectedText);
                    rtbox.SelectedText = Utils.StrUtil.MD5(rtbox.SelectedText);
                    if (pos >= 0)
                        rtbox.Select(pos, 0);
                }
            }
        }

        /// <summary>
        /// Bold, italic and underline pass the focused editor to the RichText_Bold, RichText_Italic
        /// and RichText_Underline helpers; without a focused editor nothing happens.
        /// </summary>
        private void btnBold_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                RichText_Bold(rtbox);
            }
        }

        private void btnItalic_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                RichText_Italic(rtbox);
            }
        }

        private void btnUnderline_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                RichText_Underline(rtbox);
            }
        }

        /// <summary>
        /// Steps the selection's font size up to the next entry of Shell.GetFontSizeList(), and
        /// also shows the new size in CmbFontSize on the single-font path.
        /// </summary>
        private void btnIncreaseFontSize_Click(object sender, EventArgs e)
        {
            object[] fontsizelist = Shell.GetFontSizeList();
            RichTextBox frtbox = GetFocusedRichTextBox();
            if (frtbox != null)
            {
                Font SelectionF = frtbox.SelectionFont;
                // The first list entry is taken as the minimum and the last as the maximum. Each
                // entry goes through ToString and float.Parse. The stepping loops rely on the
                // entries rising in order.
                float minSize = float.Parse(fontsizelist[0].ToString());
                float maxSize = float.Parse(fontsizelist[fontsizelist.Length - 1].ToString());
                // RichTextBox.SelectionFont is null when the selection spans more than one font. A
                // non-null font therefore means one size covers the whole selection, and it can be
                // replaced in one assignment that keeps the family.
                if (SelectionF != null)
                {
                    // Worked example with a list 8, 9, 10, 12 … 72: a 6-point selection becomes 8.
                    // A 72- or 80-point selection grows by 8, to 80 or 88. Sizes in between move
                    // to the next larger entry.
                    if (SelectionF.SizeInPoints < minSize)
                    {
                        frtbox.SelectionFont = new Font(SelectionF.FontFamily, minSize, System.Drawing.GraphicsUnit.Point);
                        CmbFontSize.Text = Convert.ToString(minSize);
                    }
                    else if (SelectionF.SizeInPoints >= maxSize)
                    {
                        frtbox.SelectionFont = new Font(SelectionF.FontFamily, SelectionF.SizeInPoints + 8, System.Drawing.GraphicsUnit.Point);
                        CmbFontSize.Text = Convert.ToString(SelectionF.SizeInPoints + 8);
                    }
                    else
                    {
                        // Looks for the pair with list[i] <= size < list[i+1] and takes list[i+1],
                        // so with the example list both 10 and 11 become 12. Here size is at least
                        // the minimum and below the maximum, so with a rising list a pair is
                        // found.
                        for (int i = 0; i < fontsizelist.Length - 1; i++)
                        {
                            float fFontSize = float.Parse(fontsizelist[i].ToString());
                            float fLargerFontSize = float.Parse(fontsizelist[i + 1].ToString());
                            if (SelectionF.SizeInPoints >= fFontSize && SelectionF.SizeInPoints < fLargerFontSize)
                            {
                                frtbox.SelectionFont = new Font(SelectionF.FontFamily, fLargerFontSize, System.Drawing.GraphicsUnit.Point);
                                CmbFontSize.Text = Convert.ToString(fLargerFontSize);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Mixed-font path: with no selected text there is nothing to restyle.
                    if (frtbox.SelectedText.Length <= 0)
                        return;
                    // The start is saved so that the same range can be reselected after
                    // SelectedRtf replaces it.
                    int pos = frtbox.SelectionStart;
                    RichTextBox scratchBox = RetrieveRichTextBox();
                    // The scratch box's Rtf is overwritten with only the selected RTF, so each
                    // character keeps its own font and the scratch indices 0 to length-1 match the
                    // selection.
                    scratchBox.Rtf = frtbox.SelectedRtf;
                    Font sf = null;
                    float charSize = 0; int length = frtbox.SelectionLength;
                    // The scratch box holds only the selection, so indices 0..length-1 cover
                    // exactly the selected characters, and each one gets its next size.
                    for (int i = 0; i < length; i++)
                    {
                        // Selecting one character gives a single font, so SelectionFont is
                        // available per character. Each character then gets the same
                        // min/max/next-entry rule as the single-font branch, keeping its own
                        // family.
                        scratchBox.Select(i, 1);
                        sf = scratchBox.SelectionFont;
                        charSize = sf.SizeInPoints;
                        if (sf != null)
                        {
                            if (charSize < minSize)
                            {
                                scratchBox.SelectionFont = new Font(sf.FontFamily, minSize, System.Drawing.GraphicsUnit.Point);
                                continue;
                            }
                            else if (charSize >= maxSize)
                            {
                                scratchBox.SelectionFont = new Font(sf.FontFamily, charSize + 8, System.Drawing.GraphicsUnit.Point);
                                continue;
                            }
                            else
                            {
                                for (int j = 0; j < fontsizelist.Length - 1; j++)
                                {
                                    float fFontSize = float.Parse(fontsizelist[j].ToString());
                                    float fLargerFontSize = float.Parse(fontsizelist[j + 1].ToString());
                                    if (charSize >= fFontSize && charSize < fLargerFontSize)
                                    {
                                        scratchBox.SelectionFont = new Font(sf.FontFamily, fLargerFontSize, System.Drawing.GraphicsUnit.Point);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // After restyling, the whole scratch content replaces the editor's selection.
                    // Only formatting changed, so reselecting pos with the old length covers the
                    // same characters.
                    scratchBox.Select(0, length);
                    frtbox.SelectedRtf = scratchBox.SelectedRtf;
                    frtbox.Select(pos, length);
                }
            }
        }

        /// <summary>
        /// Steps the selection's font size down to the previous list entry, mirroring the increase
        /// handler's two paths.
        /// </summary>
        private void btnDecreaseFontSize_Click(object sender, EventArgs e)
        {
            object[] fontsizelist = Shell.GetFontSizeList();
            RichTextBox frtbox = GetFocusedRichTextBox();
            if (frtbox != null)
            {
                Font fnt = frtbox.SelectionFont;
                float minSize = float.Parse(fontsizelist[0].ToString());
                float maxSize = float.Parse(fontsizelist[fontsizelist.Length - 1].ToString());
                // 1 is the lowest size this handler produces, at or below the minimum.
                float fLoweringSize = 1;
                if (fnt != null)
                {
                    // Worked example with a list starting at 8 and ending at 72: 8 becomes 6 and 7
                    // becomes 5, 2.5 and 1 both become 1, and 80 drops to 72. Increase uses >= on
                    // the lower entry while decrease uses >, so a size equal to an entry always
                    // moves to a neighbour.
                    if (fnt.SizeInPoints <= minSize)
                    {
                        fLoweringSize = fnt.SizeInPoints - 2 < 1 ? 1 : (fnt.SizeInPoints - 2);
                        frtbox.SelectionFont = new Font(fnt.FontFamily, fLoweringSize, System.Drawing.GraphicsUnit.Point);
                        CmbFontSize.Text = Convert.ToString(fLoweringSize);
                    }
                    else if (fnt.SizeInPoints > maxSize)
                    {
                        frtbox.SelectionFont = new Font(fnt.FontFamily, maxSize, System.Drawing.GraphicsUnit.Point);
                        CmbFontSize.Text = Convert.ToString(maxSize);
                    }
                    else
                    {
                        // Looks for the pair with list[i] < size <= list[i+1] and takes list[i],
                        // so with 8, 9, 10, 12 both 12 and 11 become 10.
                        for (int i = 0; i < fontsizelist.Length - 1; i++)
                        {
                            float fFontSize = float.Parse(fontsizelist[i].ToString());
                            float fLargerFontSize = float.Parse(fontsizelist[i + 1].ToString());
                            if (fnt.SizeInPoints > fFontSize && fnt.SizeInPoints <= fLargerFontSize)
                            {
                                frtbox.SelectionFont = new Font(fnt.FontFamily, fFontSize, System.Drawing.GraphicsUnit.Point);
                                CmbFontSize.Text = Convert.ToString(fFontSize);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Mixed-font path: the selection goes through the scratch box, as in the
                    // increase handler.
                    if (frtbox.SelectedText.Length <= 0)
                        return;
                    int pos = frtbox.SelectionStart;
                    RichTextBox scratchBox = RetrieveRichTextBox();
                    scratchBox.Rtf = frtbox.SelectedRtf;
                    Font sf = null;
                    float charSize = 0; int length = frtbox.SelectionLength;
                    // Each character is lowered by the same rules as a single-font selection,
                    // keeping its family.
                    for (int i = 0; i < length; i++)
                    {
                        scratchBox.Select(i, 1);
                        sf = scratchBox.SelectionFont;
                        charSize = sf.SizeInPoints;
                        if (sf != null)
                        {
                            if (charSize <= minSize)
                            {
                                fLoweringSize = charSize - 2 < 1 ? 1 : (charSize - 2);
                                scratchBox.SelectionFont = new Font(sf.FontFamily, fLoweringSize, System.Drawing.GraphicsUnit.Point);
                                continue;
                            }
                            else if (charSize > maxSize)
                            {
                                scratchBox.SelectionFont = new Font(sf.FontFamily, maxSize, System.Drawing.GraphicsUnit.Point);
                                continue;
                            }
                            else
                            {
                                for (int j = 0; j < fontsizelist.Length - 1; j++)
                                {
                                    float fFontSize = float.Parse(fontsizelist[j].ToString());
                                    float fLargerFontSize = float.Parse(fontsizelist[j + 1].ToString());
                                    if (charSize > fFontSize && charSize <= fLargerFontSize)
                                    {
                                        scratchBox.SelectionFont = new Font(sf.FontFamily, fFontSize, System.Drawing.GraphicsUnit.Point);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Pastes the restyled RTF back over the selection and reselects the original
                    // range.
                    scratchBox.Select(0, length);
                    frtbox.SelectedRtf = scratchBox.SelectedRtf;
                    frtbox.Select(pos, length);
                }
            }
        }

        private void btnToggleBullets_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                // Each click switches the bullets of the selection on or off.
                rtbox.SelectionBullet = !rtbox.SelectionBullet;
            }
        }

        /// <summary>
        /// SelectionIndent is in pixels. Decrease and increase use the same 20-pixel step, so one
        /// click of each cancels out unless a bound of the control is reached.
        /// </summary>
        private void btnDecreaseIndentation_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                rtbox.SelectionIndent -= 20;
            }
        }

        private void btnIncreaseIndentation_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
                rtbox.SelectionIndent += 20;
        }

        /// <summary>
        /// Alignment changes only when SelectionFont is non-null, so a selection mixing fonts
        /// leaves this click without effect. Only the clicked button's Checked is set here.
        /// </summary>
        private void btnAlignLeft_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                Font fnt = rtbox.SelectionFont;
                if (fnt != null)
                {
                    rtbox.SelectionAlignment = HorizontalAlignment.Left;
                    btnAlignLeft.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same rule as left alignment: the alignment changes only for a single-font selection.
        /// </summary>
        private void btnAlignCenter_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                Font fnt = rtbox.SelectionFont;
                if (fnt != null)
                {
                    rtbox.SelectionAlignment = HorizontalAlignment.Center;
                    btnAlignCenter.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same rule as left alignment, with HorizontalAlignment.Right.
        /// </summary>
        private void btnAlignRight_Click(object sender, EventArgs e)
        {
            RichTextBoxEx rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                Font fnt = rtbox.SelectionFont;
                if (fnt != null)
                {
                    rtbox.SelectionAlignment = HorizontalAlignment.Right;
                    btnAlignRight.Checked = true;
                }
            }
        }

        /// <summary>
        /// Changes the font family from the combo box. CurRichTextBox is tried first, and the
        /// focused editor is used only when it is null.
        /// </summary>
        private void CmbBoxFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While DisableFontFamilyChange is true, a change of the combo's selection leaves the
            // text untouched.
            if (DisableFontFamilyChange) return;
            RichTextBoxEx rtbox = this.CurRichTextBox;
            if (rtbox == null)
                rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                Font scf = rtbox.SelectionFont;
                System.Drawing.Text.InstalledFontCollection insFonts = new System.Drawing.Text.InstalledFontCollection();
                if (scf != null)
                {
                    // For a single-font selection, the new font takes the combo's family name and
                    // the old Size. This Font constructor measures that size in points.
                    rtbox.SelectionFont = new Font((string)CmbBoxFonts.SelectedItem, scf.Size);
                }
                else
                {
                    // Mixed-font path: with nothing selected there is nothing to change.
                    if (rtbox.SelectedText.Length <= 0)
                        return;
                    int pos = rtbox.SelectionStart;
                    RichTextBox scratchBox = RetrieveRichTextBox();
                    scratchBox.Rtf = rtbox.SelectedRtf;
                    string fontname = (string)CmbBoxFonts.SelectedItem;
                    Font sf = null; int length = rtbox.SelectionLength;
                    for (int i = 0; i < length; i++)
                    {
                        // Each character keeps its own size; only the family is swapped, one
                        // character at a time, in the scratch box.
                        scratchBox.Select(i, 1);
                        sf = scratchBox.SelectionFont;
                        if (sf != null)
                            scratchBox.SelectionFont = new Font(fontname, sf.Size);
                    }
                    // Pastes the scratch content back and reselects the original range.
                    scratchBox.Select(0, length);
                    rtbox.SelectedRtf = scratchBox.SelectedRtf;
                    rtbox.Select(pos, length);
                }
                // Returns keyboard focus to the editor after the combo interaction.
                rtbox.Focus();
            }
        }

        /// <summary>
        /// Applies the size picked in CmbFontSize. While DisableFontSizeChange is true it does
        /// nothing, and it chooses the editor the same way as the family handler.
        /// </summary>
        private void CmbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DisableFontSizeChange) return;
            RichTextBoxEx rtbox = this.CurRichTextBox;
            if (rtbox == null)
                rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                // The size is parsed from the combo's selected item. A single-font selection is
                // replaced in one step; otherwise each character keeps its family and gets the new
                // size in the scratch box.
                Font fnt = rtbox.SelectionFont;
                if (fnt != null)
                    rtbox.SelectionFont = new Font(fnt.FontFamily, float.Parse(CmbFontSize.SelectedItem.ToString()), GraphicsUnit.Point);
                else
                {
                    if (rtbox.SelectedText.Length <= 0)
                        return;
                    int pos = rtbox.SelectionStart;
                    RichTextBox scratchBox = RetrieveRichTextBox();
                    scratchBox.Rtf = rtbox.SelectedRtf;
                    float fontsize = float.Parse(CmbFontSize.SelectedItem.ToString());
                    Font sf = null; int length = rtbox.SelectionLength;
                    for (int i = 0; i < length; i++)
                    {
                        scratchBox.Select(i, 1);
                        sf = scratchBox.SelectionFont;
                        if (sf != null)
                            scratchBox.SelectionFont = new Font(sf.FontFamily, fontsize, GraphicsUnit.Point);
                    }
                    scratchBox.Select(0, length);
                    rtbox.SelectedRtf = scratchBox.SelectedRtf;
                    rtbox.Select(pos, length);
                }
                rtbox.Focus();
            }
        }

        /// <summary>
        /// The menu item's Checked state stands for the current mode. TopMost, the check mark and
        /// the icon are flipped together, so the menu always matches the window.
        /// </summary>
        private void MainMI_AlwaysTop_Click(object sender, EventArgs e)
        {
            if (this.MainMI_AlwaysTop.Checked)
            {
                this.TopMost = false;
                this.MainMI_AlwaysTop.Checked = false;
                this.MainMI_AlwaysTop.Image = global::HopNotes.Properties.Resources.IMG16_NoTopmost;
            }
            else
            {
                this.TopMost = true;
                this.MainMI_AlwaysTop.Checked = true;
                this.MainMI_AlwaysTop.Image = global::HopNotes.Properties.Resources.IMG16_Topmost;
            }
        }

        /// <summary>
        /// Shows or hides the status strip and keeps the menu check mark in step with its
        /// visibility.
        /// </summary>
        private void MainMI_StatusBarView_Click(object sender, EventArgs e)
        {
            if (this.MainMI_StatusBarView.Checked)
            {
                this.statusStrip.Visible = false;
                this.MainMI_StatusBarView.Checked = false;
            }
            else
            {
                this.statusStrip.Visible = true;
                this.MainMI_StatusBarView.Checked = true;
            }
        }

        /// <summary>
        /// Creates a new note database from the dialog. It connects to the path with an empty
        /// password and then sets the typed password through ChangePassword before the path and
        /// password are stored in the config.
        /// </summary>
        private void MI_AddNoteDB_Click(object sender, EventArgs e)
        {
            NewNoteDBForm frmNewDB = new NewNoteDBForm();
            if (frmNewDB.ShowDialog(this) == DialogResult.OK)
            {
                // 设置当前的数据库路径并修改密码
                string dbPath = frmNewDB.DBPath.Trim();
                // When InitConnection returns false, nothing after it runs, and the config and
                // interface stay as they were.
                if (Utils.SQLiteHelper.InitConnection(dbPath, ""))
                {
                    //  明文创建的数据库，再修改密码，避免存储时给别人造成误会
                    Utils.SQLiteHelper.ChangePassword(frmNewDB.txtPassword.Text.Trim());

                    // 保存数据库配置，先连接、成功后再保存配置
                    AppConfig.DB.SetDBPath(dbPath, frmNewDB.txtPassword.Text.Trim());
                    AppConfig.DB.AddHistoryPath(dbPath);

                    // 初始化，先清空，再创建基本内容
                    Dao.MainDao db = new Dao.MainDao();
                    // EraseAllData runs before InitBase and InitDemo, so the new file ends up
                    // holding only the base content and the demo data.
                    db.EraseAllData();
                    db.InitBase();
                    db.InitDemo();

                    // While onlyShowBaseInterface is true, ActiveInterface(true) runs. The flag is
                    // then cleared, so later database opens skip this step.
                    if (this.onlyShowBaseInterface)
                    {
                        ActiveInterface(true);
                        this.onlyShowBaseInterface = false;
                    }

                    // 启动提醒功能
                    StartRemindersWatcher();

                    // 打开新创建的数据库
                    ResetInterfaceByDB();
                }
            }
        }

        /// <summary>
        /// Shows the open-database dialog, with the path box pre-filled when path is non-null; null
        /// leaves the box as the form set it.
        /// </summary>
        private void ShowSwitchDBNoteForm(OpenDatabaseForm form, string path)
        {
            if (path != null)
            {
                form.txtDBPath.Text = path;
            }
            // On OK the interface is activated, reminders are started and the view is rebuilt. The
            // history path is added only when these steps finish, because any exception jumps to
            // the catch, which shows its message under the assembly title.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    if (onlyShowBaseInterface)
                    {
                        ActiveInterface(true);
                        this.onlyShowBaseInterface = false;
                    }

                    // 启动提醒功能
                    StartRemindersWatcher();

                    ResetInterfaceByDB();

                    // 将历史路径保存到配置中
                    AppConfig.DB.AddHistoryPath(form.txtDBPath.Text.Trim());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
                }
            }
        }

        /// <summary>
        /// Opens the database dialog for switching: NewLogin is false, there is no icon or taskbar
        /// entry, and no path is pre-filled.
        /// </summary>
        private void MI_SwitchNoteDB_Click(object sender, EventArgs e)
        {
            OpenDatabaseForm frmSelDBPath = new OpenDatabaseForm();
            frmSelDBPath.NewLogin = false;
            frmSelDBPath.ShowIcon = false;
            frmSelDBPath.ShowInTaskbar = false;
            ShowSwitchDBNoteForm(frmSelDBPath, null);
        }

        /// <summary>
        /// Saves by looking at the focused editor's Name: IndexOf returning 0 means the name starts
        /// with that prefix.
        /// </summary>
        private void btnSaveContent_Click(object sender, EventArgs e)
        {
            RichTextBox rtbox = GetFocusedRichTextBox();
            if (rtbox != null)
            {
                // The tests run in order and the first match wins; an editor whose name matches no
                // prefix is not saved. Document, task and diary saves pass their tab popup menus
                // as sender, and the two combined views pass the editor itself.
                if (rtbox.Name.IndexOf(RTBDOCCONTENT_PREFIX) == 0)
                {
                    MI_SaveDoc_Click(PM_DocTab, e);
                }
                else if (rtbox.Name.IndexOf(RTBTASKCONTENT_PREFIX) == 0)
                {
                    MI_SaveTask_Click(PM_TaskTab, e);
                }
                else if (rtbox.Name.IndexOf(RTBDIARYCONTENT_PREFIX) == 0)
                {
                    MI_SaveDiary_Click(PM_DiaryTab, e);
                }
                else if (rtbox.Name.IndexOf(RTBDIARYTASKCONTENT_PREFIX) == 0)
                {
                    BtnSaveDiaryTaskContent_Click(rtbox, e);
                }
                else if (rtbox.Name.IndexOf(RTBTASKDIARYCONTENT_PREFIX) == 0)
                {
                    BtnSaveTaskDiaryContent_Click(rtbox, e);
                }
            }
        }

        /// <summary>
        /// The left tab indexes are 0 for diaries, 1 for tasks and 2 for documents, matching
        /// toolBtnTodayDiary's use of 0.
        /// </summary>
        private void MainMI_DocumentView_Click(object sender, EventArgs e) { this.tabCtrlLeft.SelectedIndex = 2; }

        private void MainMI_TaskView_Click(object sender, EventArgs e) { this.tabCtrlLeft.SelectedIndex = 1; }

        private void MainMI_DiaryView_Click(object sender, EventArgs e) { this.tabCtrlLeft.SelectedIndex = 0; }

        /// <summary>
        /// Shows the About dialog modally, owned by the main window.
        /// </summary>
        private void MI_AboutHopNotes_Click(object sender, EventArgs e)
        {
            AboutForm frm = new AboutForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// When the name filter is ticked but its text is blank, only a warning is shown; otherwise
        /// the task list is refreshed with RefreshTaskList(null).
        /// </summary>
        private void btnTask_SearchDo_Click(object sender, EventArgs e)
        {
            if (this.chkTaskFilter_Name.Checked && this.txtTaskFilter_Name.Text.Trim() == "")
            {
                MessageBox.Show(this, Shell.UI_String.MSG_WARN_ADDTASK_NAME_CANNOT_EMPTY, AppInfo.AssemblyTitle);
            }
            else
                RefreshTaskList(null);
        }

        /// <summary>
        /// Setting Handled drops the keystroke, so only digits and Backspace reach the box: '7' is
        /// typed, while '-' and '.' are not.
        /// </summary>
        private void txtTask_SearchPrgs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// F2 in the task catalog tree opens the modify dialog, as the document tree does.
        /// </summary>
        private void TVTaskCatalog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                MI_ModifyTasktCatalog_Click(sender, e);
            }
        }

        /// <summary>
        /// Moves the selected document catalog. "N" stands for the top level, both for the current
        /// parent passed in and for the NewParentID read back.
        /// </summary>
        private void MI_MoveDocCatalog_Click(object sender, EventArgs e)
        {
            TreeNode CurNode = TVDocCatalog.SelectedNode;
            if (CurNode == null) return;
            string parentId = (CurNode.Parent == null) ? "N" : CurNode.Parent.Name;
            MoveCatalogForm moveDlg = new MoveCatalogForm();
            moveDlg.CatalogType = HopNotes.Dao.CatalogDao.CatalogType.DOCUMENT;
            moveDlg.CurCatalogID = CurNode.Name;
            moveDlg.CurParentID = parentId;
            moveDlg.TVCatalog.ImageList = IL_16;
            // Only DialogResult.Yes changes the tree; any other result leaves it as it was.
            if (moveDlg.ShowDialog(this) == DialogResult.Yes)
            {
                // TreeNode.Clone copies the node with its child nodes, so the whole subtree moves.
                // The original is removed only after the selection has moved to the clone.
                TreeNode nNode = (TreeNode)CurNode.Clone();
                if (moveDlg.NewParentID == "N")
                    TVDocCatalog.Nodes.Add(nNode);
                else
                {
                    // Nodes.Find with searchAllChildren true matches node Names across the whole
                    // tree, so catalog ids serve as node keys, and the first match becomes the new
                    // parent. EnsureVisible expands its ancestors and scrolls to it.
                    TreeNode[] parentNodes = TVDocCatalog.Nodes.Find(moveDlg.NewParentID, true);
                    if (parentNodes.Length > 0)
                    {
                        parentNodes[0].Nodes.Add(nNode);
                        nNode.EnsureVisible();
                    }
                }
                TVDocCatalog.SelectedNode = nNode;
                CurNode.Remove();
            }
        }

        /// <summary>
        /// Same move steps as the document catalog, applied to TVTaskCatalog with CatalogType.TASK.
        /// </summary>
        private void MI_MoveTaskCatalog_Click(object sender, EventArgs e)
        {
            TreeNode CurNode = TVTaskCatalog.SelectedNode;
            if (CurNode == null) return;
            string parentId = (CurNode.Parent == null) ? "N" : CurNode.Parent.Name;
            MoveCatalogForm moveDlg = new MoveCatalogForm();
            moveDlg.CurCatalogID = CurNode.Name;
            moveDlg.CurParentID = parentId;
            moveDlg.TVCatalog.ImageList = IL_16;
            moveDlg.CatalogType = HopNotes.Dao.CatalogDao.CatalogType.TASK;
            if (moveDlg.ShowDialog(this) == DialogResult.Yes)
            {
                TreeNode nNode = (TreeNode)CurNode.Clone();
                if (moveDlg.NewParentID == "N")
                    TVTaskCatalog.Nodes.Add(nNode);
                else
                {
                    TreeNode[] parentNodes = TVTaskCatalog.Nodes.Find(moveDlg.NewParentID, true);
                    if (parentNodes.Length > 0)
                    {
                        parentNodes[0].Nodes.Add(nNode);
                        nNode.EnsureVisible();
                    }
                }
                TVTaskCatalog.SelectedNode = nNode; CurNode.Remove();
            }
        }

        /// <summary>
        /// The tree is cleared first, so RefreshCatalogTree rebuilds it from an empty node list
        /// rather than adding beside the old nodes.
        /// </summary>
        private void MI_RefreshDocCatalog_Click(object sender, EventArgs e)
        {
            this.TVDocCatalog.Nodes.Clear();
            RefreshCatalogTree(HopNotes.Dao.CatalogDao.CatalogType.DOCUMENT);
        }

        private void MI_RefreshTaskCatalog_Click(object sender, EventArgs e)
        {
            this.TVTaskCatalog.Nodes.Clear();
            RefreshCatalogTree(HopNotes.Dao.CatalogDao.CatalogType.TASK);
        }

        /// <summary>
        /// The toolbar button reuses the Add Diary menu handler.
        /// </summary>
        private void toolBtnNewDiary_Click(object sender, EventArgs e)
        {
            MainMI_AddDiary_Click(sender, e);
        }

        /// <summary>
        /// F2 in the document catalog tree opens the modify dialog for the selected catalog.
        /// </summary>
        private void TVDocCatalog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                MI_ModifyDocCatalog_Click(sender, e);
            }
        }

        /// <summary>
        /// 打开今天日志 
        /// </summary>
        private void toolBtnTodayDiary_Click(object sender, EventArgs e)
        {
            // Switches to the diary tab before opening or creating anything.
            this.tabCtrlLeft.SelectedIndex = 0;
            // The string from GetCurDate is the key both for CheckDiary and for OpenDiary.
            string dte = Utils.StrUtil.GetCurDate();
            Dao.DiaryDao diaryDao = new Dao.DiaryDao();
            // Today's diary is opened if it exists; otherwise the new-diary handler runs.
            if (diaryDao.CheckDiary(dte))
                OpenDiary(dte, true);
            else
                toolBtnNewDiary_Click(sender, e);
        }

        /// <summary>
        /// Checks that the help file exists first; when it is missing, a message is shown and no
        /// process is started.
        /// </summary>
        private void MI_HelpContents_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(HopNotes.Shell.HelpFilePath))
                MessageBox.Show(this, Shell.UI_String.MSG_INFO_HELPFILE_MISSED, AppInfo.AssemblyTitle);
            else
                System.Diagnostics.Process.Start(HopNotes.Shell.HelpFilePath);
        }

        /// <summary>
        /// export document to extern media
        /// </summary>
        private void CMI_ExportDocument_Click(object sender, EventArgs e)
        {
            // Expects the editor as the first child of the tab's first control; a tab built
            // another way gets no export.
            TabPage tp = this.tabCtrlDoc.SelectedTab;
            if (tp != null && tp.Controls.Count > 0 && tp.Controls[0].Controls[0] is System.Windows.Forms.RichTextBox)
            {
                saveFileDlg.Title = Shell.UI_String.DLG_TITLE_EXPORTDOCUMENT;
                saveFileDlg.Filter = Shell.UI_String.FLR_SAVEDIALOG_EXPORTDOCUMENT;
                // A trailing " *" is cut from the suggested file name, so "Plan *" is offered as
                // "Plan".
                if (tp.Text.EndsWith(" *"))
                    saveFileDlg.FileName = tp.Text.Substring(0, tp.Text.Length - 2);
                else
                    saveFileDlg.FileName = tp.Text;
                if (saveFileDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = saveFileDlg.FileName;
                    if (fileName != "")
                    {
                        RichTextBoxEx rtbEx = (RichTextBoxEx)tp.Controls[0].Controls[0];
                        // The extension test goes through ToUpper, so "a.txt" and "A.TXT" both
                        // save plain text. Any other name, ".rtf" included, saves RTF.
                        if (fileName.ToUpper().EndsWith(".TXT"))
                            rtbEx.SaveFile(saveFileDlg.FileName, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                        else
                            rtbEx.SaveFile(saveFileDlg.FileName, System.Windows.Forms.RichTextBoxStreamType.RichText);
                    }
                }
            }
        }

        /// <summary>
        /// export task to extern media
        /// </summary>
        private void CMI_ExportTask_Click(object sender, EventArgs e)
        {
            // The tab's Name holds the task id, which is joined to the content prefix to find the
            // task's editor by name.
            TabPage tp = this.tabCtrlTask.SelectedTab;
            // Only a task tab with more than four controls is exported.
            if (tp != null && tp.Controls.Count > 4)
            {
                string taskId = tp.Name;
                saveFileDlg.Title = Shell.UI_String.DLG_TITLE_EXPORTTASK;
                saveFileDlg.Filter = Shell.UI_String.FLR_SAVEDIALOG_EXPORTTASK;
                if (tp.Text.EndsWith(" *"))
                    saveFileDlg.FileName = tp.Text.Substring(0, tp.Text.Length - 2);
                else
                    saveFileDlg.FileName = tp.Text;
                if (saveFileDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = saveFileDlg.FileName;
                    if (fileName != "")
                    {
                        // Controls.Find searches nested controls by name, and the first match is
                        // taken as the task editor.
                        RichTextBoxEx rtbEx = (RichTextBoxEx)tp.Controls.Find(RTBTASKCONTENT_PREFIX + taskId, true)[0];
                        if (fileName.ToUpper().EndsWith(".TXT"))
                            rtbEx.SaveFile(saveFileDlg.FileName, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                        else
                            rtbEx.SaveFile(saveFileDlg.FileName, System.Windows.Forms.RichTextBoxStreamType.RichText);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the task tab's two splitter distances in the config: SPLIT_1 as the diary view
        /// height and SPLIT_2 as the content width. Each value is saved only when its splitter is
        /// found.
        /// </summary>
        private void PM_TaskTab_SaveLayout_Click(object sender, EventArgs e)
        {
            TabPage tp = this.tabCtrlTask.SelectedTab;
            Control[] cs = tp.Controls.Find(SPLIT_1, true);
            if (cs.Length > 0)
            {
                SplitContainer split1 = (SplitContainer)cs[0];
                AppConfig.Task.SetTaskDiaryViewHeight(split1.SplitterDistance, true);
            }
            cs = tp.Controls.Find(SPLIT_2, true);
            if (cs.Length > 0)
            {
                SplitContainer split2 = (SplitContainer)cs[0];
                AppConfig.Task.SetTaskDiaryContentWidth(split2.SplitterDistance, true);
            }
        }

    }
}
