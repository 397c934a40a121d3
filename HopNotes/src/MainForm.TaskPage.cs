/*
 * Builds and drives the task tab pages of the main window. OpenTask either reuses a tab whose Name
 * equals the task ID, or loads the task row through TaskDao and builds a page with property
 * editors, a rich-text content editor, and a diary area split into an entry list and an entry
 * editor. The handlers later find these controls by a prefix plus the task ID, by fixed names such
 * as "Progress" and "TS_Diary", or by walking fixed Parent chains, so they depend on the exact
 * nesting built in OpenTask. Editing a property or the content appends " *" to the tab caption.
 * Selecting a diary entry loads its RTF into the right-hand editor and stores its ID in the
 * editor's TaskDiaryTag, which the save button reads before writing the bytes through TaskDao.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SQLite;
using System.Media;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Management;
using static HopNotes.Shell;
using HopNotes.Dao;
using HopNotes.Model;
using HopNotes.Utils;
using HopNotes.Components;
using HopNotes;
using Newtonsoft.Json.Linq;
using Ionic.Zip;

namespace HopNotes {
	/// <summary>
	/// 主窗口
	/// </summary>
	public partial class MainForm : Form {

		/// <summary>
		/// 从任务面板的TabPage页中找出RichTextBox文本编辑框（右侧）
		/// </summary>
		/// <param name="page"></param>
		/// <returns></returns>
		public System.Windows.Forms.RichTextBox FindRTXFromTaskPage(TabPage page) {
			// The search is recursive because the editor sits several panels deep. The name is the
			// prefix plus page.Name, which OpenTask sets to the task ID; a page without such an
			// editor gives null.
			Control[] controls = page.Controls.Find(RTBTASKCONTENT_PREFIX + page.Name, true);
			if (controls.Length > 0) {
				return (RichTextBox)controls[0];
			}
			return null;
		}

		/// <summary>
		/// 打开任务
		/// </summary>
		/// <param name="taskID"></param>
		/// <param name="active"></param>
		/// <returns></returns>
		public TabPage OpenTask(string taskID, bool active) {
			// 如果这个页面已打开，则激活它，若无active则不做其它
			foreach (TabPage p in tabCtrlTask.TabPages) {
				// Pages are keyed by Name equal to the task ID, so a task is never opened twice;
				// with active false an open page is returned without changing the selection.
				if (taskID.Equals(p.Name)) {
					if (active) {
						// Index 1 of the left tab control is switched to before a task page is
						// shown; the same step repeats at the end for a new page.
						if (tabCtrlLeft.SelectedIndex != 1) tabCtrlLeft.SelectedIndex = 1;
						tabCtrlTask.SelectedTab = p;
					}
					return p;
				}
			}
			TaskDao taskDao = new TaskDao();
			DataRow row = taskDao.GetTaskByID(taskID);
			// An unknown task ID yields null and no page is created.
			if (row == null) return null;
			TabPage page = new TabPage(row["NAME"].ToString());
			page.BackColor = Color.White;
			page.Padding = new Padding(0);
			tabCtrlTask.TabPages.Add(page);
			// The tag carries the task ID and the CID column for code that reads page.Tag.
			TaskTag taskTag = new TaskTag(taskID, row["CID"].ToString());
			page.Tag = taskTag;
			// Name is the key used by the reopen check above and by every prefix-plus-name lookup.
			page.Name = taskID;
			// 任务详细
			// Begin 开始日期
			Label tplStDate = new Label();
			tplStDate.Location = new Point(4, 10);
			tplStDate.AutoSize = true;
			tplStDate.Text = UI_String.TASK_PROP_STARTDATE_TEXT + ":";
			page.Controls.Add(tplStDate);
			// Convert.ToDateTime uses this provider, so STDT and ENDT strings are read with the
			// yyyy-MM-dd short date pattern rather than the current culture's pattern.
			DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
			dateFormat.ShortDatePattern = "yyyy-MM-dd";
			DateTimePicker dtpStDate = new DateTimePicker();
			dtpStDate.Name = "StartDate";
			dtpStDate.Location = new Point(90, 6);
			dtpStDate.Width = 130;
			dtpStDate.Value = Convert.ToDateTime(row["STDT"].ToString(), dateFormat);
			// The handler is attached only after Value is set, so loading the stored date does not
			// mark the page modified; every property control below keeps the same order.
			dtpStDate.TextChanged += TaskStartDate_TextChanged;
			page.Controls.Add(dtpStDate);
			// 完成日期
			Label tplEndDate = new Label();
			tplEndDate.Location = new Point(240, 10);
			tplEndDate.AutoSize = true;
			tplEndDate.Text = UI_String.TASK_PROP_FINISHDATE_TEXT + ":";
			page.Controls.Add(tplEndDate);
			DateTimePicker dtpEndDate = new DateTimePicker();
			dtpEndDate.Name = "FinishDate";
			dtpEndDate.Location = new Point(330, 6);
			dtpEndDate.Width = 130;
			dtpEndDate.Value = Convert.ToDateTime(row["ENDT"].ToString(), dateFormat);
			dtpEndDate.TextChanged += TaskFinishDate_TextChanged;
			page.Controls.Add(dtpEndDate);
			// 状态
			Label tplState = new Label();
			tplState.Location = new Point(4, 39);
			tplState.AutoSize = true;
			tplState.Text = UI_String.TASK_PROP_STATE_TEXT + ":";
			page.Controls.Add(tplState);
			ComboBox cmbState = new ComboBox();
			cmbState.Name = "States";
			cmbState.Location = new Point(90, 35);
			cmbState.Width = 130;
			cmbState.DropDownStyle = ComboBoxStyle.DropDownList;
			// Items are the display strings of SMAP_TASK_STAT; the stored STAT code is mapped to
			// its display string, then to that string's index. A code that is not a key of the map
			// makes the dictionary indexer throw.
			cmbState.Items.AddRange(UI_String.SMAP_TASK_STAT.Values.ToArray());
			cmbState.SelectedIndex = cmbState.Items.IndexOf(UI_String.SMAP_TASK_STAT[row["STAT"].ToString()]);
			cmbState.SelectedValueChanged += TaskStates_SelectedValueChanged;
			// SelectedValueChanged marks the page modified; SelectedIndexChanged sets progress to
			// 100 for the state with key "4".
			cmbState.SelectedIndexChanged += TaskStates_SelectedIndexChanged;
			page.Controls.Add(cmbState);
			// 优先级
			Label tplPriority = new Label();
			tplPriority.Location = new Point(240, 39);
			tplPriority.AutoSize = true;
			tplPriority.Text = UI_String.TASK_PROP_PRIORITY_TEXT + ":";
			page.Controls.Add(tplPriority);
			ComboBox cmbPriority = new ComboBox();
			cmbPriority.Name = "Priorities";
			cmbPriority.Location = new Point(330, 35);
			cmbPriority.Width = 130;
			cmbPriority.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPriority.Items.AddRange(UI_String.SMAP_TASK_PRIY.Values.ToArray());
			cmbPriority.SelectedIndex = cmbPriority.Items.IndexOf(UI_String.SMAP_TASK_PRIY[row["PRIY"].ToString()]);
			cmbPriority.SelectedValueChanged += TaskPriorities_SelectedValueChanged;
			page.Controls.Add(cmbPriority);
			// 进度
			Label lblProgress = new Label();
			lblProgress.Location = new Point(480, 39);
			lblProgress.AutoSize = true;
			lblProgress.Text = UI_String.TASK_PROP_PROGRESS_TEXT + " %:";
			page.Controls.Add(lblProgress);
			NumericUpDown numPrgs = new NumericUpDown();
			numPrgs.Name = "Progress";
			numPrgs.Location = new Point(570, 36);
			numPrgs.Width = 50;
			// Range 0 to 100 in steps of 10; a PRGS value outside the range makes the Value setter
			// throw, and a non-numeric one makes decimal.Parse throw.
			numPrgs.Maximum = 100;
			numPrgs.Minimum = 0;
			numPrgs.Increment = 10;
			numPrgs.Value = decimal.Parse(row["PRGS"].ToString());
			numPrgs.ValueChanged += TaskPrgs_ValueChanged;
			page.Controls.Add(numPrgs);
			// 1像素灰色分割线
			Label lbl1 = new Label();
			// A one-pixel label with a ControlDark background draws the divider at y=63 under the
			// properties; panel2 starts at y=64 just below it.
			lbl1.Location = new Point(0, 63);
			lbl1.AutoSize = false;
			lbl1.Width = page.Width;
			lbl1.Height = 1;
			lbl1.Text = "";
			lbl1.BackColor = SystemColors.ControlDark;
			lbl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			page.Controls.Add(lbl1);
			// 面板
			Panel panel2 = new Panel();
			panel2.Top = 64;
			panel2.Left = 0;
			// The height is the page height minus 64, so panel2 fills the rest of the page; its
			// four-way anchor keeps that as the page resizes.
			panel2.Height = page.Height - panel2.Top;
			panel2.Width = page.Width;
			panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panel2.BorderStyle = BorderStyle.None;
			panel2.Padding = new Padding(0);
			// 内容面板
			Panel panelContent = new Panel() { Top = 0, Left = 0, Height = page.Height / 2, Width = page.Width, Dock = DockStyle.Fill };
			Panel panelContentFill = new Panel() { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
			// The editor is named with the prefix plus the task ID for FindRTXFromTaskPage and
			// TaskPrgs_ValueChanged. It ends up six Parent levels below the page, which
			// RtbTaskContent_TextChanged relies on.
			RichTextBoxEx rtxContent = new RichTextBoxEx() {
				Name = RTBTASKCONTENT_PREFIX  + taskID, 
				Dock = DockStyle.Fill,
				ScrollBars = RichTextBoxScrollBars.Both,
				Multiline = true,
				HideSelection = false,
				ContextMenuStrip = this.PM_Editor,
				EnableAutoDragDrop = true,
				BorderStyle = BorderStyle.None
			};
			rtxContent.LinkClicked += RichTextContent_LinkClicked;
			rtxContent.Enter += RichTextBoxContent_Enter;
			rtxContent.Leave += RichTextBoxContent_Leave;
			// Leave has two handlers: the shared RichTextBoxContent_Leave, and
			// RtbTaskContent_Leave, which records this editor as CurRichTextBox.
			rtxContent.Leave += RtbTaskContent_Leave;
			rtxContent.TextChanged += RtbTaskContent_TextChanged;
			rtxContent.KeyDown += RichTextContent_KeyDown;
			rtxContent.SelectionChanged += RichTextContent_SelectionChanged;
			// 设置内容的字体、背景颜色
			rtxContent.ForeColor = CommonUtil.ParseColor(AppConfig.Task.Content.GetForeColor());
			rtxContent.BackColor = CommonUtil.ParseColor(AppConfig.Task.Content.GetBackColor());
			panelContentFill.Controls.Add(rtxContent);
			panelContent.Controls.Add(panelContentFill);

			// Horizontal orientation puts the content editor in Panel1 above the diary area in
			// Panel2; the ControlDark back color shows through the 2-pixel splitter as a line.
			SplitContainer splitContainer1 = new SplitContainer();
			splitContainer1.Name = SPLIT_1;
			splitContainer1.Panel1.Controls.Add(panelContent);
			splitContainer1.Orientation = Orientation.Horizontal;
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.SplitterWidth = 2;
			splitContainer1.BackColor = SystemColors.ControlDark;
			splitContainer1.Panel1.BackColor = Color.White;
			splitContainer1.Panel2.BackColor = Color.White;
			Panel panelDiary = new Panel() { Dock = DockStyle.Fill, Padding = new Padding(0) };
			splitContainer1.Panel2.Controls.Add(panelDiary);
			
			panel2.Controls.Add(splitContainer1);

			// 日记板：左侧日志列表、右侧显示详细内容
			SplitContainer splitContainer2 = new SplitContainer() {
				Orientation = Orientation.Vertical, BackColor = SystemColors.ControlDark, SplitterWidth = 2, Dock = DockStyle.Fill
			};
			// The list sits in Panel1 on the left and the entry editor on the right.
			// TaskDiaryListView_SelectedIndexChanged reaches this container as
			// lv.Parent.Parent.Parent to find the title strip.
			splitContainer2.Name = SPLIT_2;
			panelDiary.Controls.Add(splitContainer2);
			Panel panelDiaryList = new Panel() { Width = panelDiary.Width / 2, Dock = DockStyle.Fill };
			Panel panelDiaryContent = new Panel() { Dock = DockStyle.Fill };
			splitContainer2.Panel1.BackColor = Color.White;
			splitContainer2.Panel2.BackColor = Color.White;
			splitContainer2.Panel1.Controls.Add(panelDiaryList);
			splitContainer2.Panel2.Controls.Add(panelDiaryContent);
			// 左侧（日志列表）
			// 标题
			Panel panelDiaryListTitle = new Panel();
			panelDiaryList.Controls.Add(panelDiaryListTitle);
			panelDiaryListTitle.Top = 0;
			panelDiaryListTitle.Left = 0;
			panelDiaryListTitle.Height = 25;
			panelDiaryListTitle.Width = panelDiaryList.Width;
			panelDiaryListTitle.Dock = DockStyle.Top;
			panelDiaryListTitle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			ToolStrip tsDiaryListTitle = new ToolStrip();
			tsDiaryListTitle.RenderMode = ToolStripRenderMode.ManagerRenderMode;
			tsDiaryListTitle.Dock = DockStyle.Top;
			tsDiaryListTitle.GripStyle = ToolStripGripStyle.Hidden;
			tsDiaryListTitle.BackColor = Color.Transparent;
			// Both title strips reuse the main toolStrip renderer and share TS_Diary_Paint.
			tsDiaryListTitle.Renderer = toolStrip.Renderer;
			tsDiaryListTitle.Margin = new Padding(0);
			tsDiaryListTitle.Padding = new Padding(0);
			tsDiaryListTitle.Height = 25;
			tsDiaryListTitle.Paint += TS_Diary_Paint;
			ToolStripLabel tslDiaryList = new ToolStripLabel() {
				BackColor = Color.Transparent, Text = UI_String.TASK_DIARYVIEW_TITLE, Font = new Font(AppConfig.UI.GetFontName(), Fixed_PanelTitle_FontSize, FontStyle.Bold)
			};
			tsDiaryListTitle.Items.AddRange(new ToolStripItem[] { tslDiaryList });
			panelDiaryListTitle.Controls.Add(tsDiaryListTitle);
			// 详细列表
			ListView lvDiaryList = new ListView();
			// GetCurTaskDiaryListView finds the list by this prefix-plus-ID name;
			// RefreshTaskDiaryList gives each item the diary ID as Tag.
			lvDiaryList.Name = LVTASKDIARYLIST_PREFIX + taskID;
			lvDiaryList.Top = panelDiaryListTitle.Height + 1;
			lvDiaryList.Height = panelDiaryList.Height - lvDiaryList.Top;
			lvDiaryList.Width = panelDiaryList.Width;
			lvDiaryList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lvDiaryList.MouseDown += TaskDiaryListView_MouseDown;
			lvDiaryList.SelectedIndexChanged += TaskDiaryListView_SelectedIndexChanged;
			lvDiaryList.View = System.Windows.Forms.View.Details;
			lvDiaryList.FullRowSelect = true;
			lvDiaryList.HideSelection = false;
			// With MultiSelect false there is at most one selected item, so the handlers read only
			// SelectedItems[0].
			lvDiaryList.MultiSelect = false;
			lvDiaryList.BorderStyle = BorderStyle.None;
			ColumnHeader col1 = new ColumnHeader(); col1.Text = UI_String.TASK_DIARYCOL_DIARYDATE_TEXT; col1.Width = 100;
			ColumnHeader col2 = new ColumnHeader(); col2.Text = UI_String.TASK_DIARYCOL_CREATIONDATE_TEXT; col2.Width = 100;
			// A width of -2 makes the last column size itself to fill the remaining width.
			ColumnHeader col3 = new ColumnHeader(); col3.Text = UI_String.TASK_DIARYCOL_MODIFIEDDATE_TEXT; col3.Width = -2;
			lvDiaryList.Columns.AddRange(new ColumnHeader[] { col1, col2, col3 });
			panelDiaryList.Controls.Add(lvDiaryList);
			// The list is filled now; its first row is selected near the end of OpenTask.
			RefreshTaskDiaryList(lvDiaryList, taskID);

			// 右侧（日志详细内容）
			// 标题
			Panel panelDiaryContentTitle = new Panel();
			panelDiaryContentTitle.Top = 0;
			panelDiaryContentTitle.Left = 0;
			panelDiaryContentTitle.Height = 25;
			panelDiaryContentTitle.Width = panelDiaryContent.Width;
			panelDiaryContentTitle.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			ToolStrip tsDiaryContentTitle = new ToolStrip();
			// The list selection handler and the save button search for this name and read
			// Items[0], so tslDiaryContent must stay first in the item list added below.
			tsDiaryContentTitle.Name = "TS_Diary";
			tsDiaryContentTitle.RenderMode = ToolStripRenderMode.ManagerRenderMode;
			tsDiaryContentTitle.Renderer = toolStrip.Renderer;
			tsDiaryContentTitle.Dock = DockStyle.Top;
			tsDiaryContentTitle.GripStyle = ToolStripGripStyle.Hidden;
			tsDiaryContentTitle.BackColor = Color.Transparent;
			tsDiaryContentTitle.Margin = new Padding(0);
			tsDiaryContentTitle.Padding = new Padding(0, 0, 1, 0);
			tsDiaryContentTitle.Height = 25;
			tsDiaryContentTitle.Paint += TS_Diary_Paint;
			ToolStripLabel tslDiaryContent = new ToolStripLabel() { BackColor = Color.Transparent };
			ToolStripButton btnSave = new ToolStripButton();
			btnSave.Alignment = ToolStripItemAlignment.Right;
			btnSave.Image = HopNotes.Properties.Resources.IMG16_Save;
			btnSave.Click += BtnSaveTaskDiaryContent_Click;
			btnSave.Text = UI_String.TIP_TASK_DIARY_SAVE_TEXT;
			btnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsDiaryContentTitle.Items.AddRange(new ToolStripItem[] { tslDiaryContent, btnSave });
			panelDiaryContentTitle.Controls.Add(tsDiaryContentTitle);
			panelDiaryContent.Controls.Add(panelDiaryContentTitle);
			// 日志详细内容
			Panel panelContentTask = new Panel();
			panelContentTask.Top = panelDiaryContentTitle.Height + 1;
			panelContentTask.Width = panelDiaryContent.Width;
			panelContentTask.Left = 0;
			panelContentTask.Height = panelDiaryContent.Height - panelContentTask.Top;
			panelContentTask.BorderStyle = BorderStyle.None;
			panelContentTask.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			RichTextBoxEx rtxDiaryContent = new RichTextBoxEx();
			rtxDiaryContent.Name = RTBTASKDIARYCONTENT_PREFIX + taskID;
			rtxDiaryContent.BorderStyle = BorderStyle.None;
			rtxDiaryContent.Dock = DockStyle.Fill;
			rtxDiaryContent.ScrollBars = RichTextBoxScrollBars.Both;
			rtxDiaryContent.Multiline = true;
			rtxDiaryContent.HideSelection = false;
			rtxDiaryContent.ContextMenuStrip = PM_Editor;
			rtxDiaryContent.EnableAutoDragDrop = true;
			rtxDiaryContent.LinkClicked += RichTextContent_LinkClicked;
			rtxDiaryContent.Enter += RichTextBoxContent_Enter;
			rtxDiaryContent.Leave += RichTextBoxContent_Leave;
			rtxDiaryContent.KeyDown += RichTextContent_KeyDown;
			rtxDiaryContent.TextChanged += RtbTaskDiaryContent_TextChanged;
			rtxDiaryContent.BackColor = CommonUtil.ParseColor(AppConfig.Task.Diary.GetBackColor());
			rtxDiaryContent.ForeColor = CommonUtil.ParseColor(AppConfig.Task.Diary.GetForeColor());
			// The editor starts read-only and OpenTaskDiary makes it editable once an entry is
			// loaded, so a task with no entries keeps a read-only pane.
			rtxDiaryContent.ReadOnly = true;
			// The tag links the editor to its title label for the modified mark, and later holds
			// the open entry's ID for saving.
			TaskDiaryTag tag = new TaskDiaryTag();
			tag.TslDiaryDate = tslDiaryContent;
			rtxDiaryContent.Tag = tag;

			panelContentTask.Controls.Add(rtxDiaryContent);
			panelDiaryContent.Controls.Add(panelContentTask);

			// panel2 is added before the content is loaded, so the Parent chain used by
			// RtbTaskContent_TextChanged is already complete if loading raises TextChanged.
			page.Controls.Add(panel2);
			
			// 初始化富文本框中的文本
			if (!row["DATA"].Equals(DBNull.Value)) {
				// DATA holds RTF bytes; a DBNull value gives an empty editor.
				byte[] data = (byte[])row["DATA"];
				MemoryStream stream = new MemoryStream(data, false);
				rtxContent.LoadFile(stream, RichTextBoxStreamType.RichText);
			} else {
				rtxContent.Clear();
			}
			// 设置新建任务时的内容字体
			if (rtxContent.TextLength <= 0) {
				rtxContent.Font = new Font(AppConfig.Task.Content.GetFontName(), float.Parse(AppConfig.Task.Content.GetFontSize()));
			}
			rtxContent.DetectUrls = true;
			// Setting the caption from NAME again drops any " *" the TextChanged handler may have
			// added while the content was loaded or cleared above.
			page.Text = row["NAME"].ToString();

			if (active) {
				if (tabCtrlLeft.SelectedIndex != 1) tabCtrlLeft.SelectedIndex = 1;
				tabCtrlTask.SelectedTab = page;
			}
			
			// Selecting the first row raises SelectedIndexChanged, which loads that entry and sets
			// the title. OpenTaskDiary finds its editor through tabCtrlTask.SelectedTab.
			if (lvDiaryList.Items.Count > 0) {
				lvDiaryList.Items[0].Selected = true;
				lvDiaryList.Select();
			}

			// 最后，自动焦点至富文本框
			rtxContent.Focus();

			// 初始化任务板中内容、日志分隔区域和日志列表、详细内容分隔区域的宽度
			int tdHeight = AppConfig.Task.GetTaskDiaryViewHeight();
			// Stored splitter positions are applied last, once the containers are on the page; a
			// value of 0 or less keeps the default split.
			if (tdHeight > 0) splitContainer1.SplitterDistance = tdHeight;
			int tdcWidth = AppConfig.Task.GetTaskDiaryContentWidth();
			if (tdcWidth > 0) splitContainer2.SplitterDistance = tdcWidth;
			
			return page;
		}

		// 以下...关于任务项详细的事件处理 ================================================Begin
		private void TaskStates_SelectedIndexChanged(object sender, EventArgs e) {
			ComboBox cmb = (ComboBox)sender;
			// Display strings are compared: the selected item against the text for state key "4".
			// Progress is found without recursion because it is a direct child of the page, like
			// the combo box. Setting it to 100 raises TaskPrgs_ValueChanged, which marks the page
			// modified.
			if ((string)cmb.SelectedItem == UI_String.SMAP_TASK_STAT["4"].ToString()) {
				Control[] controls = cmb.Parent.Controls.Find("Progress", false);
				NumericUpDown numPrgs = (NumericUpDown)controls[0];
				numPrgs.Value = 100;
			}
		}
		private void TaskPrgs_ValueChanged(object sender, EventArgs e) {
			Control propertyControl = (Control)sender;
			// Property controls are direct children of the TabPage, so propertyControl.Parent is the page and
			// its Name is the task ID; the content editor is then found by prefix plus that ID,
			// searching nested controls.
			Control[] controlAry = propertyControl.Parent.Controls.Find(RTBTASKCONTENT_PREFIX + propertyControl.Parent.Name, true);
			if (controlAry.Length > 0) {
				// The content handler is reused with the editor as sender, so every property
				// change puts the same " *" on the tab caption.
				this.RtbTaskContent_TextChanged(controlAry[0], e);
			}
		}
		private void TaskPriorities_SelectedValueChanged(object sender, EventArgs e) {
			// The priority, state and date handlers all delegate here; each sender is a direct
			// child of the page, which the lookup requires.
			this.TaskPrgs_ValueChanged(sender, e);
		}
		private void TaskStates_SelectedValueChanged(object sender, EventArgs e) {
			this.TaskPrgs_ValueChanged(sender, e);
		}
		private void TaskStartDate_TextChanged(object sender, EventArgs e) {
			this.TaskPrgs_ValueChanged(sender, e);
		}
		private void TaskFinishDate_TextChanged(object sender, EventArgs e) {
			this.TaskPrgs_ValueChanged(sender, e);
		}
		// 以上...关于任务项详细的事件处理 ================================================End

		/// <summary>
		/// 任务RichEdit富文本编辑区域：内容已修改事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RtbTaskContent_TextChanged(object sender, EventArgs e) {
			RichTextBoxEx rtb = (RichTextBoxEx)sender;
			// 记录任务“已修改”
			TabPage tabPage = (TabPage)rtb.Parent.Parent.Parent.Parent.Parent.Parent;
			if (!tabPage.Text.EndsWith(" *")) tabPage.Text += " *";
		}

		/// <summary>
		/// 任务RichEdit富文本编辑区域：失去焦点事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RtbTaskContent_Leave(object sender, EventArgs e) {
			this.CurRichTextBox = (RichTextBoxEx)sender;
		}

		/// <summary>
		/// 任务日志列表框，选择时发生事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TaskDiaryListView_SelectedIndexChanged(object sender, EventArgs e) {
			ListView lv = (ListView)sender;
			// SelectedIndexChanged also fires when the selection is cleared; with no selected item
			// nothing is loaded.
			if (lv.SelectedItems.Count == 0) return;
			// Tag holds the diary ID set in RefreshTaskDiaryList.
			this.OpenTaskDiary(lv.SelectedItems[0].Tag.ToString());
			// 标题
			ToolStripLabel tslTitle = (ToolStripLabel)((ToolStrip)lv.Parent.Parent.Parent.Controls.Find("TS_Diary", true)[0]).Items[0];
			tslTitle.Text = lv.SelectedItems[0].Text;
		}

		/// <summary>
		/// 任务日志详细文本编辑器，内容发生变化时的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RtbTaskDiaryContent_TextChanged(object sender, EventArgs e) {
			RichTextBoxEx rtb = (RichTextBoxEx)sender;
			// 标题
			ToolStripLabel tslTitle = ((TaskDiaryTag)rtb.Tag).TslDiaryDate;
			if (!tslTitle.Text.EndsWith(" *")) tslTitle.Text += " *";
		}

		/// <summary>
		/// 点击日志详细内容中的保存按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnSaveTaskDiaryContent_Click(object sender, EventArgs e) {
			// Both lookups go through tabCtrlTask.SelectedTab.
			RichTextBox rtx = this.GetCurTaskDiaryRichTextBox();
			ListView lv = this.GetCurTaskDiaryListView();
			// 若左侧列表为空，则按右侧日志详细内容为空处理
			if (lv.Items.Count <= 0) return;
			if (rtx.Tag == null) return;
			// OpenTaskDiary sets TaskDiaryID; it names the row that receives the bytes.
			string taskDiaryID = ((TaskDiaryTag)rtx.Tag).TaskDiaryID;
			// 保存日志内容
			MemoryStream stream = new MemoryStream();
			// The whole editor is serialised as RTF into memory, and ToArray hands the written
			// bytes to TaskDao.
			rtx.SaveFile(stream, RichTextBoxStreamType.RichText);
			TaskDao taskDao = new TaskDao();
			taskDao.SaveTaskDiaryContent(taskDiaryID, stream.ToArray());
			// 去掉标题中的“已修改”标志集“*”
			ToolStripLabel tslTitle = (ToolStripLabel)((ToolStrip)this.tabCtrlTask.SelectedTab.Controls.Find("TS_Diary", true)[0]).Items[0];
			// Removes the two-character " *" suffix, so "x *" becomes "x".
			if (tslTitle.Text.EndsWith(" *")) tslTitle.Text = tslTitle.Text.Substring(0, tslTitle.Text.Length - 2);
			// The row whose Tag equals the saved ID is selected; with MultiSelect off it becomes
			// the only selection.
			foreach (ListViewItem item in lv.Items) {
				if (item.Tag.ToString() == taskDiaryID) {
					item.Selected = true;
					break;
				}
			}
		}

		/// <summary>
		/// 打开一条任务的日志详细，使可编辑
		/// </summary>
		/// <param name="taskDiaryID"></param>
		private void OpenTaskDiary(string taskDiaryID) {
			// 日记详细内容
			RichTextBox rtb = this.GetCurTaskDiaryRichTextBox();
			// Editing is enabled before loading. dt.Rows[0] requires the query to return at least
			// one row for the ID.
			rtb.ReadOnly = false;
			TaskDao taskDao = new TaskDao();
			DataTable dt = taskDao.QueryTaskDiaryContent(taskDiaryID);
			if (!dt.Rows[0]["DATA"].Equals(DBNull.Value)) {
				byte[] data = (byte[])dt.Rows[0]["DATA"];
				MemoryStream stream = new MemoryStream(data, false);
				rtb.LoadFile(stream, RichTextBoxStreamType.RichText);
			} else {
				rtb.Clear();
			}
			// The configured diary font is applied after loading, and the ID is stored in the tag
			// for BtnSaveTaskDiaryContent_Click.
			rtb.Font = new Font(AppConfig.Task.Diary.GetFontName(), float.Parse(AppConfig.Task.Diary.GetFontSize()));
			((TaskDiaryTag)rtb.Tag).TaskDiaryID = taskDiaryID;
		}

		/// <summary>
		/// Same steps as OpenTaskDiary, but on the selected page of tabCtrlDiary, with the
		/// AppConfig.Diary.Task font and a DiaryTaskTag.
		/// </summary>
		private void OpenDiaryTask(string taskDiaryID) {
			// 日记详细内容
			RichTextBox rtb = this.GetCurDiaryTaskRichTextBox();
			rtb.ReadOnly = false;
			TaskDao taskDao = new TaskDao();
			DataTable dt = taskDao.QueryTaskDiaryContent(taskDiaryID);
			if (!dt.Rows[0]["DATA"].Equals(DBNull.Value)) {
				byte[] data = (byte[])dt.Rows[0]["DATA"];
				MemoryStream stream = new MemoryStream(data, false);
				rtb.LoadFile(stream, RichTextBoxStreamType.RichText);
			} else {
				rtb.Clear();
			}
			rtb.Font = new Font(AppConfig.Diary.Task.GetFontName(), float.Parse(AppConfig.Diary.Task.GetFontSize()));
			((DiaryTaskTag)rtb.Tag).TaskDiaryID = taskDiaryID;
		}

		/// <summary>
		/// 获取当前任务的日志列表控件
		/// </summary>
		/// <returns></returns>
		private ListView GetCurTaskDiaryListView() {
			TabPage page = tabCtrlTask.SelectedTab;
			Control[] controls = page.Controls.Find(LVTASKDIARYLIST_PREFIX + page.Name, true);
			// Gives null when the selected page has no list with that name.
			if (controls.Length > 0) return (ListView)controls[0];
			return null;
		}

		private ListView GetCurDiaryTaskListView() {
			TabPage page = tabCtrlDiary.SelectedTab;
			// This indexes [0] directly, so a missing list throws IndexOutOfRangeException instead
			// of giving null.
			return (ListView)page.Controls.Find(LVDIARYTASKLIST_PREFIX + page.Name, true)[0];
		}

		/// <summary>
		/// 获取当前任务的日志详细编辑控件
		/// </summary>
		/// <returns></returns>
		private RichTextBoxEx GetCurTaskDiaryRichTextBox() {
			TabPage page = tabCtrlTask.SelectedTab;
			// This indexes [0] directly, so a selected page without the editor throws.
			return (RichTextBoxEx)page.Controls.Find(RTBTASKDIARYCONTENT_PREFIX + page.Name, true)[0];
		}

		private RichTextBoxEx GetCurDiaryTaskRichTextBox() {
			TabPage page = tabCtrlDiary.SelectedTab;
			return (RichTextBoxEx)page.Controls.Find(RTBDIARYTASKCONTENT_PREFIX + page.Name, true)[0];
		}

		/// <summary>
		/// 刷新任务的日志列表
		/// </summary>
		/// <param name="lv"></param>
		/// <param name="taskID"></param>
		private void RefreshTaskDiaryList(ListView lv, string taskID) {
			// A null list is a no-op, matching the null that GetCurTaskDiaryListView can return.
			if (lv == null) return;
			// The clear runs in its own BeginUpdate/EndUpdate pair, and the rows are added in a
			// second pair.
			lv.BeginUpdate();
			lv.Items.Clear();
			lv.EndUpdate();
			lv.BeginUpdate();
			TaskDao taskDao = new TaskDao();
			DataTable dt = taskDao.QueryTaskDiaryList(taskID);
			Color foreColor = Color.FromArgb(35, 23, 8);
			foreach (DataRow row in dt.Rows) {
				// Each row shows the diary date as item text, with the creation and modification
				// dates as subitems, all formatted by StrUtil.Object2Date. Tag holds the ID string
				// that the selection handler and the save button read, and rows keep the order the
				// query returns.
				ListViewItem lvi = new ListViewItem(StrUtil.Object2Date(row["TDDT"])) { ForeColor = foreColor, ImageIndex = 0, Tag = row["ID"].ToString() };
				ListViewItem.ListViewSubItem sub = lvi.SubItems.Add(StrUtil.Object2Date(row["CRDT"]));
				sub = lvi.SubItems.Add(StrUtil.Object2Date(row["MDDT"]));
				lv.Items.Add(lvi);
			}
			lv.EndUpdate();
		}
	}
}
