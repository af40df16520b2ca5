using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MeldaVex.GZip
{
    /// <summary>
    /// Symmetric encryption of stored passwords with a passphrase: AES with key and IV derived
    /// from the passphrase, the cipher text as Base64.
    /// </summary>
    public class CryptoService
    {
        private readonly string passphrase;

        public CryptoService(string passphrase)
        {
            this.passphrase = passphrase ?? string.Empty;
        }

        public string Encrypt(string text)
        {
            using (var aes = CreateAes())
            using (var enc = aes.CreateEncryptor())
            {
                var data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>An empty text stays empty; a text that is no cipher text of this passphrase throws.</summary>
        public string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (var aes = CreateAes())
            using (var dec = aes.CreateDecryptor())
            {
                var data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private Aes CreateAes()
        {
            var aes = Aes.Create();
            using (var kdf = new Rfc2898DeriveBytes(passphrase, Encoding.UTF8.GetBytes("MeldaVex.GZip"), 1000))
            {
                aes.Key = kdf.GetBytes(32);
                aes.IV = kdf.GetBytes(16);
            }
            return aes;
        }
    }
}
