/*
 * Tests of the add-in's settings code, each run in a fresh host layout with the default settings
 * already applied. The tests drive the readers (GetEnvBL, PropertiesBL), the writers (SetEnvBL,
 * SaveBL) and the control mapping (DataConverter). They then check the working copy
 * cproperties.config and the values read back from the host through DLLWraper. Calls that may open
 * a modal dialog run inside Host.Answering, and an empty Host.Dialogs afterwards shows that no
 * dialog appeared. One test changes the thread culture and GblVal.ParentModuleName and restores
 * both in a finally block.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iutility;
using NUnit.Framework;

namespace ELdirektUI.Tests
{
    /// <summary>
    /// Windows Forms controls need a single-threaded apartment, and the forms timer in
    /// Host.Answering ticks on this thread's message loop.
    /// </summary>
    [Apartment(System.Threading.ApartmentState.STA)]
    public class SettingsTests
    {
        [SetUp]
        public void Lay()
        {
            Host.NewLayout();
            // NewLayout clears Host.Dialogs before this call, so any dialog shown by
            // SetDefaultSettings stays recorded and would fail the later IsEmpty checks.
            Host.Answering(VVSUIClass.SetDefaultSettings);
        }

        /// <summary>
        /// Puts value and a bar in front of the existing VALUE of env's SETENV entry:
        /// VALUE="E-62000----" becomes VALUE="K|E-62000----". If the text has no such entry,
        /// Replace changes nothing.
        /// </summary>
        private static void SetInWorkingCopy(string env, string value)
        {
            var file = Host.InLayout("cproperties.config");
            File.WriteAllText(file, File.ReadAllText(file).Replace("ENV=\"" + env + "\" VALUE=\"", "ENV=\"" + env + "\" VALUE=\"" + value + "|"));
        }

        [Test]
        public void GetEnvValuesReadsWorkingCopyAndSetEnvWritesItBack()
        {
            SetInWorkingCopy("E_62000", "K");
            // The file key SysLT6203R is read back as SysLTR6203, and SetEnv writes it under the
            // file's spelling again.
            SetInWorkingCopy("SysLT6203R", "R");
            // This host LTSCALE is what GetEnvValues reports as ELTSCALEFACTOR "2.5".
            DLLWraper.Invokesds_SetVar("LTSCALE", 2.5);
            var file = Host.InLayout("cproperties.config");
            // An empty EKOPPLA value must read as false once the file is loaded and GetEnvValues
            // has run.
            File.WriteAllText(file, File.ReadAllText(file).Replace("ENV=\"EKOPPLA\" VALUE=\"false\"", "ENV=\"EKOPPLA\" VALUE=\"\""));
            iutility.Properties.Load(file);
            // With an empty configfilename the values come from the loaded working copy, as the K|
            // and R| prefixes in the results show.
            var env = new GetEnvBL { configfilename = string.Empty };
            env.GetEnvValues();
            Assert.IsFalse(iutility.Properties.EKOPPLAVALUE);
            Assert.AreEqual("K|E-62000----", env.data["E_62000"]);
            Assert.AreEqual("R|Dashed_4", env.data["SysLTR6203"]);
            Assert.AreEqual("2.5", env.data["ELTSCALEFACTOR"]);
            Assert.AreEqual("K|E-62000----", iutility.Properties.E_62000VALUE);
            var kraft3 = (DataMap)env.savedata["Kraft 6203"];
            Assert.AreEqual("R|Dashed_4", kraft3["SysLTR6203"]);
            Assert.AreEqual("Kraft3", kraft3["SysName6203"]);
            Assert.AreEqual(130, env.savedata.Count);

            var changes = new DataMap();
            changes["E_62000"] = "E-NY";
            changes["SysLTR6203"] = "Continuous";
            changes["EKOPPLA"] = "true";
            // A key the working copy does not hold is passed too; the test only requires that
            // SetEnv shows no dialog for it.
            changes["EGAMMAL"] = "från en äldre fil";
            Host.Answering(() => new SetEnvBL().SetEnv(changes));
            Assert.IsEmpty(Host.Dialogs);
            var saved = File.ReadAllText(file);
            StringAssert.Contains("<SETENV ENV=\"E_62000\" VALUE=\"E-NY\" />", saved);
            StringAssert.Contains("<SETENV ENV=\"SysLT6203R\" VALUE=\"Continuous\" />", saved);
            var host = new StringBuilder();
            // The host variable uses the dashed name E-62000, while the map key uses an
            // underscore.
            DLLWraper.Invokesds_getenv("E-62000", host);
            Assert.AreEqual("E-NY", host.ToString());
            Assert.IsTrue(iutility.Properties.EKOPPLAVALUE);
        }

        [Test]
        public void SetEnvAppliesTextHeightToHost()
        {
            DLLWraper.Invokesds_SetVar("LTSCALE", 2);
            var text = new DataMap();
            // With the host LTSCALE and ELTSCALEFACTOR both at 2, a height of 5,0 mm ends up as
            // TEXTSIZE 10 in the host, while the file stores EHDTEXT as 5.
            text["ETEXTHOJD"] = "Texthöjd 5,0 mm";
            text["ECOLTXT"] = "3";
            text["ETEXTSTYLE"] = "Standard";
            text["ESCALEFACTOR"] = "1";
            text["ELTSCALEFACTOR"] = "2";
            Host.Answering(() => new SetEnvBL().SetEnv(text));
            Assert.IsEmpty(Host.Dialogs);
            var size = new StringBuilder();
            DLLWraper.Invokesds_GetVar("TEXTSIZE", size);
            Assert.AreEqual(10.0, iutility.GblVal.ConvertToDouble(size.ToString()));
            var saved = File.ReadAllText(Host.InLayout("cproperties.config"));
            StringAssert.Contains("<SETENV ENV=\"EHDTEXT\" VALUE=\"5\" />", saved);
            StringAssert.Contains("<SETENV ENV=\"ECOLTXT\" VALUE=\"3\" />", saved);

            // acad gives LTSCALE in the current culture's format; the dialog's numbers use a dot.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Both values are shared statics, so they are saved here and restored in finally.
            var parent = iutility.GblVal.ParentModuleName;
            try
            {
                iutility.GblVal.ParentModuleName = "acad";
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("sv-SE");
                text["ETEXTHOJD"] = "Texthöjd 2,5 mm";
                // Under sv-SE the decimal separator is a comma, yet this dot form must still come
                // out as LTSCALE 2.5.
                text["ELTSCALEFACTOR"] = "2.5";
                Host.Answering(() => new SetEnvBL().SetEnv(text));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                iutility.GblVal.ParentModuleName = parent;
            }
            Assert.IsEmpty(Host.Dialogs);
            size.Clear();
            DLLWraper.Invokesds_GetVar("TEXTSIZE", size);
            Assert.AreEqual(5.0, iutility.GblVal.ConvertToDouble(size.ToString()));
            size.Clear();
            DLLWraper.Invokesds_GetVar("LTSCALE", size);
            Assert.AreEqual(2.5, iutility.GblVal.ConvertToDouble(size.ToString()));
        }

        [Test]
        public void EncryptedFileReplacesLongerFileAndWrongPasswordReleasesFiles()
        {
            string clear = Host.InLayout("klar.txt"), coded = Host.InLayout("krypterad.bin"), back = Host.InLayout("tillbaka.txt");
            File.WriteAllText(clear, "ELdirekt");
            // Both target files start longer than the result, so the checks show that each output
            // replaces its file instead of leaving a leftover tail.
            File.WriteAllText(coded, new string('x', 100));
            File.WriteAllText(back, new string('x', 100));
            EncDec.Encrypt(clear, coded, "lösen");
            EncDec.Decrypt(coded, back, "lösen");
            Assert.AreEqual("ELdirekt", File.ReadAllText(back));

            // A wrong password must throw CryptographicException.
            Assert.Throws<System.Security.Cryptography.CryptographicException>(() => EncDec.Decrypt(coded, back, "fel"));
            // These writes fail with an IOException if Decrypt still holds either file open after
            // the throw.
            File.WriteAllText(back, string.Empty);
            File.WriteAllText(coded, string.Empty);
        }

        [Test]
        public void SavedSettingsFileImportsWithSameValues()
        {
            iutility.Properties.Load(Host.InLayout("properties.config"));
            var dict = new DataMap();
            dict["E_66020"] = "E-PUS20";
            var file = Host.InLayout("Mina.config");
            SaveBL.SaveProperties(file, dict);
            var system = new DataMap();
            system["SysName6412"] = "Tele två";
            system["SysLTR6412"] = "Dashed_4x";
            // The system entries are appended to the same file after the general ones, and one
            // import must then read both.
            SaveBL.AppendProperties(file, system);

            StringAssert.Contains("<APPLICATION VALUE=\"ELdirekt\" />", File.ReadAllText(file));
            var env = new GetEnvBL { configfilename = file };
            Host.Answering(env.GetEnvValues);
            Assert.IsEmpty(Host.Dialogs);
            Assert.AreEqual("E-PUS20", env.data["E_66020"]);
            // Imported system values appear in savedata under the class and number key and also in
            // data (next line).
            Assert.AreEqual("Tele två", ((DataMap)env.savedata["Tele 6412"])["SysName6412"]);
            Assert.AreEqual("Dashed_4x", env.data["SysLTR6412"]);
            Assert.AreEqual("true", env.data["edialogruta"]);
        }

        [Test]
        public void DataConverterRoundTripsPanelControls()
        {
            var env = new GetEnvBL { configfilename = string.Empty };
            env.GetEnvValues();
            var pus = new PUS();
            // Controls are filled by matching their names to map keys, and CtlsToDataMap reads
            // them back into 15 keys.
            DataConverter.DataMapToCtls(env.data, pus.Controls[0].Controls);
            Assert.AreEqual("E-66053----", pus.Controls[0].Controls["E_66053"].Text);
            pus.Controls[0].Controls["E_66053"].Text = "E-UTJ";
            var back = DataConverter.CtlsToDataMap(pus.Controls[0].Controls);
            Assert.AreEqual(15, back.Keys.Length);
            Assert.AreEqual("E-UTJ", back["E_66053"]);
            // Filling the controls also records them in GblVal.ControlsCollection, with E_66053
            // tagged "layer"; SysName is not recorded.
            Assert.AreEqual("layer", iutility.GblVal.ControlsCollection["E_66053"].Tag);
            Assert.IsNull(iutility.GblVal.ControlsCollection["SysName"]);

            // Inside a system settings group the key gets the class number and the tab's text.
            var tab = new TabPage { Text = "4" };
            var settings = new UserControl { Name = "systemSettings4" };
            var group = new GroupBox();
            var name = new TextBox { Name = "SysName" };
            var check = new CheckBox { Name = "EKOPPLA" };
            group.Controls.AddRange(new Control[] { name, check });
            settings.Controls.Add(group);
            tab.Controls.Add(settings);
            // Both the current and previous class are set, because the key built below depends on
            // the class.
            iutility.GblVal.cklass = iutility.GblVal.pklass = "Belysning 631";
            DataConverter.DataMapToCtls((DataMap)env.savedata["Belysning 6314"], group.Controls);
            Assert.AreEqual("Belysning4", name.Text);
            name.Text = "Ljus";
            check.Checked = true;
            var map = DataConverter.CtlsToDataMap(group.Controls);
            Assert.AreEqual("Ljus", map["SysName6314"]);
            // A checked CheckBox is stored as the string "true".
            Assert.AreEqual("true", map["EKOPPLA6314"]);
        }

        [Test]
        public void DefaultsPassNumberCheckOfNumberFields()
        {
            var env = new GetEnvBL { configfilename = string.Empty };
            env.GetEnvValues();
            var maps = new[] { env.data }.Concat(env.savedata.Values.Cast<DataMap>());
            // Collects every SysLTW value from data and from each savedata map, plus three single
            // number fields from data.
            var numbers = maps.SelectMany(m => m.Keys.Where(k => k.StartsWith("SysLTW")).Select(k => (string)m[k]))
                .Concat(new[] { "ELTSCALEFACTOR", "ESCALEFACTOR", "ELENDNINGNUMMER" }.Select(k => (string)env.data[k])).ToList();
            Assert.AreEqual(276, numbers.Count);
            // Apart from sysltrei60c (compared lowercased and trimmed), no default value in data
            // may be empty.
            Assert.IsEmpty(env.data.Keys.Where(k => env.data[k] as string == string.Empty && k.ToLower().Trim() != "sysltrei60c"));
            // IsValidNumber may show a dialog when a value fails; running under Answering records
            // it, so the empty Dialogs check confirms that every value passed.
            Host.Answering(() => CollectionAssert.DoesNotContain(numbers.Select(v => frmMain.IsValidNumber("nummer", v)), false));
            Assert.IsEmpty(Host.Dialogs);
        }

        [Test]
        public void ResetAndIsoListsReadTheDefaults()
        {
            SetInWorkingCopy("E_64400", "X");
            var defaults = new PropertiesBL();
            defaults.LoadPropertyList();
            // LoadPropertyList ignores the working-copy edit and returns the plain default.
            Assert.AreEqual("E-64400----", defaults.data["E_64400"]);

            iutility.Properties.Load(Host.InLayout("cproperties.config"));
            defaults.LoadisoPropertyList();
            // LoadisoPropertyList returns the working-copy value loaded just before, with its X|
            // prefix.
            Assert.AreEqual("X|E-64400----", defaults.isodata["E_64400"]);
        }

        [Test]
        public void DialogResourcesLoad()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            Assert.IsInstanceOf<System.Drawing.Icon>(resources.GetObject("$this.Icon"));
            Assert.AreEqual(16, ELdirektUI.Properties.Resources.EL1.Width);
        }

        [Test]
        public void CustomTextKeepsEachComponentsLines()
        {
            GblVal.AplusText = new DataMap();
            GblVal.AplusText["Stege - 2D"] = "Name,Bred;Längd;Beskrivning";
            GblVal.AplusText["Rör"] = "Name;Radie,Längd;";
            var line = new DataMap();
            line["chkLine2"] = "false";
            // This sets chkLine2 off before the dialog is built, and the check at the end expects
            // it to stay off.
            new SetEnvBL().SetEnv(line);
            var text = new CustomText();
            // autocheck is true only while the first component loads, then it is switched back
            // off.
            text.autocheck = true;
            text.listcomponents.Text = "Stege - 2D";
            text.listcomponents_load();
            text.autocheck = false;
            Assert.AreEqual("Längd", text.txtLine2.Text);
            text.txtLine2.Text = "Längd,Höjd";
            text.listcomponents.Text = "Rör";
            Assert.AreEqual("Radie,Längd", text.txtLine2.Text);
            Assert.AreEqual("Name,Bred;Längd,Höjd;Beskrivning", GblVal.AplusText["Stege - 2D"]);
            Assert.IsFalse(text.chkLine2.Checked);
        }
    }
}
