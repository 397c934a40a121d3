/*
 * Static string helpers: they format DateTime.Now or a given DateTime in fixed patterns, cut
 * stored date strings to date or date-time prefixes, round-trip Base64 over UTF-8, build an MD5
 * hex digest, check email syntax and give file sizes in whole kilobytes. The methods hold no state
 * and don't call each other.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace HopNotes.Utils
{
    public class StrUtil
    {
        /// <summary>
        /// Uses local time with millisecond precision, and HH is 24-hour. In these custom patterns
        /// ':' is the current culture's time separator, while '-' is copied literally.
        /// </summary>
        public static string GetCurDateTime()
        {
            return string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", DateTime.Now);
        }

        public static string GetCurDate()
        {
            return string.Format("{0:yyyy-MM-dd}", DateTime.Now);
        }

        public static string GetCurDate(int addDays)
        {
            return string.Format("{0:yyyy-MM-dd}", DateTime.Now.AddDays(addDays));
        }

        public static string GetCurYear()
        {
            return string.Format("{0:yyyy}", DateTime.Now);
        }

        public static string ParseFullDateTime(DateTime datetime)
        {
            return string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", datetime);
        }

        public static string ParseStdDateTime(DateTime datetime)
        {
            return string.Format("{0:yyyy-MM-dd HH:mm:ss}", datetime);
        }

        public static string ParseSimpleDateTime(DateTime datetime)
        {
            return string.Format("{0:yyyy-MM-dd HH:mm}", datetime);
        }

        public static string ParseStdDate(DateTime datetime)
        {
            return string.Format("{0:yyyy-MM-dd}", datetime);
        }

        public static string ParseStdTime(DateTime datetime)
        {
            return string.Format("{0:HH:mm:ss}", datetime);            
        }

        public static string ParseShortTime(DateTime datetime)
        {
            return string.Format("{0:HH:mm}", datetime);
        }

        /// <summary>
        /// Produces 4+2+2+2+2+2+3 = 17 digits with no separators, so the strings sort in time
        /// order.
        /// </summary>
        public static string ParseDateTimeSeries(DateTime datetime)
        {
            return string.Format("{0:yyyyMMddHHmmssfff}", datetime);
        }

        /// <summary>
        /// 10 is the length of yyyy-MM-dd, so a value in ParseFullDateTime form is cut to its date.
        /// Shorter values come back whole, and null gives "".
        /// </summary>
        public static string Object2Date(object fieldValue)
        {
            if (fieldValue == null) return "";
            string strField = fieldValue.ToString();
            if (strField.Length < 10) return strField;
            return strField.Substring(0, 10);
        }

        /// <summary>
        /// 19 is the length of yyyy-MM-dd HH:mm:ss, so the .fff part is dropped.
        /// </summary>
        public static string Object2DateTime(object fieldValue)
        {
            if (fieldValue == null) return "";
            string strField = fieldValue.ToString();
            if (strField.Length < 19) return strField;
            return strField.Substring(0, 19);
        }

        /// <summary>
        /// 16 is the length of yyyy-MM-dd HH:mm, so seconds and milliseconds are dropped.
        /// </summary>
        public static string Object2ShortDateTime(object fieldValue)
        {
            if (fieldValue == null) return "";
            string strField = fieldValue.ToString();
            if (strField.Length < 16) return strField;
            return strField.Substring(0, 16);
        }

        /// <summary>
        /// encode by base64
        /// </summary>
        public static string BASE64Encode(string source)
        {
            string targetString = string.Empty;
            // source must not be null, because GetBytes runs before the try. If encoding fails,
            // the input is returned unchanged.
            byte[] bytes = Encoding.UTF8.GetBytes(source);
            try
            {
                targetString = Convert.ToBase64String(bytes);
            }
            catch
            {
                targetString = source;
            }
            return targetString;
        }

        /// <summary>
        /// decode by base64
        /// </summary>
        public static string BASE64Decode(string source)
        {
            // Invalid Base64 or null input returns source unchanged, so plain text passes through
            // and callers can't tell decoded text from text that was never encoded. For example,
            // "aGk=" decodes to "hi".
            string targetString = string.Empty;
            try
            {
                byte[] bytes = Convert.FromBase64String(source);
                targetString = Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                targetString = source;
            }
            return targetString;
        }

        public static string MD5(string sign)
        {
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            // ASCII encoding turns each non-ASCII character into '?', so strings that differ only
            // in non-ASCII characters at the same positions give the same digest. The 16-byte hash
            // is written as 32 lowercase hex characters.
            byte[] data = md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(sign));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.AppendFormat("{0:x2}", data[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only checks that MailAddress can parse the string, which also accepts display-name
        /// forms. Null, empty or malformed input returns false.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            try
            {
                System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Rounds up to whole kilobytes: 0 bytes gives "0 KB", 1 byte gives "1 KB" and 1025 bytes
        /// gives "2 KB". Reading Length throws if the file does not exist.
        /// </summary>
        public static string GetFileSizeStringKB(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            return Math.Ceiling(((double)fi.Length) / 1024).ToString() + " KB";
        }

        public static string GetFileSizeStringKB(FileInfo fi)
        {
            return Math.Ceiling(((double)fi.Length) / 1024).ToString() + " KB";
        }
    }
}
