/*
 * Builds and runs the document tabs of the main window and the rich-text editing around them.
 * OpenDoc loads a document row and shows it in one of two ways. For CRMD values 1 to 3 it writes
 * the stored bytes to a temporary file, launches it, and shows a summary page. For any other value
 * it shows an editable RichTextBoxEx with a status strip. The editors share handlers for shortcut
 * keys, links and formatting, and those handlers keep the font boxes, alignment buttons, length
 * label and " *" marker in step. Helper methods also fill the two catalog trees recursively and
 * make sets of tool strip buttons or menu items behave as mutually exclusive groups.
 */
#pragma warning disable 109
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using HopNotes.Dao;
using HopNotes.Properties;
using HopNotes.Components;
using HopNotes.Utils;

#endregion

namespace HopNotes
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Returns the focused control only when it is a RichTextBoxEx, otherwise null. The native
		/// focus handle is mapped back to a WinForms control. The type check compares the exact
		/// full type name, so a subclass of RichTextBoxEx would not match.
		/// </summary>
		private RichTextBoxEx GetFocusedRichTextBox()
		{
			Control ctrl = null;
			IntPtr fctrl = GetFocus();
			if (fctrl != IntPtr.Zero)
				ctrl = FromChildHandle  (fctrl);
			if (ctrl == null)
				return null;
			
			// Null is returned both when nothing in this application has focus and when the
			// focused control is some other kind.
			if (ctrl.GetType().ToString() == "HopNotes.Components.RichTextBoxEx")
				return (RichTextBoxEx)ctrl;
			else
				return null;
		}
	
		/// <summary>
		/// Toggles one style flag on the selection. If SelectionFont is non-null, the selection has
		/// a single font and the flag is flipped on it in one step. If it is null, the selection
		/// mixes fonts and is restyled character by character in a scratch box.
		/// </summary>
		private void SetRichTextBoxFont(RichTextBox rtb, FontStyle fontStyle)
		{
			System.Drawing.Font curFont = rtb.SelectionFont;
			if (curFont != null)
			{
				// Only the Bold, Italic and Underline cases change anything. The Strikeout case
				// and the Bold|Italic case leave the font as it is.
				switch(fontStyle)
				{
					case FontStyle.Bold:
						rtb.SelectionFont = new Font(curFont,
						                             ((curFont.Style & FontStyle.Bold) == FontStyle.Bold)
						                                 ? curFont.Style & ~FontStyle.Bold
						                                 : curFont.Style | FontStyle.Bold
						                            );
						break;
					case FontStyle.Italic:
						rtb.SelectionFont = new Font(curFont,
						                             ((curFont.Style & FontStyle.Italic) == FontStyle.Italic)
						                                 ? curFont.Style & ~FontStyle.Italic
						                                 : curFont.Style | FontStyle.Italic
						                            );
						break;
					case FontStyle.Underline:
						rtb.SelectionFont = new Font(curFont,
						                             ((curFont.Style & FontStyle.Underline) == FontStyle.Underline)
						                                 ? curFont.Style & ~FontStyle.Underline
						                                 : curFont.Style | FontStyle.Underline
						                            );
						break;
					case FontStyle.Strikeout:
						break;
					case (FontStyle.Bold | FontStyle.Italic):
						break;
				}
				return;
			}
			else
			{
				// A null SelectionFont with an empty selection has nothing to restyle, so the
				// method stops here.
				if (rtb.SelectedText.Length <= 0)
					return;
				// The start is saved so that the same range can be reselected after SelectedRtf is
				// replaced.
				int selStart = rtb.SelectionStart;
				RichTextBox scratchBox = RetrieveRichTextBox();  
				  
				// Copy the selected Rich Text Format (RTF)  
				scratchBox.Rtf = rtb.SelectedRtf;  
				// The first character of the copied RTF decides the direction for the whole
				// selection. Example: if the selection is "ab", with 'a' bold and 'b' plain, then
				// hasBitStyle is true and bold is removed from both characters.
				scratchBox.Select(0, 1);
				curFont = scratchBox.SelectionFont;
				bool hasBitStyle = ((curFont.Style & fontStyle) == fontStyle);
				Font newFont = null;
	
				//Loop The Character  
				int selLen = rtb.SelectionLength;
				for (int i = 0; i < selLen; i++)
				{
					// Each character is restyled separately, so its own family and size are kept
					// and only the one flag changes.
					scratchBox.Select(i, 1);
					newFont = scratchBox.SelectionFont;
					if(newFont != null)
					{
						scratchBox.SelectionFont = new Font(newFont,
						                              (hasBitStyle) 
						                              	? (newFont.Style & ~fontStyle)
						                              	: (newFont.Style | fontStyle)
						                             );
					}
				}
				// Selecting the full length in the scratch box makes SelectedRtf return all of the
				// restyled text, which is then pasted back over the original selection.
				scratchBox.Select(0, selLen);
				
				// Set Selection Rich Text  
				rtb.SelectedRtf = scratchBox.SelectedRtf;  
				rtb.Select(selStart, selLen);
			} 
		}
	
		private void RichText_Bold(RichTextBoxEx rtb)
		{
			SetRichTextBoxFont(rtb, FontStyle.Bold);
		}
		
		private void RichText_Italic(RichTextBoxEx rtb)
		{
			SetRichTextBoxFont(rtb, FontStyle.Italic);
		}
		
		private void RichText_Underline(RichTextBoxEx rtb)
		{
			SetRichTextBoxFont(rtb, FontStyle.Underline);
		}
	
		/// <summary>
		/// Handles the Ctrl+B, Ctrl+I, Ctrl+U and Ctrl+F shortcuts. The check uses equality with
		/// Keys.Control, so any extra modifier such as Shift means no shortcut matches.
		/// </summary>
		private void RichTextContent_KeyDown(object sender, KeyEventArgs e)
		{
			RichTextBoxEx rtb = (RichTextBoxEx)sender;
			
			if (e.Modifiers == Keys.Control)
			{
				if (e.KeyCode == Keys.B)
					RichText_Bold(rtb);
				else if (e.KeyCode == Keys.I)
				{
					RichText_Italic(rtb);
					e.SuppressKeyPress = true;
				}
				else if (e.KeyCode == Keys.U)
					RichText_Underline(rtb);
				else if (e.KeyCode == Keys.F)
				{
					// Before the find form opens, this box's SelectionChanged handler is detached.
					// The same handler is then passed to the form through RTB_SelectionChanged,
					// together with the box.
					rtb.SelectionChanged -= new System.EventHandler(this.RichTextContent_SelectionChanged);
					FindInContentForm frmFind = new FindInContentForm();
					frmFind.RTB_SelectionChanged = new System.EventHandler(this.RichTextContent_SelectionChanged);
					frmFind.RTB = rtb;
					frmFind.Show(this);
				}
			}
		}
		
		/// <summary>
		/// Mirrors the caret's formatting into the toolbar, so the alignment buttons and font boxes
		/// show the style at the selection.
		/// </summary>
		private void RichTextContent_SelectionChanged(object sender, EventArgs e)
		{
			RichTextBoxEx rtb = (RichTextBoxEx)sender;
			
			if (rtb.SelectionAlignment == HorizontalAlignment.Left)
				btnAlignLeft.Checked = true;
			else if (rtb.SelectionAlignment == HorizontalAlignment.Center)
				btnAlignCenter.Checked = true;
			else if (rtb.SelectionAlignment == HorizontalAlignment.Right)
				btnAlignRight.Checked = true;
			
			System.Drawing.Font curFont = rtb.SelectionFont;
			if (curFont != null)
			{
				// The Disable flags are true only while the combo boxes are written here. This
				// lets code that reads them tell these writes apart from edits the user makes.
				DisableFontFamilyChange = true;
				CmbBoxFonts.SelectedItem = curFont.FontFamily.Name;
				DisableFontFamilyChange = false;

				DisableFontSizeChange = true;
				// The font size is rounded to a whole number for display. For example, a size of
				// 9.75 is shown as "10".
				CmbFontSize.Text = Convert.ToString(Convert.ToInt32(curFont.Size));
				DisableFontSizeChange = false;
			}
			else
			{
				// A null font means the selection spans several fonts, so both boxes are blanked
				// rather than showing one of them.
				CmbBoxFonts.Text = "";
				CmbFontSize.Text = "";
			}
		}
		
		
		/// <summary>
		/// Routes a clicked link. Internal task and document links open inside the application,
		/// local file URIs are ignored, and anything else is passed to the shell.
		/// </summary>
		private void RichTextContent_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			try
			{
				string link = e.LinkText.Trim();
				string linkPrefix = link.Substring(0, Math.Min(12, link.Length)).ToLower();
				if (linkPrefix.StartsWith("file://task#"))
				{
					OpenTask(link.Substring(12), true);
				}
				else if (linkPrefix.StartsWith("file://doc#"))
				{
					OpenDoc(link.Substring(11), true);
				}
				else if (!IsLocalFileLink(link))
					System.Diagnostics.Process.Start(link);
			}
			catch(Exception ex)
			{
				// Any failure, including an id that cannot be opened or a link the shell rejects,
				// is shown to the user in a message box and not rethrown.
				MessageBox.Show(ex.Message, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
			}
		}
		
		/// <summary>
		/// True only for an absolute URI whose scheme is file. Relative or malformed text returns
		/// false and so still reaches Process.Start.
		/// </summary>
		private static bool IsLocalFileLink(string link)
		{
			Uri uri;
			return Uri.TryCreate(link, UriKind.Absolute, out uri) && uri.IsFile;
		}
		
		/// <summary>
		/// Registers a button in a named group. The group name is stored in the button's Tag so the
		/// CheckedChanged handler can find the group again. A name already in the group is skipped,
		/// so the handler is never attached twice.
		/// </summary>
		private void ToolStripButton_SetGroup(string groupName, ToolStripButton btn)
		{
			if (ToolStripButtonGroupNames.ContainsKey(groupName))
			{
				Dictionary<string, ToolStripButton> btnGroup = ToolStripButtonGroupNames[groupName];
				if (!btnGroup.ContainsKey(btn.Name))
				{
					btnGroup.Add(btn.Name, btn);
					btn.Tag = groupName;
					btn.CheckedChanged += new System.EventHandler(this.ToolStripButtonGroup_CheckedChanged);
				}
			}
			else
			{
				// The first button under a new name creates the group's dictionary, which is keyed
				// by button name.
				Dictionary<string, ToolStripButton> btnGroup = new Dictionary<string, ToolStripButton>();
				btnGroup.Add(btn.Name, btn);
				btn.Tag = groupName;
				btn.CheckedChanged += new System.EventHandler(this.ToolStripButtonGroup_CheckedChanged);
				ToolStripButtonGroupNames.Add(groupName, btnGroup);
			}
		}
		
		private void ToolStripButtonGroup_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripButton btn = (ToolStripButton)sender;
			// The sender's new state is read first. When it is checked, every other button in the
			// group is unchecked; unchecking it leaves the others as they are.
			bool isChecked = btn.Checked;
			
			Dictionary<string, ToolStripButton> btnGroup
				= ToolStripButtonGroupNames[btn.Tag.ToString()];
			foreach (KeyValuePair<string, ToolStripButton> kvp in btnGroup)
			{
				// The other buttons are changed with the handler detached. Setting their Checked
				// value would otherwise raise this same handler again for each of them.
				if (btn.Name != kvp.Key && isChecked)
				{
					kvp.Value.CheckedChanged -= new System.EventHandler(this.ToolStripButtonGroup_CheckedChanged);
					kvp.Value.Checked = !isChecked;
					kvp.Value.CheckedChanged += new System.EventHandler(this.ToolStripButtonGroup_CheckedChanged);
				}
			}
		}
		
		/// <summary>
		/// Gives menu items the same grouping as ToolStripButton_SetGroup, using a separate
		/// registry and handler.
		/// </summary>
		private void ToolStripMenuItem_SetGroup(string groupName, ToolStripMenuItem btn)
		{
			if (ToolStripMenuItemGroupNames.ContainsKey(groupName))
			{
				Dictionary<string, ToolStripMenuItem> btnGroup = ToolStripMenuItemGroupNames[groupName];
				if (!btnGroup.ContainsKey(btn.Name))
				{
					btnGroup.Add(btn.Name, btn);
					btn.Tag = groupName;
					btn.CheckedChanged += new System.EventHandler(this.ToolStripMenuItemGroup_CheckedChanged);
				}
			}
			else
			{
				Dictionary<string, ToolStripMenuItem> btnGroup = new Dictionary<string, ToolStripMenuItem>();
				btnGroup.Add(btn.Name, btn);
				btn.Tag = groupName;
				btn.CheckedChanged += new System.EventHandler(this.ToolStripMenuItemGroup_CheckedChanged);
				ToolStripMenuItemGroupNames.Add(groupName, btnGroup);
			}
		}
		
		/// <summary>
		/// When a menu item becomes checked, every other item in its group is unchecked, with the
		/// handler detached during each change. Unchecking an item leaves the rest as they are.
		/// </summary>
		private void ToolStripMenuItemGroup_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem btn = (ToolStripMenuItem)sender;
			bool isChecked = btn.Checked;
			
			Dictionary<string, ToolStripMenuItem> btnGroup
				= ToolStripMenuItemGroupNames[btn.Tag.ToString()];
			foreach (KeyValuePair<string, ToolStripMenuItem> kvp in btnGroup)
			{
				if (btn.Name != kvp.Key && isChecked)
				{
					kvp.Value.CheckedChanged -= new System.EventHandler(this.ToolStripMenuItemGroup_CheckedChanged);
					kvp.Value.Checked = !isChecked;
					kvp.Value.CheckedChanged += new System.EventHandler(this.ToolStripMenuItemGroup_CheckedChanged);
				}
			}
		}
		
		/// <summary>
		/// The catalog id is stored as the node's Name. RefreshChildrenCatalog reads it back to
		/// query that node's children, and the same icon key serves all three image states.
		/// </summary>
		private TreeNode
		CreateCatalogNode(string title, string id, string icon)
		{
			TreeNode node = new TreeNode(title);
			node.Name = id;
			node.ImageKey = icon;
			node.StateImageKey = icon;
			node.SelectedImageKey = icon;
			
			return node;
		}
		
		/// <summary>
		/// Rebuilds the document tree or the task tree from the root catalog rows. Each root and
		/// every descendant is loaded right away, one child query per node.
		/// </summary>
		private void
		RefreshCatalogTree(CatalogDao.CatalogType catalogType)
		{
			if (catalogType == CatalogDao.CatalogType.DOCUMENT)
			{
				TVDocCatalog.Nodes.Clear();
				// Nodes are cleared before BeginUpdate. All nodes are added between BeginUpdate
				// and EndUpdate so the tree repaints once at the end.
				TVDocCatalog.BeginUpdate();
				
				CatalogDao catalog = new CatalogDao();
				DataTable dt = catalog.GetRootCatalogList(catalogType);
				foreach(DataRow dr in dt.Rows)
				{
					TreeNode node = CreateCatalogNode(dr["TITLE"].ToString(), dr["ID"].ToString(), dr["ICON"].ToString());
					RefreshChildrenCatalog(node, catalogType);
					TVDocCatalog.Nodes.Add(node);
				}
				
				TVDocCatalog.EndUpdate();
			}
			else if (catalogType == CatalogDao.CatalogType.TASK)
			{
				TVTaskCatalog.Nodes.Clear();
				TVTaskCatalog.BeginUpdate();
				
				CatalogDao catalog = new CatalogDao();
				DataTable dt = catalog.GetRootCatalogList(catalogType);
				foreach(DataRow dr in dt.Rows)
				{
					TreeNode node = CreateCatalogNode(dr["TITLE"].ToString(), dr["ID"].ToString(), dr["ICON"].ToString());
					RefreshChildrenCatalog(node, catalogType);
					TVTaskCatalog.Nodes.Add(node);
				}
				
				TVTaskCatalog.EndUpdate();
			}
		}
		
		/// <summary>
		/// Replaces a node's children with fresh rows and recurses into each of them. Each child is
		/// added to its parent only after its own subtree has been filled.
		/// </summary>
		private void
		RefreshChildrenCatalog(TreeNode parentNode, CatalogDao.CatalogType catalogType)
		{
			if (catalogType == CatalogDao.CatalogType.DOCUMENT)
			{				
				parentNode.Nodes.Clear();
				CatalogDao catalog = new CatalogDao();
				// The parent's Name holds the catalog id set by CreateCatalogNode.
				DataTable dt = catalog.GetChildrenCatalog(parentNode.Name, CatalogDao.CatalogType.DOCUMENT);
				foreach(DataRow dr in dt.Rows)
				{
					TreeNode node = CreateCatalogNode(dr["TITLE"].ToString(), dr["ID"].ToString(), dr["ICON"].ToString());
					RefreshChildrenCatalog(node, catalogType);
					parentNode.Nodes.Add(node);
				}
			}
			else if (catalogType == CatalogDao.CatalogType.TASK)
			{
				parentNode.Nodes.Clear();
				CatalogDao catalog = new CatalogDao();
				DataTable dt = catalog.GetChildrenCatalog(parentNode.Name, CatalogDao.CatalogType.TASK);
				foreach(DataRow dr in dt.Rows)
				{
					TreeNode node = CreateCatalogNode(dr["TITLE"].ToString(), dr["ID"].ToString(), dr["ICON"].ToString());
					RefreshChildrenCatalog(node, catalogType);
					parentNode.Nodes.Add(node);
				}
			}
		}
		
		public string
		GetDocCatalogPath(string cid)
		{
			CatalogDao catalog = new CatalogDao();
			
			return catalog.QueryCatalogPath(cid);
		}
		
		/// <summary>
		/// Builds the page for a stored file document. The page has a bordered info panel with a
		/// read-only summary and a reopen button, and a 23-pixel strip below it that shows the
		/// catalog path.
		/// </summary>
		private void
		RefreshDocFilePage(TabPage page, DataRow row)
		{
			string ctitle = row["TITLE"].ToString();
			string fileName = "";
		
			Panel topPan = new Panel();
			topPan.Top = 3;
			topPan.Left = 3;
			topPan.Width = page.ClientSize.Width - 6;
			// The panel leaves a 3-pixel margin on each side, and its height also subtracts the 23
			// pixels used by the bottom strip.
			topPan.Height = page.Height - 6 - 23;
			topPan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
							| AnchorStyles.Left | AnchorStyles.Right;
			topPan.BorderStyle = BorderStyle.FixedSingle;
			topPan.BackColor = this.BackColor;
			page.Controls.Add(topPan);
			
			string extName = row["TYPE"].ToString().ToLower();
			// The lowercased TYPE value is appended directly to the title to form the temporary
			// file name. The same value is the key used to look up the default open command.
			fileName = Shell.DocumentToTempFile(ctitle + extName, (byte[])row["DATA"]);
			Process proc = null;
			// proc_id stays at -1 unless a process was started through the registry command. That
			// value is carried in the button's tag.
			int proc_id = -1;
			try
			{
				string cmd = null;
				if (extName != null
	                && extName != "")
				{
	                cmd = Utils.RegistryUtil.GetDefaultFileOpenCommand(extName);
				}
				if (cmd != null)
				{
					proc = Utils.OSUtil.ExecDefaultFileOpenCommand(cmd, fileName);
	                if (proc != null)
	                    proc_id = proc.Id;
				}
				else
				{
					proc = new Process();
					// With no registered command, the quoted path is passed to the shell, which
					// chooses how to open the file.
					Process.Start("\"" + fileName + "\"");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
			}
			
			TextBox memo = new TextBox();
			memo.Multiline = true;
			memo.Top = 3;
			memo.Left = 3;
			memo.Width = topPan.Width - 6;
			// The summary box is 200 pixels tall when the panel is taller than 210. Otherwise it
			// fills the panel minus 6. For example, a 150-pixel panel gives a 144-pixel box.
			memo.Height = topPan.Height > 210 ? 200 : topPan.Height - 6;
			memo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
							| AnchorStyles.Left | AnchorStyles.Right;
			memo.BorderStyle = BorderStyle.FixedSingle;
			memo.ReadOnly = true;
			memo.AppendText(Shell.UI_String.MEMO_DOCUMENT_TITLE + ctitle + "\r\n");
			memo.AppendText(Shell.UI_String.MEMO_DOCUMENT_TEMPORARY_FILE + fileName + "\r\n");
			memo.AppendText(Shell.UI_String.MEMO_DOCUMENT_FILE_SIZE + StrUtil.GetFileSizeStringKB(fileName) + "\r\n");
			memo.AppendText("Creation Date:\t" + StrUtil.Object2ShortDateTime(row["CRDT"].ToString()) + "\r\n");
			memo.AppendText("Modify Date:\t" + StrUtil.Object2ShortDateTime(row["MDDT"].ToString()) + "\r\n");
			topPan.Controls.Add(memo);
			
			Button btn = new Button();
			btn.Name = "BTN_OPEN";
			btn.Left = 3;
			btn.Top = memo.Top + memo.Height + 6;
			btn.Width = 130;
			btn.Height = 25;
			btn.Text = Shell.UI_String.BTN_DOCUMENT_OPEN_FILE_TEXT;
			// The tag keeps the temporary file name, the process id and the extension, so the
			// button can launch the same file again later.
			btn.Tag = new DocOpenedTempFileTag(fileName, proc_id, extName);
			btn.Click += new EventHandler(DocOpenTempFile_Click);
			topPan.Controls.Add(btn);
			
			Panel bottomPan = new Panel();
			bottomPan.Height = 23;
			bottomPan.Width = topPan.Width;
			bottomPan.Top = topPan.Top + topPan.Height;
			bottomPan.Left = 3;
			bottomPan.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			
			Label lbl = new Label();
			lbl.AutoSize = false;
			lbl.Top = 2;
			lbl.Left = 0;
			// The path label is 240 pixels narrower than the strip, and its anchors let it widen
			// along with the page.
			lbl.Width = bottomPan.Width - 240;
			lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lbl.TextAlign = ContentAlignment.MiddleLeft;
			lbl.Text = GetDocCatalogPath(row["CID"].ToString());
			bottomPan.Controls.Add(lbl);
			
			page.Controls.Add(bottomPan);
		}
		
		/// <summary>
		/// Locates a document's editor by its naming rule: RTBDOCCONTENT_PREFIX plus the page name,
		/// which is the document id. The search is recursive because the editor sits inside a
		/// panel. Returns null when no editor is found, as on file pages.
		/// </summary>
		public RichTextBox
		FindRTXFromDocPage(TabPage page)
		{
			Control[] ctrls = page.Controls.Find(RTBDOCCONTENT_PREFIX + page.Name, true);
			if (ctrls.Length > 0)
			{
				return (RichTextBox)ctrls[0];
			}
			return null;
		}
		
		/// <summary>
		/// Opens a document as a tab, or returns the tab if it is already open. Returns null if the
		/// id has no row, or if a password is required and is either not requested or not
		/// confirmed. When active is true, the left tab control is set to index 2 and the document
		/// tab is selected.
		/// </summary>
		public TabPage OpenDoc(string id, bool active, bool hasPasswordExit = false)
		{
			foreach(TabPage page in tabCtrlDoc.TabPages)
			{
				if (id.Equals(page.Name))
				{
					if (active)
					{
						if (tabCtrlLeft.SelectedIndex != 2)
							tabCtrlLeft.SelectedIndex = 2;
						tabCtrlDoc.SelectedTab = page;
					}
					return page;
				}
			}
			
			DocDao doc = new DocDao();
			DataRow row = doc.GetDocByID(id);
			if (row == null)
				return null;
			
            // A non-empty KEY marks a protected document. If hasPasswordExit is true, the method
            // returns without prompting. Otherwise the dialog must close with OK before the
            // document is opened.
            if (row["KEY"].ToString().Length > 0)
            {
            	if (hasPasswordExit)
            		return null;
            	EnterDocPasswordForm frmEnterPassword = new EnterDocPasswordForm();
            	frmEnterPassword.DocumentID = id;
            	if (frmEnterPassword.ShowDialog(this) != DialogResult.OK)
            		return null;
            }
            
			string ctitle = row["TITLE"].ToString();
			DocumentTag tag = new DocumentTag(id, row["CID"].ToString(),
			                                   Convert.ToInt32(row["CRMD"].ToString()),
				                               row["TYPE"].ToString());
			
			TabPage newPage = new TabPage(ctitle);
			newPage.BackColor = Color.White;
			// The page is added to the tab control, and selected when active, before its name and
			// contents are set.
			tabCtrlDoc.TabPages.Add(newPage);
			if (active)
			{
				if (tabCtrlLeft.SelectedIndex != 2)
					tabCtrlLeft.SelectedIndex = 2;
				tabCtrlDoc.SelectedTab = newPage;
			}
			
			newPage.Name = id;
			newPage.Tag = tag;
			newPage.Text = ctitle;
			// CRMD values 1, 2 and 3 open as external files. Every other value opens in the
			// rich-text editor.
			switch(tag.GetCrmd())
			{
				case (1):
				case (2):
				case (3):
				{
					RefreshDocFilePage(newPage, row);
					break;
				}
				default:
				{
					Panel topPan = new Panel();
					topPan.Top = 0;
					topPan.Left = 0;
					topPan.Width = newPage.ClientSize.Width;
					// The content panel leaves 27 pixels at the bottom for the status panel that
					// is placed directly below it.
					topPan.Height = newPage.Height - 27;
					topPan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
									| AnchorStyles.Left | AnchorStyles.Right;
					topPan.BorderStyle = BorderStyle.None;
					
					RichTextBoxEx rtb = new RichTextBoxEx();
					// This name follows the rule that FindRTXFromDocPage and
					// DocumentCheckWrap_Click rely on to find the editor again.
					rtb.Name = RTBDOCCONTENT_PREFIX + id;
					newPage.Controls.Add(topPan);
					rtb.Dock = DockStyle.Fill;
					rtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
					rtb.ScrollBars = RichTextBoxScrollBars.Both;
					rtb.Multiline = true;
					rtb.HideSelection = false;
					rtb.ContextMenuStrip = PM_Editor;
					rtb.EnableAutoDragDrop = true;
					rtb.LinkClicked += new LinkClickedEventHandler(RichTextContent_LinkClicked);
					rtb.Enter += new System.EventHandler(RichTextBoxContent_Enter);
					rtb.Leave += new System.EventHandler(RichTextBoxContent_Leave);
					// Two Leave handlers and two SelectionChanged handlers are attached. One of
					// each is shared toolbar logic and the other is specific to documents.
					rtb.Leave += new System.EventHandler(RtbDocumentContent_Leave);
					rtb.KeyDown += new System.Windows.Forms.KeyEventHandler(RichTextContent_KeyDown);
					rtb.SelectionChanged += new System.EventHandler(this.RichTextContent_SelectionChanged);
					rtb.SelectionChanged += new System.EventHandler(this.RtbDocumentContent_SelectionChanged);
					rtb.ForeColor = CommonUtil.ParseColor(AppConfig.Document.Content.GetForeColor());
					rtb.BackColor = CommonUtil.ParseColor(AppConfig.Document.Content.GetBackColor());
					topPan.Controls.Add(rtb);
					
					Panel botPan = new Panel();
					botPan.Padding = new Padding(0, 3, 0, 0);
					botPan.Height = 27;
					botPan.Width = topPan.Width;
					botPan.Top = topPan.Top + topPan.Height;
					botPan.Left = 0;
					botPan.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
					botPan.BackColor = Color.Transparent;
							
					ToolStrip ts = new ToolStrip();
					ts.Name = "DocStatus";
					ts.GripStyle = ToolStripGripStyle.Hidden;
					ts.Margin = new Padding(0);
					ts.RenderMode = ToolStripRenderMode.ManagerRenderMode;
					// The status strip reuses the main status strip's renderer so the two look
					// alike.
					ts.Renderer = statusStrip.Renderer;
					ts.BackColor = Color.Transparent;
					ts.Height = 25;
					ts.Paint += new System.Windows.Forms.PaintEventHandler(TS_Diary_Paint);
					
					ToolStripLabel tslblCate = new ToolStripLabel();
					tslblCate.AutoSize = true;
					tslblCate.TextAlign = ContentAlignment.MiddleLeft;
					tslblCate.Text = GetDocCatalogPath(row["CID"].ToString());
					ts.Items.Add(tslblCate);
					
					ToolStripButton chkWrap = new ToolStripButton();
					chkWrap.Name = "WrapCheck";
					chkWrap.ToolTipText = Shell.UI_String.CHK_MAINFORM_WORDWRAP_TEXT;
					chkWrap.Alignment = ToolStripItemAlignment.Right;
					// The wrap button starts checked, which matches the editor's default word-wrap
					// setting.
					chkWrap.Checked = true;
					chkWrap.Image = Resources.IMG16_WordWrap;
					chkWrap.Click += new EventHandler(DocumentCheckWrap_Click);
					ts.Items.Add(chkWrap);
					
					ToolStripLabel tslblLngth = new ToolStripLabel();
					tslblLngth.Name = "TextLength";
					tslblLngth.AutoSize = true;
					tslblLngth.Alignment = ToolStripItemAlignment.Right;
					tslblLngth.TextAlign = ContentAlignment.MiddleLeft;
					ts.Items.Add(tslblLngth);
					
					botPan.Controls.Add(ts);
					newPage.Controls.Add(botPan);
					
					// A DBNull DATA value means the document has no stored content yet, so the
					// editor is simply cleared.
					if (!row["DATA"].Equals(System.DBNull.Value))
					{
						byte[] data = (Byte[])row["DATA"];
						MemoryStream ms = new MemoryStream(data, false);
						rtb.LoadFile(ms, RichTextBoxStreamType.RichText);
					}
					else
					{
						rtb.Clear();
					}
					
					tslblLngth.Text = Shell.UI_String.LBL_MAINFORM_RICHTEXT_LENGTH_TEXT
											+ string.Format("{0:N0}", rtb.TextLength);
					
					// An empty document gets the configured default font, and the font combo boxes
					// are set to match it.
					if (rtb.TextLength <= 0)
					{
						rtb.Font = new Font(AppConfig.Document.Content.GetFontName(), float.Parse(AppConfig.Document.Content.GetFontSize()));
						CmbBoxFonts.SelectedItem = AppConfig.Document.Content.GetFontName();
						CmbFontSize.SelectedItem = (int)float.Parse(AppConfig.Document.Content.GetFontSize());
					}
					rtb.DetectUrls = true;
					// TextChanged is attached only after loading. Otherwise the load itself would
					// mark the tab modified with " *".
					rtb.TextChanged += new System.EventHandler(this.RtbDocumentContent_TextChanged);
					
					rtb.Focus();
					break;
				}
			}
			
			return newPage;
		}
		
		/// <summary>
		/// Toggles the wrap button by hand and applies the new state to the editor on the same
		/// page.
		/// </summary>
		private void
		DocumentCheckWrap_Click(object sender, EventArgs e)
		{
			ToolStripButton btn = (ToolStripButton)sender;
			if (btn.Checked)
				btn.Checked = false;
			else
				btn.Checked = true;

			// The path Owner, then Parent, then Parent goes from the button to its ToolStrip, then
			// to the status panel, then to the TabPage. The page name is the document id needed to
			// find the editor.
			Control page = btn.Owner.Parent.Parent;
			Control[] ctrls = page.Controls.Find(RTBDOCCONTENT_PREFIX + page.Name, true);
			if (ctrls.Length > 0)
			{
				RichTextBoxEx rtb = (RichTextBoxEx)ctrls[0];
				if (btn.Checked)
					rtb.WordWrap = true;
				else
					rtb.WordWrap = false;
			}	
		}
		
		/// <summary>
		/// Opens the saved temporary file again with the registry command for its extension. When a
		/// process starts, the tag's stored process id is updated.
		/// </summary>
		private void
		DocOpenTempFile_Click(object sender, EventArgs e)
		{
			DocOpenedTempFileTag tag = (DocOpenedTempFileTag)((Button)sender).Tag;
			try
			{
				try
				{
					string cmd = Utils.RegistryUtil.GetDefaultFileOpenCommand(tag.GetExtFileName());
					Process proc = Utils.OSUtil.ExecDefaultFileOpenCommand(cmd, tag.GetFileName());
					if (proc != null)
						tag.SetProcessID(proc.Id);
				}
				catch (Exception ix)
				{
					MessageBox.Show(ix.Message, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, AppInfo.AssemblyTitle, MessageBoxButtons.OK);
			}
		}
		
		/// <summary>
		/// Marks the tab as modified by appending " *" once, then refreshes the length shown in the
		/// status strip.
		/// </summary>
		private void RtbDocumentContent_TextChanged(object sender, EventArgs e)
		{
			RichTextBoxEx rtb = (RichTextBoxEx)sender;
			// The editor's parent is the content panel, and that panel's parent is the TabPage.
			// This handler assumes the layout built by OpenDoc.
			TabPage page = (TabPage)rtb.Parent.Parent;
			
			if (!page.Text.EndsWith(" *"))
				page.Text = page.Text + " *";
			
			Control[] stTs = page.Controls.Find("DocStatus", true);
			if (stTs.Length > 0)
			{
				ToolStripLabel tsTextLen = (ToolStripLabel)((ToolStrip)stTs[0]).Items["TextLength"];
				tsTextLen.Text = Shell.UI_String.LBL_MAINFORM_RICHTEXT_LENGTH_TEXT + string.Format("{0:N0}", rtb.TextLength);
			}
		}
		
		/// <summary>
		/// Shows the selected length against the total length, using the culture's group separator.
		/// For example, 5 characters selected out of 1234 shows "5/1,234". With no selection, only
		/// the total is shown.
		/// </summary>
		private void RtbDocumentContent_SelectionChanged(object sender, EventArgs e)
		{
			RichTextBoxEx rtb = (RichTextBoxEx)sender;
			TabPage page = (TabPage)rtb.Parent.Parent;
			
			Control[] stTs = page.Controls.Find("DocStatus", true);
			if (stTs.Length > 0)
			{
				ToolStripLabel tsTextLen = (ToolStripLabel)((ToolStrip)stTs[0]).Items["TextLength"];
				if (rtb.SelectionLength > 0)
					tsTextLen.Text = Shell.UI_String.LBL_MAINFORM_RICHTEXT_LENGTH_TEXT + string.Format("{0:N0}", rtb.SelectionLength) + "/" + string.Format("{0:N0}", rtb.TextLength);
				else
					tsTextLen.Text = Shell.UI_String.LBL_MAINFORM_RICHTEXT_LENGTH_TEXT + string.Format("{0:N0}", rtb.TextLength);
			}
		}
		
		/// <summary>
		/// Records the editor that focus last left in CurRichTextBox, a field shared with the rest
		/// of the form.
		/// </summary>
		private void RtbDocumentContent_Leave(object sender, EventArgs e)
		{
			CurRichTextBox = (RichTextBoxEx)sender;
		}
	}
}
