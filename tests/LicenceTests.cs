using ELdirektUI;
using NUnit.Framework;

namespace ELdirektUI.Tests
{
    public class LicenceTests
    {
        [Test]
        public void EncDecRoundTripsAndWrongPasswordFails()
        {
            string cipher = EncDec.Encrypt("2026-12-25", "pw");
            Assert.AreNotEqual("2026-12-25", cipher);
            Assert.AreEqual("2026-12-25", EncDec.Decrypt(cipher, "pw"));
            try { Assert.AreNotEqual("2026-12-25", EncDec.Decrypt(cipher, "other")); } catch (System.Security.Cryptography.CryptographicException) { }
        }
    }
}
