using System;
using System.Globalization;
using HopNotes.Utils;

namespace HopNotes
{
    public static partial class Shell
    {
        /// <summary>
        /// VerifyAuthorization's result for a registered program. Days left are never below 0, so
        /// this value can never be a day count.
        /// </summary>
        public const int VERIFY_REGISTERED = -1;

        private const int TRIAL_DAYS = 30;

        /// <summary>
        /// Returns VERIFY_REGISTERED when the stored registration validates. Otherwise returns the
        /// days left in the trial: 30 less the whole days since the setup date, 0 when the trial is
        /// over or the setup date cannot be read.
        /// </summary>
        public static int VerifyAuthorization()
        {
            try
            {
                string ver = AppInfo.AssemblyFileVersion;
                string code = RegistryUtil.GetRegisterCode(ver);
                if (code != null && IsValidRegistration(RegistryUtil.GetRegisterEmail(ver), code))
                    return VERIFY_REGISTERED;

                // The first start after -init stores the -init stamp unchanged, so it is decrypted
                // with the key and read with the format that -init wrote it with.
                string stamp = AESUtil.Decrypt(RegistryUtil.GetRawSetupDate(ver), "AES_KEY_PLACEHOLDER");
                DateTime setupDate = DateTime.ParseExact(stamp, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.CurrentCulture);

                int daysLeft = TRIAL_DAYS - (DateTime.Now - setupDate).Days;
                return Math.Max(0, Math.Min(TRIAL_DAYS, daysLeft));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The project holds no key to check a registration against, so no e-mail address and
        /// code validate.
        /// </summary>
        internal static bool IsValidRegistration(string email, string code)
        {
            return false;
        }

        /// <summary>
        /// Runs at the end of Init. When the trial is over and the program is not registered, shows
        /// the register dialog and returns false, which ends the start.
        /// </summary>
        public static bool CheckAuthorization()
        {
            int daysLeft = VerifyAuthorization();
            if (daysLeft == VERIFY_REGISTERED || daysLeft > 0)
                return true;

            RegisterForm rf = new RegisterForm();
            rf.DaysLeft = daysLeft;
            rf.FromMain = false;
            rf.ShowDialog();

            return VerifyAuthorization() == VERIFY_REGISTERED;
        }
    }
}
