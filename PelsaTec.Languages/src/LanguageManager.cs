/*
 * Loads a translated Language and fills {placeholders} in its templates. LoadLanguage reads an
 * encrypted file, Decrypt turns it back into JSON using the entry assembly's version as the
 * passphrase, and Newtonsoft.Json maps that onto Language. Every failure path returns the built-in
 * English defaults. MyLanguage keeps one shared Language, starting as those defaults.
 */
using PelsaTec.Languages;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace PelsaTec.Languages
{
    public static class MyLanguage {
        public static Language CurrentLanguage { get; set; } = new Language();
    }
    public static class LanguageManager
    {
        /// <summary>
        /// Runs string.Replace once per pair, in dictionary order, matching case exactly. Tokens
        /// with no entry stay as literal "{name}" text.
        /// </summary>
        public static String ReplaceTokens(String template, Dictionary<String, String> values)
        {
            foreach (var pair in values) template = template.Replace("{" + pair.Key + "}", pair.Value);
            return template;
        }
        static String ReturnAppVersion()
        {
            // Formatted as major.minor.build.revision. Because it is the passphrase, a file
            // encrypted with another version's string fails to decrypt, and the defaults load
            // instead.
            return Assembly.GetEntryAssembly().GetName().Version.ToString();			
		}
		
        /// <summary>
        /// Returns an empty string for null or empty input and for any exception, such as bad
        /// base64, a wrong passphrase or a padding error.
        /// </summary>
        static string Decrypt(string cipherText, string EncryptionKey)
        {
            if (!String.IsNullOrEmpty(cipherText))
            {
                try {
                    // Base64 never contains spaces, so any space is read as a "+" that was turned
                    // into a space.
                    cipherText = cipherText.Replace(" ", "+");
                    byte[] cipherBytes = Convert.FromBase64String(cipherText);
                    using (Aes encryptor = Aes.Create())
                    {
                        Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(EncryptionKey, new byte[] {
                        0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
                        });
                        // The key and IV come consecutively from one derivation: the first 32
                        // bytes form the AES-256 key and the next 16 form the IV.
                        encryptor.Key = pdb.GetBytes(32);
                        encryptor.IV = pdb.GetBytes(16);
                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                            {
                                cs.Write(cipherBytes, 0, cipherBytes.Length);
                                // Close flushes the final padded block before ToArray. A
                                // MemoryStream still allows ToArray after it is closed.
                                cs.Close();
                            }
                            // The plaintext is decoded as UTF-16, so files must have been
                            // encrypted from UTF-16 bytes.
                            cipherText = Encoding.Unicode.GetString(ms.ToArray());
                        }
                    }

                    return cipherText;
                } catch { }
            }
        
            return String.Empty;
        }

        public static Language LoadLanguage(string language = "en")
        {
            // Example: language "de" reads Assets\Languages\fxgp-lang.de.json under the base
            // directory.
            var path = AppDomain.CurrentDomain.BaseDirectory + "Assets\\Languages\\fxgp-lang." + language +  ".json";

            // "en" and missing files never read anything; they get the defaults.
            if (File.Exists(path) && language != "en")
            {
                using (StreamReader r = new StreamReader(path))
                {
                    String EncryptionKey =ReturnAppVersion();

                    try
                    {                       
                        var jsonString = Decrypt(r.ReadToEnd(), EncryptionKey);
                        Language jsonData = JsonConvert.DeserializeObject<Language>(jsonString);
                        // An empty decrypt result deserializes to null or throws, and both paths
                        // return the defaults.
                        if (jsonData == null) return new Language();
                        return jsonData;
                    }
                    catch (Exception)
                    {
                        return new Language();
                    }
                }
            }
            else
            {
                String json = JsonConvert.SerializeObject(new Language(), Formatting.Indented);
                return new Language();
            }
        }
    }
}
