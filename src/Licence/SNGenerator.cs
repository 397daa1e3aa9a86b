/*
 * Serial keys: upper-case letters and digits in groups of four joined by '-'; the enum value is
 * the number of characters without the dashes.
 */
using System.Linq;
using System.Security.Cryptography;

namespace SNGenerator
{
    public enum LicenseLength
    {
        SN16 = 16
    }

    public static class LicenseGenerator
    {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        public static string GetSerialKeyAlphaNumaric(LicenseLength length)
        {
            var bytes = new byte[(int)length];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            var chars = bytes.Select(b => Alphabet[b % Alphabet.Length]).ToArray();
            return string.Join("-", Enumerable.Range(0, chars.Length / 4).Select(i => new string(chars, i * 4, 4)));
        }

        /// <summary>True when serial has the form GetSerialKeyAlphaNumaric gives for length.</summary>
        public static bool IsSerialKey(string serial, LicenseLength length)
        {
            var plain = (serial ?? string.Empty).Trim().ToUpper().Replace("-", string.Empty);
            return plain.Length == (int)length && plain.All(c => Alphabet.IndexOf(c) >= 0);
        }
    }
}
