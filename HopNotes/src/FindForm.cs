/*
 * Runs find and replace-all over diary, task or document records and lists the hits for each
 * record type. FindReplace stores the trimmed search term and updates the most-recent-first
 * histories of both combo boxes. It then builds the RichTextBoxFinds flags and hands off to
 * FindDiary, FindTask or FindDocument, which switch to the matching tab, let a DAO fill the list
 * view and show the returned count. Double-clicking a hit opens the record through MainForm and
 * selects the match in its rich text box. Both histories are loaded in the constructor and written
 * back to AppConfig.Find when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HopNotes.Utils;
using HopNotes.Dao;
using HopNotes.Exceptions;

namespace HopNotes
{
    public partial class FindForm : Form
    {
        /// <summary>
        /// Set from outside; the double-click handlers use it to open records and reach their
        /// editors, and nothing in this class assigns it.
        /// </summary>
        public MainForm MainForm;
        /// <summary>
        /// Trimmed term of the last search; it feeds the DAO calls and the highlight length, and it
        /// is left unchanged when the search box holds only whitespace.
        /// </summary>
        private String text = "";

        public FindForm()
        {
            InitializeComponent();
            // FindReplace has no branch for this option, so it stays hidden and the scope is one
            // of Diary, Task or Document.
            radAll.Visible = false;

            //Set UI Strings
            this.Text = Shell.UI_String.TXT_FIND_FORM_TITLE;
            lblFindText.Text = Shell.UI_String.LBL_FIND_FORM_FINDTEXT;
            lblReplaceWith.Text = Shell.UI_String.LBL_FIND_FORM_REPLACEWITH;
            grpFindScope.Text = Shell.UI_String.GRP_FIND_FORM_SCOPE;
            radDiary.Text = Shell.UI_String.RAD_FIND_FORM_SCOPE_DIARY;
            radTask.Text = Shell.UI_String.RAD_FIND_FORM_SCOPE_TASK;
            radDocument.Text = Shell.UI_String.RAD_FIND_FORM_SCOPE_DOCUMENT;
            grpFindType.Text = Shell.UI_String.GRP_FIND_FORM_TYPE;
            radTitleName.Text = Shell.UI_String.RAD_FIND_FORM_TYPE_TITLENAMEDATE;
            radContent.Text = Shell.UI_String.RAD_FIND_FORM_TYPE_CONTENT;
            grpOptions.Text = Shell.UI_String.GRP_FIND_FORM_OPTIONS;
            chkCaseSensitive.Text = Shell.UI_String.CHK_FIND_FORM_OPTIONS_CASESENSITIVE;
            chkMatchWholeWord.Text = Shell.UI_String.CHK_FIND_FORM_OPTIONS_WHOLEWORD;

            tabPageDiary.Text = Shell.UI_String.TXT_FIND_FORM_DIARY;
            tabPageDocument.Text = Shell.UI_String.TXT_FIND_FORM_DOCUMENT;
            tabPageTask.Text = Shell.UI_String.TXT_FIND_FORM_TASK;

            lchDiaryAction.Text = Shell.UI_String.LCH_FIND_FORM_ACTION;
            lchDiaryDate.Text = Shell.UI_String.LCH_FIND_FORM_DIARY_DATE;
            lchDiaryPosition.Text = Shell.UI_String.LCH_FIND_FORM_POSITION;

            lchDocumentAction.Text = Shell.UI_String.LCH_FIND_FORM_ACTION;
            lchDocumentPosition.Text = Shell.UI_String.LCH_FIND_FORM_POSITION;
            lchDocumentTitle.Text = Shell.UI_String.LCH_FIND_FORM_DOCUMENT_TITLE;

            lchTaskAction.Text = Shell.UI_String.LCH_FIND_FORM_ACTION;
            lchTaskName.Text = Shell.UI_String.LCH_FIND_FORM_TASK_NAME;
            lchTaskPosition.Text = Shell.UI_String.LCH_FIND_FORM_POSITION;

            btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
            btnFind.Text = Shell.UI_String.BTN_FIND_FORM_FIND;
            btnReplaceAll.Text = Shell.UI_String.BTN_FIND_FORM_REPLACEALL;

            CommonUtil.SetFormStyle(this, 
                AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            cmbFindText.Items.AddRange(AppConfig.Find.GetGlobalFindHistory());
            cmbReplaceWith.Items.AddRange(
                AppConfig.Find.GetGlobalReplaceHistory());
        }

        /// <summary>
        /// Hiding rather than closing keeps the instance and its histories in memory;
        /// FindForm_FormClosed, and with it the saving of the histories, runs only on a real close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void FindForm_Load(object sender, EventArgs e)
        {

        }

        private void FindReplace(bool replace)
        {
            try
            {

                // A blank or whitespace-only term does nothing: earlier results and both histories
                // are left as they were.
                if (cmbFindText.Text.Trim() == "") return;
                // The history is reordered only when the term changes, so repeating the same
                // search leaves the list order as it is.
                if (text != cmbFindText.Text.Trim())
                {
                    text = cmbFindText.Text.Trim();
                    for (int i = cmbFindText.Items.Count - 1; i >= 0; i--)
                    {
                        if ((string)cmbFindText.Items[i] == text)
                            cmbFindText.Items.RemoveAt(i);
                    }
                    // Duplicates are removed first, then the list is held at 30 entries. With 30
                    // entries and a new term, index 29 is dropped before the insert at 0. If the
                    // term was already listed, removing it leaves 29 entries and nothing else is
                    // dropped.
                    if (cmbFindText.Items.Count == 30)
                        cmbFindText.Items.RemoveAt(29);
                    cmbFindText.Items.Insert(0, text);
                    cmbFindText.Text = text;
                }
                if (replace)
                {
                    // The replacement history is updated on every Replace All, using the same
                    // duplicate removal and 30-entry cap as the find history.
                    string _newText = cmbReplaceWith.Text.Trim();
                    for (int i = cmbReplaceWith.Items.Count - 1; i >= 0; i--)
                    {
                        if ((string)cmbReplaceWith.Items[i] == _newText)
                            cmbReplaceWith.Items.RemoveAt(i);
                    }
                    if (cmbReplaceWith.Items.Count == 30)
                        cmbReplaceWith.Items.RemoveAt(29);
                    cmbReplaceWith.Items.Insert(0, _newText);
                    cmbReplaceWith.Text = _newText;
                }

                // Only the content searches receive these flags; the title, name and date searches
                // below are called without them.
                RichTextBoxFinds rtbf = RichTextBoxFinds.None;

                if (chkCaseSensitive.Checked == true)
                    rtbf |= RichTextBoxFinds.MatchCase;
                if (chkMatchWholeWord.Checked == true)
                    rtbf |= RichTextBoxFinds.WholeWord;

                // All three result lists and totals are cleared, not just the one in scope, so
                // hits from an earlier search in another scope do not remain.
                lvDiary.Items.Clear();
                lvTask.Items.Clear();
                lvDocument.Items.Clear();
                lblDiaryFindedTotal.Text = "";
                lblTaskFindedTotal.Text = "";
                lblDocumentFindedTotal.Text = "";

                // A plain find passes null, and Replace All passes the trimmed replacement text to
                // the chosen search.
                if (radDiary.Checked == true)
                {
                    if (replace)
                        FindDiary(rtbf, cmbReplaceWith.Text.Trim());
                    else
                        FindDiary(rtbf, null);
                }
                else if (radTask.Checked == true)
                {
                    if (replace)
                        FindTask(rtbf, cmbReplaceWith.Text.Trim());
                    else
                        FindTask(rtbf, null);
                }
                else if (radDocument.Checked == true)
                {
                    if (replace)
                        FindDocument(rtbf, cmbReplaceWith.Text.Trim());
                    else
                        FindDocument(rtbf, null);
                }
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }
        
        private void btnFind_Click(object sender, EventArgs e)
        {
            FindReplace(false);
        }

        private void FindDiary(RichTextBoxFinds rtbf, string replacement)
        {
            try
            {
                // The tab is switched before searching, so the page being filled is the one on
                // show.
                tabCtrl.SelectedTab = this.tabPageDiary;
                int count = 0;
                DiaryDao diaryDao = new DiaryDao();
                // The content search receives both the flags and the replacement; the date search
                // through FindByRedt receives neither.
                if (this.radContent.Checked == true)
                    count = diaryDao.FindByContent(text, rtbf, lvDiary, 
                        replacement);
                else if (this.radTitleName.Checked == true)
                    count = diaryDao.FindByRedt(text, lvDiary);
                // The total label is the prefix string followed by the count the DAO returned; a
                // count of 3 appends "3".
                lblDiaryFindedTotal.Text = Shell.UI_String.TXT_FIND_FORM_TOTAL
                    + Convert.ToString(count);
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }

        private void FindTask(RichTextBoxFinds rtbf, string replacement)
        {
            try
            {
                tabCtrl.SelectedTab = this.tabPageTask;
                int count = 0;
                TaskDao taskDao = new TaskDao();
                // Unlike the diary date search, the task name search also receives the
                // replacement.
                if (this.radContent.Checked == true)
                    count = taskDao.FindByContent(text, rtbf, lvTask, replacement);
                else if (this.radTitleName.Checked == true)
                    count = taskDao.FindByName(text, lvTask, replacement);
                lblTaskFindedTotal.Text = Shell.UI_String.TXT_FIND_FORM_TOTAL
                    + Convert.ToString(count);
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }

        private void FindDocument(RichTextBoxFinds rtbf, string replacement)
        {
            try
            {
                tabCtrl.SelectedTab = this.tabPageDocument;
                int count = 0;
                // As with tasks, both the content search and the title search receive the
                // replacement.
                DocDao docDao = new DocDao();
                if (this.radContent.Checked == true)
                    count = docDao.FindByContent(text, rtbf, lvDocument, 
                        replacement);
                else if (this.radTitleName.Checked == true)
                    count = docDao.FindByTitle(text, lvDocument, replacement);
                lblDocumentFindedTotal.Text = Shell.UI_String.TXT_FIND_FORM_TOTAL
                    + Convert.ToString(count);
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }

        private void FindForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Items are copied in list order, so index 0, the most recent term, is stored
                // first; the cast expects every item to be a string.
                String[] array = new String[cmbFindText.Items.Count];
                for (int i = 0; i < cmbFindText.Items.Count; i++)
                {
                    array[i] = (String)cmbFindText.Items[i];
                }
                AppConfig.Find.SetGlobalFindHistory(array);

                array = new String[cmbReplaceWith.Items.Count];
                for (int i = 0; i < cmbReplaceWith.Items.Count; i++)
                {
                    array[i] = (String)cmbReplaceWith.Items[i];
                }
                AppConfig.Find.SetGlobalReplaceHistory(array);
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }

        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            FindReplace(true);
        }

        private void lvDiary_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The highlight length is that of the term that was searched.
                    int _findTextLen = text.Length;
                    Point selectedPoint = new Point(e.X, e.Y);
                    ListViewItem _currentItem = lvDiary.GetItemAt(e.X, e.Y);
                    // The row's Name is the key MainForm opens the diary with, and the returned
                    // page is searched for its rich text box; the record is opened before the
                    // row's position is checked.
                    RichTextBox _rtx =
                        MainForm.FindRTXFromDiaryPage(
                        MainForm.OpenDiary(_currentItem.Name, true));
                    // Rows with no second column, or an empty one, open the record but select
                    // nothing.
                    if (_currentItem.SubItems.Count < 2 || _currentItem.SubItems[1].Text == "") return;
                    // The listed position is 1-based while SelectionStart is 0-based: a position
                    // of 15 with the term "note" selects characters 14 through 17.
                    _rtx.SelectionStart =
                        Convert.ToInt32(_currentItem.SubItems[1].Text) - 1;
                    _rtx.SelectionLength = _findTextLen;
                }
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }

        private void lvTask_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    int _findTextLen = text.Length;
                    Point selectedPoint = new Point(e.X, e.Y);
                    // This follows the same flow as the diary handler, but uses the task opened
                    // through the row's Name.
                    ListViewItem _currentItem = lvTask.GetItemAt(e.X, e.Y);
                    RichTextBox _rtx =
                        MainForm.FindRTXFromTaskPage(MainForm.OpenTask(
                        _currentItem.Name, true));
                    if (_currentItem.SubItems.Count < 2 || _currentItem.SubItems[1].Text == "") return;
                    _rtx.SelectionStart =
                        Convert.ToInt32(_currentItem.SubItems[1].Text) - 1;
                    _rtx.SelectionLength = _findTextLen;
                }
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }

        private void lvDocument_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    int _findTextLen = text.Length;
                    Point selectedPoint = new Point(e.X, e.Y);
                    ListViewItem _currentItem = lvDocument.GetItemAt(e.X, e.Y);
                    // OpenDoc can return null, and in that case the handler stops without
                    // selecting anything.
                    TabPage _tabPage = MainForm.OpenDoc(_currentItem.Name, 
                        true, false);
                    if (_tabPage == null) return;
                    RichTextBox _rtx = MainForm.FindRTXFromDocPage(_tabPage);
                    if (_currentItem.SubItems.Count < 2 || _currentItem.SubItems[1].Text == "") return;
                    _rtx.SelectionStart =
                        Convert.ToInt32(_currentItem.SubItems[1].Text) - 1;
                    _rtx.SelectionLength = _findTextLen;



                }
            }
            catch (UserException ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.AssemblyTitle);
            }
        }

    }
}
