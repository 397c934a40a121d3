using System.Security.Cryptography;

namespace HopNotes.Utils
{
    /// Use the .Net class RSACryptoServiceProvider for RSA encryption. This has
    /// built in support for OAEP padding.
    public class RSAUtil
    {
        /// <summary>
        /// RSAKeyInfo is a CSP blob as produced by ExportCspBlob; with OAEP off PKCS#1 v1.5 padding
        /// is used, and the input must fit in one block, for example at most 117 bytes with a
        /// 1024-bit key.
        /// </summary>
        public static byte[] RSAEncrypt(byte[] DataToEncrypt, byte[] RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                byte[] encryptedData;
                //Create a new instance of RSACryptoServiceProvider.
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {

                    //Import the RSA Key information. This only needs
                    //toinclude the public key information.
                    RSA.ImportCspBlob(RSAKeyInfo);

                    //Encrypt the passed byte array and specify OAEP padding.
                    //OAEP padding is only available on Microsoft Windows XP or
                    //later.
                    encryptedData = RSA.Encrypt(DataToEncrypt, DoOAEPPadding);
                }
                return encryptedData;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// DoOAEPPadding must match the setting used to encrypt, or Decrypt throws and null is
        /// returned.
        /// </summary>
        public static byte[] RSADecrypt(byte[] DataToDecrypt, byte[] RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                byte[] decryptedData;
                //Create a new instance of RSACryptoServiceProvider.
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {

                    //Import the RSA Key information. This needs
                    //to include the private key information.
                    RSA.ImportCspBlob(RSAKeyInfo);

                    //Decrypt the passed byte array and specify OAEP padding.
                    //OAEP padding is only available on Microsoft Windows XP or
                    //later.
                    decryptedData = RSA.Decrypt(DataToDecrypt, DoOAEPPadding);
                }
                return decryptedData;
            }
            catch
            {
                return null;
            }

        }


    }
}
