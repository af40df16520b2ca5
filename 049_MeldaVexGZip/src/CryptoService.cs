using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MeldaVex.GZip
{
    /// <summary>
    /// Encrypts the passwords kept in the database (e.g. FIRMA.EIBPASSWORT) with a key: AES-256,
    /// key and IV made from the key text (SHA-256, MD5), as Base64 text. The same text always gives
    /// the same result, so a typed password can be compared with the stored one.
    /// </summary>
    public class CryptoService
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public CryptoService(string key)
        {
            var keyBytes = Encoding.UTF8.GetBytes(key ?? "");
            using (var sha = SHA256.Create())
                this.key = sha.ComputeHash(keyBytes);
            using (var md5 = MD5.Create())
                iv = md5.ComputeHash(keyBytes);
        }

        public string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(text), true));
        }

        /// <summary>
        /// The plain text; an empty or unreadable value (not encrypted with this key) gives "".
        /// </summary>
        public string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            try
            {
                return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(text), false));
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                return "";
            }
        }

        private byte[] Transform(byte[] data, bool encrypt)
        {
            using (var aes = Aes.Create())
            using (var transform = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                    cs.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }
    }
}
