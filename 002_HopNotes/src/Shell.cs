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
            public string Text { get; private set; }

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
            bool chinese = AppConfig.GetLanguage() == AppConfig.LANG_Chinese;

            if (englishTexts == null)
            {
                englishTexts = new Dictionary<FieldInfo, string>();
                foreach (FieldInfo field in typeof(UI_String).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.FieldType == typeof(string))
                        englishTexts.Add(field, (string)field.GetValue(null));
                }
            }
            foreach (KeyValuePair<FieldInfo, string> entry in englishTexts)
            {
                ZhAttribute zh = (ZhAttribute)Attribute.GetCustomAttribute(entry.Key, typeof(ZhAttribute));
                entry.Key.SetValue(null, chinese && zh != null ? zh.Text : entry.Value);
            }
            UI_String.SMAP_TASK_PRIY = TaskPriorities(chinese);
            UI_String.SMAP_TASK_STAT = TaskStates(chinese);
            UI_String.SMAP_WEEK_DAYS = WeekDays(chinese);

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
            List<object> list = new List<object>();
            foreach (FontFamily family in new InstalledFontCollection().Families)
            {
                if (family.Name.Trim() != "")
                    list.Add(family.Name);
            }
            return list.ToArray();
        }

        /// <summary>
        /// The font sizes offered, ascending, as boxed int. The first one is the default.
        /// </summary>
        public static object[] GetFontSizeList()
        {
            return new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        /// <summary>
        /// The help page beside the executable.
        /// </summary>
        public static string HelpFilePath
        {
            get { return string.Format("{0}\\Help\\HopNotes.html", Application.StartupPath); }
        }

        /// <summary>
        /// Writes an attached document into the temporary folder, which is created when missing,
        /// and returns the file's full path. fileName is the title plus the stored extension.
        /// </summary>
        public static string DocumentToTempFile(string fileName, byte[] data)
        {
            if (!Directory.Exists(AppConfig.TempDir))
                Directory.CreateDirectory(AppConfig.TempDir);
            string path = AppConfig.TempDir + "\\" + fileName;
            File.WriteAllBytes(path, data);
            return path;
        }

        private static Dictionary<string, string> TaskPriorities(bool chinese)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("0", chinese ? "紧急" : "Urgent");
            map.Add("1", chinese ? "高" : "High");
            map.Add("2", chinese ? "普通" : "Normal");
            map.Add("3", chinese ? "低" : "Low");
            return map;
        }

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
            Dictionary<string, string> map = new Dictionary<string, string>();
            if (chinese)
            {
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
        /// The catalog icons. An icon id is the number stored in CATALOG.ICON; the settings list
        /// the ids with a file name each (Tools/Icons). Ids up to 10 are built in.
        /// </summary>
        public static class UserIcons
        {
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
                ImageList imageList = new ImageList();
                imageList.ColorDepth = ColorDepth.Depth32Bit;
                imageList.ImageSize = new Size(16, 16);

                Dictionary<string, string> icons = AppConfig.Tools.Icons.GetIconList();
                foreach (string key in icons.Keys.OrderBy(k => Convert.ToInt32(k)))
                {
                    string file = DataDir + "\\" + icons[key];
                    Image image = new Bitmap(16, 16);
                    if (File.Exists(file))
                    {
                        // Read through a copy so the file stays free to be replaced or deleted.
                        using (Image stored = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
                            image = new Bitmap(stored, 16, 16);
                    }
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
                if (!Directory.Exists(DataDir))
                    Directory.CreateDirectory(DataDir);
                string name = "icon" + idx + Path.GetExtension(sourceFile);
                File.Copy(sourceFile, DataDir + "\\" + name, true);
                return name;
            }

            /// <summary>
            /// Removes a stored icon file. An empty name (no icon recorded) does nothing.
            /// </summary>
            public static void DeleteImageFile(int idx, string name)
            {
                if (name == "") return;
                string file = DataDir + "\\" + name;
                if (File.Exists(file))
                    File.Delete(file);
            }
        }
    }
}
