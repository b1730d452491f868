/*
 * Generates random passwords from a character pool chosen by complexity, drawing from a
 * cryptographic random source. The characters the chosen level requires are placed first, the rest
 * is filled from the pool, and the whole string is reordered at the end so the required ones do
 * not sit at fixed positions.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PelsaTec.Helpers.Passwords
{
    internal class PasswordHelper
    {
        /// <summary>
        /// Small uses lowercase letters and digits; Medium adds uppercase; Large adds symbols with
        /// at least one guaranteed; Ultra uses the same pool with three guaranteed symbols.
        /// </summary>
        internal enum PasswordComplexity
        {
            Small,
            Medium,
            Large,
            Ultra
        }

        internal static string Generate(int length, PasswordComplexity complexity = PasswordComplexity.Large)
        {
            // Lengths below 4 are rejected before any characters are drawn.
            if (length < 4)
                throw new ArgumentException("Password length must be at least 4 characters.");

            string charPool;
            int minSymbols = 0;

            switch (complexity)
            {
                case PasswordComplexity.Small:
                    charPool = "abcdefghijklmnopqrstuvwxyz0123456789";
                    break;
                case PasswordComplexity.Medium:
                    charPool = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
                    break;
                case PasswordComplexity.Large:
                    charPool = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!@#$%^&*()-_=+[]{}<>?/";
                    minSymbols = 1;
                    break;
                case PasswordComplexity.Ultra:
                    charPool = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!@#$%^&*()-_=+[]{}<>?/";
                    minSymbols = 3;
                    break;
                default:
                    charPool = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!@#$%^&*()-_=+[]{}<>?/";
                    minSymbols = 1;
                    break;
            }

            var sb = new StringBuilder();
            using (var rng = RandomNumberGenerator.Create())
            {
                // Every level except Small gets one guaranteed uppercase letter and one digit.
                // Example: Large with length 12 appends one uppercase letter, one digit and one
                // symbol, then nine pool characters.
                if (complexity == PasswordComplexity.Medium || complexity == PasswordComplexity.Large || complexity == PasswordComplexity.Ultra)
                    sb.Append("ABCDEFGHIJKLMNOPQRSTUVWXYZ"[GetRandom(rng, 26)]);

                if (complexity != PasswordComplexity.Small)
                    sb.Append("0123456789"[GetRandom(rng, 10)]);

                if (minSymbols > 0)
                {
                    for (int i = 0; i < minSymbols; i++)
                        sb.Append("!@#$%^&*()-_=+[]{}<>?/"[GetRandom(rng, "!@#$%^&*()-_=+[]{}<>?/".Length)]);
                }

                // Filling stops once the length is reached; if the guaranteed characters already
                // reach or pass it, nothing is added.
                while (sb.Length < length)
                    sb.Append(charPool[GetRandom(rng, charPool.Length)]);
            }

            // Sorting by a fresh GUID for each character shuffles the order.
            return new string(sb.ToString().OrderBy(_ => Guid.NewGuid()).ToArray());
        }

        /// <summary>
        /// Reads four random bytes as an unsigned 32-bit integer and takes the remainder by
        /// maxExclusive, e.g. 1000 % 26 = 12 selects index 12; maxExclusive must be positive.
        /// </summary>
        private static int GetRandom(RandomNumberGenerator rng, int maxExclusive)
        {
            var bytes = new byte[4];
            rng.GetBytes(bytes);
            // Maps four random bytes into [0, maxExclusive).
            return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)maxExclusive);
        }
    }
}
