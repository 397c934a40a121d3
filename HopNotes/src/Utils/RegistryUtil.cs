/*
 * Keeps per-version install data under HKLM\SOFTWARE\HopNotes\Version\{ver}: a registered email, a
 * registration code and a setup date, each passed through AESUtil.Encrypt with its own key field,
 * plus the install path in plain text. Every per-version accessor goes through OpenAppKey, which
 * creates any missing keys on the way, so a read on a fresh machine finds an empty key rather than
 * failing to open one. The class also reads a file extension's shell open command from HKCR and
 * adds or removes entries in the HKCU Run key.
 */
using System;
using System.IO;
using Microsoft.Win32;

using HopNotes.Exceptions;
using static HopNotes.Shell;

namespace HopNotes.Utils
{
    public class RegistryUtil
    {
        /// <summary>
        /// Each stored value has its own key field, so a value must be decrypted with the same
        /// field that encrypted it: EM pairs with _emailKey, RC with _codeKey and SD with
        /// _setupDateKey.
        /// </summary>
        private static readonly string _emailKey = "EMAIL_KEY_PLACEHOLDER";
        private static readonly string _codeKey = "CODE_KEY_PLACEHOLDER";
        private static readonly string _setupDateKey = "SETUP_DATE_KEY_PLACEHOLDER";

        /// <summary>
        /// Writes both values on each call; calling again for the same version overwrites EM and
        /// RC.
        /// </summary>
        public static void SetRegisterInfo(string ver, string email, string code)
        {
            RegistryKey verKey = OpenAppKey(ver);
            verKey.SetValue("EM", AESUtil.Encrypt(email, _emailKey));
            verKey.SetValue("RC", AESUtil.Encrypt(code, _codeKey));
        }

        public static string GetRegisterEmail(string ver)
        {
            RegistryKey verKey = OpenAppKey(ver);
            return AESUtil.Decrypt((string)verKey.GetValue("EM"), _emailKey);
        }

        /// <summary>
        /// Unlike GetRegisterEmail, any failure here becomes null, including the UserException from
        /// OpenAppKey or a failed decrypt, so null means either no code or an error.
        /// </summary>
        public static string GetRegisterCode(string ver)
        {
            try
            {
                RegistryKey verKey = OpenAppKey(ver);
                if (verKey == null) return null;

                return AESUtil.Decrypt((string)verKey.GetValue("RC"), _codeKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Stores today's local date as yyyy-MM-dd in encrypted form and overwrites any earlier SD
        /// value.
        /// </summary>
        public static void InitSetupDate(string ver)
        {
            RegistryKey verKey = OpenAppKey(ver);
            verKey.SetValue("SD", AESUtil.Encrypt(string.Format("{0:yyyy-MM-dd}", DateTime.Now), _setupDateKey));
        }

        /// <summary>
        /// Stores setupDate exactly as given, without encrypting. It is the counterpart of
        /// GetRawSetupDate, and GetSetupDate will pass whatever is stored here to AESUtil.Decrypt.
        /// </summary>
        public static void InitSetupDate(string ver, string setupDate)
        {
            RegistryKey verKey = OpenAppKey(ver);
            verKey.SetValue("SD", setupDate);
        }

        public static string GetSetupDate(string ver)
        {
            RegistryKey verKey = OpenAppKey(ver);
            if (verKey == null) return null;

            return AESUtil.Decrypt((string)verKey.GetValue("SD"), _setupDateKey);
        }

        /// <summary>
        /// Returns SD as stored, without decrypting it.
        /// </summary>
        public static string GetRawSetupDate(string ver)
        {
            RegistryKey verKey = OpenAppKey(ver);
            return (string)verKey.GetValue("SD");
        }

        /// <summary>
        /// Path is kept in plain text, unlike EM, RC and SD, and is null if it was never set.
        /// </summary>
        public static string GetAppPath(string ver)
        {
            RegistryKey verKey = OpenAppKey(ver);
            return (string)verKey.GetValue("Path");
        }

        public static void SetAppPath(string ver, string path)
        {
            RegistryKey verKey = OpenAppKey(ver);
            verKey.SetValue("Path", path);
        }

        private static RegistryKey OpenAppKey(string ver)
        {
            try
            {
                //loc mach/SOFTWARE/HopNotes/Version/1.0.0
                RegistryKey hklm;
                // The view is chosen by OS bitness, not process bitness, so a 32-bit process on
                // 64-bit Windows still reaches the 64-bit SOFTWARE key instead of being redirected
                // under WOW6432Node.
                if (Environment.Is64BitOperatingSystem)
                {
                    hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }
                // SOFTWARE is opened writable because the keys below it are created on demand.
                // Writing under HKLM normally needs administrator rights. CreateSubKey opens a key
                // that already exists, so repeated calls are harmless.
                RegistryKey software = hklm.OpenSubKey("SOFTWARE", true);
                RegistryKey appKey = software.CreateSubKey("HopNotes");
                RegistryKey verKey = appKey.CreateSubKey("Version");
                return verKey.CreateSubKey(ver);
            }
            catch (Exception ex)
            {
                // The raw exception text is shown first and then replaced by a UserException, so
                // callers never see the original exception type.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw new UserException(UI_String.MSG_INFO_NOT_INSTALLED_CORRECTLY);
            }
        }

        /// <summary>
        /// Resolves an extension such as ".txt" to its ProgID under HKCR, then reads that ProgID's
        /// Shell\Open\Command default value; returns null if the extension, its ProgID, the ProgID
        /// key or its command key is absent.
        /// </summary>
        public static string GetDefaultFileOpenCommand(string extFileName)
        {
            string strCommandLine = null;
            RegistryKey extKey = Registry.ClassesRoot.OpenSubKey(extFileName);
            // GetValue("") reads the key's default value; the cast throws if that value is not a
            // string.
            string progID = extKey == null ? null : (string)extKey.GetValue("");
            if (progID != null)
            {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(progID);
                RegistryKey command = key == null ? null : key.OpenSubKey(@"Shell\Open\Command");
                if (command != null)
                {
                    strCommandLine = (string)command.GetValue("");
                }
            }
            return strCommandLine;
        }

        /// <summary>
        /// Windows starts entries in the HKCU Run key when this user logs on. An existing value
        /// with the same name is overwritten, and nothing happens if the Run key can't be opened.
        /// </summary>
        public static void AddRunOnStart(string name, string path)
        {
            RegistryKey runKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
            if (runKey != null)
            {
                runKey.SetValue(name, path);
                runKey.Close();
            }
        }

        public static void RemoveRunOnStart(string name)
        {
            RegistryKey runKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
            if (runKey != null)
            {
                // throwOnMissingValue is false, so removing a name that isn't present does
                // nothing.
                runKey.DeleteValue(name, false);
                runKey.Close();
            }
        }
    }
}
