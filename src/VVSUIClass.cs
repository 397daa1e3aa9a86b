/*
 * Entry points called from the CAD host that load the add-in's assembly configuration into shared
 * GblVal state and then act on the host environment, a few XML config files and the registry. Each
 * public entry point reopens the configuration itself, so none of them depends on another having
 * run first. Command1 goes through ShowPDFfile, which either pushes the variables from
 * ELCustomSettings.config into the host environment or opens the manual PDF. Command2 reads
 * ELDLISPVARIABLE to choose between curve offsetting, pushing cproperties.config values into the
 * environment, or writing one environment value back into that file. RegisterProduct and
 * RegisterProductStartMenu check that the required files exist, copy licence data into HKCU, then
 * show the registration form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
namespace ELdirektUI
{
    public partial class VVSUIClass
    {
        /// <summary>
        /// Always returns 0 when ShowPDFfile completes; any exception from ShowPDFfile is not
        /// caught here and goes back to the caller.
        /// </summary>
        public static int Command1()
        {
            ShowPDFfile();
            return 0;
        }

        /// <summary>
        /// Stops early, applying nothing, when the UI config file is missing from
        /// Application.StartupPath, which is the host process's folder rather than this assembly's
        /// folder. In that case it shows a modal alert naming the missing file.
        /// </summary>
        private static void SetCustomSetings()
        {
            FileInfo inf = new FileInfo(Assembly.GetExecutingAssembly().Location);
            FileInfo finfui = new FileInfo(Application.StartupPath + @"\" + GblVal.eldirektfilename + "UI.dll.config");
            if (!finfui.Exists)
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(finfui.FullName + " fil är raderad.");
                frm.ShowDialog();
                return;
            }
            // OpenExeConfiguration with the assembly path opens the config file beside the
            // assembly. The ParentModuleName and configPath keys must be present, because a
            // missing key makes the indexer return null and the .Value read throws.
            GblVal.LocalConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(inf.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            xdoc.Load(iutility.GblVal.AppPath + @"\ELCustomSettings.config");

            // Every VARIABLE element must carry both NAME and VALUE attributes.
            System.Xml.XmlNodeList xnlist = xdoc.GetElementsByTagName("VARIABLE");
            foreach (System.Xml.XmlNode xn in xnlist)
            {
                string key = xn.Attributes["NAME"].InnerXml;
                string value = xn.Attributes["VALUE"].InnerXml;
                // The module name is compared in lower case, so "ICAD" and "icad" behave the same.
                // Both "icad" and "bcad" use the sds setter. Any other module name reads every
                // variable but sets none of them.
                if (GblVal.ParentModuleName.ToLower() == "icad" || GblVal.ParentModuleName.ToLower() == "bcad")
                {
                    iutility.DLLWraper.Invokesds_setenv(key, value);
                }
                else if (GblVal.ParentModuleName.ToLower() == "acad")
                {
                    iutility.DLLWraper.InvokeacedSetEnv(key, value);
                }
            }
        }

        public static int Command2()
        {
            try
            {
                // The dispatch value is always read with the sds getter, whatever module the
                // configuration names.
                StringBuilder sbELDLISPVARIABLE = new StringBuilder();
                iutility.DLLWraper.Invokesds_getenv("ELDLISPVARIABLE", sbELDLISPVARIABLE);
                // Comparisons are made in lower case, so "EL_OFFSET" also triggers the offset.
                if (sbELDLISPVARIABLE.ToString().ToLower() == "el_offset")
                {
                    iutility.DLLWraper.OffsetCurve();
                    return 0;
                }
                else if (sbELDLISPVARIABLE.ToString().ToLower() == "el_offsetnegate")
                {
                    iutility.DLLWraper.OffsetCurveNegate();
                    return 0;
                }
                else if (sbELDLISPVARIABLE.ToString().ToLower() == "getelsystem")
                {
                    FileInfo finf = new FileInfo(Assembly.GetExecutingAssembly().Location);
                    GblVal.LocalConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(finf.FullName);
                    GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                    iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                    FileInfo fconfigFile = new FileInfo(iutility.GblVal.AppPath + @"\cproperties.config");
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(fconfigFile.FullName);
                    System.Xml.XmlNode configNode = doc.GetElementsByTagName("configuration")[0];
                    // A fixed set of keys, each matched against the ENV attribute of the
                    // configuration element's children, ignoring case.
                    string[] datakeys = { "system_620", "system_631", "system_632", "system_633", "system_634", "system_641", "system_643", "system_644", "system_646", "system_681", "system_682" };
                    foreach (string datakey in datakeys)
                    {
                        // SingleOrDefault throws when two children share the same ENV value and
                        // returns null when there is none. Any exception raised in this loop goes
                        // to the catch below, which logs it and ends the loop.
                        System.Xml.XmlNode cc = configNode.ChildNodes.Cast<System.Xml.XmlNode>().Where(n => n.Attributes != null).ToList().Where(n => n.Attributes["ENV"] != null && n.Attributes["ENV"].Value.ToLower() == datakey.ToLower()).SingleOrDefault();
                        if (GblVal.ParentModuleName.ToLower().Equals("icad"))
                        {
                            // The underscore in the key becomes a pipe in the environment name, so
                            // "system_620" is set as "system|620". Only the "icad" module receives
                            // values. For any other module the file is read and nothing is set.
                            iutility.DLLWraper.Invokesds_setenv(datakey.Replace("_", "|"), cc.Attributes["VALUE"].Value);
                        }
                    }
                }
                else
                {
                    // In this branch ELDLISPVARIABLE holds the name of another environment
                    // variable. That variable's value is read and stored in cproperties.config.
                    StringBuilder sb = new StringBuilder();
                    iutility.DLLWraper.Invokesds_getenv(sbELDLISPVARIABLE.ToString().Trim(), sb);
                    {
                        FileInfo finf = new FileInfo(Assembly.GetExecutingAssembly().Location);
                        GblVal.LocalConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(finf.FullName);
                        GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                        iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
                        FileInfo fconfigFile = new FileInfo(iutility.GblVal.AppPath + @"\cproperties.config");
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        doc.Load(fconfigFile.FullName);
                        System.Xml.XmlNode configNode = doc.GetElementsByTagName("configuration")[0];
                        string datakey = sbELDLISPVARIABLE.ToString().Trim();
                        // Maps the environment name to the file's key format. For example,
                        // "SYSTEM|620" becomes "SYSTEM_620", which then matches ENV "system_620"
                        // because the lookup ignores case. Replace is case-sensitive, so a
                        // lower-case "system|620" is left unconverted.
                        datakey = datakey.Replace("E-", "E_").Replace("SYSTEM|6", "SYSTEM_6");
                        System.Xml.XmlNode cc = configNode.ChildNodes.Cast<System.Xml.XmlNode>().Where(n => n.Attributes != null).ToList().Where(n => n.Attributes["ENV"] != null && n.Attributes["ENV"].Value.ToLower() == datakey.ToLower()).SingleOrDefault();
                        // The value is trimmed and the whole file is saved in place, so the file
                        // is rewritten every time this branch runs.
                        cc.Attributes["VALUE"].Value = sb.ToString().Trim();
                        doc.Save(fconfigFile.FullName);
                    }
                }
            }
            catch (Exception e)
            {
                GblVal.AppendLog(e.Message + " " + e.StackTrace);
            }
            return 0;
        }

        /// <summary>
        /// Along with the usual settings, copies acadexe and ParentModuleName into iutility.GblVal
        /// so that library sees the same values. Unlike SetCustomSetings, this method does not
        /// first check that the UI config file exists.
        /// </summary>
        public static void ShowPDFfile()
        {
            FileInfo inf = new FileInfo(Assembly.GetExecutingAssembly().Location);
            GblVal.LocalConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(inf.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;
            StringBuilder sb = new StringBuilder();
            // When the module name is none of "acad", "bcad" or "icad", sb stays empty and control
            // falls through to opening the manual.
            if (GblVal.ParentModuleName.ToLower().Equals("acad"))
            {
                iutility.DLLWraper.InvokeacedGetEnv("ELCUSTOM", sb);
            }
            else if (GblVal.ParentModuleName.ToLower().Equals("bcad") || GblVal.ParentModuleName.ToLower().Equals("icad"))
            {
                iutility.DLLWraper.Invokesds_getenv("ELCUSTOM", sb);
            }
            // The comparison is exact and case-sensitive, so an ELCUSTOM value of "Custom" opens
            // the manual instead of applying the settings.
            if (sb.ToString() == "custom")
            {
                SetCustomSetings();
            }
            else
            {
                string pdfFilepath = iutility.GblVal.AppPath + "\\IxdeRo_EL_Manual.pdf";
                OpenManual(pdfFilepath);
            }
        }

        /// <summary>
        /// When .pdf has an associated application, the file is opened directly. Otherwise the user
        /// picks from the programs in the HKCU OpenWithList, and nothing happens if that list is
        /// empty. Any exception, including a missing OpenWithList key, is shown in a message box
        /// rather than thrown.
        /// </summary>
        static void OpenManual(string pdfpath)
        {
            try
            {
                string assocpdf = VVSUIClass.FileAssoc.GetApplicationName(".pdf");
                if (assocpdf != null)
                {
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    // Passing a document path as FileName works because the .NET Framework Process
                    // class uses the shell by default, and the shell opens the file with its
                    // associated program.
                    proc.StartInfo.FileName = pdfpath;
                    proc.Start();
                }
                else
                {
                    string sub_key = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\OpenWithList";
                    var RegConstraint = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sub_key);
                    var RegValues = RegConstraint.GetValueNames();
                    List<string> vars = new List<String>();
                    foreach (var RegValue in RegValues)
                    {
                        // MRUList holds the order of the list entries rather than a program name,
                        // so it is left out of the choices.
                        if (RegValue.ToLower() != "mrulist")
                        {
                            vars.Add(RegConstraint.GetValue(RegValue).ToString());
                        }
                    }
                    if (vars.Count != 0)
                    {
                        using (IxdeRoBRANDManual.frmOpenWith cc = new IxdeRoBRANDManual.frmOpenWith())
                        {
                            cc.programs = vars.ToArray();
                            if (cc.ShowDialog() == DialogResult.OK)
                            {
                                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                                proc.StartInfo.FileName = cc.programlist.Text;
                                // The path is wrapped in quotes so that a path containing spaces
                                // reaches the chosen program as a single argument.
                                proc.StartInfo.Arguments = "\"" + pdfpath + "\"";
                                proc.Start();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + " " + e.StackTrace);
            }
        }
        /// <summary>
        /// Scans the uninstall entries under HKLM for a DisplayName that contains one of the listed
        /// substrings, ignoring case. Entries without a DisplayName make GetValue return null, and
        /// the resulting exception is swallowed so the scan simply moves on to the next entry.
        /// </summary>
        public static bool IsAdobeInstalled()
        {
            string uninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            bool boolresult = false;
            using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(uninstallKey))
            {
                foreach (string sk in rk.GetSubKeyNames())
                {
                    using (Microsoft.Win32.RegistryKey key = rk.OpenSubKey(sk))
                    {
                        try
                        {
                            if (key.GetValue("DisplayName").ToString().ToLower().Contains("adobe reader") || key.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat reader") || key.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat"))
                            {
                                boolresult = true;
                                // The break leaves only the foreach, and the using blocks still
                                // dispose their keys.
                                break;
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            // On a 64-bit system, when nothing has been found yet, the same scan is repeated over
            // the Wow6432Node view, where 32-bit programs are listed.
            if (!boolresult)
            {
                if (GblVal.Is64BitOperatingSystem)
                {
                    uninstallKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(uninstallKey))
                    {
                        foreach (string sk in rk.GetSubKeyNames())
                        {
                            using (Microsoft.Win32.RegistryKey key = rk.OpenSubKey(sk))
                            {
                                try
                                {
                                    if (key.GetValue("DisplayName").ToString().ToLower().Contains("adobe reader") || key.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat reader") || key.GetValue("DisplayName").ToString().ToLower().Contains("adobe acrobat"))
                                    {
                                        boolresult = true;
                                        break;
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                }
            }
            return boolresult;
        }

        /// <summary>
        /// Runs the action and passes any exception it throws to the handler, so the caller never
        /// sees that exception.
        /// </summary>
        private static void SafeExecute(Action test, Action<Exception> handler)
        {
            try
            {
                test();
            }
            catch (Exception e)
            {
                handler(e);
            }
        }

        /// <summary>
        /// An exception handler in the form SafeExecute expects; it shows the message and stack
        /// trace.
        /// </summary>
        private static void Handler(Exception exception)
        {
            MessageBox.Show(exception.Message + " " + exception.StackTrace);
        }

        /// <summary>
        /// Checks the required files in a fixed order: the UI config in the startup folder, then
        /// the .in, .config and UI config files under the config path, then the .sys file. It stops
        /// at the first missing file with an alert. It then copies licence data into HKCU and shows
        /// the registration form only when the .sys file deserialises.
        /// </summary>
        public static void RegisterProduct()
        {
            #region Chk Config
            FileInfo inf = new FileInfo(Assembly.GetExecutingAssembly().Location);
            FileInfo finfui = new FileInfo(Application.StartupPath + @"\" + GblVal.eldirektfilename + "UI.dll.config");
            if (!finfui.Exists)
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(finfui.FullName + " fil är raderad.");
                frm.ShowDialog();
                return;
            }
            GblVal.LocalConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(inf.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            // The Secure instance is needed only for the password passed to the form below.
            Secure se = new Secure();
            string registryFile = iutility.GblVal.AppPath + @"\" + GblVal.eldirektfilename + ".sys";
            FileInfo finfinfo = new FileInfo(iutility.GblVal.AppPath + @"\" + GblVal.eldirektfilename + ".in");
            if (!finfinfo.Exists)
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(finfinfo.FullName + " fil är raderad.");
                frm.ShowDialog();
                return;
            }

            finfinfo = new FileInfo(iutility.GblVal.AppPath + @"\" + GblVal.eldirektfilename + ".config");
            if (!finfinfo.Exists)
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(finfinfo.FullName + " fil är raderad.");
                frm.ShowDialog();
                return;
            }

            finfinfo = new FileInfo(iutility.GblVal.AppPath + @"\" + GblVal.eldirektfilename + "UI.dll.config");
            if (!finfinfo.Exists)
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(finfinfo.FullName + " fil är raderad.");
                frm.ShowDialog();
                return;
            }

            if (!File.Exists(registryFile))
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(registryFile + " fil är raderad.");
                frm.ShowDialog();
                return;
            }
            #endregion
            FileInfo psluninstFinfo = new FileInfo(registryFile);
            // CopyRegFromHKUser builds the .sys path again from this file's directory, which gives
            // the same path as registryFile. It also assigns GblVal.IxdeRoReg, and the next line
            // reads it again.
            CopyRegFromHKUser(psluninstFinfo);
            GblVal.IxdeRoReg = GblVal.DeserialiseObject<IxdeRoRegistry>(registryFile);
            if (GblVal.IxdeRoReg != null)
            {
                SecureApp.Form1Copy frm = new SecureApp.Form1Copy(se.GetPassword(GblVal.regPath), GblVal.regPath);
                // The form is shown only if it was not already disposed when its construction
                // finished.
                if (!frm.IsDisposed)
                {
                    // Show is modeless, so this method returns straight away, whereas
                    // RegisterProductStartMenu waits on ShowDialog.
                    frm.Show();
                }
            }
            return;
        }

        /// <summary>
        /// When the .sys file deserialises, writes its thirteen fields under HKCU, turning null
        /// fields into empty strings so every value name always exists. When it does not
        /// deserialise, falls back to copying the values from the logged-on user's own registry
        /// hive.
        /// </summary>
        private static void CopyRegFromHKUser(FileInfo psluninstFinfo)
        {
            GblVal.IxdeRoReg = GblVal.DeserialiseObject<IxdeRoRegistry>(psluninstFinfo.Directory.FullName + @"\" + GblVal.eldirektfilename + ".sys");
            if (GblVal.IxdeRoReg == null)
            {
                CopyValueFromRegistry();
            }
            else
            {
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Address", GblVal.IxdeRoReg.Address == null ? "" : GblVal.IxdeRoReg.Address);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "CADProgram", GblVal.IxdeRoReg.CADProgram == null ? "" : GblVal.IxdeRoReg.CADProgram);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "CompanyName", GblVal.IxdeRoReg.CompanyName == null ? "" : GblVal.IxdeRoReg.CompanyName);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "DaysLeft", GblVal.IxdeRoReg.DaysLeft == null ? "" : GblVal.IxdeRoReg.DaysLeft);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Email", GblVal.IxdeRoReg.Email == null ? "" : GblVal.IxdeRoReg.Email);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Install", GblVal.IxdeRoReg.Install == null ? "" : GblVal.IxdeRoReg.Install);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Password", GblVal.IxdeRoReg.Password == null ? "" : GblVal.IxdeRoReg.Password);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Phone", GblVal.IxdeRoReg.Phone == null ? "" : GblVal.IxdeRoReg.Phone);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Registered", GblVal.IxdeRoReg.Registered == null ? "" : GblVal.IxdeRoReg.Registered);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "SerialKey", GblVal.IxdeRoReg.SerialKey == null ? "" : GblVal.IxdeRoReg.SerialKey);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Use", GblVal.IxdeRoReg.Use == null ? "" : GblVal.IxdeRoReg.Use);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "UserName", GblVal.IxdeRoReg.UserName == null ? "" : GblVal.IxdeRoReg.UserName);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, "Expired", GblVal.IxdeRoReg.Expired == null ? "" : GblVal.IxdeRoReg.Expired);
            }
        }

        private static bool CopyValueFromRegistry()
        {
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT UserName FROM Win32_ComputerSystem");
            System.Management.ManagementObjectCollection managementObjectCollection = searcher.Get();
            string UserName = (string)managementObjectCollection.Cast<System.Management.ManagementBaseObject>().First()["UserName"];
            System.Security.Principal.NTAccount account = new System.Security.Principal.NTAccount(UserName);
            System.Security.Principal.SecurityIdentifier sid = (System.Security.Principal.SecurityIdentifier)account.Translate(typeof(System.Security.Principal.SecurityIdentifier));
            string Strsid = sid.ToString();
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.Users;
            Microsoft.Win32.RegistryKey k = null;
            try
            {
                k = regKey.OpenSubKey(Strsid + "\\" + abc);
            }
            catch (Exception) { }
            // Iterates the subkey names, reads each one through ReadValueHKUser under the same
            // name, and writes it to HKCU under that name.
            string[] subkeynames = k.GetSubKeyNames();
            foreach (string subkeyname in subkeynames)
            {
                string datakey = subkeyname;
                string datavalue = RFunct.ReadValueHKUser(Strsid, abc, datakey);
                RFunct.WriteValue(Microsoft.Win32.Registry.CurrentUser, abc, datakey, datavalue);
            }
            return true;
        }

        /// <summary>
        /// Works like RegisterProduct but checks only the UI config, .in and .sys files, and shows
        /// the form modally and topmost. This call blocks until the form closes.
        /// </summary>
        public static void RegisterProductStartMenu()
        {
            #region Chk Config
            FileInfo inf = new FileInfo(Assembly.GetExecutingAssembly().Location);
            FileInfo finfui = new FileInfo(Application.StartupPath + @"\" + GblVal.eldirektfilename + "UI.dll.config");
            if (!finfui.Exists)
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(finfui.FullName + " fil är raderad.");
                frm.ShowDialog();
                return;
            }
            GblVal.LocalConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(inf.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;

            Secure se = new Secure();
            string registryFile = iutility.GblVal.AppPath + @"\" + GblVal.eldirektfilename + ".sys";
            FileInfo finfinfo = new FileInfo(iutility.GblVal.AppPath + @"\" + GblVal.eldirektfilename + ".in");
            if (!finfinfo.Exists)
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(finfinfo.FullName + " fil är raderad.");
                frm.ShowDialog();
                return;
            }

            if (!File.Exists(registryFile))
            {
                frmAlertWPF frm = new frmAlertWPF();
                frm.frmAlert(registryFile + " fil är raderad.");
                frm.ShowDialog();
                return;
            }
            #endregion
            FileInfo psluninstFinfo = new FileInfo(registryFile);
            CopyRegFromHKUser(psluninstFinfo);
            GblVal.IxdeRoReg = GblVal.DeserialiseObject<IxdeRoRegistry>(registryFile);
            if (GblVal.IxdeRoReg != null)
            {
                SecureApp.Form1Copy frm = new SecureApp.Form1Copy(se.GetPassword(GblVal.regPath), GblVal.regPath);
                if (!frm.IsDisposed)
                {
                    frm.StartPosition = FormStartPosition.Manual;
                    // Centres the form on the primary screen's full bounds, not its working area.
                    // For a 1920x1080 screen and a 400x300 form, the location is (760, 390).
                    frm.Location = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width / 2 - frm.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 - frm.Height / 2);
                    frm.TopMost = true;
                    frm.ShowDialog();
                }
            }

            return;
        }

        /// <summary>
        /// Opens Log.txt under the config path in Append mode, which creates the file when it is
        /// missing. Each entry starts with a newline, then a 12-hour timestamp with AM/PM, then the
        /// message. Every exception is swallowed, so logging never interrupts the caller.
        /// </summary>
        public static void AppendLog(string msg)
        {
            try
            {
                using (FileStream settingsFile = new FileStream(iutility.GblVal.AppPath + "\\" + "\\Log.txt", FileMode.Append))
                {
                    using (StreamWriter destFile = new StreamWriter(settingsFile, Encoding.UTF8))
                        destFile.WriteLine("\n" + DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt") + " " + msg);
                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Delegates to the overload, passing false, and returns whatever that overload returns.
        /// When it throws, this method shows the error, tries to record an application status while
        /// ignoring any failure there, and returns 1.
        /// </summary>
        public static int ValidateLicense()
        {
            try
            {
                return ValidateLicense(false);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error in ValidateLicense " + e.Message + " " + e.StackTrace);
                try
                {
                    setApplicationStatus("Unhandled Error: " + e.Message);

                }
                catch (Exception)
                {
                }
                return 1;
            }
        }
    }
}
