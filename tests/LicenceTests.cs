using System.Linq;
using Microsoft.Win32;
using NUnit.Framework;

namespace ELdirektUI.Tests
{
    [Apartment(System.Threading.ApartmentState.STA)]
    public class LicenceTests
    {
        [SetUp]
        public void Lay() { Host.NewLayout(); }

        [Test]
        public void AlgorithmRefusesWrongKeyAndShowsRegistration()
        {
            var licence = new BrandLicense();
            string serial = SNGenerator.LicenseGenerator.GetSerialKeyAlphaNumaric(SNGenerator.LicenseLength.SN16);
            string code = licence.CreateLicense("ELdirekt", "Anna", serial, "HD1", "MAC1");
            StringAssert.IsMatch("^([0-9A-F]{4}-){7}[0-9A-F]{4}$", code);
            Assert.AreNotEqual(code, licence.CreateLicense("ELdirekt", "Anna", serial, "HD2", "MAC1"));

            foreach (var name in new[] { "Registered", "UserName", "SerialKey" })
                RFunct.WriteValue(Registry.CurrentUser, GblVal.regPath, name, name == "Registered" ? "true" : name == "UserName" ? "Anna" : serial);
            var secure = new Secure { globalPath = GblVal.regPath };
            Assert.IsFalse(Host.Answering(() => secure.Algorithm(code.Replace('0', '1') + "X", GblVal.regPath)));
            StringAssert.StartsWith("Form1: ", Host.Dialogs.Single());
        }
    }
}
