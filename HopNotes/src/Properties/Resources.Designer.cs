namespace HopNotes.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HopNotes.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static global::System.Drawing.Bitmap Banner_AboutForm { get { return GetBitmap("Banner_AboutForm"); } }
        internal static global::System.Drawing.Bitmap HopNotes_48 { get { return GetBitmap("HopNotes_48"); } }
        internal static global::System.Drawing.Bitmap HopNotes_PNG { get { return GetBitmap("HopNotes_PNG"); } }

        internal static global::System.Drawing.Icon HopNotes1
        {
            get
            {
                object obj = ResourceManager.GetObject("HopNotes1", resourceCulture);
                return (global::System.Drawing.Icon)obj;
            }
        }

        internal static global::System.Drawing.Bitmap IMG16_Add { get { return GetBitmap("IMG16_Add"); } }
        internal static global::System.Drawing.Bitmap IMG16_AddDate { get { return GetBitmap("IMG16_AddDate"); } }
        internal static global::System.Drawing.Bitmap IMG16_AlignCenter { get { return GetBitmap("IMG16_AlignCenter"); } }
        internal static global::System.Drawing.Bitmap IMG16_AlignLeft { get { return GetBitmap("IMG16_AlignLeft"); } }
        internal static global::System.Drawing.Bitmap IMG16_AlignRight { get { return GetBitmap("IMG16_AlignRight"); } }
        internal static global::System.Drawing.Bitmap IMG16_BackColor { get { return GetBitmap("IMG16_BackColor"); } }
        internal static global::System.Drawing.Bitmap IMG16_Bold { get { return GetBitmap("IMG16_Bold"); } }
        internal static global::System.Drawing.Bitmap IMG16_CheckReminder { get { return GetBitmap("IMG16_CheckReminder"); } }
        internal static global::System.Drawing.Bitmap IMG16_Clock { get { return GetBitmap("IMG16_Clock"); } }
        internal static global::System.Drawing.Bitmap IMG16_CloseAll { get { return GetBitmap("IMG16_CloseAll"); } }
        internal static global::System.Drawing.Bitmap IMG16_ClosePanel { get { return GetBitmap("IMG16_ClosePanel"); } }
        internal static global::System.Drawing.Bitmap IMG16_CollapseAll { get { return GetBitmap("IMG16_CollapseAll"); } }
        internal static global::System.Drawing.Bitmap IMG16_Copy { get { return GetBitmap("IMG16_Copy"); } }
        internal static global::System.Drawing.Bitmap IMG16_Cut { get { return GetBitmap("IMG16_Cut"); } }
        internal static global::System.Drawing.Bitmap IMG16_DatabaseWithPassword { get { return GetBitmap("IMG16_DatabaseWithPassword"); } }
        internal static global::System.Drawing.Bitmap IMG16_DBOptions { get { return GetBitmap("IMG16_DBOptions"); } }
        internal static global::System.Drawing.Bitmap IMG16_DecreaseFontSize { get { return GetBitmap("IMG16_DecreaseFontSize"); } }
        internal static global::System.Drawing.Bitmap IMG16_DecreaseIndentation { get { return GetBitmap("IMG16_DecreaseIndentation"); } }
        internal static global::System.Drawing.Bitmap IMG16_DeleteReminder { get { return GetBitmap("IMG16_DeleteReminder"); } }
        internal static global::System.Drawing.Bitmap IMG16_DiaryView { get { return GetBitmap("IMG16_DiaryView"); } }
        internal static global::System.Drawing.Bitmap IMG16_DocAndTaskFilter { get { return GetBitmap("IMG16_DocAndTaskFilter"); } }
        internal static global::System.Drawing.Bitmap IMG16_DocList_AUDIO { get { return GetBitmap("IMG16_DocList_AUDIO"); } }
        internal static global::System.Drawing.Bitmap IMG16_DocList_DOC { get { return GetBitmap("IMG16_DocList_DOC"); } }
        internal static global::System.Drawing.Bitmap IMG16_DocList_FILE { get { return GetBitmap("IMG16_DocList_FILE"); } }
        internal static global::System.Drawing.Bitmap IMG16_DocList_IMAGE { get { return GetBitmap("IMG16_DocList_IMAGE"); } }
        internal static global::System.Drawing.Bitmap IMG16_DocView { get { return GetBitmap("IMG16_DocView"); } }
        internal static global::System.Drawing.Bitmap IMG16_Empty { get { return GetBitmap("IMG16_Empty"); } }
        internal static global::System.Drawing.Bitmap IMG16_ExitReminder { get { return GetBitmap("IMG16_ExitReminder"); } }
        internal static global::System.Drawing.Bitmap IMG16_ExpandAll { get { return GetBitmap("IMG16_ExpandAll"); } }
        internal static global::System.Drawing.Bitmap IMG16_ForeColor { get { return GetBitmap("IMG16_ForeColor"); } }
        internal static global::System.Drawing.Bitmap IMG16_Help { get { return GetBitmap("IMG16_Help"); } }
        internal static global::System.Drawing.Bitmap IMG16_History { get { return GetBitmap("IMG16_History"); } }
        internal static global::System.Drawing.Bitmap IMG16_HistoryAlter { get { return GetBitmap("IMG16_HistoryAlter"); } }
        internal static global::System.Drawing.Bitmap IMG16_IncreaseFontSize { get { return GetBitmap("IMG16_IncreaseFontSize"); } }
        internal static global::System.Drawing.Bitmap IMG16_IncreaseIndentation { get { return GetBitmap("IMG16_IncreaseIndentation"); } }
        internal static global::System.Drawing.Bitmap IMG16_Italic { get { return GetBitmap("IMG16_Italic"); } }
        internal static global::System.Drawing.Bitmap IMG16_Key { get { return GetBitmap("IMG16_Key"); } }
        internal static global::System.Drawing.Bitmap IMG16_MaxPanel { get { return GetBitmap("IMG16_MaxPanel"); } }
        internal static global::System.Drawing.Bitmap IMG16_MinPanel { get { return GetBitmap("IMG16_MinPanel"); } }
        internal static global::System.Drawing.Bitmap IMG16_NewDiary { get { return GetBitmap("IMG16_NewDiary"); } }
        internal static global::System.Drawing.Bitmap IMG16_NewDoc { get { return GetBitmap("IMG16_NewDoc"); } }
        internal static global::System.Drawing.Bitmap IMG16_NewNoteDB { get { return GetBitmap("IMG16_NewNoteDB"); } }
        internal static global::System.Drawing.Bitmap IMG16_NewReminder { get { return GetBitmap("IMG16_NewReminder"); } }
        internal static global::System.Drawing.Bitmap IMG16_NewTask { get { return GetBitmap("IMG16_NewTask"); } }
        internal static global::System.Drawing.Bitmap IMG16_NoTopmost { get { return GetBitmap("IMG16_NoTopmost"); } }
        internal static global::System.Drawing.Bitmap IMG16_OpenDatabase { get { return GetBitmap("IMG16_OpenDatabase"); } }
        internal static global::System.Drawing.Bitmap IMG16_OpenDiaryView { get { return GetBitmap("IMG16_OpenDiaryView"); } }
        internal static global::System.Drawing.Bitmap IMG16_Options { get { return GetBitmap("IMG16_Options"); } }
        internal static global::System.Drawing.Bitmap IMG16_Paste { get { return GetBitmap("IMG16_Paste"); } }
        internal static global::System.Drawing.Bitmap IMG16_PRGS_0 { get { return GetBitmap("IMG16_PRGS_0"); } }
        internal static global::System.Drawing.Bitmap IMG16_PRGS_100 { get { return GetBitmap("IMG16_PRGS_100"); } }
        internal static global::System.Drawing.Bitmap IMG16_PRGS_100_ABORT { get { return GetBitmap("IMG16_PRGS_100_ABORT"); } }
        internal static global::System.Drawing.Bitmap IMG16_PRGS_50 { get { return GetBitmap("IMG16_PRGS_50"); } }
        internal static global::System.Drawing.Bitmap IMG16_PRGS_g50 { get { return GetBitmap("IMG16_PRGS_g50"); } }
        internal static global::System.Drawing.Bitmap IMG16_PRGS_l50 { get { return GetBitmap("IMG16_PRGS_l50"); } }
        internal static global::System.Drawing.Bitmap IMG16_Redo { get { return GetBitmap("IMG16_Redo"); } }
        internal static global::System.Drawing.Bitmap IMG16_ReminderForm { get { return GetBitmap("IMG16_ReminderForm"); } }
        internal static global::System.Drawing.Bitmap IMG16_RestorePanel { get { return GetBitmap("IMG16_RestorePanel"); } }
        internal static global::System.Drawing.Bitmap IMG16_Save { get { return GetBitmap("IMG16_Save"); } }
        internal static global::System.Drawing.Bitmap IMG16_Sort { get { return GetBitmap("IMG16_Sort"); } }
        internal static global::System.Drawing.Bitmap IMG16_TaskView { get { return GetBitmap("IMG16_TaskView"); } }
        internal static global::System.Drawing.Bitmap IMG16_Today { get { return GetBitmap("IMG16_Today"); } }
        internal static global::System.Drawing.Bitmap IMG16_ToggleBullets { get { return GetBitmap("IMG16_ToggleBullets"); } }
        internal static global::System.Drawing.Bitmap IMG16_Topmost { get { return GetBitmap("IMG16_Topmost"); } }
        internal static global::System.Drawing.Bitmap IMG16_Underline { get { return GetBitmap("IMG16_Underline"); } }
        internal static global::System.Drawing.Bitmap IMG16_Undo { get { return GetBitmap("IMG16_Undo"); } }
        internal static global::System.Drawing.Bitmap IMG16_WordWrap { get { return GetBitmap("IMG16_WordWrap"); } }
        internal static global::System.Drawing.Bitmap IMG48_Key { get { return GetBitmap("IMG48_Key"); } }
        internal static global::System.Drawing.Bitmap statusstrip_bg5x22 { get { return GetBitmap("statusstrip_bg5x22"); } }
    }
}
