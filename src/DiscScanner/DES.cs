using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DiscScanner
{
    /// <summary>
    /// Keeps settings such as the proxy credentials unreadable in the INI file: DES in CBC mode,
    /// the result as Base64. An empty text stays empty both ways.
    /// </summary>
    public static class DES
    {
        private static readonly byte[] KEY = Encoding.ASCII.GetBytes("AETRscan");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("DiscIni1");

        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform encryptor = des.CreateEncryptor(KEY, IV)) {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// A text that is not a valid encrypted value gives an empty string.
        /// </summary>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            try {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (ICryptoTransform decryptor = des.CreateDecryptor(KEY, IV)) {
                    byte[] cipher = Convert.FromBase64String(text);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                }
            } catch (FormatException) {
                return "";
            } catch (CryptographicException) {
                return "";
            }
        }
    }
}
