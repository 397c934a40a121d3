/*
 * Event handlers for the main window's document, task and diary tabs and for the sort and filter
 * side panels of the document and task lists. When a tab is selected, focus moves to its rich-text
 * editor, or to the list view if the tab has none. Double-click, close-all and close-others remove
 * tabs, and any tab whose title ends in " *" gets a save prompt first. In a sort panel, a panel
 * whose Name is "S" is the selected item, and Move Up and Move Down reorder it inside its flow
 * panel. Save writes each panel's settings to AppConfig as comma-joined strings in on-screen
 * order, and Load reads them back into place. The filter bar and the sort bar share one right-hand
 * area, so showing one hides the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HopNotes.Components;
namespace HopNotes
{
	public partial class MainForm : Form
	{
		// Diary Content Tab Context Menu - Export
		void CMI_ExportDiary_Click(object sender, EventArgs e)
		{
			// Only a selected diary tab that holds child controls can be exported; with no tab
			// selected, or an empty page, nothing happens.
			var p = tabCtrlDiary.SelectedTab;
			if (p != null && p.Controls.Count > 0) {
				string diaryId = p.Name;
				saveFileDlg.Title = Shell.UI_String.DLG_TITLE_EXPORTDIARY;
				saveFileDlg.Filter = Shell.UI_String.FLR_SAVEDIALOG_EXPORTDIARY;
				// An unsaved tab's title ends in " *", so those two characters are cut off for the
				// default file name, e.g. "Meeting *" becomes "Meeting".
				if(p.Text.EndsWith(" *")){ // Unsaved
					saveFileDlg.FileName = p.Text.Substring(0, p.Text.Length-2);
				}else{
					saveFileDlg.FileName = p.Text;
				}
				if (saveFileDlg.ShowDialog(this) == DialogResult.OK)
				{
					var path = saveFileDlg.FileName;
					if (path != ""){
						// The editor's name is the diary prefix plus the tab's Name (the diary
						// id); Find with searchAll true looks through nested containers, and [0]
						// expects exactly that editor to be present.
						var rtb = (RichTextBoxEx)p.Controls.Find(RTBDIARYCONTENT_PREFIX + diaryId, true)[0];
						// ToUpper makes the extension check case-insensitive: "notes.txt" and
						// "NOTES.TXT" are saved as plain text, and any other name, including one
						// with no extension, is saved as RTF.
						if(path.ToUpper().EndsWith(".TXT")){
							rtb.SaveFile(saveFileDlg.FileName, RichTextBoxStreamType.PlainText);
						}else{
							rtb.SaveFile(saveFileDlg.FileName, RichTextBoxStreamType.RichText);
						}
					}
				}
			}
		}
		
		void PM_DiaryTab_SaveLayout_Click(object sender, EventArgs e)
		{
			// Stores the selected diary tab's two splitter positions as the layout: SPLIT_1 feeds
			// the view height and SPLIT_2 the content width, and each is saved only if that
			// splitter is found.
			TabPage p = tabCtrlDiary.SelectedTab;
			var sps = p.Controls.Find(SPLIT_1, true);
			if (sps.Length > 0) {
				var sp1 = (SplitContainer)sps[0];
				AppConfig.Diary.SetTaskDiaryViewHeight(sp1.SplitterDistance, true);
			}
			sps = p.Controls.Find(SPLIT_2, true);
			if (sps.Length > 0) {
				var sp2 = (SplitContainer)sps[0];
				AppConfig.Diary.SetTaskDiaryContentWidth(sp2.SplitterDistance, true);				
			}
		}
		
		void tabCtrlDoc_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedTab is null when the tab control has no pages left, so the handler returns
			// before calling Find.
			if(tabCtrlDoc.SelectedTab == null) return;
			// Opened document tabs hold an editor named with the prefix plus the tab's Name; the
			// list tab has none, so focus falls back to LVDocList.
			var matches = tabCtrlDoc.SelectedTab.Controls.Find(RTBDOCCONTENT_PREFIX + tabCtrlDoc.SelectedTab.Name, true);
			if (matches.Length > 0) {
				matches[0].Focus();
			}else{
				matches = tabCtrlDoc.SelectedTab.Controls.Find("LVDocList", true);
				if (matches.Length > 0) matches[0].Focus();
			}
		}
		void tabCtrlTask_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(tabCtrlTask.SelectedTab == null) return;
			var matches = tabCtrlTask.SelectedTab.Controls.Find(RTBTASKCONTENT_PREFIX + tabCtrlTask.SelectedTab.Name, true);
			if (matches.Length > 0) {
				matches[0].Focus();
			}else{
				matches = tabCtrlTask.SelectedTab.Controls.Find("LVTaskList", true);
				if (matches.Length > 0) matches[0].Focus();
			}
		}
		void tabCtrlDiary_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Diary tabs have no list view, so a tab without the editor gets no focus change.
			if(tabCtrlDiary.SelectedTab == null) return;
			var matches = tabCtrlDiary.SelectedTab.Controls.Find(RTBDIARYCONTENT_PREFIX + tabCtrlDiary.SelectedTab.Name, true);
			if (matches.Length > 0) {
				matches[0].Focus();
			}
		}
		
		
		
		void tabCtrlTask_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				// The loop starts at 1, so a double-click on tab 0 (the list tab) never closes it;
				// the diary loop below starts at 0, so every diary tab can be closed this way.
				for (int i = 1; i < tabCtrlTask.TabPages.Count; i++) {
					if (tabCtrlTask.GetTabRect(i).Contains(new Point(e.X, e.Y))) {
						// The clicked tab is made the selected one before the close handler runs,
						// and that handler receives the same sender and mouse event.
						tabCtrlTask.SelectedTab = tabCtrlTask.TabPages[i];
						MI_CloseTask_Click(sender, e);
					}
				}
			}
		}
		void tabCtrlDoc_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				for (int i = 1; i < tabCtrlDoc.TabPages.Count; i++) {
					if (tabCtrlDoc.GetTabRect(i).Contains(new Point(e.X, e.Y))) {
						tabCtrlDoc.SelectedTab = tabCtrlDoc.TabPages[i];
						MI_CloseDoc_Click(sender, e);
					}
				}
			}
		}
		void tabCtrlDiary_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				// The test is GetTabRect(i).Contains(click point), so only a double-click on a tab
				// header counts, not one on the page area.
				for (int i = 0; i < tabCtrlDiary.TabPages.Count; i++) {
					if (tabCtrlDiary.GetTabRect(i).Contains(new Point(e.X, e.Y))) {
						tabCtrlDiary.SelectedTab = tabCtrlDiary.TabPages[i];
						MI_CloseDiary_Click(sender, e);
					}
				}
			}
		}
		void MI_CheckUpdate_Click(object sender, EventArgs e)
		{
			AutoCheckLastVersion(true);
		}
		void MI_Help_Register_Click(object sender, EventArgs e)
		{
			RegisterForm rf = new RegisterForm();
			rf.ShowInTaskbar = false;
			// DaysLeft gets the raw result of VerifyAuthorization. After OK the check is run
			// again, and only VERIFY_REGISTERED hides the Register item and resets the window
			// title.
			rf.DaysLeft = Shell.VerifyAuthorization();
			rf.FromMain = true;
			if (rf.ShowDialog(this) == DialogResult.OK) {
				if (Shell.VerifyAuthorization() == Shell.VERIFY_REGISTERED) {
					MI_Help_Register.Visible = false;
					this.Text = Shell.GetProductionName();
				}
			}
		}
		void MM_File_NewDoc_Click(object sender, EventArgs e)
		{
			AddDocForm adf = new AddDocForm();
			adf.Text = Shell.UI_String.DLG_TITLE_NEW_DOCUMENT;
			adf.btnSave.Text = Shell.UI_String.BTN_CREATE_TEXT;
			// The list tab's Tag carries the current catalog id, which is passed on as the new
			// document's catalog.
			adf.setCatalogID(tabPageDocList.Tag as string);
			// DialogResult.Yes means a document was created. The list is refreshed, the document
			// catalog is brought to the front, and if the check box was ticked the new document is
			// opened by its ID.
			if (adf.ShowDialog(this) == DialogResult.Yes) {
				RefreshDocList(null);
				if (tabCtrlLeft.SelectedTab != tabPageDocCatalog)
					tabCtrlLeft.SelectedTab = tabPageDocCatalog;
				if (adf.chkOpenAfterCreates.Checked) {
					OpenDoc(adf.DocumentID, true, false);
				}
			}
		}
		void MM_File_NewTask_Click(object sender, EventArgs e)
		{
			AddTaskForm atf = new AddTaskForm();
			atf.Text = Shell.UI_String.DLG_TITLE_NEW_TASK;
			atf.btnSave.Text = Shell.UI_String.BTN_CREATE_TEXT;
			// Same flow as new document, using the task list's catalog id and the task catalog
			// tab.
			atf.setCatalogID(tabPageTaskList.Tag as string);
			if (atf.ShowDialog(this) == DialogResult.Yes) {
				RefreshTaskList(null);
				if (tabCtrlLeft.SelectedTab != tabPageTaskCatalog)
					tabCtrlLeft.SelectedTab = tabPageTaskCatalog;
				if (atf.chkOpenAfterCreates.Checked) {
					OpenTask(atf.TaskID, true);
				}
			}
		}
		
		void panelDocFilterTitle_Paint(object sender, PaintEventArgs e)
		{
			
		}
		void panelDocSortBarTitle_Paint(object sender, PaintEventArgs e)
		{
			
		}
		void btnShowDocFilterBar_Click(object sender, EventArgs e)
		{
			// Toggle: if the filter bar and the right panel are both showing, the whole right area
			// and its splitter are hidden. Otherwise the sort bar is hidden and the filter bar
			// shown in front, so pressing Filter while Sort is open swaps the bars instead of
			// closing them.
			if(panelDocFilter.Visible && panelDocListRight.Visible){
				panelDocFilter.Visible = false;
				panelDocListRight.Visible = false;
				splitDocList.Visible = false;
			}else{
				panelDocSortBar.Visible = false;
				panelDocFilter.Visible = true;
				panelDocFilter.BringToFront();
				splitDocList.Visible = true;
				panelDocListRight.Visible = true;
			}
		}
		void btnShowDocSortSetting_Click(object sender, EventArgs e)
		{
			// Same toggle for the sort bar, which swaps places with the filter bar.
			if(panelDocSortBar.Visible && panelDocListRight.Visible){
				panelDocSortBar.Visible = false;
				panelDocListRight.Visible = false;
				splitDocList.Visible = false;
			}else{
				panelDocFilter.Visible = false;
				panelDocSortBar.Visible = true;
				panelDocSortBar.BringToFront();
				splitDocList.Visible = true;
				panelDocListRight.Visible = true;
			}
		}
		void SelectSortPanel(Panel p){
			// The panel's Name doubles as the selection flag: "S" means selected, and the light
			// blue back colour shows it.
			p.Name = "S";
			p.BackColor = Color.LightSkyBlue;
		}
		void DeselectSortPanel(Panel p){
			// Clearing Name to "" is what HasSelectedSort and
			// GetSelectedDocSort/GetSelectedTaskSort test, so the back colour plays no part in the
			// logic.
			p.Name = "";
			p.BackColor = Color.Transparent;
		}
		bool HasSelectedSort(Panel p){
			if(p.Name == "S") return true;
			else return false;
		}
		Panel GetSelectedDocSort(){
			// Returns the first panel marked "S", or null. The click handlers leave at most one
			// panel marked, so the order of checks doesn't change the result.
			if(panelDocSort_Title.Name == "S") return panelDocSort_Title;
			else if(panelDocSort_CreationDate.Name == "S") return panelDocSort_CreationDate;
			else if(panelDocSort_ModifiedDate.Name == "S") return panelDocSort_ModifiedDate;
			else return null;
		}
		Panel GetSelectedTaskSort(){
			if(panelTaskSort_Name.Name == "S") return panelTaskSort_Name;
			else if(panelTaskSort_Priority.Name == "S") return panelTaskSort_Priority;
			else if(panelTaskSort_State.Name == "S") return panelTaskSort_State;
			else if(panelTaskSort_Progress.Name == "S") return panelTaskSort_Progress;
			else if(panelTaskSort_Start.Name == "S") return panelTaskSort_Start;
			else if(panelTaskSort_Finsh.Name == "S") return panelTaskSort_Finsh;
			else return null;
		}
		void panelDocSort_Title_MouseClick(object sender, MouseEventArgs e)
		{
			// The other two panels are cleared first, then this one is toggled, so a second click
			// on a selected panel leaves none selected.
			DeselectSortPanel(panelDocSort_CreationDate);
			DeselectSortPanel(panelDocSort_ModifiedDate);
			if(HasSelectedSort(panelDocSort_Title))
				DeselectSortPanel(panelDocSort_Title);
			else SelectSortPanel(panelDocSort_Title);
		}
		void panelDocSort_CreationDate_MouseClick(object sender, MouseEventArgs e){
			DeselectSortPanel(panelDocSort_Title);
			DeselectSortPanel(panelDocSort_ModifiedDate);
			if(HasSelectedSort(panelDocSort_CreationDate))
				DeselectSortPanel(panelDocSort_CreationDate);
			else SelectSortPanel(panelDocSort_CreationDate);
		}
		void panelDocSort_ModifiedDate_MouseClick(object sender, MouseEventArgs e)
		{
			DeselectSortPanel(panelDocSort_Title);
			DeselectSortPanel(panelDocSort_CreationDate);
			if(HasSelectedSort(panelDocSort_ModifiedDate))
				DeselectSortPanel(panelDocSort_ModifiedDate);
			else SelectSortPanel(panelDocSort_ModifiedDate);
		}
		void btnDocSortMoveUp_Click(object sender, EventArgs e)
		{
			var p = GetSelectedDocSort();
			if(p!=null){
				// GetChildIndex is the panel's position in the flow panel, where 0 is the top;
				// SetChildIndex to i-1 moves it up one place and the flow layout redraws it there.
				// With no selection, or at the top, nothing moves.
				int i = flowPanelDocSortItems.Controls.GetChildIndex(p);
				if(i>0)
					flowPanelDocSortItems.Controls.SetChildIndex(p, i-1);
			}
		}
		void btnDocSortMoveDown_Click(object sender, EventArgs e)
		{
			var p = GetSelectedDocSort();
			if(p!=null){
				int i = flowPanelDocSortItems.Controls.GetChildIndex(p);
				// The last index is Count-1, so a panel already at the bottom stays put.
				if(i<flowPanelDocSortItems.Controls.Count-1)
					flowPanelDocSortItems.Controls.SetChildIndex(p, i+1);
			}
		}
		void btnDocSortApplyToList_Click(object sender, EventArgs e)
		{
			RefreshDocList(null);
		}
		void btnDocSortSaveSettings_Click(object sender, EventArgs e)
		{
			// The array index follows the on-screen order, one entry per panel.
			var ps = flowPanelDocSortItems.Controls;
			string[] sorts = new string[ps.Count];
			// Each entry is "TAG,direction,flag". Combo index 0 writes "AESC" and any other index
			// "DESC"; a ticked box writes "S", else "D". For example Tag "CRDT", index 1, ticked
			// gives "CRDT,DESC,S". Controls[0] must be the combo and Controls[1] the check box.
			for(int i=0;i<ps.Count;i++){
				var p = (Panel)ps[i];
				var chk = (CheckBox)p.Controls[1];
				var cmb = (ComboBox)p.Controls[0];
				sorts[i] = p.Tag.ToString();
				if(cmb.SelectedIndex == 0) sorts[i] += ",AESC";
				else sorts[i] += ",DESC";
				if(chk.Checked) sorts[i] += ",S";
				else sorts[i] += ",D";
			}
			AppConfig.DocumentList.SetSort(sorts, true);
		}
		void LoadDocSortSettings(){
			var sorts = AppConfig.DocumentList.GetSort();
			// Entries are applied in stored order, and SetChildIndex(p, i) puts each panel at
			// position i, so after the loop the panels stand in the saved order.
			for(int i=0;i<sorts.Length;i++){
				var sp = sorts[i].Split(',');
				Panel p = null;
				// The first field chooses the panel by code: TITLE, CRDT or MDDT. Each entry needs
				// all three comma fields.
				if(sp[0] == "TITLE") p = panelDocSort_Title;
				else if(sp[0] == "CRDT") p = panelDocSort_CreationDate;
				else if(sp[0] == "MDDT") p = panelDocSort_ModifiedDate;
				flowPanelDocSortItems.Controls.SetChildIndex(p,i);
				var cmb = (ComboBox)p.Controls[0];
				// "AESC" selects combo index 0 and anything else index 1; only "S" ticks the check
				// box. This mirrors the format written by save.
				if(sp[1] == "AESC") cmb.SelectedIndex = 0;
				else cmb.SelectedIndex = 1;
				var chk = (CheckBox)p.Controls[1];
				if(sp[2] == "S") chk.Checked = true;
				else chk.Checked = false;
			}
		}
		void btnDocSortLoadSettings_Click(object sender, EventArgs e)
		{
			LoadDocSortSettings();
		}
		void btnDoc_SearchDo_Click(object sender, EventArgs e)
		{
			// With the title filter ticked, a blank or whitespace-only title shows a message and
			// the list is not refreshed; in every other case the list is refreshed.
			if(chkDocFilterTitle.Checked && txtDocFilterTitle.Text.Trim() == ""){
				MessageBox.Show(this, Shell.UI_String.MSG_INFO_ADDDOC_TITLE_NOT_EMPTY, AppInfo.AssemblyTitle);
			}else RefreshDocList(null);
		}
		
		void btnShowTaskFilter_Click(object sender, EventArgs e)
		{
			// Same swap-or-close toggle as the document filter bar, using the task panels and
			// splitter.
			if(panelTaskFilterBar.Visible && panelTaskListRight.Visible){
				panelTaskFilterBar.Visible = false;
				panelTaskListRight.Visible = false;
				splitTaskList.Visible=false;
			}else{
				panelTaskSortSettings.Visible = false;
				panelTaskFilterBar.Visible = true;
				panelTaskFilterBar.BringToFront();
				splitTaskList.Visible = true;
				panelTaskListRight.Visible = true;
			}
		}
		void btnShowTaskSort_Click(object sender, EventArgs e)
		{
			if(panelTaskSortSettings.Visible && panelTaskListRight.Visible){
				panelTaskSortSettings.Visible = false;
				panelTaskListRight.Visible = false;
				splitTaskList.Visible=false;
			}else{
				panelTaskFilterBar.Visible = false;
				panelTaskSortSettings.Visible = true;
				panelTaskSortSettings.BringToFront();
				splitTaskList.Visible = true;
				panelTaskListRight.Visible = true;
			}
		}
		void panelTaskSortSettingsTitle_Paint(object sender, PaintEventArgs e)
		{
			
		}
		void panelTaskFilterBarTitle_Paint(object sender, PaintEventArgs e)
		{
			
		}
		/// <summary>
		/// Each of the six task sort handlers clears the other five panels and toggles its own,
		/// which keeps at most one task sort panel selected.
		/// </summary>
		void panelTaskSort_Name_MouseClick(object sender, MouseEventArgs e){
			DeselectSortPanel(panelTaskSort_Priority);
			DeselectSortPanel(panelTaskSort_State);
			DeselectSortPanel(panelTaskSort_Progress);
			DeselectSortPanel(panelTaskSort_Start);
			DeselectSortPanel(panelTaskSort_Finsh);
			if(HasSelectedSort(panelTaskSort_Name))
				DeselectSortPanel(panelTaskSort_Name);
			else SelectSortPanel(panelTaskSort_Name);
		}
		void panelTaskSort_Priority_MouseClick(object sender, MouseEventArgs e)
		{
			DeselectSortPanel(panelTaskSort_Name);
			DeselectSortPanel(panelTaskSort_State);
			DeselectSortPanel(panelTaskSort_Progress);
			DeselectSortPanel(panelTaskSort_Start);
			DeselectSortPanel(panelTaskSort_Finsh);
			if(HasSelectedSort(panelTaskSort_Priority))
				DeselectSortPanel(panelTaskSort_Priority);
			else SelectSortPanel(panelTaskSort_Priority);
		}
		void panelTaskSort_State_MouseClick(object sender, MouseEventArgs e)
		{
			DeselectSortPanel(panelTaskSort_Name);
			DeselectSortPanel(panelTaskSort_Priority);
			DeselectSortPanel(panelTaskSort_Progress);
			DeselectSortPanel(panelTaskSort_Start);
			DeselectSortPanel(panelTaskSort_Finsh);
			if(HasSelectedSort(panelTaskSort_State))
				DeselectSortPanel(panelTaskSort_State);
			else SelectSortPanel(panelTaskSort_State);
		}
		void panelTaskSort_Progress_MouseClick(object sender, MouseEventArgs e)
		{
			DeselectSortPanel(panelTaskSort_Name);
			DeselectSortPanel(panelTaskSort_Priority);
			DeselectSortPanel(panelTaskSort_State);
			DeselectSortPanel(panelTaskSort_Start);
			DeselectSortPanel(panelTaskSort_Finsh);
			if(HasSelectedSort(panelTaskSort_Progress))
				DeselectSortPanel(panelTaskSort_Progress);
			else SelectSortPanel(panelTaskSort_Progress);
		}
		void panelTaskSort_Start_MouseClick(object sender, MouseEventArgs e)
		{
			DeselectSortPanel(panelTaskSort_Name);
			DeselectSortPanel(panelTaskSort_Priority);
			DeselectSortPanel(panelTaskSort_State);
			DeselectSortPanel(panelTaskSort_Progress);
			DeselectSortPanel(panelTaskSort_Finsh);
			if(HasSelectedSort(panelTaskSort_Start))
				DeselectSortPanel(panelTaskSort_Start);
			else SelectSortPanel(panelTaskSort_Start);
		}
		void panelTaskSort_Finsh_MouseClick(object sender, MouseEventArgs e)
		{
			DeselectSortPanel(panelTaskSort_Name);
			DeselectSortPanel(panelTaskSort_Priority);
			DeselectSortPanel(panelTaskSort_State);
			DeselectSortPanel(panelTaskSort_Progress);
			DeselectSortPanel(panelTaskSort_Start);
			if(HasSelectedSort(panelTaskSort_Finsh))
				DeselectSortPanel(panelTaskSort_Finsh);
			else SelectSortPanel(panelTaskSort_Finsh);
		}
		void btnTaskSortApplyToList_Click(object sender, EventArgs e)
		{
			RefreshTaskList(null);
		}
		void btnTaskSortSaveSettings_Click(object sender, EventArgs e)
		{
			// The array has six slots, one per task sort panel handled here, and is filled in
			// on-screen order with the same "TAG,AESC|DESC,S|D" format as the document sort.
			string[] sorts = new string[6];
			var ps = flowPanelTaskSortItems.Controls;
			for(int i=0;i<ps.Count;i++){
				var p = (Panel)ps[i];
				var chk = (CheckBox)p.Controls[1];
				var cbo = (ComboBox)p.Controls[0];
				sorts[i] = p.Tag.ToString();
				if(cbo.SelectedIndex == 0) sorts[i] += ",AESC";
				else sorts[i] += ",DESC";
				if(chk.Checked) sorts[i] += ",S";
				else sorts[i] += ",D";
			}
			AppConfig.TaskList.SetSort(sorts, true);
		}
		void LoadTaskSortSettings(){
			var sorts = AppConfig.TaskList.GetSort();
			for(int i=0;i<sorts.Length;i++){
				var sp = sorts[i].Split(',');
				Panel p = null;
				// Task sort codes map NAME, PRIY, STAT, PRGS, STDT and ENDT to the Name, Priority,
				// State, Progress, Start and Finsh panels.
				if(sp[0] == "NAME") p = panelTaskSort_Name;
				else if(sp[0] == "PRIY") p = panelTaskSort_Priority;
				else if(sp[0] == "STAT") p = panelTaskSort_State;
				else if(sp[0] == "PRGS") p = panelTaskSort_Progress;
				else if(sp[0] == "STDT") p = panelTaskSort_Start;
				else if(sp[0] == "ENDT") p = panelTaskSort_Finsh;
				// Each panel is placed at the index of its entry, so loading rebuilds the saved
				// top-to-bottom order.
				flowPanelTaskSortItems.Controls.SetChildIndex(p,i);
				var cbo = (ComboBox)p.Controls[0];
				if(sp[1] == "AESC") cbo.SelectedIndex = 0;
				else cbo.SelectedIndex = 1;
				var chk = (CheckBox)p.Controls[1];
				if(sp[2] == "S") chk.Checked = true;
				else chk.Checked = false;
			}
		}
		void btnTaskSortLoadSettings_Click(object sender, EventArgs e)
		{
			LoadTaskSortSettings();
		}
		void btnTaskSortMoveUp_Click(object sender, EventArgs e)
		{
			var p = GetSelectedTaskSort();
			if(p!=null){
				// Same bounded move as the document sort: index 0 can't go higher.
				int i = flowPanelTaskSortItems.Controls.GetChildIndex(p);
				if(i>0)
					flowPanelTaskSortItems.Controls.SetChildIndex(p, i-1);
			}
		}
		void btnTaskSortMoveDown_Click(object sender, EventArgs e)
		{
			var p = GetSelectedTaskSort();
			if(p!=null){
				int i = flowPanelTaskSortItems.Controls.GetChildIndex(p);
				if(i<flowPanelTaskSortItems.Controls.Count-1)
					flowPanelTaskSortItems.Controls.SetChildIndex(p, i+1);
			}
		}
		void flowPanelTaskSortItems_ClientSizeChanged(object sender, EventArgs e)
		{
			// On resize each sort item is stretched to the panel width minus 8 pixels, e.g. a
			// 200-pixel panel gives 192-pixel items.
			foreach(Control tsorti in flowPanelTaskSortItems.Controls){
				tsorti.Top = 3;
				tsorti.Width = flowPanelTaskSortItems.Width - 8;
			}
		}
		void flowPanelDocSortItems_ClientSizeChanged(object sender, EventArgs e)
		{
			foreach(Control dsorti in flowPanelDocSortItems.Controls){
				dsorti.Top = 3;
				dsorti.Width = flowPanelDocSortItems.Width - 8;
			}
		}
		void toolStripTaskList_Paint(object sender, PaintEventArgs e)
		{
			// Runs the diary toolbar's paint handler first, then sizes the catalog path combo to
			// fill what is left: strip width minus four button widths (taken from the New button),
			// the two labels and 10 pixels. For example 600 - 4*24 - 90 - 60 - 10 = 344.
			TS_Diary_Paint(sender, e);
			toolCmbTaskCatalogPaths.Width =
				TS_TaskList.Width - (toolBtnNewTask.Width * 4) - toolLblTaskCatalogPath.Width -
				toolLblTaskList_Total.Width - 10;
		}
		void toolStripDocList_Paint(object sender, PaintEventArgs e)
		{
			TS_Diary_Paint(sender, e);
			toolCmbDocCatalogPaths.Width =
				TS_DocList.Width - (toolBtnNewDoc.Width * 4) - toolLblDocCatalogPath.Width -
				toolLblDocListTotal.Width - 10;
		}
		void toolCmbTaskCatalogPaths_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo shows path strings, and TaskCatalogPaths maps each one to the tree-node
			// key, so the selected item must be a key of that dictionary. Find searches every
			// level, and the first match is scrolled into view and selected.
			string path = (string) toolCmbTaskCatalogPaths.SelectedItem;
			var nodes = TVTaskCatalog.Nodes.Find(TaskCatalogPaths[path], true);
			if(nodes.Length > 0){
				nodes[0].EnsureVisible();
				TVTaskCatalog.SelectedNode = nodes[0];
			}
		}
		void toolCmbDocCatalogPaths_SelectedIndexChanged(object sender, EventArgs e)
		{
			string path = (string) toolCmbDocCatalogPaths.SelectedItem;
			var nodes = TVDocCatalog.Nodes.Find(DocCatalogPaths[path], true);
			if(nodes.Length > 0){
				nodes[0].EnsureVisible();
				TVDocCatalog.SelectedNode = nodes[0];
			}
		}
		void TSB_TaskCatalog_ExpandAll_Click(object sender, EventArgs e)
		{
			TVTaskCatalog.ExpandAll();
		}
		void TSB_TaskCatalog_CollapseAll_Click(object sender, EventArgs e)
		{
			TVTaskCatalog.CollapseAll();
		}
		void TSB_DocumentCatalog_ExpandAll_Click(object sender, EventArgs e)
		{
			TVDocCatalog.ExpandAll();
		}
		void TSB_DocumentCatalog_CollapseAll_Click(object sender, EventArgs e)
		{
			TVDocCatalog.CollapseAll();
		}
		void TS_TaskList_CloseAll_Click(object sender, EventArgs e)
		{
			// Walking backwards from the last tab down to index 1 means a removal never shifts the
			// tabs still to be visited, and tab 0 is never touched.
			for(int i = tabCtrlTask.TabCount - 1; i > 0; i--){
				TabPage tp = tabCtrlTask.TabPages[i];
				if(tp != tabPageTaskList) {
					// An unsaved tab triggers a Yes/No prompt. Yes saves it, No discards the
					// changes, and the tab is removed either way.
					if (tp.Text.EndsWith(" *")) { // Unsaved
						if (MessageBox.Show(string.Format(Shell.UI_String.MSG_CONFIRM_TASK_CHANGED_SAVE, tp.Text.Substring(0, tp.Text.Length - 2)), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes) {
							SaveTask(tp);
						}
					}
					tabCtrlTask.Controls.Remove(tp);
				}
			}
		}
		void TS_DocList_CloseAll_Click(object sender, EventArgs e)
		{
			for(int i=tabCtrlDoc.TabCount-1;i>0;i--){
				TabPage tp = tabCtrlDoc.TabPages[i];
				if(tp != tabPageDocList){
					if(tp.Text.EndsWith(" *")){ // Unsaved
						if(MessageBox.Show(string.Format(Shell.UI_String.MSG_CONFIRM_DOCUMENT_CHANGED_SAVE,tp.Text.Substring(0,tp.Text.Length-2)), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes) {
							SaveDoc(tp);
						}
					}
					tabCtrlDoc.Controls.Remove(tp);
				}
			}
		}
		void PM_DocTab_CloseOthers_Click(object sender, EventArgs e)
		{
			// This loop runs down to index 0 but skips the list tab and the selected tab by
			// reference, so those two are the only ones left open.
			for(int i=tabCtrlDoc.TabCount-1;i>=0;i--){
				TabPage tp = tabCtrlDoc.TabPages[i];
				if(tp != tabPageDocList && tp != tabCtrlDoc.SelectedTab){
					if(tp.Text.EndsWith(" *")){ // Unsaved
						if(MessageBox.Show(string.Format(Shell.UI_String.MSG_CONFIRM_DOCUMENT_CHANGED_SAVE,tp.Text.Substring(0,tp.Text.Length-2)), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes) {
							SaveDoc(tp);
						}
					}
					tabCtrlDoc.Controls.Remove(tp);
				}
			}
		}
		void PM_DocTab_LocateListItem_Click(object sender, EventArgs e)
		{
			// The tab's Tag is a DocumentTag, and GetCID gives its catalog id, which is compared
			// with the catalog id stored in the list tab's Tag.
			var docTag = (DocumentTag)tabCtrlDoc.SelectedTab.Tag;
			if(tabPageDocList.Tag.ToString() != docTag.GetCID()){
				// When the document is in another catalog, its id is stored in locateDocItemID and
				// that catalog's tree node is selected, instead of locating the item in the list
				// now showing.
				locateDocItemID = tabCtrlDoc.SelectedTab.Name;
				var nodes = TVDocCatalog.Nodes.Find(docTag.GetCID(), true);
				if(nodes.Length > 0){
					nodes[0].EnsureVisible();
					TVDocCatalog.SelectedNode = nodes[0];
				}
			}else{
				// In the same catalog the item is located straight away and the list tab is
				// brought to the front.
				LocateDocItem(tabCtrlDoc.SelectedTab.Name);
				tabCtrlDoc.SelectedTab = tabPageDocList;
			}
		}
		void PM_TaskTab_CloseOthers_Click(object sender, EventArgs e)
		{
			// Same close-others pass for task tabs: everything but the task list tab and the
			// selected tab is closed, after a save prompt for unsaved ones.
			for(int i=tabCtrlTask.TabCount-1;i>=0;i--){
				TabPage tp = tabCtrlTask.TabPages[i];
				if(tp != tabPageTaskList && tp != tabCtrlTask.SelectedTab){
					if(tp.Text.EndsWith(" *")){ // Unsaved
						if(MessageBox.Show(string.Format(Shell.UI_String.MSG_CONFIRM_TASK_CHANGED_SAVE,tp.Text.Substring(0,tp.Text.Length-2)), AppInfo.AssemblyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes) {
							SaveTask(tp);
						}
					}
					tabCtrlTask.Controls.Remove(tp);
				}
			}
		}
	}
}
