using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace HopNotes.Utils
{
    /// <summary>
    /// AES with the key and IV both hashed from the key text, so a key of any length works and the
    /// same text and key give the same Base64 line in every run.
    /// </summary>
    public class AESUtil
    {
        private static readonly string _fileKey = "CONFIG_FILE_KEY_PLACEHOLDER";

        public static string Encrypt(string plainText, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(plainText);
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// A null or empty text comes back as it is; text that was not made by Encrypt with this
        /// key throws.
        /// </summary>
        public static string Decrypt(string cipherText, string key)
        {
            if (string.IsNullOrEmpty(cipherText)) return cipherText;
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static void EncryptToFile(string plainText, string path)
        {
            File.WriteAllText(path, Encrypt(plainText, _fileKey));
        }

        public static string DecryptFromFile(string path)
        {
            return Decrypt(File.ReadAllText(path).Trim(), _fileKey);
        }

        private static Aes CreateAes(string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            Aes aes = Aes.Create();
            using (SHA256 sha256 = SHA256.Create())
            {
                aes.Key = sha256.ComputeHash(keyBytes);
            }
            using (MD5 md5 = MD5.Create())
            {
                aes.IV = md5.ComputeHash(keyBytes);
            }
            return aes;
        }
    }
}
