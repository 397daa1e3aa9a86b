/*
 * Checks and records whether the add-in may run inside its host CAD program. It compares the
 * startup folder against a per-host list of required files and offers a repair dialog when any
 * file is missing. Each outcome is published to the host as environment variables. Trial and
 * subscription days come from a generated class library and from encrypted dates under a
 * current-user registry key, and each day check also rewrites the "Use" date. A separate routine
 * puts the installation folder at the front of each host profile's search paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ELdirektUI.SecureApp;
using ELdirektUI;
using WPFControlsEL;
using System.Reflection;
using System.Xml;
using System.Linq;
using System.Globalization;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace ELdirektUI
{
    public partial class VVSUIClass
    {
        /// <summary>
        /// Returns 1 as soon as the first required file is missing, and 0 when every file is
        /// present. IsRegistered only chooses the error code shown and recorded: U101 when
        /// unregistered, R101 when registered. The shared files2check list is rebuilt on every
        /// call, so earlier calls never leave extra entries behind.
        /// </summary>
        private static int CheckFilesInCADProgramPath(bool IsRegistered)
        {
            // Only the top level of the startup folder is listed; files in subfolders are never
            // found.
            DirectoryInfo d = new DirectoryInfo(Application.StartupPath);
            FileInfo[] Files = d.GetFiles();
            files2check = new List<string>() { "eiutility.dll", "WPFControlsEL.dll", "IxdeRoRegisterEL.exe",
                "Esent.Interop.dll", "log4net.dll", "Xbim.CobieExpress.dll", "Xbim.Common.dll",
                "Xbim.Geometry.Engine.Interop.dll","Xbim.Geometry.Engine201532.dll","Xbim.Geometry.Engine201564.dll",
                "Xbim.Ifc.dll", "Xbim.Ifc.Extensions.dll","Xbim.Ifc2x3.dll","Xbim.Ifc2x3.IO.dll","Xbim.Ifc4.dll","Xbim.IO.dll",
                "Xbim.Tessellator.dll","IxdeRoEL.install", "EllaNix.dll", "EllaNix.dll.config"
            };
            // Host-specific files are added on top of the common list; a "zwcad" host, or any
            // other module name, is checked against the common list only.
            if (GblVal.ParentModuleName.ToLower() == "icad")
            {
                files2check.Add("EManagedWrapper.dll");
                files2check.Add("IxdeRoELCsIrxMgd.dll");
                files2check.Add("Interop.IntelliCAD.dll");
            }
            else if (GblVal.ParentModuleName.ToLower() == "acad")
            {
                files2check.Add("IxdeRoELIFCarxMgd.dll");
            }
            else if (GblVal.ParentModuleName.ToLower() == "bcad")
            {
                files2check.Add("Interop.BricscadApp.dll");
                files2check.Add("Interop.BricscadDb.dll");
                files2check.Add("BEManagedWrapper.dll");
                files2check.Add("IxdeRoELCsBrxMgd.dll");
                files2check.Add("IxdeRoELIFCBrxMgd.dll");

            }
            foreach (string file in files2check)
            {
                // Names are compared with both sides lowercased, so "Log4Net.DLL" on disk matches
                // "log4net.dll" in the list.
                FileInfo fi = Files.Where<FileInfo>(f => f.Name.ToLower() == file.ToLower()).FirstOrDefault<FileInfo>();
                if (fi == null)
                {
                    if (!IsRegistered)
                    {
                        // The Swedish message tells the user to close the CAD program, start the
                        // tools application and choose option 3 to repair.
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(GblVal.productcaption + " Fil(er) saknas i mappen för installations / CAD Program.");
                        sb.AppendLine("");
                        sb.AppendLine("Åtgärder:");
                        sb.AppendLine("Stäng CAD Programmet");
                        sb.AppendLine("Starta " + GblVal.productcaption + " Verktyg.");
                        sb.AppendLine("Klicka på alternativ 3. Reparation! Applikationen kommer att återinstalleras i sin helhet.");
                        sb.AppendLine("Starta " + GblVal.productcaption);
                        sb.AppendLine("Om Felet kvarstår kontakta. Support@helpdesk.example");
                        sb.AppendLine("");
                        sb.AppendLine("Error Code: U101");

                        // The dialog's answer is not acted on here; after it closes, the failure
                        // is recorded with the host and the check stops.
                        frmYesNoRepair frm = new frmYesNoRepair(sb.ToString());
                        System.Windows.Forms.DialogResult dr = frm.ShowDialog();
                        setApplicationStatus("files missing U101");
                        return 1;
                    }
                    else if (IsRegistered)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(GblVal.productcaption + " Fil(er) saknas i mappen för installations / CAD Program.");
                        sb.AppendLine("");
                        sb.AppendLine("Åtgärder:");
                        sb.AppendLine("Stäng CAD Programmet");
                        sb.AppendLine("Starta " + GblVal.productcaption + " Verktyg.");
                        sb.AppendLine("Klicka på alternativ 3. Reparation! Applikationen kommer att återinstalleras i sin helhet.");
                        sb.AppendLine("Starta " + GblVal.productcaption);
                        sb.AppendLine("Om Felet kvarstår kontakta. Support@helpdesk.example");
                        sb.AppendLine("");
                        sb.AppendLine("Error Code: R101");

                        frmYesNoRepair frm = new frmYesNoRepair(sb.ToString());
                        System.Windows.Forms.DialogResult dr = frm.ShowDialog();
                        setApplicationStatus("files missing R101");
                        return 1;
                    }
                }


            }
            return 0;
        }

        /// <summary>
        /// Any reason containing "success" in any letter case sets el_validation_loaded to "1".
        /// Every other reason sets it to "0" and also stores the reason text in
        /// el_validation_failed_reason. The "acad" host is written through the acedSetEnv wrapper;
        /// "zwcad", "bcad" and "icad" go through the sds_setenv wrapper. An unrecognised module
        /// name writes nothing.
        /// </summary>
        public static void setApplicationStatus(string reason)
        {
            if (reason.ToLower().Contains("success"))
            {
                if (GblVal.ParentModuleName.ToLower().Equals("acad"))
                {
                    iutility.DLLWraper.InvokeacedSetEnv("el_validation_loaded", "1");
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                {
                    iutility.DLLWraper.Invokesds_setenv("el_validation_loaded", "1");
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("icad"))
                {
                    iutility.DLLWraper.Invokesds_setenv("el_validation_loaded", "1");
                }
            }
            else
            {

                if (GblVal.ParentModuleName.ToLower().Equals("acad"))
                {
                    iutility.DLLWraper.InvokeacedSetEnv("el_validation_loaded", "0");
                    iutility.DLLWraper.InvokeacedSetEnv("el_validation_failed_reason", reason);
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("zwcad") || GblVal.ParentModuleName.ToLower().Equals("bcad"))
                {
                    iutility.DLLWraper.Invokesds_setenv("el_validation_loaded", "0");
                    iutility.DLLWraper.Invokesds_setenv("el_validation_failed_reason", reason);
                }
                else if (GblVal.ParentModuleName.ToLower().Equals("icad"))
                {
                    iutility.DLLWraper.Invokesds_setenv("el_validation_loaded", "0");
                    iutility.DLLWraper.Invokesds_setenv("el_validation_failed_reason", reason);
                }
            }
        }

        /// <summary>
        /// Returns the first public field of the generated IxdeRo.IxdeRoCls, which
        /// GenerateTotalDays declares as TotalDays. It returns null when the library file does not
        /// exist, and "30" when any step throws, such as a missing class or a field that is not a
        /// string.
        /// </summary>
        public static string GetTotalDaysFromDll()
        {
            try
            {
                Assembly MyAssembly = GetAssembly();
                if (MyAssembly == null)
                    return null;
                string ValidateClassName = "IxdeRo.IxdeRoCls";
                // SingleOrDefault throws if more than one class name starts with the prefix; that
                // exception lands in the catch below.
                Type t = MyAssembly.GetTypes().AsEnumerable<Type>().Where<Type>(c => c.IsClass && c.FullName.ToLower().StartsWith(ValidateClassName.ToLower())).SingleOrDefault<Type>();
                Type type = t;

                FieldInfo[] flds = type.GetFields();
                object a = flds[0].GetValue(null);
                string s = a as string;
                return s;
            }
            catch (Exception ex)
            {
                GblVal.AppendLog(ex.Message + " " + ex.StackTrace);
                return "30";
            }
        }

        /// <summary>
        /// The library is loaded from a byte array rather than from its path, so GenerateTotalDays
        /// can later overwrite the file. Each call loads another copy into the current application
        /// domain. Returns null when the file is absent.
        /// </summary>
        private static Assembly GetAssembly()
        {
            AppDomainSetup ads = new AppDomainSetup();
            ads.ShadowCopyFiles = "true";
            AppDomain.CurrentDomain.SetShadowCopyFiles();
            AppDomain oAppDomain = AppDomain.CurrentDomain;
            string MyFilePath = iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + "Cls.dll";
            Assembly MyAssembly = Assembly.GetExecutingAssembly();
            if (System.IO.File.Exists(MyFilePath))
            {
                byte[] file = loadFile(MyFilePath);
                Assembly so = oAppDomain.Load(file, null);
                return so;
            }
            return null;
        }

        /// <summary>
        /// Reads the whole file into memory in one call. The int cast limits this to files under 2
        /// GB.
        /// </summary>
        public static byte[] loadFile(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open);
                        byte[] buffer = new byte[(int)fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
            fs.Close();
            fs = null;
            return buffer;
        }

        /// <summary>
        /// Writes the trial or subscription day count into source code and compiles it into the
        /// same "Cls.dll" that GetAssembly reads back. Field order matters: the readers take
        /// TotalDays as field 0 and Sd_Ids as field 1. Sd_Ids and Sd_Ids_Version are always emitted
        /// empty. The text is placed between quotes, so a value containing a quote breaks
        /// compilation and throws.
        /// </summary>
        public static void GenerateTotalDays(string totaldays)
        {
            string source = @"using System;" +
                        @"namespace IxdeRo" +
                        "{" +
                        "public static class IxdeRoCls" +
                        "{" +
                        @"     public static string TotalDays = """ + totaldays + @""";"+
                        @"     public static int[] Sd_Ids = new int[] { };" +
                        @"     public static string[] Sd_Ids_Version = new string[] { };" +
                        "}" +
                        "}";
            Microsoft.CSharp.CSharpCodeProvider c = new Microsoft.CSharp.CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerParameters cp = new System.CodeDom.Compiler.CompilerParameters();
            // Save the assembly as a physical file.
            cp.GenerateInMemory = false;

            // Generate a class library.
            cp.GenerateExecutable = false;

            // Specify the assembly file name to generate.
            cp.OutputAssembly = iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + "Cls.dll";

            // Compile the source code.
            System.CodeDom.Compiler.CompilerResults cr = c.CompileAssemblyFromSource(cp, source);

            // All compiler errors are collected into one exception message, with each line showing
            // the error number and text.
            if (cr.Errors.HasErrors)
            {
                System.Text.StringBuilder error = new System.Text.StringBuilder();
                foreach (System.CodeDom.Compiler.CompilerError err in cr.Errors)
                {
                    error.AppendLine(string.Format("Error ({0}): {1}", err.ErrorNumber, err.ErrorText));
                }
                throw new InvalidOperationException(error.ToString());
            }
        }

        /// <summary>
        /// Reads field 1 (Sd_Ids) of the generated class and turns each int into its decimal
        /// string. With the generated source this is always an empty array. It returns null when
        /// the library is missing, and an empty array after any exception.
        /// </summary>
        public static string[] GetSubscriptionsFromDll()
        {
            try
            {
                Assembly MyAssembly = GetAssembly();
                if (MyAssembly == null)
                    return null;

                string ValidateClassName = "IxdeRo.IxdeRoCls";
                Type t = MyAssembly.GetTypes().AsEnumerable<Type>().Where<Type>(c => c.IsClass && c.FullName.ToLower().StartsWith(ValidateClassName.ToLower())).SingleOrDefault<Type>();
                Type type = t;

                FieldInfo[] flds = type.GetFields();

                object a = flds[1].GetValue(null);
                int[] s = a as int[];
                string[] sTemp = s.Select<int, string>(v => v.ToString()).ToArray<string>();
                return sTemp;
            }
            catch (Exception ex)
            {
                GblVal.AppendLog(ex.Message + " " + ex.StackTrace);
                return new string[0];
            }
        }

        /// <summary>
        /// Shows the date-interrupt dialog. Only a Yes answer leads on to Form1, which gets the
        /// password and registry path. Returns true only when Form1 closes with OK.
        /// </summary>
        private static bool showJANE(string appPassword, string reg)
        {
            DialogResult dr = DialogResult.No;
            using (FrmDateInterrupt frm = new FrmDateInterrupt())
            {
                dr = frm.ShowDialog();
            }
            if (dr == DialogResult.Yes)
            {
                Form1 frm = new Form1(appPassword, reg);
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                    return true;
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Returns the text before the first '$' on the first line of the
        /// "&lt;eldirektfilename&gt;.in" file next to the application. For example, "C:\CAD\ $x"
        /// gives "C:\CAD\". An empty file returns an empty string, and a missing file throws
        /// FileNotFoundException to the caller.
        /// </summary>
        public static string GetCADInstalledPath()
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".in"))
            {
                string strValue;
                while ((strValue = sr.ReadLine()) != null)
                {
                    try
                    {
                        string path = strValue.Trim().Split(new char[] { '$' })[0];
                        return path;
                    }
                    catch (Exception Ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Error : " + Ex.Message, GblVal.productname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return String.Empty;
                    }
                }
            }
            return String.Empty;
        }


        /// <summary>
        /// Counts trial days left from the encrypted Install and Use dates under regpath, then
        /// stamps today as the new Use date. For example, with Install 01-03-2020, today 21-03-2020
        /// and TotalTrialDays "30": days is 20 and the result is "10". Days above 30 give
        /// "Expired". A Use date later than today, or an Install date later than today, gives
        /// "Error".
        /// </summary>
        private static string dayDifPutPresent(string regpath)
        {
            DateTime tod = DateTime.Now;
            string today = tod.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + today);
            // Today is formatted and parsed again so that its time of day is dropped; whole-day
            // differences then come out as exact integers.
            DateTime td = DateTime.ParseExact(today, "dd-MM-yyyy", CultureInfo.InvariantCulture);

            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(regpath);

            string Install = (string)key.GetValue("Install");
            GblVal.AppendLog("string Install = " + Install);
            DateTime id = DateTime.ParseExact(GblVal.Dycrypt(Install), "dd-MM-yyyy", CultureInfo.InvariantCulture);
            TimeSpan d = td.Subtract(id);
            Int32 days = (Int32)d.TotalDays;

            string Use = (string)key.GetValue("Use");
            GblVal.AppendLog("string Use = " + Use);
            DateTime ud = DateTime.ParseExact(GblVal.Dycrypt(Use), "dd-MM-yyyy", CultureInfo.InvariantCulture);
            TimeSpan u = td.Subtract(ud);
            Int32 usedays = (Int32)u.TotalDays;

            // Today is written even when the result is "Error", so a second call on the same day
            // sees usedays 0.
            key.SetValue("Use", GblVal.Encrypt(today));
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(today);// set in singleton also
            Use = (string)key.GetValue("Use");
            GblVal.AppendLog("after save use value in registry = " + Use + ", value in sysfile = " + GblVal.IxdeRoReg.Use);

            // An empty trial length in the singleton is set to "30" there, so later readers see
            // the same default.
            if (GblVal.IxdeRoReg.TotalTrialDays == null || GblVal.IxdeRoReg.TotalTrialDays == String.Empty)
            {
                GblVal.IxdeRoReg.TotalTrialDays = "30";
            }
            Int32 td1 = Convert.ToInt32(GblVal.IxdeRoReg.TotalTrialDays);

            if (usedays >= 0)
            {
                if (days < 0)
                    return "Error";
                else if (days >= 0 && days <= td1)
                    return Convert.ToString(td1 - days);
                else
                    return "Expired";
            }
            else
                return "Error";
        }

        /// <summary>
        /// Reads the "exported" entry from the &lt;add key= value=&gt; elements of the registration
        /// configuration, lowercased. Key matching ignores case, and the entry must exist.
        /// </summary>
        private static string getEnvIsExported()
        {
            XmlNodeList nodeList = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode node = nodeList.Cast<XmlNode>().Where<XmlNode>(n => n.Attributes["key"].Value.ToLower() == "exported").FirstOrDefault<XmlNode>();
            return node.Attributes["value"].Value.ToLower();
        }

        /// <summary>
        /// Same lookup as getEnvIsExported, for the "password" key; the value comes back
        /// lowercased.
        /// </summary>
        private static string getEnvPassword()
        {
            XmlNodeList nodeList = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode node = nodeList.Cast<XmlNode>().Where<XmlNode>(n => n.Attributes["key"].Value.ToLower() == "password").FirstOrDefault<XmlNode>();
            return node.Attributes["value"].Value.ToLower();
        }

        /// <summary>
        /// Prefers the Use value held by the singleton. When there is no singleton, it reads Use
        /// from the current-user subkey abc, which CreateSubKey creates if absent. If the registry
        /// has no value either, it falls back to the configuration's "use" entry, lowercased.
        /// </summary>
        private static string getEnvUse(string abc)
        {
            if (GblVal.IxdeRoReg == null)
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.CreateSubKey(abc);
                object valobj = key.GetValue("Use");
                if (valobj == null)
                {
                    XmlNodeList nodeList = GblVal.RegConfiguration.GetElementsByTagName("add");
                    XmlNode node = nodeList.Cast<XmlNode>().Where<XmlNode>(n => n.Attributes["key"].Value.ToLower() == "use").FirstOrDefault<XmlNode>();
                    return node.Attributes["value"].Value.ToLower();
                }
                else
                {
                    return (string)valobj;
                }
            }
            else
            {
                return GblVal.IxdeRoReg.Use;
            }
        }

        /// <summary>
        /// Same fallback order as getEnvUse (singleton, registry, configuration) for the Install
        /// value.
        /// </summary>
        private static string getEnvInstall(string abc)
        {
            if (GblVal.IxdeRoReg == null)
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.CreateSubKey(abc);
                object valobj = key.GetValue("Install");
                if (valobj == null)
                {
                    XmlNodeList nodeList = GblVal.RegConfiguration.GetElementsByTagName("add");
                    XmlNode node = nodeList.Cast<XmlNode>().Where<XmlNode>(n => n.Attributes["key"].Value.ToLower() == "install").FirstOrDefault<XmlNode>();
                    return node.Attributes["value"].Value.ToLower();
                }
                else
                    return (string)valobj;
            }
            else
            {
                return GblVal.IxdeRoReg.Install;
            }
        }

        /// <summary>
        /// True only when the configuration's "registered" value equals "true" in any letter case.
        /// </summary>
        private static bool getEnvRegistered(string regpath)
        {
            XmlNodeList nodeList = GblVal.RegConfiguration.GetElementsByTagName("add");
            XmlNode node = nodeList.Cast<XmlNode>().Where<XmlNode>(n => n.Attributes["key"].Value.ToLower() == "registered").FirstOrDefault<XmlNode>();
            return node.Attributes["value"].Value.ToLower() == "true" ? true : false;
        }

        private static RegistryKey Form1_Load()
        {
            return null;
        }

        /// <summary>
        /// For every profile under keyName\Profiles in the current-user hive, puts the application
        /// folder first in the host's search paths. Entries containing the product caption are
        /// dropped so repeated runs do not stack duplicates. For example, with caption "Prod",
        /// "C:\a;C:\Prod\x" becomes AppPath + ";C:\a". Each value is rewritten on its own, and a
        /// failure on one value is ignored.
        /// </summary>
        static void AddSearchPathInCurrentUser(string keyName)
        {
            string[] profiles = RFunct.ReadSubKeys(Registry.CurrentUser, keyName + "\\Profiles");
            if (profiles == null) return;
            string vl;
            string temp;

            foreach (string profile in profiles)
            {
                temp = keyName + "\\Profiles\\" + profile + "\\General";
                // Keys containing "progecad" keep their paths under Config, in five separate
                // values; all other hosts use the single ACAD value under General.
                if (keyName.ToLower().Contains("progecad"))
                {
                    temp = keyName + "\\Profiles\\" + profile + "\\Config";
                    string[] subkeys = { "Blocks", "Menu", "SRCHPATH", "BLOCKSPATH", "MENUPATH" };
                    foreach (string key in subkeys)
                    {
                        vl = key;
                        try
                        {
                            vl = RFunct.ReadValue(Registry.CurrentUser, temp, key);
                            string[] splt = vl.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            string data = "";
                            foreach (string v in splt)
                            {
                                if (!(v.ToUpper().Contains(GblVal.productcaption.ToUpper())))
                                {
                                    data += ";" + v;
                                }
                            }
                            // The leading separator only remains when AppPath is empty, which is
                            // the case the next check strips.
                            data = iutility.GblVal.AppPath + data;
                            if (data.StartsWith(";"))
                                data = data.Substring(1);
                            RFunct.WriteValue(Registry.CurrentUser, temp, key, data);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    vl = "ACAD";
                    try
                    {
                        vl = RFunct.ReadValue(Registry.CurrentUser, temp, vl);
                        string[] splt = vl.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        string data = "";
                        string vl1 = "";
                        foreach (string v in splt)
                        {
                            vl1 = v;
                            if (vl1.Contains("appdata"))
                            {
                                vl1 = "%USERPROFILE%" + vl1.Substring(vl1.IndexOf("\\appdata\\"));
                            }
                            if (!(vl1.ToUpper().Contains(GblVal.productcaption.ToUpper())))
                            {
                                data += ";" + vl1;
                            }
                        }
                        data = iutility.GblVal.AppPath + data;
                        if (data.StartsWith(";"))
                            data = data.Substring(1);
                        RFunct.WriteValue(Registry.CurrentUser, temp, "ACAD", data);
                    }
                    catch
                    {
                    }
                    // Only keys containing "r19.1" also get the application folder added to
                    // TRUSTEDPATHS under Variables. The value is created when it does not exist
                    // yet.
                    if (keyName.ToLower().Contains("r19.1"))
                    {
                        temp = keyName + "\\Profiles\\" + profile + "\\Variables";
                        try
                        {
                            vl = RFunct.ReadValue(Registry.CurrentUser, temp, "TRUSTEDPATHS");
                            if (vl == null)
                            {
                                RFunct.WriteValue(Registry.CurrentUser, temp, "TRUSTEDPATHS", iutility.GblVal.AppPath);
                            }
                            else
                            {
                                string[] splt = vl.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                string data = "";
                                string vl1 = "";
                                foreach (string v in splt)
                                {
                                    vl1 = v;
                                    if (vl1.Contains("appdata"))
                                    {
                                        vl1 = "%USERPROFILE%" + vl1.Substring(vl1.IndexOf("\\appdata\\"));
                                    }
                                    if (!(vl1.ToUpper().Contains(GblVal.productcaption.ToUpper())))
                                    {
                                        data += ";" + vl1;
                                    }
                                }
                                data = iutility.GblVal.AppPath + data;
                                if (data.StartsWith(";"))
                                    data = data.Substring(1);
                                RFunct.WriteValue(Registry.CurrentUser, temp, "TRUSTEDPATHS", data);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether the license should be checked online now, and returns true when it
        /// should. A missing LicenseCheckedDate, a days result of "Error", or a due interval all
        /// stamp today and return true. The interval is 10 days while days remain, and 1 day once
        /// the count has gone negative. For example, with a check 10 days ago and "12" days left,
        /// the result is true. With "45" days left, the 30-day limit makes it false.
        /// </summary>
        public static bool CheckLicense10Days()
        {
            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(abc);

            object dm = key.GetValue("LicenseCheckedDate");
            if (dm != null)
            {
                string d = (string)key.GetValue("LicenseCheckedDate");// "7-Apr-18";
                // The stored date uses the current culture's month abbreviations, so reading it
                // under a different culture can throw.
                DateTime tod = DateTime.ParseExact(d, "dd-MMM-yyyy", CultureInfo.CurrentCulture);
                DateTime currDate = DateTime.ParseExact(DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", CultureInfo.CurrentCulture);
                TimeSpan t = currDate.Subtract(tod);
                Int32 days = (Int32)t.TotalDays;
                // dayDifPutPresent also rewrites the Use date, so every call here moves Use to
                // today.
                string rd = dayDifPutPresent();

                if (rd.ToLower() == "error")
                {
                    key.SetValue("LicenseCheckedDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                    return true;
                }
                else
                {
                    Int32 LICENSE_TOB_CHECKED = 10; //default
                    if (Convert.ToInt32(rd) >= 0)
                    {
                        LICENSE_TOB_CHECKED = 10;
                    }
                    else
                    {
                        LICENSE_TOB_CHECKED = 1;
                    }
                    if ((days >= LICENSE_TOB_CHECKED) && (Convert.ToInt32(rd) < 30))// check the license periodically
                    {
                        key.SetValue("LicenseCheckedDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else//check license first time after installation
            {
                key.SetValue("LicenseCheckedDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                return true;
            }
        }

        /// <summary>
        /// Works like the private overload, but counts from the encrypted RegisteredDate and uses
        /// TotalDays as the subscription length, both read from registry key abc when the singleton
        /// lacks them. Past the end it returns a negative count instead of "Expired": TotalDays
        /// "365" and 370 days gives "-5". CheckLicense10Days relies on this negative number.
        /// </summary>
        public static string dayDifPutPresent()
        {
            DateTime tod = DateTime.Now;
            string today = tod.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + today);
            DateTime td = DateTime.ParseExact(today, "dd-MM-yyyy", CultureInfo.InvariantCulture);

            RegistryKey key = Registry.CurrentUser;
            key = key.CreateSubKey(abc);
            // A value read from the registry is kept in the singleton, so later calls skip the
            // registry read.
            if (GblVal.IxdeRoReg.RegisteredDate == null || GblVal.IxdeRoReg.RegisteredDate == String.Empty)
            {
                GblVal.IxdeRoReg.RegisteredDate = (string)key.GetValue("RegisteredDate");

            }
            string Install = GblVal.IxdeRoReg.RegisteredDate;
            GblVal.AppendLog("string Install = " + Install);
            DateTime id = DateTime.ParseExact(GblVal.Dycrypt(Install), "dd-MM-yyyy", CultureInfo.InvariantCulture);
            TimeSpan d = td.Subtract(id);
            Int32 days = (Int32)d.TotalDays;

            string Use = (string)key.GetValue("Use");
            GblVal.AppendLog("string Use = " + Use);
            DateTime ud = DateTime.ParseExact(GblVal.Dycrypt(Use), "dd-MM-yyyy", CultureInfo.InvariantCulture);
            TimeSpan u = td.Subtract(ud);
            Int32 usedays = (Int32)u.TotalDays;

            key.SetValue("Use", GblVal.Encrypt(today));
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(today);// set in singleton also
            Use = (string)key.GetValue("Use");
            GblVal.AppendLog("after save use value in registry = " + Use + ", value in sysfile = " + GblVal.IxdeRoReg.Use);
            // The same caching applies to TotalDays. An empty value in both places makes
            // Convert.ToInt32 throw.
            if (GblVal.IxdeRoReg.TotalDays == null || GblVal.IxdeRoReg.TotalDays == String.Empty)
            {
                GblVal.IxdeRoReg.TotalDays = (string)key.GetValue("TotalDays");
               
            }
            Int32 td1 = Convert.ToInt32(GblVal.IxdeRoReg.TotalDays);

            if (usedays >= 0)
            {
                if (days < 0)
                    return "Error";
                else if (days >= 0 && days <= td1)
                    return Convert.ToString(td1 - days);
                else//changed by subscription days
                {
                    return Convert.ToString(td1 - days);
                }
            }
            else
                return "Error";
        }

        
    }
}
