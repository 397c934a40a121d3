/*
 * Adds to UI_String the texts of the note database, task, task diary and About dialogs, grouped
 * under each dialog's name. Like every field of the class, Init switches them to the chosen
 * language.
 */
namespace HopNotes
{
    public static partial class Shell
    {
        public static partial class UI_String
        {
            // NewNoteDBForm
            [Zh("新建笔记数据库")] public static string DLG_TITLE_NEW_NOTEDB = "New Note Database";
            [Zh("请选择笔记数据库文件的保存位置。")] public static string MSG_WARN_NEWNOTEDB_PATH_CANNOT_EMPTY = "Please choose where to save the note database file.";
            /// <summary>
            /// string.Format fills {0} with the file name; the Zh text keeps the one placeholder,
            /// placed inside its own sentence order.
            /// </summary>
            [Zh("文件 {0} 已存在。要用新的空笔记数据库替换它吗？")] public static string MSG_CONFIRM_NEWNOTEDB_REPLACE_FILE = "The file {0} already exists. Replace it with a new, empty note database?";
            /// <summary>
            /// Pair one is *.hdb, so FilterIndex 1 limits the dialog to that extension, and pair
            /// two shows all files.
            /// </summary>
            [Zh("笔记数据库 (*.hdb)|*.hdb|所有文件 (*.*)|*.*")] public static string FLR_NOTEDB = "Note database (*.hdb)|*.hdb|All files (*.*)|*.*";

            // OpenDatabaseForm
            [Zh("打开笔记数据库")] public static string DLG_TITLE_OPEN_NOTEDB = "Open Note Database";
            [Zh("密码错误，或该文件不是笔记数据库。")] public static string MSG_WARN_OPENDB_PASSWORD_WRONG = "The password is wrong, or the file is not a note database.";

            // AddTaskForm
            [Zh("名称：")] public static string LBL_ADDTASK_FORM_NAME_TEXT = "Name:";
            [Zh("分组：")] public static string LBL_ADDTASK_FORM_GROUP_TEXT = "Group:";
            [Zh("创建后打开")] public static string CHK_ADDTASK_FORM_OPEN_AFTER_CREATES = "Open after creating";

            // AddTaskDiaryForm
            [Zh("新建任务日志")] public static string DLG_TITLE_NEW_TASK_DIARY = "New Task Diary";
            /// <summary>
            /// {0} takes the diary date as text; the Zh text puts it before the verb but still uses
            /// only {0}.
            /// </summary>
            [Zh("该任务在 {0} 已有日志。")] public static string MSG_WARN_ADDTASKDIARY_DIARY_EXISTS = "The task already has a diary entry for {0}.";

            // AboutForm
            [Zh("关于 {0}")] public static string DLG_TITLE_ABOUT = "About {0}";
            [Zh("版本 {0}")] public static string LBL_ABOUT_FORM_VERSION_TEXT = "Version {0}";
        }
    }
}
