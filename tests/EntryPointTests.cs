/*
 * Each test runs a VVSUIClass entry point through Host.Answering, after Host.NewLayout has given
 * it a fresh layout. It then checks the result in three places: the host session kept in
 * DLLWraper's store, the HKCU registry and the dialog texts in Host.Dialogs.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iutility;
using Microsoft.Win32;
using NUnit.Framework;

namespace ELdirektUI.Tests
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment to create forms and show dialogs, and these
    /// tests open the registration and message forms.
    /// </summary>
    [Apartment(System.Threading.ApartmentState.STA)]
    public class EntryPointTests
    {
        /// <summary>
        /// This runs before every test, so no test sees environment values, files or store rows
        /// left behind by another.
        /// </summary>
        [SetUp]
        public void Lay() { Host.NewLayout(); }

        private static string Env(string name)
        {
            // Invokesds_getenv leaves the buffer empty and returns -5001 for a missing name, so
            // Env gives "" for an unset variable and ignores the return code.
            var value = new StringBuilder();
            DLLWraper.Invokesds_getenv(name, value);
            return value.ToString();
        }

        [Test]
        public void SetDefaultSettingsPushesDefaultsAndMakesWorkingCopy()
        {
            Host.Answering(VVSUIClass.SetDefaultSettings);
            Assert.IsEmpty(Host.Dialogs);
            Assert.IsTrue(File.Exists(Host.InLayout("cproperties.config")));
            // SetDefaultSettings stores names in the host's form, so E_62000 from
            // properties.config is read back as E-62000.
            Assert.AreEqual("E-62000----", Env("E-62000"));
            // SYSTEM_620 has no "E_" in it, so SetEnviroments never reaches its SYSTEM_6
            // replacement and the name keeps its underscore.
            Assert.AreEqual("6201", Env("SYSTEM_620"));
            Assert.AreEqual("PUS3", Env("SysName6603"));
        }

        [Test]
        public void Command1PushesCustomSettingsIntoHost()
        {
            DLLWraper.Invokesds_setenv("ELCUSTOM", "custom");
            DLLWraper.Invokesds_setenv("ELTSCALEFACTOR", "5");
            Assert.AreEqual(0, Host.Answering(VVSUIClass.Command1));
            Assert.AreEqual("1", Env("ELTSCALEFACTOR"));
        }

        [Test]
        public void Command1OffersOpenWithProgramsForManual()
        {
            // This is a real HKCU key, so the finally block deletes the whole tree. Passing false
            // stops DeleteSubKeyTree from throwing when the key is already gone.
            const string openWith = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\OpenWithList";
            RFunct.WriteValue(Registry.CurrentUser, openWith, "a", "pdfviewer");
            RFunct.WriteValue(Registry.CurrentUser, openWith, "MRUList", "a");
            try
            {
                Host.Answering(VVSUIClass.Command1);
                Assert.AreEqual("frmOpenWith: Öppna med pdfviewer OK Avbryt", Host.Dialogs.Single());
            }
            finally { Registry.CurrentUser.DeleteSubKeyTree(openWith, false); }
        }

        [Test]
        public void Command2OffsetsPushesSystemsAndWritesBack()
        {
            Host.Answering(VVSUIClass.SetDefaultSettings);
            // With el_offsetnegate, the store gets an offset row built from EL_OFFSET; for 25 that
            // row is "-EL_OFFSET 25".
            DLLWraper.Invokesds_setenv("ELDLISPVARIABLE", "el_offsetnegate");
            DLLWraper.Invokesds_setenv("EL_OFFSET", "25");
            VVSUIClass.Command2();
            StringAssert.Contains("offset\t", File.ReadAllText(DLLWraper.StorePath));
            StringAssert.Contains("-EL_OFFSET 25", File.ReadAllText(DLLWraper.StorePath));

            DLLWraper.Invokesds_setenv("ELDLISPVARIABLE", "getelsystem");
            VVSUIClass.Command2();
            Assert.AreEqual("6431", Env("system|643"));

            DLLWraper.Invokesds_setenv("ELDLISPVARIABLE", "E-62000");
            DLLWraper.Invokesds_setenv("E-62000", "E-KRAFT");
            VVSUIClass.Command2();
            // SetValuesInXMLDoc turns the host name E-62000 back into E_62000, so the working copy
            // keeps the file's form.
            StringAssert.Contains("<SETENV ENV=\"E_62000\" VALUE=\"E-KRAFT\" />", File.ReadAllText(Host.InLayout("cproperties.config")));
        }

        /// <summary>
        /// The test runs once for each of the three files, each time with only that file deleted.
        /// </summary>
        [TestCase("ELdirekt.in")]
        [TestCase("ELdirekt.config")]
        [TestCase("ELdirektUI.dll.config")]
        public void RunUIReportsMissingFile(string name)
        {
            File.Delete(Host.InLayout(name));
            Host.Answering(VVSUIClass.RunUI);
            Assert.AreEqual(1, Host.Dialogs.Count);
            StringAssert.Contains(name + " fil är raderad.", Host.Dialogs[0]);
        }

        [Test]
        public void RunUIWithoutRegistrationRefusesAndShowsNoSettings()
        {
            Host.Answering(VVSUIClass.SetDefaultSettings);
            Host.Answering(() => VVSUIClass.RunUI(0, "ELdirekt", "Kraft 620"));
            Assert.AreEqual(1, Host.Dialogs.Count);
            StringAssert.StartsWith("frmYesNoRepair: ", Host.Dialogs[0]);
            // This polls up to 50 times at 100 ms, about five seconds, before it asserts that the
            // splash form has closed.
            for (int i = 0; i < 50 && !GblVal.slider.IsDisposed; i++) System.Threading.Thread.Sleep(100);
            Assert.IsTrue(GblVal.slider.IsDisposed, "splash closed");
            Assert.AreNotEqual("1", Env("el_validation_loaded"));
            StringAssert.EndsWith("U101", Env("el_validation_failed_reason"));
        }

        [Test]
        public void ValidateLicenseRefusesFreshLayout()
        {
            Host.Answering(VVSUIClass.SetDefaultSettings);
            Assert.AreEqual(1, Host.Answering(VVSUIClass.ValidateLicense));
            StringAssert.Contains("Error Code:", Host.Dialogs.Single());
        }

        [Test]
        public void RegisterProductCopiesLicenceDataAndRefusesWrongSerialKey()
        {
            Host.Answering(VVSUIClass.RegisterProduct);
            Assert.AreEqual("icad", RFunct.ReadValue(Registry.CurrentUser, GblVal.regPath, "CADProgram"));
            var form = Application.OpenForms.OfType<SecureApp.Form1Copy>().Single();
            try
            {
                // The key has the SN16 form (sixteen letters and digits in groups of four), so the
                // test covers a key that is well formed but wrong.
                form.txtSerialKey.Text = "ABCD-EFGH-1234-5678";
                Host.Answering(form.btnRegister.PerformClick);
                // After a refusal the form stays open, so the user can correct the key.
                Assert.IsFalse(form.IsDisposed);
                Assert.AreNotEqual("true", RFunct.ReadValue(Registry.CurrentUser, GblVal.regPath, "Registered"));
                Assert.AreEqual(1, Host.Dialogs.Count(d => d.StartsWith("MessageBoxForm")));
            }
            finally { form.Close(); }
        }

        [Test]
        public void RegisterProductStartMenuShowsRegistrationForm()
        {
            Host.Answering(VVSUIClass.RegisterProductStartMenu);
            StringAssert.StartsWith("Form1Copy: ", Host.Dialogs.Single());
            Assert.AreEqual("icad", RFunct.ReadValue(Registry.CurrentUser, GblVal.regPath, "CADProgram"));
            Assert.AreNotEqual("true", RFunct.ReadValue(Registry.CurrentUser, GblVal.regPath, "Registered"));
        }
    }
}
