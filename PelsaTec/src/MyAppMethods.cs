/*
 * Checks whether the stored registration key matches a key derived from the stored e-mail, using a
 * generator that maps SHA-256 hash bytes onto a fixed character set.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PelsaTec.Helpers
{
    public class MyAppMethods
    {
        public MyAppMethods()
        {
        }

        /// <summary>
        /// True when the stored key equals the key generated from the lower-cased stored e-mail
        /// (both decrypted as the other registration checks do). Unregistered or unreadable gives false.
        /// </summary>
        public static bool registerCheck()
        {
            var general = PelsaTec.MySettings.CurrentSettings.GeneralSettings;
            // A null or empty stored key returns false before any decryption is tried.
            if (string.IsNullOrEmpty(general.register))
                return false;
            try
            {
                var email = PelsaTec.Interop.Helpers.CryptographyHelpers.Decrypt(general.registerEmail, "password").ToLower();
                return PelsaTec.Interop.Helpers.CryptographyHelpers.Decrypt(general.register, "password") == KeyGenerator.GenerateKey(email);
            }
            catch
            {
                // Any exception from decryption or key generation is treated as unregistered.
                return false;
            }
        }

        public static class KeyGenerator
        {
            private static string GetAllowedChars()
            {
                // The set is built from a fixed list of 31 code points; changing it changes every
                // generated key, so existing stored registrations would stop matching.
                return new string(new[] { 65, 66, 67, 68, 69, 70, 71, 72, 74, 75, 77, 78, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 50, 51, 52, 53, 54, 55, 56, 57 }.Select(c => (char)c).ToArray());
            }

            /// <summary>
            /// The output is deterministic: the same input always yields the same 16-character key.
            /// </summary>
            public static string GenerateKey(string input)
            {
                using (var sha256 = SHA256.Create())
                {
                    var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(input));

                    // Convert hash bytes to a fixed-length string
                    var key = new StringBuilder(16);
                    for (int i = 0; i < 16; i++)
                    {
                        byte b = hash[i];
                        // Only the first 16 of the 32 hash bytes are used, each taken modulo 31: a
                        // byte of 200 gives index 14.
                        char c = GetAllowedChars()[b % GetAllowedChars().Length];
                        key.Append(c);
                    }

                    return key.ToString();
                }
            }
        }

    }
}
