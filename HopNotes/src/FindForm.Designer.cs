namespace HopNotes
{
    partial class FindForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFindText = new System.Windows.Forms.Label();
            this.grpFindScope = new System.Windows.Forms.GroupBox();
            this.radAll = new System.Windows.Forms.RadioButton();
            this.radTask = new System.Windows.Forms.RadioButton();
            this.radDocument = new System.Windows.Forms.RadioButton();
            this.radDiary = new System.Windows.Forms.RadioButton();
            this.grpFindType = new System.Windows.Forms.GroupBox();
            this.radContent = new System.Windows.Forms.RadioButton();
            this.radTitleName = new System.Windows.Forms.RadioButton();
            this.btnFind = new HopNotes.Components.FlatButton();
            this.btnCancel = new HopNotes.Components.FlatButton();
            this.cmbFindText = new System.Windows.Forms.ComboBox();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPageDiary = new System.Windows.Forms.TabPage();
            this.panelDiaryBottom = new System.Windows.Forms.Panel();
            this.lblDiaryFindedTotal = new System.Windows.Forms.Label();
            this.lvDiary = new System.Windows.Forms.ListView();
            this.lchDiaryDate = new System.Windows.Forms.ColumnHeader();
            this.lchDiaryPosition = new System.Windows.Forms.ColumnHeader();
            this.lchDiaryAction = new System.Windows.Forms.ColumnHeader();
            this.tabPageTask = new System.Windows.Forms.TabPage();
            this.panelTaskBottom = new System.Windows.Forms.Panel();
            this.lblTaskFindedTotal = new System.Windows.Forms.Label();
            this.lvTask = new System.Windows.Forms.ListView();
            this.lchTaskName = new System.Windows.Forms.ColumnHeader();
            this.lchTaskPosition = new System.Windows.Forms.ColumnHeader();
            this.lchTaskAction = new System.Windows.Forms.ColumnHeader();
            this.tabPageDocument = new System.Windows.Forms.TabPage();
            this.panelDocumentBottom = new System.Windows.Forms.Panel();
            this.lblDocumentFindedTotal = new System.Windows.Forms.Label();
            this.lvDocument = new System.Windows.Forms.ListView();
            this.lchDocumentTitle = new System.Windows.Forms.ColumnHeader();
            this.lchDocumentPosition = new System.Windows.Forms.ColumnHeader();
            this.lchDocumentAction = new System.Windows.Forms.ColumnHeader();
            this.cmbReplaceWith = new System.Windows.Forms.ComboBox();
            this.lblReplaceWith = new System.Windows.Forms.Label();
            this.btnReplaceAll = new HopNotes.Components.FlatButton();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.chkMatchWholeWord = new System.Windows.Forms.CheckBox();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.grpFindScope.SuspendLayout();
            this.grpFindType.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabPageDiary.SuspendLayout();
            this.panelDiaryBottom.SuspendLayout();
            this.tabPageTask.SuspendLayout();
            this.panelTaskBottom.SuspendLayout();
            this.tabPageDocument.SuspendLayout();
            this.panelDocumentBottom.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFindText
            // 
            this.lblFindText.AutoSize = true;
            this.lblFindText.Location = new System.Drawing.Point(10, 15);
            this.lblFindText.Name = "lblFindText";
            this.lblFindText.Size = new System.Drawing.Size(65, 12);
            this.lblFindText.TabIndex = 0;
            this.lblFindText.Text = "Find text:";
            // 
            // grpFindScope
            // 
            this.grpFindScope.Controls.Add(this.radAll);
            this.grpFindScope.Controls.Add(this.radTask);
            this.grpFindScope.Controls.Add(this.radDocument);
            this.grpFindScope.Controls.Add(this.radDiary);
            this.grpFindScope.Location = new System.Drawing.Point(12, 77);
            this.grpFindScope.Name = "grpFindScope";
            this.grpFindScope.Size = new System.Drawing.Size(169, 88);
            this.grpFindScope.TabIndex = 3;
            this.grpFindScope.TabStop = false;
            this.grpFindScope.Text = "Find Scope";
            // 
            // radAll
            // 
            this.radAll.AutoSize = true;
            this.radAll.Location = new System.Drawing.Point(83, 58);
            this.radAll.Name = "radAll";
            this.radAll.Size = new System.Drawing.Size(41, 16);
            this.radAll.TabIndex = 6;
            this.radAll.Text = "All";
            this.radAll.UseVisualStyleBackColor = true;
            // 
            // radTask
            // 
            this.radTask.AutoSize = true;
            this.radTask.Location = new System.Drawing.Point(13, 58);
            this.radTask.Name = "radTask";
            this.radTask.Size = new System.Drawing.Size(47, 16);
            this.radTask.TabIndex = 4;
            this.radTask.Text = "Task";
            this.radTask.UseVisualStyleBackColor = true;
            // 
            // radDocument
            // 
            this.radDocument.AutoSize = true;
            this.radDocument.Location = new System.Drawing.Point(83, 30);
            this.radDocument.Name = "radDocument";
            this.radDocument.Size = new System.Drawing.Size(71, 16);
            this.radDocument.TabIndex = 5;
            this.radDocument.Text = "Document";
            this.radDocument.UseVisualStyleBackColor = true;
            // 
            // radDiary
            // 
            this.radDiary.AutoSize = true;
            this.radDiary.Checked = true;
            this.radDiary.Location = new System.Drawing.Point(13, 30);
            this.radDiary.Name = "radDiary";
            this.radDiary.Size = new System.Drawing.Size(53, 16);
            this.radDiary.TabIndex = 3;
            this.radDiary.TabStop = true;
            this.radDiary.Text = "Diary";
            this.radDiary.UseVisualStyleBackColor = true;
            // 
            // grpFindType
            // 
            this.grpFindType.Controls.Add(this.radContent);
            this.grpFindType.Controls.Add(this.radTitleName);
            this.grpFindType.Location = new System.Drawing.Point(189, 77);
            this.grpFindType.Name = "grpFindType";
            this.grpFindType.Size = new System.Drawing.Size(154, 88);
            this.grpFindType.TabIndex = 4;
            this.grpFindType.TabStop = false;
            this.grpFindType.Text = "Find Type";
            // 
            // radContent
            // 
            this.radContent.AutoSize = true;
            this.radContent.Checked = true;
            this.radContent.Location = new System.Drawing.Point(13, 58);
            this.radContent.Name = "radContent";
            this.radContent.Size = new System.Drawing.Size(65, 16);
            this.radContent.TabIndex = 8;
            this.radContent.TabStop = true;
            this.radContent.Text = "Content";
            this.radContent.UseVisualStyleBackColor = true;
            // 
            // radTitleName
            // 
            this.radTitleName.AutoSize = true;
            this.radTitleName.Location = new System.Drawing.Point(13, 30);
            this.radTitleName.Name = "radTitleName";
            this.radTitleName.Size = new System.Drawing.Size(113, 16);
            this.radTitleName.TabIndex = 7;
            this.radTitleName.Text = "Date/Title/Name";
            this.radTitleName.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFind.Location = new System.Drawing.Point(303, 360);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(100, 30);
            this.btnFind.TabIndex = 15;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(409, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbFindText
            // 
            this.cmbFindText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFindText.FormattingEnabled = true;
            this.cmbFindText.Location = new System.Drawing.Point(91, 12);
            this.cmbFindText.Name = "cmbFindText";
            this.cmbFindText.Size = new System.Drawing.Size(418, 20);
            this.cmbFindText.TabIndex = 1;
            // 
            // tabCtrl
            // 
            this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrl.Controls.Add(this.tabPageDiary);
            this.tabCtrl.Controls.Add(this.tabPageTask);
            this.tabCtrl.Controls.Add(this.tabPageDocument);
            this.tabCtrl.Location = new System.Drawing.Point(12, 173);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(497, 179);
            this.tabCtrl.TabIndex = 9;
            // 
            // tabPageDiary
            // 
            this.tabPageDiary.Controls.Add(this.panelDiaryBottom);
            this.tabPageDiary.Controls.Add(this.lvDiary);
            this.tabPageDiary.Location = new System.Drawing.Point(4, 22);
            this.tabPageDiary.Name = "tabPageDiary";
            this.tabPageDiary.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDiary.Size = new System.Drawing.Size(489, 153);
            this.tabPageDiary.TabIndex = 0;
            this.tabPageDiary.Text = "Diary";
            this.tabPageDiary.UseVisualStyleBackColor = true;
            // 
            // panelDiaryBottom
            // 
            this.panelDiaryBottom.Controls.Add(this.lblDiaryFindedTotal);
            this.panelDiaryBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDiaryBottom.Location = new System.Drawing.Point(3, 130);
            this.panelDiaryBottom.Name = "panelDiaryBottom";
            this.panelDiaryBottom.Size = new System.Drawing.Size(483, 20);
            this.panelDiaryBottom.TabIndex = 1;
            // 
            // lblDiaryFindedTotal
            // 
            this.lblDiaryFindedTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiaryFindedTotal.Location = new System.Drawing.Point(0, 0);
            this.lblDiaryFindedTotal.Name = "lblDiaryFindedTotal";
            this.lblDiaryFindedTotal.Size = new System.Drawing.Size(483, 20);
            this.lblDiaryFindedTotal.TabIndex = 0;
            this.lblDiaryFindedTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvDiary
            // 
            this.lvDiary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDiary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lchDiaryDate,
            this.lchDiaryPosition,
            this.lchDiaryAction});
            this.lvDiary.FullRowSelect = true;
            this.lvDiary.Location = new System.Drawing.Point(3, 3);
            this.lvDiary.Name = "lvDiary";
            this.lvDiary.Size = new System.Drawing.Size(483, 125);
            this.lvDiary.TabIndex = 11;
            this.lvDiary.UseCompatibleStateImageBehavior = false;
            this.lvDiary.View = System.Windows.Forms.View.Details;
            this.lvDiary.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDiary_MouseDoubleClick);
            // 
            // lchDiaryDate
            // 
            this.lchDiaryDate.Text = "Diary Date";
            this.lchDiaryDate.Width = 100;
            // 
            // lchDiaryPosition
            // 
            this.lchDiaryPosition.Text = "Position";
            this.lchDiaryPosition.Width = 100;
            // 
            // lchDiaryAction
            // 
            this.lchDiaryAction.Text = "Action";
            this.lchDiaryAction.Width = 100;
            // 
            // tabPageTask
            // 
            this.tabPageTask.Controls.Add(this.panelTaskBottom);
            this.tabPageTask.Controls.Add(this.lvTask);
            this.tabPageTask.Location = new System.Drawing.Point(4, 22);
            this.tabPageTask.Name = "tabPageTask";
            this.tabPageTask.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTask.Size = new System.Drawing.Size(489, 153);
            this.tabPageTask.TabIndex = 1;
            this.tabPageTask.Text = "Task";
            this.tabPageTask.UseVisualStyleBackColor = true;
            // 
            // panelTaskBottom
            // 
            this.panelTaskBottom.Controls.Add(this.lblTaskFindedTotal);
            this.panelTaskBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTaskBottom.Location = new System.Drawing.Point(3, 130);
            this.panelTaskBottom.Name = "panelTaskBottom";
            this.panelTaskBottom.Size = new System.Drawing.Size(483, 20);
            this.panelTaskBottom.TabIndex = 2;
            // 
            // lblTaskFindedTotal
            // 
            this.lblTaskFindedTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaskFindedTotal.Location = new System.Drawing.Point(0, 0);
            this.lblTaskFindedTotal.Name = "lblTaskFindedTotal";
            this.lblTaskFindedTotal.Size = new System.Drawing.Size(483, 20);
            this.lblTaskFindedTotal.TabIndex = 1;
            this.lblTaskFindedTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvTask
            // 
            this.lvTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTask.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lchTaskName,
            this.lchTaskPosition,
            this.lchTaskAction});
            this.lvTask.FullRowSelect = true;
            this.lvTask.Location = new System.Drawing.Point(3, 3);
            this.lvTask.Name = "lvTask";
            this.lvTask.Size = new System.Drawing.Size(483, 125);
            this.lvTask.TabIndex = 12;
            this.lvTask.UseCompatibleStateImageBehavior = false;
            this.lvTask.View = System.Windows.Forms.View.Details;
            this.lvTask.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvTask_MouseDoubleClick);
            // 
            // lchTaskName
            // 
            this.lchTaskName.Text = "Name";
            this.lchTaskName.Width = 200;
            // 
            // lchTaskPosition
            // 
            this.lchTaskPosition.Text = "Position";
            this.lchTaskPosition.Width = 100;
            // 
            // lchTaskAction
            // 
            this.lchTaskAction.Text = "Action";
            this.lchTaskAction.Width = 100;
            // 
            // tabPageDocument
            // 
            this.tabPageDocument.Controls.Add(this.panelDocumentBottom);
            this.tabPageDocument.Controls.Add(this.lvDocument);
            this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
            this.tabPageDocument.Name = "tabPageDocument";
            this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDocument.Size = new System.Drawing.Size(489, 153);
            this.tabPageDocument.TabIndex = 2;
            this.tabPageDocument.Text = "Document";
            this.tabPageDocument.UseVisualStyleBackColor = true;
            // 
            // panelDocumentBottom
            // 
            this.panelDocumentBottom.Controls.Add(this.lblDocumentFindedTotal);
            this.panelDocumentBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDocumentBottom.Location = new System.Drawing.Point(3, 130);
            this.panelDocumentBottom.Name = "panelDocumentBottom";
            this.panelDocumentBottom.Size = new System.Drawing.Size(483, 20);
            this.panelDocumentBottom.TabIndex = 2;
            // 
            // lblDocumentFindedTotal
            // 
            this.lblDocumentFindedTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDocumentFindedTotal.Location = new System.Drawing.Point(0, 0);
            this.lblDocumentFindedTotal.Name = "lblDocumentFindedTotal";
            this.lblDocumentFindedTotal.Size = new System.Drawing.Size(483, 20);
            this.lblDocumentFindedTotal.TabIndex = 1;
            this.lblDocumentFindedTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvDocument
            // 
            this.lvDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDocument.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lchDocumentTitle,
            this.lchDocumentPosition,
            this.lchDocumentAction});
            this.lvDocument.FullRowSelect = true;
            this.lvDocument.Location = new System.Drawing.Point(3, 3);
            this.lvDocument.Name = "lvDocument";
            this.lvDocument.Size = new System.Drawing.Size(483, 125);
            this.lvDocument.TabIndex = 13;
            this.lvDocument.UseCompatibleStateImageBehavior = false;
            this.lvDocument.View = System.Windows.Forms.View.Details;
            this.lvDocument.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDocument_MouseDoubleClick);
            // 
            // lchDocumentTitle
            // 
            this.lchDocumentTitle.Text = "Title";
            this.lchDocumentTitle.Width = 200;
            // 
            // lchDocumentPosition
            // 
            this.lchDocumentPosition.Text = "Position";
            this.lchDocumentPosition.Width = 100;
            // 
            // lchDocumentAction
            // 
            this.lchDocumentAction.Text = "Action";
            this.lchDocumentAction.Width = 100;
            // 
            // cmbReplaceWith
            // 
            this.cmbReplaceWith.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReplaceWith.FormattingEnabled = true;
            this.cmbReplaceWith.Location = new System.Drawing.Point(91, 40);
            this.cmbReplaceWith.Name = "cmbReplaceWith";
            this.cmbReplaceWith.Size = new System.Drawing.Size(418, 20);
            this.cmbReplaceWith.TabIndex = 2;
            // 
            // lblReplaceWith
            // 
            this.lblReplaceWith.AutoSize = true;
            this.lblReplaceWith.Location = new System.Drawing.Point(10, 43);
            this.lblReplaceWith.Name = "lblReplaceWith";
            this.lblReplaceWith.Size = new System.Drawing.Size(83, 12);
            this.lblReplaceWith.TabIndex = 10;
            this.lblReplaceWith.Text = "Replace with:";
            // 
            // btnReplaceAll
            // 
            this.btnReplaceAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReplaceAll.Location = new System.Drawing.Point(12, 360);
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.Size = new System.Drawing.Size(100, 30);
            this.btnReplaceAll.TabIndex = 14;
            this.btnReplaceAll.Text = "Replace All";
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.chkMatchWholeWord);
            this.grpOptions.Controls.Add(this.chkCaseSensitive);
            this.grpOptions.Location = new System.Drawing.Point(351, 77);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(158, 88);
            this.grpOptions.TabIndex = 3;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options";
            // 
            // chkMatchWholeWord
            // 
            this.chkMatchWholeWord.AutoSize = true;
            this.chkMatchWholeWord.Location = new System.Drawing.Point(15, 58);
            this.chkMatchWholeWord.Name = "chkMatchWholeWord";
            this.chkMatchWholeWord.Size = new System.Drawing.Size(120, 16);
            this.chkMatchWholeWord.TabIndex = 10;
            this.chkMatchWholeWord.Text = "Match whole word";
            this.chkMatchWholeWord.UseVisualStyleBackColor = true;
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(15, 27);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(108, 16);
            this.chkCaseSensitive.TabIndex = 9;
            this.chkCaseSensitive.Text = "Case sensitive";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // FindForm
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(521, 402);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.btnReplaceAll);
            this.Controls.Add(this.cmbReplaceWith);
            this.Controls.Add(this.lblReplaceWith);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.cmbFindText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.grpFindType);
            this.Controls.Add(this.grpFindScope);
            this.Controls.Add(this.lblFindText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find and Replace";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindForm_FormClosed);
            this.Load += new System.EventHandler(this.FindForm_Load);
            this.grpFindScope.ResumeLayout(false);
            this.grpFindScope.PerformLayout();
            this.grpFindType.ResumeLayout(false);
            this.grpFindType.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.tabPageDiary.ResumeLayout(false);
            this.panelDiaryBottom.ResumeLayout(false);
            this.tabPageTask.ResumeLayout(false);
            this.panelTaskBottom.ResumeLayout(false);
            this.tabPageDocument.ResumeLayout(false);
            this.panelDocumentBottom.ResumeLayout(false);
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblFindText;
        private System.Windows.Forms.GroupBox grpFindScope;
        private System.Windows.Forms.RadioButton radAll;
        private System.Windows.Forms.RadioButton radTask;
        private System.Windows.Forms.RadioButton radDocument;
        private System.Windows.Forms.RadioButton radDiary;
        private System.Windows.Forms.GroupBox grpFindType;
        private System.Windows.Forms.RadioButton radContent;
        private System.Windows.Forms.RadioButton radTitleName;
        private HopNotes.Components.FlatButton btnFind;
        private HopNotes.Components.FlatButton btnCancel;
        private System.Windows.Forms.ComboBox cmbFindText;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPageDiary;
        private System.Windows.Forms.TabPage tabPageTask;
        private System.Windows.Forms.TabPage tabPageDocument;
        private System.Windows.Forms.ListView lvDiary;
        private System.Windows.Forms.ColumnHeader lchDiaryDate;
        private System.Windows.Forms.ColumnHeader lchDiaryPosition;
        private System.Windows.Forms.ListView lvTask;
        private System.Windows.Forms.ColumnHeader lchTaskName;
        private System.Windows.Forms.ColumnHeader lchTaskPosition;
        private System.Windows.Forms.ListView lvDocument;
        private System.Windows.Forms.Panel panelDiaryBottom;
        private System.Windows.Forms.Panel panelTaskBottom;
        private System.Windows.Forms.Panel panelDocumentBottom;
        private System.Windows.Forms.ColumnHeader lchDocumentTitle;
        private System.Windows.Forms.ComboBox cmbReplaceWith;
        private System.Windows.Forms.Label lblReplaceWith;
        private HopNotes.Components.FlatButton btnReplaceAll;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.CheckBox chkMatchWholeWord;
        private System.Windows.Forms.CheckBox chkCaseSensitive;
        private System.Windows.Forms.ColumnHeader lchDocumentPosition;
        private System.Windows.Forms.Label lblDiaryFindedTotal;
        private System.Windows.Forms.Label lblTaskFindedTotal;
        private System.Windows.Forms.Label lblDocumentFindedTotal;
        private System.Windows.Forms.ColumnHeader lchDocumentAction;
        private System.Windows.Forms.ColumnHeader lchDiaryAction;
        private System.Windows.Forms.ColumnHeader lchTaskAction;
    }
}
