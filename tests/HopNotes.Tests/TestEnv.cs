using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using HopNotes.Utils;

namespace HopNotes.Tests
{
    /// <summary>
    /// Sets up what the program expects before its code runs in a test. Under the test host
    /// Application.StartupPath is the host's folder, so the AppConfig paths that lie beside the
    /// program are pointed elsewhere: the settings file to a copy of the shipped one (copied to
    /// the test output by the build), cache.ini, the temp folder and the default database to a
    /// temp folder of this run. Then the settings are loaded. Call it first in every test class
    /// that reaches AppConfig; it runs once.
    /// </summary>
    internal static class TestEnv
    {
        private static readonly object gate = new object();

        /// <summary>A folder of this run for files the tests make.</summary>
        public static string TempDir { get; private set; }

        public static void Init()
        {
            lock (gate)
            {
                if (TempDir != null) return;
                string dir = Path.Combine(Path.GetTempPath(), "HopNotes.Tests." + Process.GetCurrentProcess().Id);
                Directory.CreateDirectory(dir);
                string config = Path.Combine(dir, "config");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"), config, true);

                SetAppConfigPath("configFile", config);
                SetAppConfigPath("CacheIniPath", Path.Combine(dir, "cache.ini"));
                SetAppConfigPath("TempDir", Path.Combine(dir, "temp"));
                SetAppConfigPath("DefaultHdb", Path.Combine(dir, "default.hdb"));
                if (!AppConfig.Init()) throw new InvalidOperationException("AppConfig.Init failed on " + config);
                // Shell.Init ends with the trial check, which a setup date of today passes.
                SetSetupDate(DateTime.Now);
                TempDir = dir;
            }
        }

        /// <summary>
        /// Puts the shipped settings back in place of the test copy and loads them.
        /// </summary>
        public static void RestoreShippedConfig()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"), Path.Combine(TempDir, "config"), true);
            if (!AppConfig.Init()) throw new InvalidOperationException("AppConfig.Init failed on the shipped settings");
        }

        /// <summary>
        /// Stores a setup date the way the first start after -init stores it: the stamp -init
        /// writes, encrypted with the key -init uses.
        /// </summary>
        public static void SetSetupDate(DateTime setupDate)
        {
            RegistryUtil.InitSetupDate(AppInfo.AssemblyFileVersion,
                AESUtil.Encrypt(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", setupDate), "AES_KEY_PLACEHOLDER"));
        }

        private static void SetAppConfigPath(string field, string path)
        {
            typeof(AppConfig).GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, path);
        }
    }
}
