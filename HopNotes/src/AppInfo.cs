using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace HopNotes
{
    /// <summary>
    /// Facts about the program: its title and file version from the assembly attributes, and the
    /// web addresses from the appSettings of the program's configuration file (HopNotes.exe.config).
    /// </summary>
    public static class AppInfo
    {
        public static readonly string AssemblyTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(typeof(AppInfo).Assembly, typeof(AssemblyTitleAttribute))).Title;
        public static readonly string AssemblyFileVersion = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(typeof(AppInfo).Assembly, typeof(AssemblyFileVersionAttribute))).Version;
        /// <summary>
        /// Sent with the file version to the update check.
        /// </summary>
        public static readonly string VersionStage = "Release";
        /// <summary>
        /// The web site that download addresses are joined to.
        /// </summary>
        public static string WebSite = GetAppSetting("WebSite");
        /// <summary>
        /// The address the update check posts to.
        /// </summary>
        public static string WebSite_Update = GetAppSetting("WebSite_Update");

        /// <summary>
        /// Reads a value from the appSettings beside the assembly's original location (CodeBase,
        /// which a shadow copy does not change). A missing file or key gives "".
        /// </summary>
        private static string GetAppSetting(string key)
        {
            string configFile = new Uri(typeof(AppInfo).Assembly.CodeBase).LocalPath + ".config";
            if (!File.Exists(configFile)) return "";

            XmlDocument doc = new XmlDocument();
            doc.Load(configFile);
            foreach (XmlNode node in doc.SelectNodes("/configuration/appSettings/add"))
            {
                if (node.Attributes["key"] != null && node.Attributes["key"].Value == key)
                    return node.Attributes["value"].Value;
            }
            return "";
        }
    }
}
