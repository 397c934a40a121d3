/*
 * Adds to UI_String the texts of the smaller document dialogs, grouped under the name of the
 * dialog that uses them. These fields are part of the same class, so Init's reflection finds them
 * and switches them with the rest. Each one needs only its English initializer and a Zh attribute.
 */
namespace HopNotes
{
    public static partial class Shell
    {
        public static partial class UI_String
        {
            // AddDocForm
            [Zh("类型：")] public static string LBL_ADDDOC_FORM_CREATEMODE_TEXT = "Kind:";
            [Zh("文件：")] public static string LBL_ADDDOC_FORM_FILE_TEXT = "File:";
            [Zh("浏览...")] public static string BTN_ADDDOC_FORM_BROWSE_TEXT = "Browse...";
            [Zh("保存后打开")] public static string CHK_ADDDOC_FORM_OPEN_AFTER_SAVING = "Open after saving";
            [Zh("请选择一个存在的文件。")] public static string MSG_WARN_ADDDOC_FILE_NOT_FOUND = "Please choose an existing file.";
            /// <summary>
            /// string.Format fills {0} with the size limit, so a limit shown as 10 MB gives "The
            /// file is larger than 10 MB."; the Zh text must keep the same single placeholder.
            /// </summary>
            [Zh("文件大于 {0}。")] public static string MSG_WARN_ADDDOC_FILE_TOO_LARGE = "The file is larger than {0}.";
            /// <summary>
            /// A single description|pattern pair, so it is always FilterIndex 1 in a file dialog.
            /// </summary>
            [Zh("所有文件 (*.*)|*.*")] public static string FLR_ADDDOC_ALL_FILES = "All files (*.*)|*.*";
            /// <summary>
            /// Two pairs: FilterIndex 1 is the audio list and 2 is all files. The Zh text changes
            /// only the two descriptions and must keep the patterns and the three | separators
            /// exactly as they are, or FileDialog.Filter throws ArgumentException.
            /// </summary>
            [Zh("音频文件 (*.mp3;*.wav;*.wma;*.mid;*.ogg;*.flac;*.m4a)|*.mp3;*.wav;*.wma;*.mid;*.ogg;*.flac;*.m4a|所有文件 (*.*)|*.*")] public static string FLR_ADDDOC_AUDIO = "Audio files (*.mp3;*.wav;*.wma;*.mid;*.ogg;*.flac;*.m4a)|*.mp3;*.wav;*.wma;*.mid;*.ogg;*.flac;*.m4a|All files (*.*)|*.*";

            // AddDocPasswordForm, EnterDocPasswordForm
            [Zh("设置资料密码")] public static string DLG_TITLE_SET_DOC_PASSWORD = "Set Document Password";
            [Zh("资料密码")] public static string DLG_TITLE_ENTER_DOC_PASSWORD = "Document Password";
            [Zh("该资料已加密，请输入它的密码：")] public static string LBL_ENTERDOCPASSWORD_FORM_TIP = "This document is locked. Enter its password:";
            /// <summary>
            /// Kept apart from MSG_WARN_PASSWORD_WRONG: this one is for an empty entry, that one
            /// for an entry that does not match.
            /// </summary>
            [Zh("密码不能为空。")] public static string MSG_WARN_DOCPASSWORD_CANNOT_EMPTY = "The password must not be empty.";
            [Zh("密码错误。")] public static string MSG_WARN_PASSWORD_WRONG = "The password is wrong.";

            // MoveCatalogForm
            [Zh("移动目录")] public static string DLG_TITLE_MOVECATALOG = "Move Catalog";
            [Zh("（顶层）")] public static string TVN_MOVECATALOG_FORM_ROOT_TEXT = "(Top level)";

            // InsertItemLinkForm
            [Zh("插入资料链接")] public static string DLG_TITLE_INSERT_DOCUMENT_LINK = "Insert Document Link";
            [Zh("插入任务链接")] public static string DLG_TITLE_INSERT_TASK_LINK = "Insert Task Link";
            [Zh("勾选要链接的项目：")] public static string LBL_INSERTITEMLINK_FORM_ITEMS_TEXT = "Check the items to link:";

            // InsertHyperLinkForm
            [Zh("插入超链接")] public static string DLG_TITLE_INSERT_HYPERLINK = "Insert Hyperlink";
            [Zh("显示文字：")] public static string LBL_INSERTHYPERLINK_FORM_LABEL_TEXT = "Text to show:";
            [Zh("地址：")] public static string LBL_INSERTHYPERLINK_FORM_TARGET_TEXT = "Address:";
            [Zh("地址不能为空。")] public static string MSG_WARN_INSERTHYPERLINK_TARGET_CANNOT_EMPTY = "The address must not be empty.";

            // InsertDateTimeForm
            [Zh("可用格式：")] public static string LBL_INSERTDATETIME_FORM_FORMATS_TEXT = "Formats:";

            // SelectSlideCatalogForm
            [Zh("选择目录")] public static string DLG_TITLE_SELECT_SLIDE_CATALOG = "Select Catalog";

            // TakeARestForm
            [Zh("输入笔记库密码后关闭：")] public static string LBL_TAKEAREST_FORM_PASSWORD_TEXT = "Enter the note database password to close:";
        }
    }
}
