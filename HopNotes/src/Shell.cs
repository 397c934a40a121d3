/*
 * Gathers the program's shared runtime services in one static class split over several files.
 * UI_String's public static string fields start out in English, and Init, run at start, overwrites
 * every one of them by reflection. It uses either the field's Zh attribute text or its first-seen
 * English text, then rebuilds the three code-to-name maps and returns the licence check's result.
 * The other members are independent helpers for the title, font choices, help path and temporary
 * copies of documents. UserIcons maps catalog icon ids from the settings to images and to icon
 * files in a per-version data folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace HopNotes
{
    /// <summary>
    /// The program's runtime environment: the UI texts in the chosen language, the catalog icons,
    /// the font lists, the help file and the temporary files of attached documents.
    /// </summary>
    public static partial class Shell
    {
        /// <summary>
        /// Carries the Chinese text of a UI_String member. The field itself holds the English text.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public class ZhAttribute : Attribute
        {
            /// <summary>
            /// Set only by the constructor, so the text given in a [Zh(...)] usage stays fixed for
            /// the field it marks; Init reads it back with Attribute.GetCustomAttribute.
            /// </summary>
            public string Text { get; private set; }

            /// <summary>
            /// The [Zh("...")] syntax calls this constructor with the literal, so the Chinese text
            /// must be a compile-time constant string.
            /// </summary>
            public ZhAttribute(string text)
            {
                Text = text;
            }
        }

        /// <summary>
        /// The English texts as the fields held them before the first Init, so a later Init can
        /// go back to English.
        /// </summary>
        private static Dictionary<FieldInfo, string> englishTexts = null;

        /// <summary>
        /// Picks the UI texts for AppConfig.GetLanguage() once at start (a language change takes
        /// effect after a restart), then checks the licence. AppConfig.Init must have succeeded.
        /// False ends the start.
        /// </summary>
        public static bool Init()
        {
            // The language is read on every call; any value other than AppConfig.LANG_Chinese,
            // including an unknown one, falls through to English.
            bool chinese = AppConfig.GetLanguage() == AppConfig.LANG_Chinese;

            // The snapshot is taken only on the first call, while the fields still hold their
            // initializer values. Later calls reuse it, so a Chinese Init followed by an English
            // one restores English instead of copying the Chinese texts.
            if (englishTexts == null)
            {
                englishTexts = new Dictionary<FieldInfo, string>();
                // GetFields sees the fields of every partial part of UI_String as one type, but
                // not those of the enclosing Shell or of other nested classes. A new text field is
                // therefore picked up without any registration, as long as it stays public and
                // static.
                foreach (FieldInfo field in typeof(UI_String).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    // Only string fields are recorded; the SMAP_ dictionaries are also public
                    // static and are rebuilt separately below. A const string would pass this
                    // test, but SetValue on a literal field throws FieldAccessException, so the
                    // texts must stay settable fields.
                    if (field.FieldType == typeof(string))
                        englishTexts.Add(field, (string)field.GetValue(null));
                }
            }
            // Every recorded field is rewritten on each call, not only those with a Zh attribute,
            // and this is what lets a later call undo an earlier one.
            foreach (KeyValuePair<FieldInfo, string> entry in englishTexts)
            {
                // AttributeUsage leaves AllowMultiple false, so a field has at most one Zh and
                // this lookup returns it or null.
                ZhAttribute zh = (ZhAttribute)Attribute.GetCustomAttribute(entry.Key, typeof(ZhAttribute));
                // A field without Zh keeps its English text in Chinese mode as well. For example,
                // with Chinese chosen BTN_OK_TEXT becomes its Zh text; with English chosen it is
                // set back to "OK" from the snapshot.
                entry.Key.SetValue(null, chinese && zh != null ? zh.Text : entry.Value);
            }
            // The maps are replaced by new instances, not edited. Code that kept a reference to an
            // old map keeps the old language until it reads the field again.
            UI_String.SMAP_TASK_PRIY = TaskPriorities(chinese);
            UI_String.SMAP_TASK_STAT = TaskStates(chinese);
            // The week-day map is switched together with the texts, so the calendar's column order
            // and day names always match the language of the labels.
            UI_String.SMAP_WEEK_DAYS = WeekDays(chinese);

            // Runs only after all texts and maps are set, so anything it shows is already in the
            // chosen language; its result is returned unchanged.
            return CheckAuthorization();
        }

        /// <summary>
        /// The title of the main window and of the tray icon, which must stay under 64 characters.
        /// </summary>
        public static string GetProductionName()
        {
            return AppInfo.AssemblyTitle + " " + AppInfo.AssemblyFileVersion;
        }

        /// <summary>
        /// The fallback UI font when the settings name none.
        /// </summary>
        public static Font SysDefaultFont
        {
            get { return SystemFonts.DefaultFont; }
        }

        /// <summary>
        /// The names of the installed font families, blank names left out.
        /// </summary>
        public static object[] GetFontNameList()
        {
            // Each call builds a fresh list from a fresh InstalledFontCollection; nothing is
            // cached between calls.
            List<object> list = new List<object>();
            foreach (FontFamily family in new InstalledFontCollection().Families)
            {
                // Only a name that is empty or all white space is dropped. The name added is the
                // untrimmed one, so a name with outer spaces keeps them.
                if (family.Name.Trim() != "")
                    list.Add(family.Name);
            }
            // object[] is the parameter type of ComboBox.ObjectCollection.AddRange, so the result
            // can be passed there as it is.
            return list.ToArray();
        }

        /// <summary>
        /// The font sizes offered, ascending, as boxed int. The first one is the default.
        /// </summary>
        public static object[] GetFontSizeList()
        {
            // A new array is built on each call, so a caller that changes it affects no other
            // caller. The values are boxed int: read one back with (int)item or Convert.ToInt32,
            // because a direct (float)item cast throws InvalidCastException. Sizes rise by 1 up to
            // 12, by 2 up to 28, then jump to 36, 48 and 72.
            return new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        /// <summary>
        /// The help page beside the executable.
        /// </summary>
        public static string HelpFilePath
        {
            // Only builds the path and never checks that the file exists. A program started from
            // folder D gets D\Help\HopNotes.html.
            get { return Path.Combine(Application.StartupPath, "Help", "HopNotes.html"); }
        }

        /// <summary>
        /// Writes an attached document into the temporary folder, which is created when missing,
        /// and returns the file's full path. fileName is the title plus the stored extension.
        /// </summary>
        public static string DocumentToTempFile(string fileName, byte[] data)
        {
            // Directory.CreateDirectory also creates any missing parent folders, so a nested
            // temporary folder needs no further setup.
            if (!Directory.Exists(AppConfig.TempDir))
                Directory.CreateDirectory(AppConfig.TempDir);
            // Two documents with the same title and extension map to the same path.
            string path = Path.Combine(AppConfig.TempDir, fileName);
            // WriteAllBytes creates or overwrites the file, so the later of two writes to the same
            // name replaces the earlier copy. Null data throws ArgumentNullException, and an empty
            // array leaves an empty file.
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>
        /// Keys are the priority codes as strings, from "0" (Urgent) to "3" (Low). Dictionary.Add
        /// throws ArgumentException on a repeated key, so each code may appear only once. Each call
        /// builds a new map, so Init's replacement never shares an instance with the old one.
        /// </summary>
        private static Dictionary<string, string> TaskPriorities(bool chinese)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            // Each entry picks its language on its own line, so a code always carries the same
            // meaning in both languages and only the shown name changes.
            map.Add("0", chinese ? "紧急" : "Urgent");
            map.Add("1", chinese ? "高" : "High");
            map.Add("2", chinese ? "普通" : "Normal");
            map.Add("3", chinese ? "低" : "Low");
            return map;
        }

        /// <summary>
        /// Six state codes, "0" to "5", built the same way as the priorities; GetTaskSTATValue
        /// turns a shown name back into one of these keys.
        /// </summary>
        private static Dictionary<string, string> TaskStates(bool chinese)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("0", chinese ? "未开始" : "Not started");
            map.Add("1", chinese ? "进行中" : "In progress");
            map.Add("2", chinese ? "等待中" : "Waiting");
            map.Add("3", chinese ? "已推迟" : "Postponed");
            map.Add("4", chinese ? "已完成" : "Finished");
            map.Add("5", chinese ? "已中止" : "Aborted");
            return map;
        }

        /// <summary>
        /// The calendar's first column is the first key: Sunday in English, Monday in Chinese.
        /// </summary>
        private static Dictionary<string, string> WeekDays(bool chinese)
        {
            // The keys follow System.DayOfWeek, where Sunday is 0, so
            // ((int)date.DayOfWeek).ToString() gives the key for a date. A Wednesday, for example,
            // gives "3", which maps to "Wed" or "三".
            Dictionary<string, string> map = new Dictionary<string, string>();
            // Both branches add the same seven keys; only the order of the Add calls and the names
            // differ.
            if (chinese)
            {
                // Monday is added first and Sunday ("0") last; this Add order is the only thing
                // that separates the two calendars' column order.
                map.Add("1", "一");
                map.Add("2", "二");
                map.Add("3", "三");
                map.Add("4", "四");
                map.Add("5", "五");
                map.Add("6", "六");
                map.Add("0", "日");
            }
            else
            {
                // English starts with Sunday, key "0", and adds the days in key order.
                map.Add("0", "Sun");
                map.Add("1", "Mon");
                map.Add("2", "Tue");
                map.Add("3", "Wed");
                map.Add("4", "Thu");
                map.Add("5", "Fri");
                map.Add("6", "Sat");
            }
            return map;
        }

        /// <summary>
        /// The UI texts. Each field holds the English text, which is in force until Init, and
        /// carries the Chinese one in its Zh attribute; Init sets them all for the chosen language.
        /// Texts used with string.Format hold {0}.
        /// </summary>
        public static partial class UI_String
        {
            /// <summary>
            /// Task priority code (TASK.PRIY) to its name, in code order. "0" is the most urgent.
            /// </summary>
            public static Dictionary<string, string> SMAP_TASK_PRIY = TaskPriorities(false);
            /// <summary>
            /// Task state code (TASK.STAT) to its name, in code order. "4" is finished, "5" aborted.
            /// </summary>
            public static Dictionary<string, string> SMAP_TASK_STAT = TaskStates(false);
            /// <summary>
            /// Day of the week ("0" is Sunday) to its short name, in the calendar's column order.
            /// </summary>
            public static Dictionary<string, string> SMAP_WEEK_DAYS = WeekDays(false);

            /// <summary>
            /// The priority code of a name in SMAP_TASK_PRIY, or null for a name not in it.
            /// </summary>
            public static string GetTaskPRIYValue(string text)
            {
                // A reverse lookup by linear scan over at most four entries. The comparison is
                // ordinal and case-sensitive and uses the names set by the last Init. For example,
                // after an English Init "High" gives "1", while its Chinese name gives null.
                foreach (KeyValuePair<string, string> entry in SMAP_TASK_PRIY)
                {
                    // The first match wins, and the names are all different, so at most one entry
                    // can match. A null text never equals a stored name and ends in null.
                    if (entry.Value == text) return entry.Key;
                }
                return null;
            }

            /// <summary>
            /// The state code of a name in SMAP_TASK_STAT, or null for a name not in it.
            /// </summary>
            public static string GetTaskSTATValue(string text)
            {
                // Same scan as GetTaskPRIYValue, over the six states: "Finished" gives "4" after
                // an English Init, while a name in the other language or with different case gives
                // null.
                foreach (KeyValuePair<string, string> entry in SMAP_TASK_STAT)
                {
                    if (entry.Value == text) return entry.Key;
                }
                return null;
            }

            /// <summary>
            /// Every field from here on has an English initializer and one Zh attribute. The
            /// initializer is what the UI shows before Init and after an English Init, and it is
            /// what Init's snapshot records. The fields are kept in ordinal order of their names.
            /// </summary>
            [Zh("取消")] public static string BTN_CANCEL_TEXT = "Cancel";
            [Zh("全部关闭")] public static string BTN_CLOSEALL_TEXT = "Close All";
            [Zh("创建")] public static string BTN_CREATE_TEXT = "Create";
            [Zh("应用到列表")] public static string BTN_DOCFILTER_APPLYTOLIST_TEXT = "Apply to List";
            /// <summary>
            /// Equal texts are still separate fields, as here and in
            /// BTN_DOCFILTER_APPLYTOLIST_TEXT, so one control's wording can change without touching
            /// another's.
            /// </summary>
            [Zh("应用到列表")] public static string BTN_DOCSORT_APPLYTOLIST_TEXT = "Apply to List";
            [Zh("载入设置")] public static string BTN_DOCSORT_LOADSETTINGS_TEXT = "Load Settings";
            [Zh("下移")] public static string BTN_DOCSORT_MOVEDOWN_TEXT = "Move Down";
            [Zh("上移")] public static string BTN_DOCSORT_MOVEUP_TEXT = "Move Up";
            [Zh("保存设置")] public static string BTN_DOCSORT_SAVESETTINGS_TEXT = "Save Settings";
            [Zh("打开文件")] public static string BTN_DOCUMENT_OPEN_FILE_TEXT = "Open File";
            [Zh("查找下一个")] public static string BTN_FINDINCONTENT_FORM_FINDNEXT = "Find Next";
            [Zh("替换")] public static string BTN_FINDINCONTENT_FORM_REPLACE = "Replace";
            [Zh("全部替换")] public static string BTN_FINDINCONTENT_FORM_REPLACEALL = "Replace All";
            [Zh("查找")] public static string BTN_FIND_FORM_FIND = "Find";
            [Zh("全部替换")] public static string BTN_FIND_FORM_REPLACEALL = "Replace All";
            [Zh("隐藏")] public static string BTN_HIDE_PANEL_TEXT = "Hide";
            [Zh("新建资料")] public static string BTN_NEWDOCUMENT_TEXT = "New Document";
            [Zh("新建任务")] public static string BTN_NEWTASK_TEXT = "New Task";
            [Zh("确定")] public static string BTN_OK_TEXT = "OK";
            [Zh("添加图标...")] public static string BTN_OPTIONS_FORM_ADDICON_TEXT = "Add Icon...";
            [Zh("添加")] public static string BTN_OPTIONS_FORM_ADD_TASKPRIORITY_TEXT = "Add";
            [Zh("添加")] public static string BTN_OPTIONS_FORM_ADD_TASKSTATE_TEXT = "Add";
            [Zh("应用")] public static string BTN_OPTIONS_FORM_APPLYFONTCOLOR_TEXT = "Apply";
            [Zh("修改密码")] public static string BTN_OPTIONS_FORM_CHANGEPASSWORD_TEXT = "Change Password";
            [Zh("压缩数据库")] public static string BTN_OPTIONS_FORM_COMPRESS_DB_TEXT = "Compact Database";
            [Zh("自定义...")] public static string BTN_OPTIONS_FORM_CUSTOMBACKCOLOR_TEXT = "Custom...";
            [Zh("自定义...")] public static string BTN_OPTIONS_FORM_CUSTOMFORECOLOR_TEXT = "Custom...";
            [Zh("恢复默认")] public static string BTN_OPTIONS_FORM_DEFAULT_FONTCOLOR_TEXT = "Restore Defaults";
            [Zh("删除图标")] public static string BTN_OPTIONS_FORM_DELETEICON_TEXT = "Delete Icon";
            [Zh("删除")] public static string BTN_OPTIONS_FORM_DELETE_TASKPRIORITY_TEXT = "Delete";
            [Zh("删除")] public static string BTN_OPTIONS_FORM_DELETE_TASKSTATE_TEXT = "Delete";
            [Zh("恢复默认")] public static string BTN_OPTIONS_FORM_RECOVER_TASKPRIORITIES_TEXT = "Restore Defaults";
            [Zh("恢复默认")] public static string BTN_OPTIONS_FORM_RECOVER_TASKSTATES_TEXT = "Restore Defaults";
            [Zh("替换图标...")] public static string BTN_OPTIONS_FORM_REPLACEICON_TEXT = "Replace Icon...";
            [Zh("重置数据库")] public static string BTN_OPTIONS_FORM_RESETDATABASE_TEXT = "Reset Database";
            [Zh("保存")] public static string BTN_OPTIONS_FORM_SAVE_TASKPRIORITY_TEXT = "Save";
            [Zh("保存")] public static string BTN_OPTIONS_FORM_SAVE_TASKSTATE_TEXT = "Save";
            [Zh("选择...")] public static string BTN_OPTIONS_FORM_TAKEAREST_SELECTCATALOG = "Select...";
            [Zh("关闭程序")] public static string BTN_PMC_FORM_CLOSEAPP_TEXT = "Close Program";
            /// <summary>
            /// The PMC_ texts come three times, with DIARY, DOC and TASK suffixes, so each of the
            /// three pages can be worded on its own.
            /// </summary>
            [Zh("全不选")] public static string BTN_PMC_FORM_DESELECTALL_DIARY_TEXT = "Deselect All";
            [Zh("全不选")] public static string BTN_PMC_FORM_DESELECTALL_DOC_TEXT = "Deselect All";
            [Zh("全不选")] public static string BTN_PMC_FORM_DESELECTALL_TASK_TEXT = "Deselect All";
            [Zh("返回程序")] public static string BTN_PMC_FORM_RETURNAPP_TEXT = "Back to Program";
            [Zh("保存所选")] public static string BTN_PMC_FORM_SAVE_DIARY_TEXT = "Save Selected";
            [Zh("保存所选")] public static string BTN_PMC_FORM_SAVE_DOC_TEXT = "Save Selected";
            [Zh("保存所选")] public static string BTN_PMC_FORM_SAVE_TASK_TEXT = "Save Selected";
            [Zh("全选")] public static string BTN_PMC_FORM_SELECTALL_DIARY_TEXT = "Select All";
            [Zh("全选")] public static string BTN_PMC_FORM_SELECTALL_DOC_TEXT = "Select All";
            [Zh("全选")] public static string BTN_PMC_FORM_SELECTALL_TASK_TEXT = "Select All";
            [Zh("添加时间")] public static string BTN_REMINDER_FORM_ADD_DATETIMES = "Add Time";
            [Zh("删除")] public static string BTN_REMINDER_FORM_DELETE = "Delete";
            [Zh("删除时间")] public static string BTN_REMINDER_FORM_DEL_DATETIMES = "Delete Time";
            [Zh("退出")] public static string BTN_REMINDER_FORM_EXIT = "Exit";
            [Zh("新建")] public static string BTN_REMINDER_FORM_NEW = "New";
            [Zh("保存")] public static string BTN_REMINDER_FORM_SAVE = "Save";
            [Zh("保存")] public static string BTN_SAVE_TEXT = "Save";
            [Zh("筛选")] public static string BTN_SHOWDOCFILTER_TEXT = "Filter";
            [Zh("排序")] public static string BTN_SHOWDOCSORT_TEXT = "Sort";
            [Zh("应用到列表")] public static string BTN_TASKFILTER_APPLYTOLIST_TEXT = "Apply to List";
            [Zh("应用到列表")] public static string BTN_TASKSORT_APPLYTOLIST_TEXT = "Apply to List";
            [Zh("载入设置")] public static string BTN_TASKSORT_LOADSETTINGS_TEXT = "Load Settings";
            [Zh("下移")] public static string BTN_TASKSORT_MOVEDOWN_TEXT = "Move Down";
            [Zh("上移")] public static string BTN_TASKSORT_MOVEUP_TEXT = "Move Up";
            [Zh("保存设置")] public static string BTN_TASKSORT_SAVESETTINGS_TEXT = "Save Settings";
            /// <summary>
            /// The two find dialogs have their own option texts, and the English wording differs
            /// for the same Chinese ("Match case" here, "Case sensitive" below). Each pair must be
            /// edited on its own.
            /// </summary>
            [Zh("区分大小写")] public static string CHK_FINDINCONTENT_FORM_CASESENSITIVE = "Match case";
            [Zh("正则表达式")] public static string CHK_FINDINCONTENT_FORM_REGULAREXPRESSIONS = "Regular expressions";
            [Zh("全字匹配")] public static string CHK_FINDINCONTENT_FORM_WHOLEWORD = "Whole word";
            [Zh("循环查找")] public static string CHK_FINDINCONTENT_FORM_WRAPSEARCH = "Wrap around";
            [Zh("区分大小写")] public static string CHK_FIND_FORM_OPTIONS_CASESENSITIVE = "Case sensitive";
            [Zh("全字匹配")] public static string CHK_FIND_FORM_OPTIONS_WHOLEWORD = "Match whole word";
            [Zh("自动换行")] public static string CHK_MAINFORM_WORDWRAP_TEXT = "Word Wrap";
            [Zh("允许同时运行多个程序")] public static string CHK_OPTIONS_FORM_ALLOW_MULTI_INSTANCE = "Allow more than one running copy";
            [Zh("启动时检查更新")] public static string CHK_OPTIONS_FORM_CHECKLATEST_WHEN_START = "Check for updates at start";
            [Zh("关闭提醒")] public static string CHK_OPTIONS_FORM_DISABLE_REMINDER = "Turn reminders off";
            [Zh("退出时清空临时文件夹")] public static string CHK_OPTIONS_FORM_EMPTYTEMPDIR_WHEN_EXIT_TEXT = "Empty the temporary folder on exit";
            [Zh("启动时输入数据库密码")] public static string CHK_OPTIONS_FORM_INPUT_PWD_START_TEXT = "Ask for the database password at start";
            [Zh("开机时自动运行")] public static string CHK_OPTIONS_FORM_RUN_ON_STARTUP = "Run when the computer starts";
            [Zh("关闭时输入数据库密码")] public static string CHK_OPTIONS_FORM_TAKEAREST_CONFIRMDBPWD_CLOSING = "Ask for the database password when closing";
            /// <summary>
            /// Full day names for the reminder form. They are separate from SMAP_WEEK_DAYS, so a
            /// change to the short names leaves these alone.
            /// </summary>
            [Zh("每天")] public static string CHK_REMINDER_FORM_EVERYDAY = "Every day";
            [Zh("星期五")] public static string CHK_REMINDER_FORM_FRIDAY = "Friday";
            [Zh("星期一")] public static string CHK_REMINDER_FORM_MONDAY = "Monday";
            [Zh("星期六")] public static string CHK_REMINDER_FORM_SATURDAY = "Saturday";
            [Zh("星期日")] public static string CHK_REMINDER_FORM_SUNDAY = "Sunday";
            [Zh("星期四")] public static string CHK_REMINDER_FORM_THURSDAY = "Thursday";
            [Zh("星期二")] public static string CHK_REMINDER_FORM_TUESDAY = "Tuesday";
            [Zh("星期三")] public static string CHK_REMINDER_FORM_WEDNESDAY = "Wednesday";
            [Zh("完成日期")] public static string CHK_TASKFILTER_FINISHDATE_TEXT = "Finish date";
            [Zh("分组")] public static string CHK_TASKFILTER_GROUP_TEXT = "Group";
            [Zh("名称")] public static string CHK_TASKFILTER_NAME_TEXT = "Name";
            [Zh("优先级")] public static string CHK_TASKFILTER_PRIORITY_TEXT = "Priority";
            [Zh("进度")] public static string CHK_TASKFILTER_PROGRESS_TEXT = "Progress";
            [Zh("开始日期")] public static string CHK_TASKFILTER_STARTDATE_TEXT = "Start date";
            [Zh("状态")] public static string CHK_TASKFILTER_STATE_TEXT = "State";
            [Zh("完成日期")] public static string CHK_TASKSORT_ITEM_ENDT_TEXT = "Finish date";
            [Zh("名称")] public static string CHK_TASKSORT_ITEM_NAME_TEXT = "Name";
            [Zh("进度")] public static string CHK_TASKSORT_ITEM_PRGS_TEXT = "Progress";
            [Zh("优先级")] public static string CHK_TASKSORT_ITEM_PRIY_TEXT = "Priority";
            [Zh("状态")] public static string CHK_TASKSORT_ITEM_STAT_TEXT = "State";
            [Zh("开始日期")] public static string CHK_TASKSORT_ITEM_STDT_TEXT = "Start date";
            [Zh("顺序播放")] public static string CMB_OPTIONS_FORM_TAKEAREST_PLAYORDER0 = "In order";
            [Zh("随机播放")] public static string CMB_OPTIONS_FORM_TAKEAREST_PLAYORDER1 = "Random";
            [Zh("任务")] public static string CMB_REMINDER_FORM_TYPE_TASK = "Task";
            [Zh("待办")] public static string CMB_REMINDER_FORM_TYPE_TODO = "To-do";
            [Zh("关闭其他")] public static string CMENU_DIARY_CLOSEOTHERS_TEXT = "Close Others";
            [Zh("打开资料")] public static string CMENU_DOCLIST_OPENDOCUMENT_TEXT = "Open Document";
            [Zh("关闭其他")] public static string CMENU_DOCTAB_CLOSEOTHERS_TEXT = "Close Others";
            [Zh("在列表中定位")] public static string CMENU_DOCTAB_LOCATE_LISTITEM_TEXT = "Locate in List";
            /// <summary>
            /// Document and task catalog menus have separate but equal texts; the other CMENU_MAIN_
            /// pairs and triples below follow the same pattern.
            /// </summary>
            [Zh("新建子目录...")] public static string CMENU_MAIN_ADDCHILDDOCCATALOG_TEXT = "New Child Catalog...";
            [Zh("新建子目录...")] public static string CMENU_MAIN_ADDCHILDTASKCATALOG_TEXT = "New Child Catalog...";
            [Zh("新建日记...")] public static string CMENU_MAIN_ADDDIARY_TEXT = "New Diary...";
            [Zh("新建根目录...")] public static string CMENU_MAIN_ADDDOCCATALOG_TEXT = "New Root Catalog...";
            [Zh("新建任务日志")] public static string CMENU_MAIN_ADDTASKDIARY_TEXT = "New Task Diary";
            [Zh("新建根目录...")] public static string CMENU_MAIN_ADDTASKROOTCATALOG_TEXT = "New Root Catalog...";
            [Zh("下移")] public static string CMENU_MAIN_CATALOG_MOVEDOWN_TEXT = "Move Down";
            [Zh("上移")] public static string CMENU_MAIN_CATALOG_MOVEUP_TEXT = "Move Up";
            [Zh("关闭")] public static string CMENU_MAIN_CLOSEDIARY_TEXT = "Close";
            [Zh("关闭")] public static string CMENU_MAIN_CLOSEDOC_TEXT = "Close";
            [Zh("关闭")] public static string CMENU_MAIN_CLOSETASK_TEXT = "Close";
            [Zh("删除日记")] public static string CMENU_MAIN_DELETEDIARY_TEXT = "Delete Diary";
            [Zh("删除目录")] public static string CMENU_MAIN_DELETEDOCCATALOG_TEXT = "Delete Catalog";
            [Zh("删除资料")] public static string CMENU_MAIN_DELETEDOC_TEXT = "Delete Document";
            [Zh("删除目录")] public static string CMENU_MAIN_DELETETASKCATALOG_TEXT = "Delete Catalog";
            [Zh("删除任务日志")] public static string CMENU_MAIN_DELETETASKDIARY_TEXT = "Delete Task Diary";
            [Zh("删除任务")] public static string CMENU_MAIN_DELETETASK_TEXT = "Delete Task";
            [Zh("导出...")] public static string CMENU_MAIN_EXPORTDIARY_TEXT = "Export...";
            [Zh("导出...")] public static string CMENU_MAIN_EXPORTDOC_TEXT = "Export...";
            [Zh("导出...")] public static string CMENU_MAIN_EXPORTTASK_TEXT = "Export...";
            [Zh("日记属性...")] public static string CMENU_MAIN_MODIFYDIARY_TEXT = "Diary Properties...";
            [Zh("修改目录...")] public static string CMENU_MAIN_MODIFYDOCCATALOG_TEXT = "Edit Catalog...";
            [Zh("资料属性...")] public static string CMENU_MAIN_MODIFYDOC_TEXT = "Document Properties...";
            [Zh("修改目录...")] public static string CMENU_MAIN_MODIFYTASKTCATALOG_TEXT = "Edit Catalog...";
            [Zh("任务属性...")] public static string CMENU_MAIN_MODIFYTASK_TEXT = "Task Properties...";
            [Zh("移动目录...")] public static string CMENU_MAIN_MOVEDOCCATALOG_TEXT = "Move Catalog...";
            [Zh("移动到目录...")] public static string CMENU_MAIN_MOVEDOC_TEXT = "Move to Catalog...";
            [Zh("移动目录...")] public static string CMENU_MAIN_MOVETASKCATALOG_TEXT = "Move Catalog...";
            [Zh("移动到目录...")] public static string CMENU_MAIN_MOVETASK_TEXT = "Move to Catalog...";
            [Zh("刷新")] public static string CMENU_MAIN_REFRESHDOCCATALOG_TEXT = "Refresh";
            [Zh("刷新")] public static string CMENU_MAIN_REFRESHTASKCATALOG_TEXT = "Refresh";
            [Zh("清除密码")] public static string CMENU_MAIN_REMOVE_PASSWORD_TEXT = "Remove Password";
            [Zh("保存")] public static string CMENU_MAIN_SAVEDIARY_TEXT = "Save";
            [Zh("保存")] public static string CMENU_MAIN_SAVEDOC_TEXT = "Save";
            [Zh("保存")] public static string CMENU_MAIN_SAVETASK_TEXT = "Save";
            [Zh("设置密码...")] public static string CMENU_MAIN_SET_PASSWORD_TEXT = "Set Password...";
            [Zh("显示主窗口")] public static string CMENU_NOTIFYICON_SHOW_MAINWINDOW = "Show Main Window";
            [Zh("全部清除")] public static string CMENU_POPUPREMINDERS_REMINDERS_CLEAR_ALL = "Clear All";
            [Zh("清空历史记录")] public static string CMENU_POPUPREMINDERS_REMINDERS_EMPTY_HISTORY = "Clear History";
            [Zh("添加提醒...")] public static string CMENU_REMINDER_TASKLIST_ADD = "Add Reminder...";
            [Zh("删除提醒")] public static string CMENU_REMINDER_TASKLIST_DELETE = "Remove Reminder";
            [Zh("修改提醒...")] public static string CMENU_REMINDER_TASKLIST_SET = "Edit Reminder...";
            [Zh("保存标签布局")] public static string CMENU_TAB_SAVE_LAYOUT_TEXT = "Save Tab Layout";
            [Zh("刷新")] public static string CMENU_TASKDIARY_LIST_REFRESH_TEXT = "Refresh";
            [Zh("打开任务")] public static string CMENU_TASKLIST_OPENTASK_TEXT = "Open Task";
            [Zh("关闭其他")] public static string CMENU_TASKTAB_CLOSEOTHERS_TEXT = "Close Others";
            [Zh("在列表中定位")] public static string CMENU_TASKTAB_LOCATE_LISTITEM_TEXT = "Locate in List";
            [Zh("创建日期")] public static string COH_DOCLIST_CH_CREATIONDATE = "Creation Date";
            [Zh("类型")] public static string COH_DOCLIST_CH_CRMD = "Kind";
            [Zh("修改日期")] public static string COH_DOCLIST_CH_MODIFIEDDATE = "Modified Date";
            [Zh("标题")] public static string COH_DOCLIST_CH_TITLE = "Title";
            [Zh("日记日期")] public static string COH_PMC_DIARYDATE_TEXT = "Diary Date";
            [Zh("资料标题")] public static string COH_PMC_DOCTITLE_TEXT = "Document Title";
            [Zh("任务名称")] public static string COH_PMC_TASKNAME_TEXT = "Task Name";
            [Zh("完成日期")] public static string COH_TASKLIST_CH_ENDDATE = "Finish Date";
            [Zh("分组")] public static string COH_TASKLIST_CH_GROUP = "Group";
            [Zh("名称")] public static string COH_TASKLIST_CH_NAME = "Name";
            [Zh("优先级")] public static string COH_TASKLIST_CH_PRIORITY = "Priority";
            [Zh("进度")] public static string COH_TASKLIST_CH_PROGRESS = "Progress";
            [Zh("提醒")] public static string COH_TASKLIST_CH_REMINDER = "Reminder";
            [Zh("开始日期")] public static string COH_TASKLIST_CH_STARTDATE = "Start Date";
            [Zh("状态")] public static string COH_TASKLIST_CH_STATE = "State";
            [Zh("日期时间")] public static string DGH_DATETIMES_DATETIME = "Date and Time";
            [Zh("创建日期")] public static string DGH_REMINDER_CREATIONDATE = "Creation Date";
            [Zh("修改日期")] public static string DGH_REMINDER_MODIFIEDDATE = "Modified Date";
            [Zh("标题")] public static string DGH_REMINDER_TITLE = "Title";
            [Zh("类型")] public static string DGH_REMINDER_TYPE = "Type";
            [Zh("日志日期")] public static string DIARY_TASKCOL_DIARYDATE_TEXT = "Diary Date";
            [Zh("任务目录")] public static string DIARY_TASKCOL_TASKCATALOG_TEXT = "Task Catalog";
            [Zh("任务名称")] public static string DIARY_TASKCOL_TASKNAME_TEXT = "Task Name";
            [Zh("导出日记")] public static string DLG_TITLE_EXPORTDIARY = "Export Diary";
            [Zh("导出资料")] public static string DLG_TITLE_EXPORTDOCUMENT = "Export Document";
            [Zh("导出任务")] public static string DLG_TITLE_EXPORTTASK = "Export Task";
            [Zh("日记属性")] public static string DLG_TITLE_MODIFYDIARY = "Diary Properties";
            [Zh("资料属性")] public static string DLG_TITLE_MODIFY_DOCUMENT = "Document Properties";
            [Zh("修改资料目录")] public static string DLG_TITLE_MODIFY_DOCUMENT_CATALOG = "Edit Document Catalog";
            [Zh("修改任务根目录")] public static string DLG_TITLE_MODIFY_ROOT_TASK_CATALOG = "Edit Root Task Catalog";
            [Zh("任务属性")] public static string DLG_TITLE_MODIFY_TASK = "Task Properties";
            [Zh("修改任务目录")] public static string DLG_TITLE_MODIFY_TASK_CATALOG = "Edit Task Catalog";
            [Zh("移动资料")] public static string DLG_TITLE_MOVEDOC = "Move Document";
            [Zh("移动任务")] public static string DLG_TITLE_MOVETASK = "Move Task";
            [Zh("新建日记")] public static string DLG_TITLE_NEWDIARY = "New Diary";
            [Zh("新建资料子目录")] public static string DLG_TITLE_NEW_CHILD_DOCUMENT_CATALOG = "New Child Document Catalog";
            [Zh("新建任务子目录")] public static string DLG_TITLE_NEW_CHILD_TASK_CATALOG = "New Child Task Catalog";
            [Zh("新建资料")] public static string DLG_TITLE_NEW_DOCUMENT = "New Document";
            [Zh("新建资料根目录")] public static string DLG_TITLE_NEW_ROOT_DOCUMENT_CATALOG = "New Root Document Catalog";
            [Zh("新建任务根目录")] public static string DLG_TITLE_NEW_ROOT_TASK_CATALOG = "New Root Task Catalog";
            [Zh("新建任务")] public static string DLG_TITLE_NEW_TASK = "New Task";
            [Zh("选项")] public static string DLG_TITLE_OPTIONS = "Options";
            [Zh("文档")] public static string DOC_CRMD_DOCUMENT = "Document";
            [Zh("外部音频")] public static string DOC_CRMD_EXTERNAL_AUDIO = "External audio";
            [Zh("外部文件")] public static string DOC_CRMD_EXTERNAL_FILE = "External file";
            [Zh("外部图片")] public static string DOC_CRMD_EXTERNAL_IMAGE = "External image";
            /// <summary>
            /// A filter string alternates description and pattern parts separated by |, as
            /// FileDialog.Filter expects. The Zh text translates only the descriptions and repeats
            /// the patterns exactly, because an odd number of parts makes FileDialog.Filter throw
            /// ArgumentException.
            /// </summary>
            [Zh("图片文件 (*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png")] public static string FLR_COMMON_IMAGE = "Image files (*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png";
            /// <summary>
            /// Two pairs, so FilterIndex 1 selects *.rtf and FilterIndex 2 selects *.txt; the same
            /// holds for the next two export filters.
            /// </summary>
            [Zh("RTF 文档 (*.rtf)|*.rtf|文本文件 (*.txt)|*.txt")] public static string FLR_SAVEDIALOG_EXPORTDIARY = "Rich Text Format (*.rtf)|*.rtf|Text files (*.txt)|*.txt";
            [Zh("RTF 文档 (*.rtf)|*.rtf|文本文件 (*.txt)|*.txt")] public static string FLR_SAVEDIALOG_EXPORTDOCUMENT = "Rich Text Format (*.rtf)|*.rtf|Text files (*.txt)|*.txt";
            [Zh("RTF 文档 (*.rtf)|*.rtf|文本文件 (*.txt)|*.txt")] public static string FLR_SAVEDIALOG_EXPORTTASK = "Rich Text Format (*.rtf)|*.rtf|Text files (*.txt)|*.txt";
            [Zh("方向")] public static string GRP_FINDINCONTENT_FORM_FINDDIRECTION = "Direction";
            [Zh("选项")] public static string GRP_FIND_FORM_OPTIONS = "Options";
            [Zh("查找范围")] public static string GRP_FIND_FORM_SCOPE = "Find Scope";
            [Zh("查找类型")] public static string GRP_FIND_FORM_TYPE = "Find Type";
            [Zh("密码保护")] public static string GRP_OPTIONS_FORM_PROTECTION_TEXT = "Password Protection";
            [Zh("重复：")] public static string LBL_DATETIMES_REPEATMODE = "Repeat on:";
            [Zh("创建日期")] public static string LBL_DOCFILTER_CRDT_TEXT = "Creation date";
            [Zh("类型")] public static string LBL_DOCFILTER_CREATE_MODE_TEXT = "Kind";
            [Zh("从")] public static string LBL_DOCFILTER_DTFROM_TEXT = "From";
            [Zh("至")] public static string LBL_DOCFILTER_DTTO_TEXT = "To";
            [Zh("修改日期")] public static string LBL_DOCFILTER_MDDT_TEXT = "Modified date";
            [Zh("标题")] public static string LBL_DOCFILTER_TITLE_TEXT = "Title";
            [Zh("筛选")] public static string LBL_DOCFILTER_TOPPANEL_TITLE = "Filter";
            [Zh("目录")] public static string LBL_DOCLIST_CATALOGPATH_TEXT = "Catalog";
            /// <summary>
            /// Ends with a space so a count can be appended right after it, giving "Total: 12". The
            /// Zh text ends in a full-width colon and needs no space.
            /// </summary>
            [Zh("合计：")] public static string LBL_DOCLIST_TOATAL_TEXT = "Total: ";
            [Zh("创建日期")] public static string LBL_DOCSORT_ITEM_CRDT = "Creation date";
            [Zh("修改日期")] public static string LBL_DOCSORT_ITEM_MDDT = "Modified date";
            [Zh("标题")] public static string LBL_DOCSORT_ITEM_TITLE = "Title";
            [Zh("排序")] public static string LBL_DOCSORT_TOPPANEL_TITLE = "Sort";
            [Zh("查找内容：")] public static string LBL_FINDINCONTENT_FORM_FINDTEXT = "Find what:";
            [Zh("找不到该文字。")] public static string LBL_FINDINCONTENT_FORM_NOT_FOUND = "Text not found.";
            [Zh("替换为：")] public static string LBL_FINDINCONTENT_FORM_REPLACEWITH = "Replace with:";
            [Zh("已到末尾，下次从头开始查找。")] public static string LBL_FINDINCONTENT_FORM_WRAPPED_SEARCH = "End reached; the next search starts at the top.";
            [Zh("查找内容：")] public static string LBL_FIND_FORM_FINDTEXT = "Find text:";
            [Zh("已替换")] public static string LBL_FIND_FORM_REPLACEMENT = "Replaced";
            [Zh("替换为：")] public static string LBL_FIND_FORM_REPLACEWITH = "Replace with:";
            /// <summary>
            /// Same trailing-space pattern as LBL_DOCLIST_TOATAL_TEXT, with the length appended
            /// directly after it.
            /// </summary>
            [Zh("长度：")] public static string LBL_MAINFORM_RICHTEXT_LENGTH_TEXT = "Length: ";
            [Zh("移动到目录：")] public static string LBL_MOVETASKCATALOG_FORM_DESTINATIONCATALOG_TEXT = "To this catalog:";
            [Zh("描述：")] public static string LBL_NEWCATALOG_FORM_DESCRIPTION_TEXT = "Description:";
            [Zh("标题：")] public static string LBL_NEWCATALOG_FORM_TITLE_TEXT = "Title:";
            [Zh("上级目录：")] public static string LBL_NEWCHILDCATALOG_FORM_PARENT_TEXT = "Parent:";
            [Zh("日记日期：")] public static string LBL_NEWDIARY_FORM_DIARYDATE_TEXT = "Diary date:";
            [Zh("主题：")] public static string LBL_NEWDIARY_FORM_TOPIC_TEXT = "Topic:";
            [Zh("背景颜色：")] public static string LBL_OPTIONS_FORM_BACKCOLOR_TEXT = "Back color:";
            [Zh("确认密码：")] public static string LBL_OPTIONS_FORM_CONFIRM_PASSWORD_TEXT = "Confirm password:";
            [Zh("外部文件大小上限：")] public static string LBL_OPTIONS_FORM_FILE_MAXSIZE = "Largest external file:";
            [Zh("字体：")] public static string LBL_OPTIONS_FORM_FONTNAME_TEXT = "Font:";
            [Zh("字号：")] public static string LBL_OPTIONS_FORM_FONTSIZE_TEXT = "Size:";
            [Zh("文字颜色：")] public static string LBL_OPTIONS_FORM_FORECOLOR_TEXT = "Text color:";
            [Zh("目录图标：")] public static string LBL_OPTIONS_FORM_ICONSMANAGEMENT_TEXT = "Catalog icons:";
            [Zh("新优先级：")] public static string LBL_OPTIONS_FORM_NEWPRIORITY_TEXT = "New priority:";
            [Zh("新状态：")] public static string LBL_OPTIONS_FORM_NEWSTATE_TEXT = "New state:";
            [Zh("笔记数据库：")] public static string LBL_OPTIONS_FORM_NOTEDBPATH_TEXT = "Note database:";
            [Zh("密码：")] public static string LBL_OPTIONS_FORM_PASSWORD_TEXT = "Password:";
            /// <summary>
            /// The instruction is only text; this field holds no check of the two boxes.
            /// </summary>
            [Zh("两栏都留空即不设密码。")] public static string LBL_OPTIONS_FORM_PASSWORD_TIP = "Leave both boxes empty for no password.";
            [Zh("播放顺序：")] public static string LBL_OPTIONS_FORM_TAKEAREST_PLAYORDER = "Play order:";
            [Zh("播放的资料目录：")] public static string LBL_OPTIONS_FORM_TAKEAREST_SLIDECATALOG = "Document catalog to show:";
            [Zh("每页停留秒数：")] public static string LBL_OPTIONS_FORM_TAKEAREST_SLIDEDELAY = "Seconds per page:";
            [Zh("任务优先级：")] public static string LBL_OPTIONS_FORM_TASKPRIORITIES_TEXT = "Task priorities:";
            [Zh("任务状态：")] public static string LBL_OPTIONS_FORM_TASKSTATES_TEXT = "Task states:";
            [Zh("显示历史记录")] public static string LBL_POPUPREMINDERS_REMINDERS_HIDE_HISTORY_TIP = "Show history";
            [Zh("取消总在最前")] public static string LBL_POPUPREMINDERS_REMINDERS_NOTOPMOST_TIP = "Do not keep on top";
            [Zh("保存")] public static string LBL_POPUPREMINDERS_REMINDERS_SAVE = "Save";
            [Zh("返回提醒列表")] public static string LBL_POPUPREMINDERS_REMINDERS_SHOW_HISTORY_TIP = "Back to the reminders";
            [Zh("标记完成")] public static string LBL_POPUPREMINDERS_REMINDERS_STAMP = "Mark Done";
            [Zh("总在最前")] public static string LBL_POPUPREMINDERS_REMINDERS_TOPMOST_TIP = "Keep on top";
            [Zh("查看任务")] public static string LBL_POPUPREMINDERS_REMINDERS_VIEWTASK = "View Task";
            [Zh("日期时间：")] public static string LBL_REMINDER_FORM_DATETIMES = "Dates and times:";
            [Zh("标题：")] public static string LBL_REMINDER_FORM_TILE = "Title:";
            [Zh("类型：")] public static string LBL_REMINDER_FORM_TYPE = "Type:";
            [Zh("从")] public static string LBL_TASKFILTER_DTFROM_AND_TEXT = "from";
            [Zh("至")] public static string LBL_TASKFILTER_DTTO_AND_TEXT = "to";
            [Zh("与")] public static string LBL_TASKFILTER_PRGS_AND_TEXT = "and";
            [Zh("介于")] public static string LBL_TASKFILTER_PRGS_BETWEEN_TEXT = "between";
            [Zh("筛选")] public static string LBL_TASKFILTER_TOPPANEL_TITLE = "Filter";
            [Zh("目录")] public static string LBL_TASKLIST_CATALOGPATH_TEXT = "Catalog";
            [Zh("合计：")] public static string LBL_TASKLIST_TOATAL_TEXT = "Total: ";
            [Zh("排序")] public static string LBL_TASKSORT_TOPPANEL_TITLE = "Sort";
            [Zh("操作")] public static string LCH_FIND_FORM_ACTION = "Action";
            [Zh("日记日期")] public static string LCH_FIND_FORM_DIARY_DATE = "Diary Date";
            [Zh("标题")] public static string LCH_FIND_FORM_DOCUMENT_TITLE = "Title";
            [Zh("位置")] public static string LCH_FIND_FORM_POSITION = "Position";
            [Zh("名称")] public static string LCH_FIND_FORM_TASK_NAME = "Name";
            [Zh("升序")] public static string LST_DOCSORT_ORDER_ASCE = "Ascending";
            [Zh("降序")] public static string LST_DOCSORT_ORDER_DESC = "Descending";
            [Zh("（自定义）")] public static string LST_OPTIONS_CUSTOM_NAME = "(Custom)";
            [Zh("日记内容")] public static string LST_OPTIONS_DIARYCONTENT_ITEM_TEXT = "Diary content";
            [Zh("日记中的任务日志")] public static string LST_OPTIONS_DIARYTASKCONTENT_ITEM_TEXT = "Task diaries in the diary view";
            [Zh("资料内容")] public static string LST_OPTIONS_DOCCONTENT_ITEM_TEXT = "Document content";
            [Zh("资料列表")] public static string LST_OPTIONS_DOCLIST_ITEM_TEXT = "Document list";
            [Zh("任务内容")] public static string LST_OPTIONS_TASKCONTENT_ITEM_TEXT = "Task content";
            [Zh("任务日志内容")] public static string LST_OPTIONS_TASKDIARYCONTENT_ITEM_TEXT = "Task diary content";
            [Zh("任务列表")] public static string LST_OPTIONS_TASKLIST_ITEM_TEXT = "Task list";
            [Zh("升序")] public static string LST_TASKSORT_ORDER_ASCE = "Ascending";
            [Zh("降序")] public static string LST_TASKSORT_ORDER_DESC = "Descending";
            [Zh("操作")] public static string LVC_POPUPREMINDERS_REMINDERS_ACTION = "Action";
            [Zh("时间")] public static string LVC_POPUPREMINDERS_REMINDERS_DATETIME = "Time";
            [Zh("标题")] public static string LVC_POPUPREMINDERS_REMINDERS_TITLE = "Title";
            [Zh("类型")] public static string LVC_POPUPREMINDERS_REMINDERS_TYPE = "Type";
            [Zh("已完成")] public static string LVR_POPUPREMINDERS_REMINDERS_DONE = "Done";
            /// <summary>
            /// Each MEMO_ text ends in tab characters, so a value appended after it starts at the
            /// next tab stop. The title text has two tabs in both languages because its label is
            /// the shortest of the three.
            /// </summary>
            [Zh("文件大小：\t")] public static string MEMO_DOCUMENT_FILE_SIZE = "File Size:\t";
            [Zh("临时文件：\t")] public static string MEMO_DOCUMENT_TEMPORARY_FILE = "Temporary File:\t";
            [Zh("标题：\t\t")] public static string MEMO_DOCUMENT_TITLE = "Title:\t\t";
            /// <summary>
            /// The Zh texts keep Base64 and MD5 in Latin letters and translate only the verb, so
            /// these names read the same in both languages.
            /// </summary>
            [Zh("Base64 解码")] public static string MENU_EDIT_CONVERT_BASE64DECODE_TEXT = "Base64 Decode";
            [Zh("Base64 编码")] public static string MENU_EDIT_CONVERT_BASE64ENCODE_TEXT = "Base64 Encode";
            [Zh("转为小写")] public static string MENU_EDIT_CONVERT_LOWERCASE_TEXT = "Lowercase";
            [Zh("MD5 摘要")] public static string MENU_EDIT_CONVERT_MD5_TEXT = "MD5 Hash";
            [Zh("转换")] public static string MENU_EDIT_CONVERT_TEXT = "Convert";
            [Zh("转为大写")] public static string MENU_EDIT_CONVERT_UPPERCASE_TEXT = "Uppercase";
            [Zh("复制")] public static string MENU_EDIT_COPY_TEXT = "Copy";
            /// <summary>
            /// The _TIPTEXT variants repeat the command with its shortcut in parentheses. The
            /// shortcut is only text here and binds no key, so changing it does not change the key.
            /// </summary>
            [Zh("复制 (Ctrl+C)")] public static string MENU_EDIT_COPY_TIPTEXT = "Copy (Ctrl+C)";
            [Zh("剪切")] public static string MENU_EDIT_CUT_TEXT = "Cut";
            [Zh("剪切 (Ctrl+X)")] public static string MENU_EDIT_CUT_TIPTEXT = "Cut (Ctrl+X)";
            [Zh("删除")] public static string MENU_EDIT_DELETE_TEXT = "Delete";
            [Zh("查找和替换...")] public static string MENU_EDIT_FINDREPLACE_TEXT = "Find and Replace...";
            [Zh("粘贴")] public static string MENU_EDIT_PASTE_TEXT = "Paste";
            [Zh("粘贴 (Ctrl+V)")] public static string MENU_EDIT_PASTE_TIPTEXT = "Paste (Ctrl+V)";
            [Zh("重做")] public static string MENU_EDIT_REDO_TEXT = "Redo";
            [Zh("重做 (Ctrl+Y)")] public static string MENU_EDIT_REDO_TIPTEXT = "Redo (Ctrl+Y)";
            [Zh("全选")] public static string MENU_EDIT_SELECTALL_TEXT = "Select All";
            [Zh("编辑")] public static string MENU_EDIT_TEXT = "Edit";
            [Zh("撤销")] public static string MENU_EDIT_UNDO_TEXT = "Undo";
            [Zh("撤销 (Ctrl+Z)")] public static string MENU_EDIT_UNDO_TIPTEXT = "Undo (Ctrl+Z)";
            [Zh("新建日记...")] public static string MENU_FILE_ADDDIARY_TEXT = "New Diary...";
            [Zh("新建日记")] public static string MENU_FILE_ADDDIARY_TIPTEXT = "New diary";
            [Zh("新建笔记数据库...")] public static string MENU_FILE_ADDNOTEDB_TEXT = "New Note Database...";
            [Zh("退出")] public static string MENU_FILE_EXIT_TEXT = "Exit";
            [Zh("新建资料...")] public static string MENU_FILE_NEWDOC_TEXT = "New Document...";
            [Zh("新建任务...")] public static string MENU_FILE_NEWTASK_TEXT = "New Task...";
            [Zh("打开笔记数据库...")] public static string MENU_FILE_OPENDATABASE_TEXT = "Open Note Database...";
            [Zh("最近打开的笔记数据库")] public static string MENU_FILE_RECENT_OPENED_DB_TEXT = "Recent Note Databases";
            [Zh("保存")] public static string MENU_FILE_SAVE_TEXT = "Save";
            [Zh("保存 (Ctrl+S)")] public static string MENU_FILE_SAVE_TIPTEXT = "Save (Ctrl+S)";
            [Zh("文件")] public static string MENU_FILE_TEXT = "File";
            [Zh("今天的日记")] public static string MENU_FILE_TODAYDIARY_TEXT = "Today's Diary";
            [Zh("打开今天的日记")] public static string MENU_FILE_TODAYDIARY_TIPTEXT = "Open today's diary";
            [Zh("关于")] public static string MENU_HELP_ABOUT_TEXT = "About";
            [Zh("检查更新")] public static string MENU_HELP_CHECKUPDATE_TEXT = "Check for Updates";
            [Zh("帮助内容")] public static string MENU_HELP_CONTENTS_TEXT = "Contents";
            [Zh("注册...")] public static string MENU_HELP_REGISTER_TEXT = "Register...";
            [Zh("帮助")] public static string MENU_HELP_TEXT = "Help";
            [Zh("日期和时间")] public static string MENU_INSERT_DATETIME = "Date and Time";
            [Zh("超链接...")] public static string MENU_INSERT_HYPERLINK = "Hyperlink...";
            [Zh("资料链接...")] public static string MENU_INSERT_LINKDOCUMENT = "Link to a Document...";
            [Zh("任务链接...")] public static string MENU_INSERT_LINKTASK = "Link to a Task...";
            [Zh("图片...")] public static string MENU_INSERT_PICTURE = "Picture...";
            [Zh("插入")] public static string MENU_INSERT_TEXT = "Insert";
            [Zh("全部折叠")] public static string MENU_PM_DOCCATALOG_COLLAPSEALL_TEXT = "Collapse All";
            [Zh("全部展开")] public static string MENU_PM_DOCCATALOG_EXPANDALL_TEXT = "Expand All";
            [Zh("全部折叠")] public static string MENU_PM_TASKCATALOG_COLLAPSEALL_TEXT = "Collapse All";
            [Zh("全部展开")] public static string MENU_PM_TASKCATALOG_EXPANDALL_TEXT = "Expand All";
            [Zh("选项...")] public static string MENU_TOOLS_OPTIONS_TEXT = "Options...";
            [Zh("选项")] public static string MENU_TOOLS_OPTIONS_TOOLTEXT = "Options";
            [Zh("提醒...")] public static string MENU_TOOLS_REMINDERS_TEXT = "Reminders...";
            [Zh("隐藏到托盘")] public static string MENU_TOOLS_SYSTEMTRAY_TEXT = "Hide in the Tray";
            [Zh("休息一下")] public static string MENU_TOOLS_TAKEAREST_TEXT = "Take a Rest";
            [Zh("工具")] public static string MENU_TOOLS_TEXT = "Tools";
            [Zh("总在最前")] public static string MENU_VIEW_ALWAYSTOP_TEXT = "Always on Top";
            [Zh("日记")] public static string MENU_VIEW_DIARYVIEW_TEXT = "Diary";
            [Zh("日记视图")] public static string MENU_VIEW_DIARYVIEW_TIPTEXT = "Diary view";
            [Zh("资料")] public static string MENU_VIEW_DOCUMENTVIEW_TEXT = "Documents";
            [Zh("资料视图")] public static string MENU_VIEW_DOCUMENTVIEW_TIPTEXT = "Document view";
            [Zh("状态栏")] public static string MENU_VIEW_STATUSBAR_TEXT = "Status Bar";
            [Zh("任务")] public static string MENU_VIEW_TASKVIEW_TEXT = "Tasks";
            [Zh("任务视图")] public static string MENU_VIEW_TASKVIEW_TIPTEXT = "Task view";
            [Zh("视图")] public static string MENU_VIEW_TEXT = "View";
            /// <summary>
            /// Each language item names itself in both scripts, so a user can find the other
            /// language whichever one is active. In Chinese mode the items read 中文 and 英文
            /// (English); in English mode they read Chinese (中文) and English.
            /// </summary>
            [Zh("中文")] public static string MENU_VIEW_UILANGUAGE_CHINESE_TEXT = "Chinese (中文)";
            [Zh("英文 (English)")] public static string MENU_VIEW_UILANGUAGE_ENGLISH_TEXT = "English";
            [Zh("界面语言")] public static string MENU_VIEW_UILANGUAGE_TEXT = "UI Language";
            [Zh("有目录在使用此图标，删除后这些目录将改用默认图标。要删除吗？")] public static string MSG_ASK_OPTIONS_DELETEICON_CONFIRM = "Some catalogs use this icon; they will get the default icon. Delete it?";
            [Zh("要恢复默认的字体和颜色吗？")] public static string MSG_ASK_OPTIONS_FONTCOLOR_RECOVER_CONFIRM = "Restore the default font and colors?";
            /// <summary>
            /// Texts holding {0} are used with string.Format, and the Zh text must keep the same
            /// placeholder. A {1} with only one argument throws FormatException, while a missing
            /// {0} silently drops the argument. Literal braces would have to be doubled.
            /// </summary>
            [Zh("要删除 {0} 的日记吗？")] public static string MSG_CONFIRM_DIARY_BEFORE_DELETE = "Delete the diary of {0}?";
            /// <summary>
            /// The English text escapes its straight quotes as \"; the Zh text uses typographic
            /// quote marks, which need no escape.
            /// </summary>
            [Zh("日记“{0}”已修改，要保存吗？")] public static string MSG_CONFIRM_DIARY_CHANGED_SAVE = "The diary \"{0}\" has changed. Save it?";
            [Zh("要删除资料“{0}”吗？")] public static string MSG_CONFIRM_DOCUMENT_BEFORE_DELETED = "Delete the document \"{0}\"?";
            [Zh("要删除目录“{0}”吗？")] public static string MSG_CONFIRM_DOCUMENT_CATALOG_BEFORE_DELETED = "Delete the catalog \"{0}\"?";
            [Zh("资料“{0}”已修改，要保存吗？")] public static string MSG_CONFIRM_DOCUMENT_CHANGED_SAVE = "The document \"{0}\" has changed. Save it?";
            [Zh("要删除任务“{0}”吗？")] public static string MSG_CONFIRM_TASK_BEFORE_DELETED = "Delete the task \"{0}\"?";
            [Zh("要删除目录“{0}”吗？")] public static string MSG_CONFIRM_TASK_CATALOG_BEFORE_DELETED = "Delete the catalog \"{0}\"?";
            [Zh("任务“{0}”已修改，要保存吗？")] public static string MSG_CONFIRM_TASK_CHANGED_SAVE = "The task \"{0}\" has changed. Save it?";
            [Zh("要删除 {0} 的任务日志吗？")] public static string MSG_CONFIRM_TASK_DIARY_BEFORE_DELETE = "Delete the task diary of {0}?";
            [Zh("读写笔记数据库时出错。")] public static string MSG_ERROR_NOTEDB_OPERATING_ERROR = "The note database could not be read or written.";
            [Zh("标题不能为空。")] public static string MSG_INFO_ADDDOC_TITLE_NOT_EMPTY = "The title must not be empty.";
            [Zh("该目录含有子目录，请先删除子目录。")] public static string MSG_INFO_CATALOG_NODE_HAS_CHILDREN = "This catalog has child catalogs. Delete them first.";
            [Zh("找不到笔记数据库文件。")] public static string MSG_INFO_DBFILE_NOT_FOUND = "The note database file was not found.";
            [Zh("找不到帮助文件。")] public static string MSG_INFO_HELPFILE_MISSED = "The help file was not found.";
            [Zh("目录标题不能为空。")] public static string MSG_INFO_NEWCATALOG_TITLE_NOT_EMPTY = "The catalog title must not be empty.";
            [Zh("无法打开笔记数据库。要打开其他笔记数据库吗？")] public static string MSG_INFO_NOTEDB_IS_INVALID = "The note database cannot be opened. Open another one?";
            [Zh("程序未正确安装，请重新安装。")] public static string MSG_INFO_NOT_INSTALLED_CORRECTLY = "The program is not installed correctly. Please install it again.";
            [Zh("当前已是最新版本。")] public static string MSG_INFO_OPEN_CURRENT_IS_LATEST = "This is the latest version.";
            /// <summary>
            /// {0} takes the new version as text; the sentence ends in a question, and the answer
            /// decides whether a page is opened.
            /// </summary>
            [Zh("新版本 {0} 已发布。要打开下载页面吗？")] public static string MSG_INFO_OPEN_LATESTVERSIONPAGE = "Version {0} is available. Open its download page?";
            [Zh("字体和颜色已应用。")] public static string MSG_INFO_OPTIONS_FONTCOLOR_APPLIED = "The font and colors have been applied.";
            [Zh("密码已修改。")] public static string MSG_INFO_OPTIONS_PASSWORD_CHANGED_SUCCESS = "The password has been changed.";
            /// <summary>
            /// In source, \\ is one backslash and \" one quote, so the user sees \ / : * ? " &lt;
            /// &gt; |, the characters Windows does not allow in file names.
            /// </summary>
            [Zh("标题不能包含以下字符：\\ / : * ? \" < > |")] public static string MSG_INFO_REMINDER_CHECK_TITLE_VALID = "The title must not contain any of these characters: \\ / : * ? \" < > |";
            [Zh("任务名称不能超过 100 个字符。")] public static string MSG_INFO_TASK_CHECK_NAME_LEN = "The task name must not be longer than 100 characters.";
            /// <summary>
            /// Lists the same nine characters as the reminder title rule above, so the two texts
            /// should be changed together.
            /// </summary>
            [Zh("任务名称不能包含以下字符：\\ / : * ? \" < > |")] public static string MSG_INFO_TASK_CHECK_NAME_VALID = "The task name must not contain any of these characters: \\ / : * ? \" < > |";
            [Zh("新的界面语言在程序重新启动后生效。")] public static string MSG_INFO_UILANGUAGE_RESTART_APP = "The new language takes effect when the program starts again.";
            [Zh("数据库已压缩。")] public static string MSG_OPTIONS_FORM_COMPRESS_DB_DONE = "The database has been compacted.";
            [Zh("重置将清除笔记数据库中的全部数据并载入示例数据。要继续吗？")] public static string MSG_OPTIONS_FORM_RESETDATABASE_CONFIRM = "Resetting erases all data in the note database and loads the demo data. Continue?";
            [Zh("数据库已重置。")] public static string MSG_OPTIONS_FORM_RESETDATABASE_DONE = "The database has been reset.";
            /// <summary>
            /// A question, not a plain notice: it offers to choose another catalog and has no
            /// placeholder.
            /// </summary>
            [Zh("“休息一下”所选的目录已不存在。要重新选择吗？")] public static string MSG_TAKEAREST_DOC_CATALOG_INVALID = "The catalog chosen for Take a Rest no longer exists. Choose another one?";
            [Zh("任务名称不能为空。")] public static string MSG_WARN_ADDTASK_NAME_CANNOT_EMPTY = "The task name must not be empty.";
            /// <summary>
            /// {0} is the only placeholder, inserted before the words about the settings in English
            /// and at the start in Chinese.
            /// </summary>
            [Zh("无法载入 {0} 的设置，请重新安装程序。")] public static string MSG_WARN_CONFIG_PROBLEM = "The settings of {0} cannot be loaded. Please install the program again.";
            [Zh("请选择当前目录以外的目录。")] public static string MSG_WARN_MOVEITEM_CHOOSE_DIFFERENT_CATALOG = "Choose a catalog other than the current one.";
            [Zh("{0} 的日记已存在。")] public static string MSG_WARN_NEWDIARY_DIARY_EXISTS = "A diary for {0} already exists.";
            [Zh("两次输入的密码不一致。")] public static string MSG_WARN_OPTIONS_TOWPASSWORD_BE_CONSISTENT = "The two passwords do not match.";
            [Zh("标题不能为空。")] public static string MSG_WARN_REMINDER_TITLE_CANNOT_EMPTY = "The title must not be empty.";
            [Zh("该笔记数据库已经打开。")] public static string MSG_WARN_SWITCHDB_DB_OPENED = "This note database is already open.";
            [Zh("背景颜色")] public static string PANEL_BACKCOLOR_TITLE = "Background Color";
            [Zh("其他颜色...")] public static string PANEL_FORECOLOR_CUSTOMIZE = "More Colors...";
            [Zh("无颜色")] public static string PANEL_FORECOLOR_NOCOLOR = "No Color";
            [Zh("字体颜色")] public static string PANEL_FORECOLOR_TITLE = "Font Color";
            [Zh("打开所在文件夹")] public static string PMENU_DBOPTIONS_OPENINEXPLORER = "Open Containing Folder";
            /// <summary>
            /// The PREFIX_ texts end in a space in English and a full-width colon in Chinese, so a
            /// title appended directly reads correctly in both languages.
            /// </summary>
            [Zh("资料：")] public static string PREFIX_DOCUMENT = "Document: ";
            [Zh("任务：")] public static string PREFIX_TASK = "Task: ";
            [Zh("向上")] public static string RAD_FINDINCONTENT_FORM_BACKWARD = "Up";
            [Zh("向下")] public static string RAD_FINDINCONTENT_FORM_FORWARD = "Down";
            [Zh("日记")] public static string RAD_FIND_FORM_SCOPE_DIARY = "Diary";
            [Zh("资料")] public static string RAD_FIND_FORM_SCOPE_DOCUMENT = "Document";
            [Zh("任务")] public static string RAD_FIND_FORM_SCOPE_TASK = "Task";
            [Zh("内容")] public static string RAD_FIND_FORM_TYPE_CONTENT = "Content";
            [Zh("日期/标题/名称")] public static string RAD_FIND_FORM_TYPE_TITLENAMEDATE = "Date/Title/Name";
            [Zh("日记")] public static string TABCATALOG_DIARY_TEXT = "Diary";
            [Zh("资料")] public static string TABCATALOG_DOCUMENT_TEXT = "Documents";
            [Zh("任务")] public static string TABCATALOG_TASK_TEXT = "Tasks";
            [Zh("资料列表")] public static string TABLIST_DOCUMENT_TEXT = "Document List";
            [Zh("任务列表")] public static string TABLIST_TASK_TEXT = "Task List";
            [Zh("未保存的日记")] public static string TAB_PMC_UNSAVED_DIARIES_TEXT = "Unsaved Diaries";
            [Zh("未保存的资料")] public static string TAB_PMC_UNSAVED_DOCUMENTS_TEXT = "Unsaved Documents";
            [Zh("未保存的任务")] public static string TAB_PMC_UNSAVED_TASKS_TEXT = "Unsaved Tasks";
            [Zh("内容")] public static string TAB_REMINDER_FORM_CONTENT_TEXT = "Content";
            [Zh("属性")] public static string TAB_REMINDER_FORM_PROPERTIES_TEXT = "Properties";
            [Zh("创建日期")] public static string TASK_DIARYCOL_CREATIONDATE_TEXT = "Creation Date";
            [Zh("日志日期")] public static string TASK_DIARYCOL_DIARYDATE_TEXT = "Diary Date";
            [Zh("修改日期")] public static string TASK_DIARYCOL_MODIFIEDDATE_TEXT = "Modified Date";
            [Zh("任务日志")] public static string TASK_DIARYVIEW_TITLE = "Task Diary";
            [Zh("完成日期")] public static string TASK_PROP_FINISHDATE_TEXT = "Finish date";
            [Zh("优先级")] public static string TASK_PROP_PRIORITY_TEXT = "Priority";
            [Zh("进度")] public static string TASK_PROP_PROGRESS_TEXT = "Progress";
            [Zh("开始日期")] public static string TASK_PROP_STARTDATE_TEXT = "Start date";
            [Zh("状态")] public static string TASK_PROP_STATE_TEXT = "State";
            [Zh("显示日记的年份")] public static string TIP_DIARY_YEAR_FILTER = "Year of the diaries shown";
            [Zh("重建数据库文件以释放未使用的空间。")] public static string TIP_OPTIONS_FORM_COMPRESS_DB = "Rebuilds the database file to free unused space.";
            [Zh("保存")] public static string TIP_TASK_DIARY_SAVE_TEXT = "Save";
            [Zh("居中")] public static string TOOL_ALIGNCENTER_TEXT = "Center";
            [Zh("左对齐")] public static string TOOL_ALIGNLEFT_TEXT = "Align Left";
            [Zh("右对齐")] public static string TOOL_ALIGNRIGHT_TEXT = "Align Right";
            [Zh("背景颜色")] public static string TOOL_BACKGROUNDCOLOR_TEXT = "Background Color";
            [Zh("粗体")] public static string TOOL_BOLD_TEXT = "Bold";
            [Zh("减小字号")] public static string TOOL_DECREASEFONTSIZE_TEXT = "Decrease Font Size";
            [Zh("减少缩进")] public static string TOOL_DECREASEINDENTATION_TEXT = "Decrease Indent";
            [Zh("字体颜色")] public static string TOOL_FONTCOLOR_TEXT = "Font Color";
            [Zh("字号")] public static string TOOL_FONTSIZE_TEXT = "Font Size";
            [Zh("字体")] public static string TOOL_FONTS_TEXT = "Font";
            [Zh("增大字号")] public static string TOOL_INCREASEFONTSIZE_TEXT = "Increase Font Size";
            [Zh("增加缩进")] public static string TOOL_INCREASEINDENTATION_TEXT = "Increase Indent";
            [Zh("斜体")] public static string TOOL_ITALIC_TEXT = "Italic";
            [Zh("项目符号")] public static string TOOL_TOGGLEBULLETS_TEXT = "Bullets";
            [Zh("下划线")] public static string TOOL_UNDERLINE_TEXT = "Underline";
            [Zh("笔记数据库")] public static string TVN_NODE_DATABASE_TEXT = "Note Database";
            [Zh("字体和颜色")] public static string TVN_NODE_FONTANDCOLOR_TEXT = "Fonts and Colors";
            [Zh("常规")] public static string TVN_NODE_GENERAL_TEXT = "General";
            [Zh("图标")] public static string TVN_NODE_ICONS_TEXT = "Icons";
            [Zh("启动")] public static string TVN_NODE_START_TEXT = "Start";
            [Zh("休息一下")] public static string TVN_NODE_TAKEAREST_TEXT = "Take a Rest";
            [Zh("任务分组")] public static string TVN_NODE_TASKGROUP_TEXT = "Task Groups";
            [Zh("查找和替换")] public static string TXT_FINDINCONTENT_FORM_TITLE = "Find and Replace";
            [Zh("日记")] public static string TXT_FIND_FORM_DIARY = "Diary";
            [Zh("资料")] public static string TXT_FIND_FORM_DOCUMENT = "Document";
            [Zh("任务")] public static string TXT_FIND_FORM_TASK = "Task";
            [Zh("全局查找")] public static string TXT_FIND_FORM_TITLE = "Find in All Notes";
            /// <summary>
            /// Same appended-value pattern as the PREFIX_ texts: a count follows directly after the
            /// space or the full-width colon.
            /// </summary>
            [Zh("找到：")] public static string TXT_FIND_FORM_TOTAL = "Found: ";
            [Zh("选择文件")] public static string TXT_OPENDIALOG_SELECTFILE_TITLE = "Select a File";
            [Zh("待办和任务提醒")] public static string TXT_POPUPREMINDERS_TITLE = "To-do and Task Reminders";
            /// <summary>
            /// The last text field. A field added anywhere in any UI_String part is switched by
            /// Init with no further code.
            /// </summary>
            [Zh("提醒")] public static string TXT_REMINDER_FORM_TITLE = "Reminders";
        }

        /// <summary>
        /// The catalog icons. An icon id is the number stored in CATALOG.ICON; the settings list
        /// the ids with a file name each (Tools/Icons). Ids up to 10 are built in.
        /// </summary>
        public static class UserIcons
        {
            /// <summary>
            /// These ids are int, while GetImageList keys its images by the id as a string, so
            /// KEY_TASK_ROOT_CATALOG (2) is found under key "2". With ids 0 to 3 all present, it is
            /// also at position 2.
            /// </summary>
            public const int KEY_DOC_ROOT_CATALOG = 0;
            public const int KEY_DOC_CHILD_CATALOG = 1;
            public const int KEY_TASK_ROOT_CATALOG = 2;
            public const int KEY_TASK_CHILD_CATALOG = 3;

            /// <summary>
            /// The program's data folder, where the default database lives too.
            /// </summary>
            private static readonly string DataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + AppInfo.AssemblyTitle + "\\" + AppInfo.AssemblyFileVersion;

            /// <summary>
            /// One 16x16 image for each id the settings list, keyed by the id as a string and in
            /// id order, so a position in the list is the position of the id. An icon whose file is
            /// not in the data folder, as the built-in ones, gets a blank image.
            /// </summary>
            public static ImageList GetImageList()
            {
                // Each call builds a new ImageList that the caller owns and must dispose or hand
                // to a control. Nothing is cached, so icon changes show only after the list is
                // built again.
                ImageList imageList = new ImageList();
                // Color depth and size are set before any image is added, so every image is stored
                // as 32-bit, alpha included, at 16x16.
                imageList.ColorDepth = ColorDepth.Depth32Bit;
                imageList.ImageSize = new Size(16, 16);

                // The keys are the ids as strings and the values are stored file names. An empty
                // name leads to a blank image below.
                Dictionary<string, string> icons = AppConfig.Tools.Icons.GetIconList();
                // Ids are sorted by numeric value, not as text: 2, 9 and 10 come out as 2, 9, 10,
                // where string order would give 10, 2, 9. A key that is not a number makes
                // Convert.ToInt32 throw FormatException, and the whole list fails. Position equals
                // id only while the ids have no gaps: with ids 0 to 10 and 12, id 12 sits at
                // position 11.
                foreach (string key in icons.Keys.OrderBy(k => Convert.ToInt32(k)))
                {
                    // DataDir includes the file version, so after a version change, files stored
                    // under the old folder are not found and those ids get blank images. An empty
                    // name gives DataDir plus a trailing backslash, which is a folder, so
                    // File.Exists returns false for it.
                    string file = DataDir + "\\" + icons[key];
                    // The blank default still adds one image for each id, and the id-to-position
                    // rule above depends on that.
                    Image image = new Bitmap(16, 16);
                    // A file that exists but is not a readable image makes Image.FromStream throw
                    // ArgumentException, which is not caught here, so the whole list fails.
                    if (File.Exists(file))
                    {
                        // Read through a copy so the file stays free to be replaced or deleted.
                        using (Image stored = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
                            image = new Bitmap(stored, 16, 16);
                    }
                    // The keyed Add lets callers fetch an image by the id string; keys cannot
                    // repeat, because they all come from one dictionary.
                    imageList.Images.Add(key, image);
                }
                return imageList;
            }

            /// <summary>
            /// Copies a user's icon file into the data folder and returns the name it is stored
            /// under, which the settings record for the id.
            /// </summary>
            public static string AddImageFile(int idx, string sourceFile)
            {
                // CreateDirectory also creates the parent folders, so the per-version folder
                // appears the first time an icon is added.
                if (!Directory.Exists(DataDir))
                    Directory.CreateDirectory(DataDir);
                // The stored name depends only on the id and the source extension, kept as
                // written: id 12 and a source ending in .PNG give icon12.PNG, and a source with no
                // extension gives icon12.
                string name = "icon" + idx + Path.GetExtension(sourceFile);
                // Overwrite is true, so a later icon with the same id and extension replaces the
                // earlier file. One with another extension is stored beside it, and the settings
                // keep only the name returned here.
                File.Copy(sourceFile, DataDir + "\\" + name, true);
                // The caller records this name for the id; GetImageList and DeleteImageFile later
                // rebuild the full path from it and DataDir.
                return name;
            }

            /// <summary>
            /// Removes a stored icon file. An empty name (no icon recorded) does nothing.
            /// </summary>
            public static void DeleteImageFile(int idx, string name)
            {
                // Only "" is tested. A null name goes on to build DataDir plus a backslash, a
                // folder path that File.Exists rejects, so it also does nothing.
                if (name == "") return;
                string file = DataDir + "\\" + name;
                // A file already gone from disk is not an error; the call just returns.
                if (File.Exists(file))
                    File.Delete(file);
            }
        }
    }
}
