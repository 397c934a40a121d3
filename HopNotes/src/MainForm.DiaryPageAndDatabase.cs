/*
 * Builds and drives the diary tab pages of the main window, rebuilds the whole interface after a
 * database is opened, and runs the reminder alarm. OpenDiary creates one tab per diary date, with
 * a rich-text editor for the day above a list of the day's tasks and a read-only pane for the
 * selected task's entry. The event handlers find their controls through the fixed nesting, control
 * names and Tag objects that OpenDiary sets up. ResetInterfaceByDB clears every tab and tree,
 * reloads filters and catalogs, and reopens the tabs saved in the configuration.
 * StartRemindersWatcher must run on the UI thread, because alarms are posted back through the
 * context it captures.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web;

using HopNotes.Dao;
using HopNotes.Model;
using HopNotes.Utils;
using HopNotes.Components;
using HopNotes.Common;



namespace HopNotes
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Returns the tab for the diary date redt, creating it if needed; active also switches the
		/// left tab control to index 0 and selects the tab. If no diary row exists for the date,
		/// nothing is built and null is returned.
		/// </summary>
		public TabPage OpenDiary(string redt, bool active) {
			foreach(TabPage tp in tabCtrlDiary.TabPages) {
				// A tab's Tag holds its date string and its Name holds the diary ID, so an open
				// date is found here instead of getting a second tab.
				if(redt.Equals(tp.Tag)) {
					if(active) {
						if(tabCtrlLeft.SelectedIndex != 0) tabCtrlLeft.SelectedIndex = 0;
						tabCtrlDiary.SelectedTab = tp;
					}
					ShowDiaryDesc(tp.Name);
					return tp;
				}
			}
			
			DiaryDao dao = new DiaryDao();
			DataRow drDiary = dao.QueryDiaryContent(redt);
			if(drDiary==null) return null;
			DataTable dtTask = dao.QueryDiaryWithTaskDiary(redt);
			string sDiaryID = drDiary["ID"].ToString();
			// Tag and Name carry the date and the diary ID; the child controls below are named
			// with a prefix plus that ID so they can be found per tab.
			TabPage tp_diary = new TabPage(redt);
			tabCtrlDiary.TabPages.Add(tp_diary);
			tp_diary.BackColor = Themes.GetClr_ActiveTabBack();
			tp_diary.Tag = redt;
			tp_diary.Name= sDiaryID;
			ShowDiaryDesc(sDiaryID);
			
			// Nesting is tab page > p_main > sc1 > sc1.Panel1 > p1Diary > p1diaryContent >
			// rtb_diary. RtbDiaryContent_TextChanged climbs exactly six Parent levels to reach the
			// tab, so adding or removing a level here breaks that lookup.
			Panel p_main = new Panel();
			p_main.Top = 0;
			p_main.Left = 0;
			p_main.Height = tp_diary.Height;
			p_main.Width = tp_diary.Width;
			p_main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			p_main.BorderStyle = BorderStyle.None;
			
			Panel p1Diary = new Panel();
			p1Diary.Top =0;
			p1Diary.Left = 0;
			p1Diary.Height = tp_diary.Height/2;
			p1Diary.Width = tp_diary.Width;
			p1Diary.Dock = DockStyle.Fill;
			
			Panel p1diaryContent = new Panel();
			p1diaryContent.Dock = DockStyle.Fill;
			p1diaryContent.BorderStyle = BorderStyle.None;
			
			RichTextBoxEx rtb_diary = new RichTextBoxEx();
			rtb_diary.Name = RTBDIARYCONTENT_PREFIX + sDiaryID;
			rtb_diary.Dock = DockStyle.Fill;
			rtb_diary.BorderStyle = System.Windows.Forms.BorderStyle.None;
			rtb_diary.ScrollBars = RichTextBoxScrollBars.Both;
			rtb_diary.Multiline = true;
			rtb_diary.HideSelection = false;
			rtb_diary.ContextMenuStrip = PM_Editor;
			rtb_diary.EnableAutoDragDrop = true;
			
			// Two Leave handlers are attached: this one records the editor in CurRichTextBox, the
			// next disables the Insert menu. The task pane below gets only the second.
			rtb_diary.LinkClicked += new LinkClickedEventHandler(RichTextContent_LinkClicked);
			rtb_diary.Leave += new EventHandler(RtbDiaryContent_Leave);
			
			rtb_diary.Leave += new EventHandler(RichTextBoxContent_Leave);
			rtb_diary.Enter += new EventHandler(RichTextBoxContent_Enter);
			rtb_diary.TextChanged += new EventHandler(RtbDiaryContent_TextChanged);
			rtb_diary.KeyDown += new KeyEventHandler(RichTextContent_KeyDown);
			rtb_diary.SelectionChanged += RichTextContent_SelectionChanged;
			
			rtb_diary.ForeColor = CommonUtil.ParseColor(AppConfig.Diary.Content.GetForeColor());
			rtb_diary.BackColor = CommonUtil.ParseColor(AppConfig.Diary.Content.GetBackColor());
			
			p1diaryContent.Controls.Add(rtb_diary);
			p1Diary.Controls.Add(p1diaryContent);
			
			// sc1 splits horizontally, with the day's editor on top and the task area below; sc2
			// then splits that area into the task list on the left and the task entry on the
			// right.
			SplitContainer sc1 = new SplitContainer();
			sc1.Name = SPLIT_1;
			sc1.Panel1.Controls.Add(p1Diary);
			sc1.Orientation = Orientation.Horizontal;
			sc1.Dock = DockStyle.Fill;
			sc1.BackColor = SystemColors.ControlDark;
			sc1.Panel1.BackColor = Color.White;
			sc1.Panel2.BackColor = Color.White;
			sc1.SplitterWidth=2;
			
			Panel p2Diary = new Panel();
			p2Diary.Dock = DockStyle.Fill;
			
			sc1.Panel2.Controls.Add(p2Diary);
			p_main.Controls.Add(sc1);
			
			SplitContainer sc2 = new SplitContainer();
			sc2.Name = SPLIT_2;
			sc2.Orientation = Orientation.Vertical;
			sc2.Dock = DockStyle.Fill;
			sc2.BackColor = SystemColors.ControlDark;
			sc2.SplitterWidth=2;
			sc2.Panel1.BackColor = Color.White;
			sc2.Panel2.BackColor = Color.White;
			p2Diary.Controls.Add(sc2);
			
			Panel p2diaryList = new Panel();
			
			p2diaryList.Width = p2Diary.Width/2;
			p2diaryList.Dock = DockStyle.Fill;
			
			Panel p2diaryContent = new Panel();
			p2diaryContent.Dock = DockStyle.Fill;
			
			sc2.Panel1.Controls.Add(p2diaryList);
			sc2.Panel2.Controls.Add(p2diaryContent);
			
			Panel p_tslTitleDiaryList = new Panel();
			p2diaryList.Controls.Add(p_tslTitleDiaryList);
			p_tslTitleDiaryList.Top = 0;
			p_tslTitleDiaryList.Left = 0;
			p_tslTitleDiaryList.Height = 25;
			p_tslTitleDiaryList.Width = p2diaryList.Width;
			p_tslTitleDiaryList.Dock = DockStyle.Top;
			p_tslTitleDiaryList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			
			ToolStrip tsDiary = new ToolStrip();
			tsDiary.RenderMode = ToolStripRenderMode.ManagerRenderMode;
			tsDiary.Dock = DockStyle.Top;
			tsDiary.GripStyle = ToolStripGripStyle.Hidden;
			tsDiary.BackColor = Color.Transparent;
			tsDiary.Renderer = toolStrip.Renderer;
			tsDiary.Margin = new Padding(0);
			tsDiary.Padding = new Padding(0);
			tsDiary.Height = 25;
			tsDiary.Paint += new PaintEventHandler(TS_Diary_Paint);
			p_tslTitleDiaryList.Controls.Add(tsDiary);
			
			ToolStripLabel tslDiaryListTitle = new ToolStripLabel();
			tslDiaryListTitle.BackColor = Color.Transparent;
			tslDiaryListTitle.Text = Shell.UI_String.TASK_DIARYVIEW_TITLE;
			tslDiaryListTitle.Font = new Font(AppConfig.UI.GetFontName(), Fixed_PanelTitle_FontSize, FontStyle.Bold);
			
			tsDiary.Items.AddRange(new ToolStripItem[] {
			                       	tslDiaryListTitle
			                       });
			
			
			// Each row's Tag holds the task-diary ID; sub-item 1 holds the task ID and sub-item 2
			// holds the date, as set by RefreshDiaryTaskList.
			ListView lvtask = new ListView();
			lvtask.Name = LVDIARYTASKLIST_PREFIX + sDiaryID;
			lvtask.Top = p_tslTitleDiaryList.Height + 1;
			lvtask.Height = p2diaryList.Height - lvtask.Top;
			lvtask.Width = p2diaryList.Width;
			lvtask.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvtask.MouseDown += new MouseEventHandler(DiaryTaskListView_MouseDown);
			lvtask.SelectedIndexChanged += new EventHandler(DiaryTaskList_SelectedIndexChanged);
			
			
			lvtask.View = View.Details;
			lvtask.FullRowSelect = true;
			lvtask.HideSelection = false;
			lvtask.MultiSelect = false;
			lvtask.BorderStyle = System.Windows.Forms.BorderStyle.None;
			
			ColumnHeader cnhdrTN = new ColumnHeader();
			cnhdrTN.Text = Shell.UI_String.DIARY_TASKCOL_TASKNAME_TEXT;
			// A width of -2 lets the list view size the column from its header text.
			cnhdrTN.Width = -2;

			ColumnHeader cnhdrTCL = new ColumnHeader();
			cnhdrTCL.Text = Shell.UI_String.DIARY_TASKCOL_TASKCATALOG_TEXT;
			cnhdrTCL.Width = 150;

			ColumnHeader cnhdrDiaryDate = new ColumnHeader();
			cnhdrDiaryDate.Text = Shell.UI_String.DIARY_TASKCOL_DIARYDATE_TEXT;
			cnhdrDiaryDate.Width = 150;
			
			lvtask.Columns.AddRange(new ColumnHeader[] {
			                        	cnhdrTN,
			                        	cnhdrTCL,
			                        	cnhdrDiaryDate
			                        });
			p2diaryList.Controls.Add(lvtask);
					
			RefreshDiaryTaskList(lvtask, redt);
			
			Panel b_diaryTaskContent = new Panel();
			b_diaryTaskContent.Top = 0;
			b_diaryTaskContent.Left = 0;
			b_diaryTaskContent.Height = 25;
			b_diaryTaskContent.Width = p2diaryContent.Width;
			b_diaryTaskContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			
			p2diaryContent.Controls.Add(b_diaryTaskContent);
			// The name "TS_Diary" is how the save and selection handlers find this strip with
			// Controls.Find, and both read Items[0] as the task title label.
			ToolStrip ts2Diary = new ToolStrip();
			ts2Diary.Name = "TS_Diary";
			ts2Diary.RenderMode = ToolStripRenderMode.ManagerRenderMode;
			ts2Diary.Dock = DockStyle.Top;
			ts2Diary.GripStyle = ToolStripGripStyle.Hidden;
			ts2Diary.BackColor = Color.Transparent;
			ts2Diary.Renderer = toolStrip.Renderer;
			ts2Diary.Margin = new Padding(0);
			ts2Diary.Padding = new Padding(0, 0, 1, 0);
			ts2Diary.Height = 25;
			ts2Diary.Paint += new PaintEventHandler(TS_Diary_Paint);
			
			ToolStripButton btnSaveDiaryTaskContent = new ToolStripButton();
			btnSaveDiaryTaskContent.Alignment = ToolStripItemAlignment.Right;
			btnSaveDiaryTaskContent.Image = HopNotes.Properties.Resources.IMG16_Save;
			btnSaveDiaryTaskContent.Click+=new EventHandler(BtnSaveDiaryTaskContent_Click);
			btnSaveDiaryTaskContent.Text = Shell.UI_String.TIP_TASK_DIARY_SAVE_TEXT;
			btnSaveDiaryTaskContent.DisplayStyle = ToolStripItemDisplayStyle.Image;
			
			ToolStripLabel tslTaskName = new ToolStripLabel();
			tslTaskName.BackColor = Color.Transparent;
			
			// The label must stay first in this array, since the handlers take Items[0] as the
			// title.
			ts2Diary.Items.AddRange(new ToolStripItem[] {
			                        	tslTaskName,
			                        	btnSaveDiaryTaskContent
			                        });
			b_diaryTaskContent.Controls.Add(ts2Diary);
			
			Panel b_diaryTaskContent_2 = new Panel();
			b_diaryTaskContent_2.Top = b_diaryTaskContent.Height + 1;
			b_diaryTaskContent_2.Width = p2diaryContent.Width;
			b_diaryTaskContent_2.Left = 0;
			b_diaryTaskContent_2.Height = p2diaryContent.Height - b_diaryTaskContent_2.Top;
			b_diaryTaskContent_2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			b_diaryTaskContent_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			
			RichTextBoxEx rtb_task_diaryContent = new RichTextBoxEx();
			rtb_task_diaryContent.Name = RTBDIARYTASKCONTENT_PREFIX + sDiaryID;
			rtb_task_diaryContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			rtb_task_diaryContent.Dock = DockStyle.Fill;
			rtb_task_diaryContent.ScrollBars = RichTextBoxScrollBars.Both;
			rtb_task_diaryContent.Multiline = true;
			rtb_task_diaryContent.HideSelection = false;
			rtb_task_diaryContent.ContextMenuStrip = PM_Editor;
			rtb_task_diaryContent.EnableAutoDragDrop = true;
			

			rtb_task_diaryContent.LinkClicked += new LinkClickedEventHandler(RichTextContent_LinkClicked);
			
			rtb_task_diaryContent.Enter += new EventHandler(RichTextBoxContent_Enter);
			rtb_task_diaryContent.Leave += new EventHandler(RichTextBoxContent_Leave);
			rtb_task_diaryContent.KeyDown += new KeyEventHandler(RichTextContent_KeyDown);
			rtb_task_diaryContent.TextChanged += new EventHandler(RtbDiaryTaskContent_TextChanged);
			rtb_task_diaryContent.BackColor = CommonUtil.ParseColor(AppConfig.Diary.Task.GetBackColor());
			
			rtb_task_diaryContent.ForeColor = CommonUtil.ParseColor(AppConfig.Diary.Task.GetForeColor());
			rtb_task_diaryContent.ReadOnly = true;
			
			// The tag ties the entry box to its title label so RtbDiaryTaskContent_TextChanged can
			// mark it unsaved; the save button reads TaskDiaryID from the same object.
			DiaryTaskTag dtt = new DiaryTaskTag();
			dtt.TslTaskName=tslTaskName;
			rtb_task_diaryContent.Tag = dtt;
			
			b_diaryTaskContent_2.Controls.Add(rtb_task_diaryContent);
			p2diaryContent.Controls.Add(b_diaryTaskContent_2);
			

			
			// The layout is attached before the content is loaded, so a TextChanged raised by
			// LoadFile or Clear can already climb to the tab page.
			tp_diary.Controls.Add(p_main);
			// DATA holds the day's entry as RTF bytes; a DBNull value leaves the editor empty.
			if(!drDiary["DATA"].Equals(DBNull.Value)) {
				
				byte[] b = ((byte[])drDiary["DATA"]);
				MemoryStream ms = new MemoryStream(b, false);
				rtb_diary.LoadFile(ms, RichTextBoxStreamType.RichText);
				
			} else {
				rtb_diary.Clear();
			}
			
			
			// The configured font is applied only to an empty editor, so loaded RTF keeps its own
			// formatting.
			if(!(rtb_diary.TextLength>0)) {
				rtb_diary.Font = new Font(AppConfig.Diary.Content.GetFontName(), float.Parse(AppConfig.Diary.Content.GetFontSize()));
			}
			
			rtb_diary.DetectUrls = true;
			
			// Loading can raise TextChanged, whose handler appends " *"; setting the caption back
			// to the bare date removes that unsaved mark.
			tp_diary.Text=redt;
			
			if(active) {
				if(tabCtrlLeft.SelectedIndex!=0) tabCtrlLeft.SelectedIndex=0;
				tabCtrlDiary.SelectedTab = tp_diary;
			}
			
			//diarytask listviewitem active
			for(int i=0; i<lvtask.Items.Count; i++) {
				// Selects the first row whose date column has text. That fires
				// DiaryTaskList_SelectedIndexChanged, which opens the entry, so a new tab shows a
				// task entry right away when one exists.
				if(lvtask.Items[i].SubItems[2].Text!=""){
					lvtask.Items[i].Selected=true;
					lvtask.Select();
					break;
				}
			}
			
			rtb_diary.Focus();
			
			// Stored splitter positions are applied only when greater than zero; otherwise the
			// default split is kept.
			int svh = AppConfig.Diary.GetTaskDiaryViewHeight();
			if(svh>0) sc1.SplitterDistance = svh;
			int svw = AppConfig.Diary.GetTaskDiaryContentWidth();
			if(svw>0) sc2.SplitterDistance = svw;
			
			return tp_diary;
			
		}
		
		
		private	void RichTextBoxContent_Enter(object sender, EventArgs e)
		{
			MM_Insert.Enabled=true;
		}
		private	void RichTextBoxContent_Leave(object sender, EventArgs e)
		{
			MM_Insert.Enabled=false;
		}
		/// <summary>
		/// Marks the diary tab as unsaved by appending " *" once; the EndsWith check keeps repeated
		/// edits from adding more marks.
		/// </summary>
		private void RtbDiaryContent_TextChanged(object sender, EventArgs e) {
			RichTextBoxEx rb = (RichTextBoxEx)sender;
			TabPage tp = rb.Parent.Parent.Parent.Parent.Parent.Parent as TabPage;
			if(!tp.Text.EndsWith(" *")) {
				tp.Text+=" *";
			}
		}
		/// <summary>
		/// Saves the task entry shown in the current diary tab. It writes the box as RTF bytes
		/// under the TaskDiaryID kept in its DiaryTaskTag, then removes the unsaved mark from the
		/// title. It does nothing if the list has no rows or the box has no Tag.
		/// </summary>
		private void BtnSaveDiaryTaskContent_Click(object sender, EventArgs e) {
			ListView lvDiaryTask = GetCurDiaryTaskListView();
			RichTextBox rtbDiaryTaskContent = GetCurDiaryTaskRichTextBox();
			if(!(lvDiaryTask.Items.Count>0)) return;
			if(rtbDiaryTaskContent.Tag==null) return; //Tag=DiaryTaskTag.TaskDiaryID
			
			string tdid = ((DiaryTaskTag)rtbDiaryTaskContent.Tag).TaskDiaryID;
			MemoryStream ms = new MemoryStream();
			rtbDiaryTaskContent.SaveFile(ms, RichTextBoxStreamType.RichText);
			
			TaskDao dao = new TaskDao();
			dao.SaveTaskDiaryContent(tdid, ms.ToArray());
			
			// Finds the first "TS_Diary" strip in the selected diary tab; its first item is the
			// title label added in OpenDiary.
			ToolStripLabel tslTaskName = (ToolStripLabel)((ToolStrip)tabCtrlDiary.SelectedTab.Controls.Find("TS_Diary", true)[0])
				.Items[0];
			if(tslTaskName.Text.EndsWith(" *")) {
				// Cuts the two characters of " *", so "Meeting *" becomes "Meeting".
				tslTaskName.Text=tslTaskName.Text.Substring(0, tslTaskName.Text.Length-2);
			}
			
			//check the item selected
			foreach(ListViewItem lvi in lvDiaryTask.Items) {
				if(lvi.Tag.ToString()==tdid) {
					lvi.Selected = true;
					break;
				}
			}
		}
		
		/// <summary>
		/// Records the last diary editor left, so later commands can act on it after focus has
		/// moved.
		/// </summary>
		private void RtbDiaryContent_Leave(object sender, EventArgs e) {
			CurRichTextBox = (RichTextBoxEx)sender;
		}
		/// <summary>
		/// Marks the task entry unsaved through the title label stored in the box's DiaryTaskTag.
		/// </summary>
		private void RtbDiaryTaskContent_TextChanged(object sender, EventArgs e) {
			RichTextBoxEx rb = (RichTextBoxEx)sender;
			ToolStripLabel tslTaskName = ((DiaryTaskTag)rb.Tag).TslTaskName;
			if(!tslTaskName.Text.EndsWith(" *")) tslTaskName.Text+=" *";

		}
		/// <summary>
		/// A row with an empty Tag is a task that has no entry for this date. It opens
		/// AddTaskDiaryForm with the task ID and the date fixed, and on Yes refreshes both this
		/// list and the task tab's diary list. Any other row opens its entry and copies the task
		/// name into the title label.
		/// </summary>
		private void DiaryTaskList_SelectedIndexChanged(object sender, EventArgs e) {
			ListView lv = (ListView)sender;
			if(lv.SelectedItems.Count==0) return;
			
			if(lv.SelectedItems[0].Tag==null || lv.SelectedItems[0].Tag.ToString()=="") {
				AddTaskDiaryForm atf = new AddTaskDiaryForm();
				string taskID = lv.SelectedItems[0].SubItems[1].Tag as string;
				string diaryDate = lv.SelectedItems[0].SubItems[2].Tag as string;
				atf.setTaskID(taskID);
				atf.DisableDateTime(diaryDate);
				
				if(atf.ShowDialog(this)==DialogResult.Yes) {
					RefreshDiaryTaskList(GetCurDiaryTaskListView(), diaryDate);
					RefreshTaskDiaryList(GetCurTaskDiaryListView(), tabCtrlTask.SelectedTab.Name);
				}
				return;
			}
			
			OpenDiaryTask(lv.SelectedItems[0].Tag.ToString());
			// From the list, three Parent levels (p2diaryList, sc2.Panel1, sc2) reach sc2, whose
			// other panel holds the "TS_Diary" strip.
			ToolStrip ts = (ToolStrip)lv.Parent.Parent.Parent.Controls.Find("TS_Diary", true)[0];
			ToolStripLabel title = ts.Items[0] as ToolStripLabel;
			title.Text=lv.SelectedItems[0].Text;
		}
		
		
		/// <summary>
		/// On a right click, the delete, separator and go-to-task entries show only over a row that
		/// has an entry, and that row's index is stored in the menu's Tag. The add entry is always
		/// hidden in this view.
		/// </summary>
		private void DiaryTaskListView_MouseDown(object sender, MouseEventArgs e)
		{
			ListView lv = (ListView)sender;
			if (e.Button == MouseButtons.Right)
			{
				Point p = new Point(e.X, e.Y);
				ListViewItem lvi = lv.GetItemAt(e.X, e.Y);
				if(lvi!=null && lvi.Tag!=null && lvi.Tag.ToString()!="") {
					PM_TaskDiaryList.Tag = lvi.Index;
					MI_DeleteTaskDiary.Visible=true;
					PM_TaskDiaryList_sep1.Visible=true;
					PM_TaskDiaryList_GoTask.Visible=true;
				} else {
					MI_DeleteTaskDiary.Visible=false;
					PM_TaskDiaryList_sep1.Visible=false;
					PM_TaskDiaryList_GoTask.Visible=false;
				}
				MI_AddTaskDiary.Visible = false;
				// The popup is also used with other lists; its Text records VIEW_DIARYTASK as the
				// view it was opened from.
				PM_TaskDiaryList.Text = VIEW_DIARYTASK;
				PM_TaskDiaryList.Show(lv, e.X, e.Y);
			}
		}
		
		
		/// <summary>
		/// Rebuilds the list from the rows QueryDiaryWithTaskDiary returns for the date. A row with
		/// NAME "Plan", TITLE "Work" and a TDDT value gives the columns Plan | Work | formatted
		/// date, with Tag = TDID, sub-item 1 Tag = TaskID and sub-item 2 Tag = redt.
		/// </summary>
		private void RefreshDiaryTaskList(ListView lv, string redt) {
			
			lv.BeginUpdate();
			lv.Items.Clear();
			lv.EndUpdate();
			
			lv.BeginUpdate();
			DiaryDao dao = new DiaryDao();
			DataTable dt = dao.QueryDiaryWithTaskDiary(redt);
			Color clrActive = Color.FromArgb(35,23,8);
			foreach(DataRow dr1 in dt.Rows) {
				ListViewItem lvi = new ListViewItem(dr1["NAME"].ToString());
				lvi.ForeColor=clrActive;
				lvi.ImageIndex = 0;
				
				lvi.Tag = dr1["TDID"]==null?null:dr1["TDID"].ToString();
				ListViewItem.ListViewSubItem lvsi = lvi.SubItems.Add(dr1["TITLE"].ToString());
				lvsi.Tag = dr1["TaskID"].ToString();
				lvsi = lvi.SubItems.Add(StrUtil.Object2Date(dr1["TDDT"]));
				lvsi.Tag = redt;
				lv.Items.Add(lvi);
				
			}
			lv.EndUpdate();
		}
		
		
		/// <summary>
		/// Rebuilds the interface for the current database: it clears diary tabs and every document
		/// and task tab except index 0, empties trees and grids, reloads group colors, years and
		/// catalogs, then reopens the saved tabs.
		/// </summary>
		public void ResetInterfaceByDB() {
			StatusLabel_DBPath.Text = AppConfig.DB.GetDBPath()[0];
			
			tabCtrlDiary.TabPages.Clear();
			txtDiaryDayDesc.Text="";
			
			//Document TabPage
			int iTabPageCount = tabCtrlDoc.TabCount;
			// Removes from the last index down to 1 so earlier indexes don't shift, keeping the
			// list tab at index 0.
			for(int i=iTabPageCount-1; i>0; i--) {
				tabCtrlDoc.TabPages.RemoveAt(i);
			}
			TVDocCatalog.Nodes.Clear();
			txtDocCatalogDesc.Text="";
			
			tabPageDocList.Text=Shell.UI_String.TABLIST_DOCUMENT_TEXT;
			dgDoc.Rows.Clear();
			
			//Close the Task tabpage
			iTabPageCount = tabCtrlTask.TabCount;
			for(int i=iTabPageCount-1; i>0; i--) {
				tabCtrlTask.TabPages.RemoveAt(i);
			}
			TVTaskCatalog.Nodes.Clear();
			txtTaskCatalogDesc.Text="";
			
			tabPageTaskList.Text=Shell.UI_String.TABLIST_TASK_TEXT;
			dgTask.Rows.Clear();
			
			RefreshStatusDatabaseFileInfo();
			
			TaskDao taskDao = new TaskDao();
			DataTable dtGroup = taskDao.GetGroupList();
			cmbTaskFilter_Group.Items.Clear();
			cmbTaskFilter_Group.ColorNames.Clear();
			foreach(DataRow dr in dtGroup.Rows) {
				// COLR holds "r,g,b", so "255,128,0" becomes Color.FromArgb(255,128,0).
				string[] clrcode = dr["COLR"].ToString().Split(',');
				cmbTaskFilter_Group.ColorNames.Add(dr["GRNA"].ToString(),
			                           	Color.FromArgb(Convert.ToInt32(clrcode[0]), Convert.ToInt32(clrcode[1]), Convert.ToInt32(clrcode[2])));
				cmbTaskFilter_Group.Items.Add(dr["GRNA"].ToString());
			}
			// Index 0 requires GetGroupList to return at least one row.
			cmbTaskFilter_Group.SelectedIndex=0;
			
			// The year filter must be filled before RefreshDiaryYearView, which looks its year up
			// among these drop-down items.
			RefreshDiaryYearFilter();
			RefreshCatalogTree(CatalogDao.CatalogType.DOCUMENT);
			RefreshCatalogTree(CatalogDao.CatalogType.TASK);
			RefreshDiaryYearView(null);
			
			//active element of CatalogTree
			TreeNode[] tnArr = TVDocCatalog.Nodes.Find(AppConfig.DocumentList.GetLastCatalogID(), true);
			if(tnArr.Length!=0) {
				tnArr[0].EnsureVisible();
				TVDocCatalog.SelectedNode = tnArr[0];
			}
			
			//restore the document
			TabPage tp_active = null;//tabPageDocList
			// The key "tabPageDocList" stands for the fixed list tab; every other key is a
			// document ID to reopen. The last entry flagged true decides the tab selected
			// afterwards.
			KeyValuePair<string, bool>[] documentTabPages = AppConfig.DocumentList.GetDocumentTabPages().ToArray();
			foreach(KeyValuePair<string, bool> kv in documentTabPages) {
				if(kv.Key=="tabPageDocList") {//document list
					if(kv.Value) tp_active = tabPageDocList;
				} else {
					if(kv.Value) {
						tp_active=OpenDoc(kv.Key, false, true);
					} else {
						OpenDoc(kv.Key, false, false);
					}
				}
			}
			if(tp_active!=null) tabCtrlDoc.SelectedTab=tp_active;
			
			//TaskCatalog Tree
			tnArr = TVTaskCatalog.Nodes.Find(AppConfig.TaskList.GetLastCatalogID(), true);
			if(tnArr.Length!=0) {
				tnArr[0].EnsureVisible();
				TVTaskCatalog.SelectedNode = tnArr[0];
			}
			
			//restore task tab page
			tp_active = null;//tabPageTaskList
			Array arr = AppConfig.TaskList.GetTaskTabPages().ToArray();
			foreach(KeyValuePair<string, bool> kv in arr) {
				if(kv.Key=="tabPageTaskList") {
					if(kv.Value) tp_active = tabPageTaskList;
				} else {
					if(kv.Value) tp_active=OpenTask(kv.Key, false);
					else OpenTask(kv.Key, false);
				}
			}
			if(tp_active!=null) tabCtrlTask.SelectedTab=tp_active;
			
			
			//restore diary tabpage
			tp_active = null;
			// Diary tabs reopen without activation, and only the last one flagged active is
			// selected at the end.
			foreach(KeyValuePair<string, bool> kv in AppConfig.Diary.GetDiaryTabPages()) {
				if(kv.Value) {
					tp_active=OpenDiary(kv.Key, false);
				} else {
					OpenDiary(kv.Key, false);
				}
			}
			if(tp_active!=null) tabCtrlDiary.SelectedTab=tp_active;
		
		}
		/// <summary>
		/// Each year item is named with its year text so RefreshDiaryYearView can find it by name.
		/// </summary>
		private void RefreshDiaryYearFilter() {
			DiaryDao dao = new DiaryDao();
			DataTable dt = dao.QueryYears();
			
			ToolStripItemCollection tmic = TSB_Diary_CurYear.DropDownItems;
			tmic.Clear();
			foreach(DataRow dr in dt.Rows) {
				ToolStripItem tmi = tmic.Add((string)dr["YEAR"]);
				tmi.Name=(string)dr["YEAR"];
				tmi.Click+=new EventHandler(DiaryYearChangeItem_Click);
			}
		}
		
		/// <summary>
		/// With null, the year comes from the configuration and falls back to the current year when
		/// that is empty. Clicking the matching item runs DiaryYearChangeItem_Click; a year not in
		/// the list changes nothing.
		/// </summary>
		private void RefreshDiaryYearView(string year) {
			string y = year;
			if(y==null) {
				y = AppConfig.Diary.GetYear();
				if(y=="") y=StrUtil.GetCurYear();
			}
			ToolStripItem[] ia = TSB_Diary_CurYear.DropDownItems.Find(y, true);
			if(ia.Length!=0) {
				((ToolStripDropDownItem)ia[0]).PerformClick();
			}
		}
		
		void DiaryYearChangeItem_Click(object sender, EventArgs e)
		{
			TSB_Diary_CurYear.Text = ((ToolStripItem)sender).Text;
			RefreshDiaryNavigator();
		}
		
		/// <summary>
		/// GetDBPath gives the path in element 0 and a password value in element 1; a non-empty
		/// element 1 shows the locked-database icon.
		/// </summary>
		public void RefreshStatusDatabaseFileInfo() {
			string[] arr = AppConfig.DB.GetDBPath();
			StatusLabel_DBPath.Text = arr[0];
			StatusLabel_DBPath.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			StatusLabel_DBPath.TextImageRelation=TextImageRelation.TextBeforeImage;
			StatusLabel_DBPath.ImageScaling=ToolStripItemImageScaling.None;
			if(arr[1]!=null && arr[1]!="")
				StatusLabel_DBPath.Image = HopNotes.Properties.Resources.IMG16_DatabaseWithPassword;
			else
				StatusLabel_DBPath.Image = null;
			
			FileInfo file = new FileInfo(arr[0]);
			StatusLabel_DBSize.Text = StrUtil.GetFileSizeStringKB(file);
			StatusLabel_LastWriteTime.Text = StrUtil.ParseStdDateTime(file.LastWriteTime); 
		}


		/// <summary>
		/// Runs on the UI thread through the Post in OnAlarm. It recreates the popup form if it is
		/// null or disposed, shows it, and adds the posted reminders; any exception is shown in a
		/// message box.
		/// </summary>
		private void ShowPopupReminders(Object state) {
			try {
				if (popupRemindersForm == null || popupRemindersForm.IsDisposed)
				{ 
					popupRemindersForm = new PopupRemindersForm();
					popupRemindersForm.mainForm = this;
				}
				if (!popupRemindersForm.Visible) popupRemindersForm.Show();
				
				PopupReminderVO[] items = (PopupReminderVO[])state;
				popupRemindersForm.AddReminder(items);
			} catch(System.Exception excep) {
				MessageBox.Show(this, excep.Message);
			}
		}
		 
		
		/// <summary>
		/// Hands the alarm to the UI thread through the captured context, since the popup form must
		/// be used from that thread.
		/// </summary>
		private void OnAlarm(object sender, AlarmEventArgs e) {
			mainThreadSynContext.Post(ShowPopupReminders, e.PopupReminderVOs);
		}
		
		/// <summary>
		/// Loads all alarms into reminder objects and starts a new AlarmClock with them. Any
		/// running clock is stopped first, so calling this again reloads the reminders; nothing
		/// starts when reminders are disabled.
		/// </summary>
		private void StartRemindersWatcher() {
			if(AppConfig.Tools.Reminders.IsDisable()) return;
			ReminderDao dao = new ReminderDao();
			DataTable dt = dao.GetAlarmList();
			PopupReminderVO[] arrPopupReminderVOs = new PopupReminderVO[dt.Rows.Count];
			
			for (int i = 0; i < dt.Rows.Count; i++) {
				PopupReminderVO reminder = new PopupReminderVO();
				reminder.ALCL = dt.Rows[i]["ALCL"].ToString();
				reminder.RID = dt.Rows[i]["ID"].ToString();
				reminder.Title = dt.Rows[i]["TITLE"].ToString();
				reminder.Type = Convert.ToInt32(dt.Rows[i]["TYPE"].ToString());
				reminder.TaskID = dt.Rows[i]["TaskID"].ToString();

				arrPopupReminderVOs[i] = reminder;
			}

			if (popupRemindersForm == null)
			{
				popupRemindersForm = new PopupRemindersForm();
				popupRemindersForm.mainForm = this;
			}
			
			// Captures the calling thread's context for OnAlarm, so this method must be called
			// from the UI thread.
			mainThreadSynContext = SynchronizationContext.Current;
			if (alarmClock != null) alarmClock.Stop();
			alarmClock = new AlarmClock(arrPopupReminderVOs);
			alarmClock.OnAlarm+=new AlarmClock.AlarmEventHandler(OnAlarm);
			alarmClock.Start();
			

		}
		
		/// <summary>
		/// Returns another process with the same name as this one, or null when this is the only
		/// one.
		/// </summary>
		public static Process RunningInstance() {
			Process current = Process.GetCurrentProcess();
			Process[] processes = Process.GetProcessesByName(current.ProcessName);
			if(processes.Length>1) {
				foreach(Process process in processes) {
					if(process.Id!=current.Id) {
						return process;
					}
				}
			}
			return null;
		}
	}
}
