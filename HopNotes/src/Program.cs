/*
 * Main checks its command-line arguments for maintenance actions that run without a window. If
 * none applies, it starts MainForm, passing a standby flag, and closes SQLiteHelper when it is
 * done. RegFile keeps a string-to-string dictionary in memory. It loads the dictionary from a JSON
 * file when constructed and rewrites the whole file on every WriteKey.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HopNotes.Utils;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace HopNotes
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                #region standby,no gui
                // Only "-st" as the single argument sets this. Unrecognized arguments fall through
                // and start the window in normal mode.
                bool standby = false;
                switch (args.Length)
                {
                    case 1:
                        if (args[0] == "-init")
                        {
                            // "-init" stores the current time, formatted to milliseconds and
                            // AES-encrypted, under section INIT, key SD of the cache ini file. It
                            // then exits without showing a window.
                            OSUtil.SetIniString("INIT", "SD", AESUtil.Encrypt(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", DateTime.Now), "AES_KEY_PLACEHOLDER"), AppConfig.CacheIniPath);
                            return;
                        }
                        else if (args[0] == "-st")
                        {
                            standby = true;
                        }
                        break;
                    case 2:
                        // Any two-argument call starting with "-s" exits without a window. Only
                        // the "AppConfig:Reset" value actually triggers a reset.
                        if (args[0] == "-s")
                        {
                            if (args[1] == "AppConfig:Reset")
                            {
                                AppConfig.ResetForOuter();
                            }
                            return;
                        }
                        break;
                }
                #endregion

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm(standby));
            }
            catch (Exception ex)
            {
                // Exceptions from argument handling and from the running form both end up here,
                // shown in a box titled with the assembly title.
                MessageBox.Show(ex.Message, AppInfo.AssemblyTitle);
            }
            finally
            {
                // This also runs after the early returns for "-init" and "-s", so SQLite is closed
                // on every exit path.
                SQLiteHelper.Close();
            }
        }
    }

    #region RegFile
    class RegFile
    {
        /// <summary>
        /// Each call builds a fresh instance, which re-reads the file from disk.
        /// </summary>
        public static RegFile CreateMe()
        {
            RegFile reg = new RegFile();
            return reg;
        }
        private Dictionary<string, string> regObject = new Dictionary<string, string>();
        private static readonly string fileName = string.Format("{0}\\reg", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + AppInfo.AssemblyTitle + "\\" + AppInfo.AssemblyFileVersion);

        public RegFile()
        {
            try
            {
                if (!Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + AppInfo.AssemblyTitle + "\\" + AppInfo.AssemblyFileVersion))
                    Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + AppInfo.AssemblyTitle + "\\" + AppInfo.AssemblyFileVersion);
                // On first use this writes an empty dictionary, serialized as "{}", so the file
                // exists for SaveFile's Truncate mode.
                if (!File.Exists(fileName))
                {
                    FileStream fs = new FileStream(fileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(JsonConvert.SerializeObject(regObject));
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
                else
                {
                    StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF8);
                    string txt = null;
                    // Every line is parsed in turn, and the last line's dictionary replaces the
                    // earlier ones.
                    while ((txt = sr.ReadLine()) != null)
                    {
                        regObject = JsonConvert.DeserializeObject<Dictionary<string, string>>(txt);
                    }
                    sr.Close();
                }
            }
            catch
            {
                // Any failure while creating or reading is rethrown as this generic exception, and
                // the original exception is not attached.
                throw new Exception("Registry error.");
            }
        }

        private void SaveFile()
        {
            FileStream fs = new FileStream(fileName, FileMode.Truncate);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(JsonConvert.SerializeObject(regObject));
            sw.Flush();
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// 读取表项
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns>值</returns>
        public string ReadKey(string key, string defaultValue)
        {
            // Answers come only from the dictionary loaded at construction. Changes made to the
            // file afterwards are not seen.
            if (!regObject.ContainsKey(key)) return defaultValue;
            else return regObject[key];
        }

        public void WriteKey(string key, string value)
        {
            // This adds or overwrites the key, then persists the entire dictionary, replacing the
            // file's previous contents.
            if (!regObject.ContainsKey(key)) regObject.Add(key, value);
            else regObject[key] = value;
            SaveFile();
        }
    }
    #endregion
}
