/*
 * Runs find and replace over an external RichTextBox, with find and replace histories that the
 * constructor loads from AppConfig.Find and the close handler writes back. Find Next trims the
 * text and moves it to the top of a 30-entry history. It turns the checkboxes and direction into
 * RichTextBoxFinds flags and passes them to CommonUtil.FindAndSelect, whose result drives
 * nFindPos, the status label and bFindEnd. Those two fields decide where the next click starts and
 * whether it runs at all. Replace acts on the current selection, while Replace All rewrites the
 * whole text with String.Replace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HopNotes;
using HopNotes.Components;
using HopNotes.Utils;

namespace HopNotes
{
    /// <summary>
    /// Find and replace dialog over the RichTextBox in RTB, which must be set before any button is
    /// used. The last search text, match position and end-of-search flag are kept between clicks.
    /// </summary>
    public class FindInContentForm : Form
    {
        /// <summary>
        /// RichTextBoxDocument References.
        /// </summary>
        public RichTextBox RTB = null;
        /// <summary>
        /// Added to RTB.SelectionChanged when the form closes.
        /// </summary>
        public EventHandler RTB_SelectionChanged;
        
        /// <summary>
        /// Finded Position.
        /// </summary>
        int nFindPos = -1;
        /// <summary>
        /// Is This Last Find.
        /// </summary>
        bool bFindEnd = false;
        /// <summary>
        /// Finding Text.
        /// </summary>
        string text = "";

        private FlatButton btnCancel;
        private FlatButton btnFindNext;
        private ComboBox cmbFindText;
        private Label lblFindText;
        private StatusStrip status;
        private RadioButton radForward;
        private RadioButton radBackward;
        private GroupBox grpFindDirection;
        private GroupBox grpOptions;
        private CheckBox chkRegularExpressions;
        private CheckBox chkWrapSearch;
        private CheckBox chkWholeWord;
        private CheckBox chkCaseSensitive;
        private ComboBox cmbReplaceWith;
        private Label lblReplaceWith;
        private ToolStripStatusLabel status_lblFindPos;
        private FlatButton btnReplaceAll;
        private FlatButton btnReplace;
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose skips it.
        /// </summary>
        private IContainer components = null;

        public FindInContentForm()
        {
            // Must run first, because it creates every control that the following lines relabel.
            InitializeComponent();
            this.Text = Shell.UI_String.TXT_FINDINCONTENT_FORM_TITLE;
            this.lblFindText.Text = Shell.UI_String.LBL_FINDINCONTENT_FORM_FINDTEXT;
            this.lblReplaceWith.Text = Shell.UI_String.LBL_FINDINCONTENT_FORM_REPLACEWITH;
            this.grpOptions.Text = Shell.UI_String.GRP_FIND_FORM_OPTIONS;
            this.chkCaseSensitive.Text = Shell.UI_String.CHK_FINDINCONTENT_FORM_CASESENSITIVE;
            this.chkRegularExpressions.Text = Shell.UI_String.CHK_FINDINCONTENT_FORM_REGULAREXPRESSIONS;
            this.chkWholeWord.Text = Shell.UI_String.CHK_FINDINCONTENT_FORM_WHOLEWORD;
            this.chkWrapSearch.Text = Shell.UI_String.CHK_FINDINCONTENT_FORM_WRAPSEARCH;
            this.grpFindDirection.Text = Shell.UI_String.GRP_FINDINCONTENT_FORM_FINDDIRECTION;
            this.radBackward.Text = Shell.UI_String.RAD_FINDINCONTENT_FORM_BACKWARD;
            this.radForward.Text = Shell.UI_String.RAD_FINDINCONTENT_FORM_FORWARD;
            this.btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
            this.btnFindNext.Text = Shell.UI_String.BTN_FINDINCONTENT_FORM_FINDNEXT;
            this.btnReplace.Text = Shell.UI_String.BTN_FINDINCONTENT_FORM_REPLACE;
            this.btnReplaceAll.Text = Shell.UI_String.BTN_FINDINCONTENT_FORM_REPLACEALL;
            // Hidden, and no search code in this form reads its Checked state.
            this.chkRegularExpressions.Visible = false;

            // Applied after the labels are set, so the style covers the final texts.
            CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

            // Histories are stored most recent first, and AddRange keeps that order, so index 0 is
            // the latest entry, matching the save order in FindInContentForm_FormClosed.
            this.cmbFindText.Items.AddRange(AppConfig.Find.GetFindHistory());
            this.cmbReplaceWith.Items.AddRange(AppConfig.Find.GetReplaceHistory());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which saves both histories.
            this.Close();
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only search text does nothing. Searches and history always use
            // the trimmed text.
            if (this.cmbFindText.Text.Trim() == "") return;

            /// Different Text
            if (this.text != this.cmbFindText.Text.Trim())
            {
                this.text = this.cmbFindText.Text.Trim();
                /// Remove duplicated items
                for (int i = this.cmbFindText.Items.Count - 1; i >= 0; i--)
                {
                    // Removes every copy of the text so it appears once in the history, at the
                    // top.
                    if ((string)this.cmbFindText.Items[i] == this.text)
                        this.cmbFindText.Items.RemoveAt(i);
                }
                /// Last Item removed
                if (this.cmbFindText.Items.Count == 30) this.cmbFindText.Items.RemoveAt(29);
                // The history holds at most 30 entries. With 30 stored and a new text, index 29 is
                // dropped first, leaving 29 + 1 = 30.
                this.cmbFindText.Items.Insert(0, this.text);
                this.cmbFindText.Text = this.text;
                // A new search text clears the end-of-search flag, so searching can start again.
                bFindEnd = false;
            }
            // Once the end is reached without wrap, further clicks do nothing until the text or
            // the direction changes.
            if (bFindEnd && !this.chkWrapSearch.Checked) return;

            /// Find Option
            RichTextBoxFinds opts = RichTextBoxFinds.None;
            // Flags combine bitwise: for example, case-sensitive backward gives MatchCase |
            // Reverse. Wrap is not a flag and is handled after the search.
            if (this.chkCaseSensitive.Checked) opts |= RichTextBoxFinds.MatchCase;
            if (this.chkWholeWord.Checked) opts |= RichTextBoxFinds.WholeWord;
            // Reverse makes FindAndSelect scan toward the start of the text.
            if (this.radBackward.Checked) opts |= RichTextBoxFinds.Reverse;
            
            if (this.radBackward.Checked)
            {
                // A first search with the caret at 0 scans the whole text. Later backward searches
                // look only between 0 and the start of the current selection.
                if (this.RTB.SelectionStart == 0 && this.nFindPos == -1)
                    this.nFindPos = CommonUtil.FindAndSelect(this.RTB, this.text, 0, opts);
                else
                    this.nFindPos = CommonUtil.FindAndSelect(this.RTB, this.text, 0, opts, this.RTB.SelectionStart);
            }
            else
            {
                // Starts after the current selection so the match just found is not returned
                // again.
                if (this.RTB.SelectionStart == 0 && this.nFindPos == -1)
                    this.nFindPos = CommonUtil.FindAndSelect(this.RTB, this.text, 0, opts);
                else
                    this.nFindPos = CommonUtil.FindAndSelect(this.RTB, this.text, this.RTB.SelectionStart + this.RTB.SelectionLength, opts);
            }
            // -1 from FindAndSelect means no match in the searched range.
            if (this.nFindPos == -1)
            {
                // Without wrap, a miss does not set bFindEnd, so a later click repeats the same
                // search.
                if (this.chkWrapSearch.Checked)
                {
                    // On wrap the caret goes to 0 and nFindPos stays -1, so the next click
                    // searches the whole text again.
                    this.RTB.SelectionStart = 0;
                    this.RTB.SelectionLength = 0;
                    this.status_lblFindPos.Text = Shell.UI_String.LBL_FINDINCONTENT_FORM_WRAPPED_SEARCH;
                }
                else
                {
                    this.status_lblFindPos.Text = Shell.UI_String.LBL_FINDINCONTENT_FORM_NOT_FOUND;
                }
            }
            else
            {
                // Shows a 1-based position: a match at index 0 shows "1".
                this.status_lblFindPos.Text = Convert.ToString(nFindPos + 1);
                // A backward match at index 0 has nothing before it, so the search is marked
                // finished. The status label already shows the match, because it was set before
                // the reset below.
                if (this.radBackward.Checked && this.RTB.SelectionStart == 0)
                {
                    bFindEnd = true;
                    if (this.chkWrapSearch.Checked)
                    {
                        this.RTB.SelectionStart = 0;
                        // With the caret at 0 and nFindPos at -1, the next backward click takes
                        // the whole-text branch.
                        this.nFindPos = -1;
                    }
                }
                // A forward match that ends at the last character marks the end. With wrap, the
                // position is reset so the next search starts over.
                if (this.radForward.Checked && this.RTB.SelectionStart + this.RTB.SelectionLength == this.RTB.TextLength)
                {
                    // For example, a 3-character match selected at 7 in a 10-character text ends
                    // at 7 + 3 = 10, which equals TextLength.
                    bFindEnd = true;
                    if (this.chkWrapSearch.Checked)
                    {
                        this.RTB.SelectionStart = 0;
                        // Resetting to the caret-at-0, -1 state makes the next forward click scan
                        // from index 0.
                        this.nFindPos = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Changing direction clears the end-of-search flag.
        /// </summary>
        private void radForward_CheckedChanged(object sender, EventArgs e) { bFindEnd = false; }
        /// <summary>
        /// Checking one radio button unchecks the other, so both handlers usually run for one
        /// change of direction.
        /// </summary>
        private void radBackward_CheckedChanged(object sender, EventArgs e) { bFindEnd = false; }

        private void FindInContentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, so RTB must be non-null here as well.
            this.RTB.SelectionChanged += RTB_SelectionChanged;

            // History is saved in list order, most recent first.
            string[] sHistory = new string[this.cmbFindText.Items.Count];
            for (int i = 0; i < this.cmbFindText.Items.Count; i++) { sHistory[i] = (string)this.cmbFindText.Items[i]; }
            // The array copy is needed because Items holds objects, and each entry is cast back to
            // string.
            AppConfig.Find.SetFindHistory(sHistory);

            sHistory = new string[this.cmbReplaceWith.Items.Count];
            for (int i = 0; i < this.cmbReplaceWith.Items.Count; i++) { sHistory[i] = (string)this.cmbReplaceWith.Items[i]; }
            // The replace history is saved in the same most-recent-first order.
            AppConfig.Find.SetReplaceHistory(sHistory);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Replaces only when the selection equals the trimmed search text exactly and
            // case-sensitively, whatever the case option says.
            if (this.RTB.SelectedText == this.cmbFindText.Text.Trim())
            {
                /// Replace current selected
                this.RTB.SelectedText = this.cmbReplaceWith.Text.Trim();
                // The history is updated only when a replacement was made.
                processReplaceList();
            }
        }

        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            // String.Replace throws on an empty old value. Replace All is case-sensitive and
            // ignores the whole-word and direction options.
            if (this.cmbFindText.Text.Trim() == "") return;

            /// Replace All
            this.RTB.Text = this.RTB.Text.Replace(this.cmbFindText.Text.Trim(), this.cmbReplaceWith.Text.Trim());
            // The history is updated even if the text contained no match.
            processReplaceList();
        }

        /// <summary>
        /// Moves the trimmed replace text to the top of its history, with no duplicates and at most
        /// 30 entries. An empty replacement is stored as well.
        /// </summary>
        private void processReplaceList()
        {
            // Trimmed, so entries differing only in surrounding spaces count as duplicates.
            string replaceText = this.cmbReplaceWith.Text.Trim();
            for (int i = this.cmbReplaceWith.Items.Count - 1; i >= 0; i--)
            {
                if ((string)this.cmbReplaceWith.Items[i] == replaceText)
                    this.cmbReplaceWith.Items.RemoveAt(i);
            }
            /// Last Item removed
            if (this.cmbReplaceWith.Items.Count == 30) this.cmbReplaceWith.Items.RemoveAt(29);
            // Insert at 0 keeps the most-recent-first order that FindInContentForm_FormClosed
            // saves.
            this.cmbReplaceWith.Items.Insert(0, replaceText);
            this.cmbReplaceWith.Text = replaceText;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only components is freed here, and base.Dispose disposes the child controls through
            // the Controls collection.
            if (disposing && ( null != components ))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new HopNotes.Components.FlatButton();
            this.btnFindNext = new HopNotes.Components.FlatButton();
            this.cmbFindText = new System.Windows.Forms.ComboBox();
            this.lblFindText = new System.Windows.Forms.Label();
            this.status = new System.Windows.Forms.StatusStrip();
            this.status_lblFindPos = new System.Windows.Forms.ToolStripStatusLabel();
            this.radForward = new System.Windows.Forms.RadioButton();
            this.radBackward = new System.Windows.Forms.RadioButton();
            this.grpFindDirection = new System.Windows.Forms.GroupBox();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.chkRegularExpressions = new System.Windows.Forms.CheckBox();
            this.chkWrapSearch = new System.Windows.Forms.CheckBox();
            this.chkWholeWord = new System.Windows.Forms.CheckBox();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.cmbReplaceWith = new System.Windows.Forms.ComboBox();
            this.lblReplaceWith = new System.Windows.Forms.Label();
            this.btnReplaceAll = new HopNotes.Components.FlatButton();
            this.btnReplace = new HopNotes.Components.FlatButton();
            this.status.SuspendLayout();
            this.grpFindDirection.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(243, 297);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFindNext
            // 
            this.btnFindNext.Location = new System.Drawing.Point(137, 297);
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Size = new System.Drawing.Size(100, 30);
            this.btnFindNext.TabIndex = 11;
            this.btnFindNext.Text = "Find Next";
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // cmbFindText
            // 
            this.cmbFindText.FormattingEnabled = true;
            this.cmbFindText.Location = new System.Drawing.Point(101, 12);
            this.cmbFindText.Name = "cmbFindText";
            this.cmbFindText.Size = new System.Drawing.Size(242, 20);
            this.cmbFindText.TabIndex = 1;
            // 
            // lblFindText
            // 
            this.lblFindText.AutoSize = true;
            this.lblFindText.Location = new System.Drawing.Point(12, 15);
            this.lblFindText.Name = "lblFindText";
            this.lblFindText.Size = new System.Drawing.Size(65, 12);
            this.lblFindText.TabIndex = 10;
            this.lblFindText.Text = "Find text:";
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status_lblFindPos});
            this.status.Location = new System.Drawing.Point(0, 339);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(355, 22);
            this.status.TabIndex = 18;
            this.status.Text = "statusStrip1";
            // 
            // status_lblFindPos
            // 
            this.status_lblFindPos.Name = "status_lblFindPos";
            this.status_lblFindPos.Size = new System.Drawing.Size(0, 17);
            // 
            // radForward
            // 
            this.radForward.AutoSize = true;
            this.radForward.Checked = true;
            this.radForward.Location = new System.Drawing.Point(13, 27);
            this.radForward.Name = "radForward";
            this.radForward.Size = new System.Drawing.Size(65, 16);
            this.radForward.TabIndex = 5;
            this.radForward.TabStop = true;
            this.radForward.Text = "Forward";
            this.radForward.UseVisualStyleBackColor = true;
            this.radForward.CheckedChanged += new System.EventHandler(this.radForward_CheckedChanged);
            // 
            // radBackward
            // 
            this.radBackward.AutoSize = true;
            this.radBackward.Location = new System.Drawing.Point(148, 27);
            this.radBackward.Name = "radBackward";
            this.radBackward.Size = new System.Drawing.Size(71, 16);
            this.radBackward.TabIndex = 6;
            this.radBackward.Text = "Backward";
            this.radBackward.UseVisualStyleBackColor = true;
            this.radBackward.CheckedChanged += new System.EventHandler(this.radBackward_CheckedChanged);
            // 
            // grpFindDirection
            // 
            this.grpFindDirection.Controls.Add(this.radBackward);
            this.grpFindDirection.Controls.Add(this.radForward);
            this.grpFindDirection.Location = new System.Drawing.Point(12, 179);
            this.grpFindDirection.Name = "grpFindDirection";
            this.grpFindDirection.Size = new System.Drawing.Size(331, 54);
            this.grpFindDirection.TabIndex = 13;
            this.grpFindDirection.TabStop = false;
            this.grpFindDirection.Text = "Direction";
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.chkRegularExpressions);
            this.grpOptions.Controls.Add(this.chkWrapSearch);
            this.grpOptions.Controls.Add(this.chkWholeWord);
            this.grpOptions.Controls.Add(this.chkCaseSensitive);
            this.grpOptions.Location = new System.Drawing.Point(12, 83);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(331, 90);
            this.grpOptions.TabIndex = 19;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options";
            // 
            // chkRegularExpressions
            // 
            this.chkRegularExpressions.AutoSize = true;
            this.chkRegularExpressions.Location = new System.Drawing.Point(148, 59);
            this.chkRegularExpressions.Name = "chkRegularExpressions";
            this.chkRegularExpressions.Size = new System.Drawing.Size(138, 16);
            this.chkRegularExpressions.TabIndex = 10;
            this.chkRegularExpressions.Text = "Regular expressions";
            this.chkRegularExpressions.UseVisualStyleBackColor = true;
            // 
            // chkWrapSearch
            // 
            this.chkWrapSearch.AutoSize = true;
            this.chkWrapSearch.Location = new System.Drawing.Point(148, 28);
            this.chkWrapSearch.Name = "chkWrapSearch";
            this.chkWrapSearch.Size = new System.Drawing.Size(90, 16);
            this.chkWrapSearch.TabIndex = 9;
            this.chkWrapSearch.Text = "Wrap search";
            this.chkWrapSearch.UseVisualStyleBackColor = true;
            // 
            // chkWholeWord
            // 
            this.chkWholeWord.AutoSize = true;
            this.chkWholeWord.Location = new System.Drawing.Point(14, 59);
            this.chkWholeWord.Name = "chkWholeWord";
            this.chkWholeWord.Size = new System.Drawing.Size(84, 16);
            this.chkWholeWord.TabIndex = 8;
            this.chkWholeWord.Text = "Whole word";
            this.chkWholeWord.UseVisualStyleBackColor = true;
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(14, 28);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(108, 16);
            this.chkCaseSensitive.TabIndex = 7;
            this.chkCaseSensitive.Text = "Case sensitive";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // cmbReplaceWith
            // 
            this.cmbReplaceWith.FormattingEnabled = true;
            this.cmbReplaceWith.Location = new System.Drawing.Point(101, 43);
            this.cmbReplaceWith.Name = "cmbReplaceWith";
            this.cmbReplaceWith.Size = new System.Drawing.Size(242, 20);
            this.cmbReplaceWith.TabIndex = 2;
            // 
            // lblReplaceWith
            // 
            this.lblReplaceWith.AutoSize = true;
            this.lblReplaceWith.Location = new System.Drawing.Point(12, 46);
            this.lblReplaceWith.Name = "lblReplaceWith";
            this.lblReplaceWith.Size = new System.Drawing.Size(83, 12);
            this.lblReplaceWith.TabIndex = 20;
            this.lblReplaceWith.Text = "Replace with:";
            // 
            // btnReplaceAll
            // 
            this.btnReplaceAll.Location = new System.Drawing.Point(243, 261);
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.Size = new System.Drawing.Size(100, 30);
            this.btnReplaceAll.TabIndex = 21;
            this.btnReplaceAll.Text = "Replace All";
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(137, 261);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(100, 30);
            this.btnReplace.TabIndex = 22;
            this.btnReplace.Text = "Replace Finded";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // FindInContentForm
            // 
            this.AcceptButton = this.btnFindNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(355, 361);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnReplaceAll);
            this.Controls.Add(this.cmbReplaceWith);
            this.Controls.Add(this.lblReplaceWith);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.status);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFindNext);
            this.Controls.Add(this.grpFindDirection);
            this.Controls.Add(this.cmbFindText);
            this.Controls.Add(this.lblFindText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FindInContentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find or Replace";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindInContentForm_FormClosed);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.grpFindDirection.ResumeLayout(false);
            this.grpFindDirection.PerformLayout();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
