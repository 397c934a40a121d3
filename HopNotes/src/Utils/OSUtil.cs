using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace HopNotes.Utils
{
    public class OSUtil
    {
        /// <summary>
        /// Reads key=value from the [section] of an INI file; a missing file, section or key
        /// gives "". Names are compared without regard to case.
        /// </summary>
        public static string GetIniString(string section, string key, string iniPath)
        {
            if (!File.Exists(iniPath)) return "";
            bool inSection = false;
            foreach (string line in File.ReadAllLines(iniPath))
            {
                string s = line.Trim();
                if (s.StartsWith("["))
                    inSection = string.Equals(s.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && s.IndexOf('=') > 0
                    && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return s.Substring(s.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// Writes key=value into the [section] of an INI file and keeps every other line. A new
        /// key goes at the end of its section, a new section at the end of the file.
        /// </summary>
        public static void SetIniString(string section, string key, string value, string iniPath)
        {
            List<string> lines = File.Exists(iniPath) ? new List<string>(File.ReadAllLines(iniPath)) : new List<string>();
            int sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("["))
                {
                    inSection = string.Equals(s.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                }
                else if (inSection)
                {
                    if (s.IndexOf('=') > 0
                        && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(iniPath, lines.ToArray());
                        return;
                    }
                    if (s != "") sectionEnd = i + 1;
                }
            }
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(iniPath, lines.ToArray());
        }

        /// <summary>
        /// Runs an open-command line from the registry, such as "C:\app.exe" "%1", with %1 (or
        /// %L) replaced by the file; a line without either gets the quoted file appended. With no
        /// command the file is handed to the shell.
        /// </summary>
        public static Process ExecDefaultFileOpenCommand(string command, string fileName)
        {
            if (command == null) return Process.Start(fileName);
            string cmd = command.Trim();
            string exe, args;
            if (cmd.StartsWith("\""))
            {
                int quote = cmd.IndexOf('"', 1);
                exe = cmd.Substring(1, quote - 1);
                args = cmd.Substring(quote + 1).Trim();
            }
            else
            {
                int space = cmd.IndexOf(' ');
                exe = space < 0 ? cmd : cmd.Substring(0, space);
                args = space < 0 ? "" : cmd.Substring(space + 1).Trim();
            }
            if (args.Contains("%1") || args.Contains("%L"))
                args = args.Replace("%1", fileName).Replace("%L", fileName);
            else
                args = (args + " \"" + fileName + "\"").Trim();
            return Process.Start(exe, args);
        }

        public static string GetVersion()
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>
        /// Deletes every file and folder inside dir and keeps dir itself.
        /// </summary>
        public static void EmptyDir(string dir)
        {
            if (!Directory.Exists(dir)) return;
            foreach (string file in Directory.GetFiles(dir))
                File.Delete(file);
            foreach (string subDir in Directory.GetDirectories(dir))
                Directory.Delete(subDir, true);
        }
    }
}
