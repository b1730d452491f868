using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PelsaTec.Interop.Helpers
{
    /// <summary>
    /// AES (CBC, PKCS7) with a 256-bit key taken as SHA-256 of the key string. The result is
    /// Base64 of a random 16-byte IV followed by the ciphertext of the UTF-8 text.
    /// </summary>
    public static class CryptographyHelpers
    {
        public static string Encrypt(string plainText, string key)
        {
            if (string.IsNullOrEmpty(plainText))
                return string.Empty;
            using (var aes = Aes.Create())
            {
                aes.Key = DeriveKey(key);
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(plainText);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>
        /// Empty or null input gives an empty string; text that is not Base64, or that was made
        /// with another key, throws.
        /// </summary>
        public static string Decrypt(string cipherText, string key)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;
            var data = Convert.FromBase64String(cipherText);
            if (data.Length <= 16)
                throw new CryptographicException("The encrypted text is too short.");
            using (var aes = Aes.Create())
            {
                aes.Key = DeriveKey(key);
                var iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        static byte[] DeriveKey(string key)
        {
            using (var sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
        }
    }
}
