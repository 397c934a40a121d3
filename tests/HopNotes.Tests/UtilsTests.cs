/*
 * Tests of small helpers: AES encryption repeating for the same input and decrypting back, INI
 * writes touching only the named key, English week short names under a Chinese culture, colour
 * parsing, and a registry open-command lookup. The tests that change a temp file, the thread
 * culture or registry keys undo it in finally blocks.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using HopNotes.Utils;
using Microsoft.Win32;
using Xunit;

namespace HopNotes.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void DatabaseKeyIsTheSameAtEveryOpenAndDecryptsBack()
        {
            string first = AESUtil.Encrypt("hopnotes", "DB_PASSWORD_KEY_PLACEHOLDER");
            string second = AESUtil.Encrypt("hopnotes", "DB_PASSWORD_KEY_PLACEHOLDER");
            // Two calls with the same text and key must give the same string, so this fails if
            // each call gives a different ciphertext.
            Assert.Equal(first, second);
            Assert.Equal("hopnotes", AESUtil.Decrypt(first, "DB_PASSWORD_KEY_PLACEHOLDER"));
        }

        [Fact]
        public void IniValueIsReadBackAndTheOtherKeysStay()
        {
            string iniPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            // "SD" also sits under [OTHER], so the last assertion checks that the write stayed in
            // [INIT].
            File.WriteAllLines(iniPath, new[] { "[INIT]", "Lang=zh-CN", "", "[OTHER]", "SD=keep" });
            try
            {
                // The value ends in "=", which must come back as part of the value.
                OSUtil.SetIniString("INIT", "SD", "abc=", iniPath);
                Assert.Equal("abc=", OSUtil.GetIniString("INIT", "SD", iniPath));
                Assert.Equal("zh-CN", OSUtil.GetIniString("INIT", "Lang", iniPath));
                Assert.Equal("keep", OSUtil.GetIniString("OTHER", "SD", iniPath));
            }
            finally
            {
                File.Delete(iniPath);
            }
        }

        [Fact]
        public void WeekShortNamesAreEnglishUnderChineseCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under zh-CN, culture-aware day names would not be English.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            try
            {
                // 2024-01-07 is a Sunday.
                string[] names = new string[7];
                for (int i = 0; i < 7; i++)
                    names[i] = DateTimeUtil.GetWeekShortEName(new DateTime(2024, 1, 7).AddDays(i));
                Assert.Equal(new[] { "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" }, names);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ParseColorTakesRgbAndSystemColourNames()
        {
            Assert.Equal(Color.FromArgb(12, 34, 56).ToArgb(), CommonUtil.ParseColor("12,34,56").ToArgb());
            Assert.Equal(SystemColors.WindowText.ToArgb(), CommonUtil.ParseColor("WindowText").ToArgb());
        }

        [Fact]
        public void AFileTypeWithoutAProgIDOrOpenCommandHasNoOpenCommand()
        {
            string ext = "." + Guid.NewGuid().ToString("N"), progID = "HopNotes.Tests." + ext.Substring(1);
            Registry.ClassesRoot.CreateSubKey(ext).Close();
            try
            {
                // The extension key exists but has no default value naming a ProgID.
                Assert.Null(RegistryUtil.GetDefaultFileOpenCommand(ext));
                Registry.ClassesRoot.CreateSubKey(ext).SetValue("", progID);
                Registry.ClassesRoot.CreateSubKey(progID).Close();
                // The ProgID is now named and its key exists, but it holds no open command.
                Assert.Null(RegistryUtil.GetDefaultFileOpenCommand(ext));
            }
            finally
            {
                // Passing false keeps cleanup from throwing if a key was never created.
                Registry.ClassesRoot.DeleteSubKeyTree(ext, false);
                Registry.ClassesRoot.DeleteSubKeyTree(progID, false);
            }
        }
    }
}
