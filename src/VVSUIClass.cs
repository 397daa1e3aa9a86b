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
/*
 * Checks the add-on's local licence at start-up and returns 0 when the add-on may run or 1 when it
 * may not. ValidateLicense first requires the UI config beside the host executable, then the .in,
 * .config and .sys files under the configured app path. It then reads three sets of Install and
 * Use markers and compares them: the per-user registry subkey named by abc, the machine uninstall
 * key, and the object deserialised from the .sys file. Any mismatch or missing file raises one
 * shared reset flag, which leads to blacklisting and a repair dialog. Otherwise the Secure
 * algorithm decides, its results are written back to the .sys and .config files, and the host's
 * el_ui_loaded and el_searchpath_loaded flags are set. State is shared through GblVal,
 * iutility.GblVal, the registry and the host environment.
 */
/*
 * Checks and records whether the add-in may run inside its host CAD program. It compares the
 * startup folder against a per-host list of required files and offers a repair dialog when any
 * file is missing. Each outcome is published to the host as environment variables. Trial and
 * subscription days come from a generated class library and from encrypted dates under a
 * current-user registry key, and each day check also rewrites the "Use" date. A separate routine
 * puts the installation folder at the front of each host profile's search paths.
 */
/*
 * Prepares and launches the add-in's user interface inside a host CAD program. SetDefaultSettings
 * and RunUI both load appSettings from the executing assembly's own config into GblVal, copy the
 * host values into iutility.GblVal, and stop with an alert as soon as a required file under the
 * configured path is absent. CopySysFileToReg takes registration fields from the XML settings
 * already held in GblVal.RegConfiguration, may refresh the licence day count over the network and
 * save it back, then writes every field under a current-user registry key. RunUI starts a splash
 * window on its own thread, validates the licence, and opens frmMain either centred or at a saved
 * position, showing any exception in a message box.
 */
/*
 * Declares only static data on the partial class VVSUIClass and no methods, so every member here
 * gets its value once, when the class's static fields are first initialized, and that value is
 * shared by all code using the class. A registry path is read from GblVal into abc, and four lists
 * of file names are built. One general list has fixed entries. Three host lists, suffixed acad,
 * bcad and icad, each repeat most of the same drawings, settings and support libraries, add their
 * own loader and interop files, and hold one plug-in entry chosen from
 * GblVal.Is64BitOperatingSystem. Any caller that changes a list changes it for every later reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Configuration;
using System.Xml;
using ELdirektUI.SecureApp;
using ELdirektUI;
using System.Globalization;
using System.Security.Cryptography;
using System.Drawing;
using System.Threading;
using iutility;
using System.Diagnostics;
using System.Security;
using Microsoft.Win32;  // Need this for registry access.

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
                    RegConstraint.Close();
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
        /// <summary>
        /// isPcad sends the EMENULOAD writes through sds_setenv, the same route as "bcad"; every
        /// other branch keys off ParentModuleName read from config. Only two paths return 0: the
        /// backdate branch when showJANE returns true, and a true algorithm result after the search
        /// path is added. Every other exit returns 1.
        /// </summary>
        public static int ValidateLicense(bool isPcad)
        {
            // The executing assembly's path names the configuration opened below, and its
            // directory is where the host interop DLLs are looked for.
            FileInfo filesourcepath = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // The UI config must sit in the host's start-up folder. If it is missing, the method
            // stops before any config is read, so no status is recorded on this path.
            FileInfo sourcesuiconfig = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\" + GblVal.eldirektfilename + "UI.dll.config");
            if (!sourcesuiconfig.Exists)
            {
                // The alert is filled by frmAlert and then shown modally; the text names the full
                // path of the missing file.
                frmAlertWPF alert = new frmAlertWPF();
                alert.frmAlert(sourcesuiconfig.FullName + " fil är raderad.");
                alert.ShowDialog();

                return 1;
            }

            // OpenExeConfiguration adds .config to the given path, so this reads the add-on's own
            // assembly config. ParentModuleName and configPath from it drive every later host
            // branch and file path.
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(filesourcepath.FullName);
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;

            try
            {
                // FileMode.Create truncates Log.txt, so each validation starts a fresh log. Any
                // failure here is swallowed, so logging can never stop validation.
                using (var stream = new FileStream(iutility.GblVal.AppPath + "\\\\" + "Log.txt", FileMode.Create))
                using (var w = new StreamWriter(stream, Encoding.UTF8))
                {
                    // The timestamp uses a 12-hour clock with an AM/PM marker, in the form
                    // day-month abbreviation-year.
                    w.WriteLine(System.DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt") + " Validation Starts here");
                }
            }
            catch (Exception)
            {
            }
            // The .in, .config and .sys files must all exist under AppPath. The first missing one
            // ends validation with 1, and only the .config and .sys cases record a status.
            FileInfo ininfo = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".in");
            if (!ininfo.Exists)
            {
                frmAlertWPF alert = new frmAlertWPF();
                alert.frmAlert(ininfo.FullName + " fil är raderad.");
                alert.ShowDialog();
                return 1;
            }
            FileInfo configinfo = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".config");
            if (!configinfo.Exists)
            {
                frmAlertWPF alert = new frmAlertWPF();
                alert.frmAlert(configinfo.FullName + " fil är raderad.");
                alert.ShowDialog();
                // setApplicationStatus records the outcome text; every exit after this point
                // records one, from "success" to the error codes further down.
                setApplicationStatus("ixderovvs.config missing");
                return 1;
            }
            FileInfo sysinfo = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".sys");
            if (!sysinfo.Exists)
            {
                frmAlertWPF alert = new frmAlertWPF();
                alert.frmAlert(sysinfo.FullName + " fil är raderad.");
                alert.ShowDialog();
                setApplicationStatus("ixderovvs.sys missing");
                return 1;
            }
            // A second copy of the UI config under AppPath is checked as well; when it is missing,
            // the alert is shown and validation carries on.
            FileInfo sysuiconfiginfo = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + "UI.dll.config");
            if (!sysuiconfiginfo.Exists)
            {
                frmAlertWPF alert = new frmAlertWPF();
                alert.frmAlert(sysuiconfiginfo.FullName + " fil är raderad.");
                alert.ShowDialog();

            }

            // Both host flags are set to 0 before any licence check, so an early exit leaves them
            // at 0; they are raised to 1 only near the end. "acad" goes through the acedSetEnv
            // wrapper and the other hosts through sds_setenv.
            if ((GblVal.ParentModuleName.ToLower()).Equals("acad"))
            {
                iutility.DLLWraper.InvokeacedSetEnv("el_searchpath_loaded", "0");
            }
            else if ((GblVal.ParentModuleName.ToLower()).Equals("bcad"))
            {
                iutility.DLLWraper.Invokesds_setenv("el_searchpath_loaded", "0");
            }
            else if ((GblVal.ParentModuleName.ToLower()).Equals("icad"))
            {
                iutility.DLLWraper.Invokesds_setenv("el_searchpath_loaded", "0");
            }
            // el_ui_loaded also handles "zwcad", which the search-path flag above does not.
            if ((GblVal.ParentModuleName.ToLower()).Equals("acad"))
            {
                iutility.DLLWraper.InvokeacedSetEnv("el_ui_loaded", "0");
            }
            else if ((GblVal.ParentModuleName.ToLower()).Equals("zwcad") || (GblVal.ParentModuleName.ToLower()).Equals("bcad"))
            {
                iutility.DLLWraper.Invokesds_setenv("el_ui_loaded", "0");
            }
            else if ((GblVal.ParentModuleName.ToLower()).Equals("icad"))
            {
                iutility.DLLWraper.Invokesds_setenv("el_ui_loaded", "0");
            }

            // Copied into GblVal for use elsewhere; this method does not read it again.
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;


            // Mirrored into iutility.GblVal so that the wrapper code sees the same host executable
            // and module name.
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;
            iutility.GblVal.acadexe = GblVal.acadexe;
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;

            // The interop checks only log a missing DLL and never stop validation; "acad" has no
            // such check.
            if (iutility.GblVal.ParentModuleName.ToLower() == "acad")
            {
            }

            else if (iutility.GblVal.ParentModuleName.ToLower() == "icad")
            {
                if (!System.IO.File.Exists(filesourcepath.Directory.FullName + "\\Interop.IntelliCAD.dll"))
                {
                    GblVal.AppendLog("Interop.IntelliCAD.dll not found in " + filesourcepath.Directory.FullName);
                }
            }
            else if (iutility.GblVal.ParentModuleName.ToLower() == "bcad")
            {
                if (!System.IO.File.Exists(filesourcepath.Directory.FullName + "\\Interop.BricscadApp.dll"))
                {
                    GblVal.AppendLog("Interop.BricscadApp.dll not found in " + filesourcepath.Directory.FullName);
                }
                if (!System.IO.File.Exists(filesourcepath.Directory.FullName + "\\Interop.BricscadDb.dll"))
                {
                    GblVal.AppendLog("Interop.BricscadDb.dll not found in " + filesourcepath.Directory.FullName);
                }

            }

            // emp is bound to abc, which is also used as the HKCU subkey path for every marker
            // read and written below. emp later performs blacklisting and runs the final
            // algorithm.
            Secure emp = new Secure();
            GblVal.AppendLog("after Secure " + abc);
            emp.globalPath = abc;
            GblVal.AppendLog("after globalPath " + abc);
            string sysfilename = iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".sys";
            GblVal.AppendLog("after sysfilename " + sysfilename);
            // Collects every tamper or missing-data signal. Any true value sends the method to the
            // repair dialog further down instead of the algorithm.
            bool ResetAutoCAD = false;
            IxdeRoRegistry cadreg = null;
            {
                try
                {
                    // A failed read leaves cadreg null. That is logged here, and later counts as
                    // tampering rather than stopping validation at this point.
                    cadreg = GblVal.DeserialiseObject<IxdeRoRegistry>(sysfilename);
                }
                catch (Exception ex) { GblVal.AppendLog("Error in DeserialiseObject " + ex.Message + " " + ex.StackTrace); }
                GblVal.IxdeRoReg = cadreg;
                GblVal.AppendLog("DeserialiseObject completed");
                bool exist = false;
                // XmlResolver is null, so external resources referenced by the XML are not fetched
                // during load. RegConfiguration keeps its own copy, and configurationInfo is the
                // copy this method edits and saves.
                GblVal.RegConfiguration = new XmlDocument { XmlResolver = null };
                GblVal.RegConfiguration.Load(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".config");

                XmlDocument configurationInfo = new XmlDocument { XmlResolver = null };

                configurationInfo.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                // Every add element in the config; keys are matched case-insensitively below by
                // lowering them.
                XmlNodeList addList = configurationInfo.GetElementsByTagName("add");
                try
                {
                    // An eNewInstall value of "0" marks a first run. EMENULOAD is set to 0 once,
                    // and the key is flipped to "1" and saved, so every later start sets EMENULOAD
                    // to 1. Any failure, including a missing key, is only logged.
                    var nod = (from XmlNode node in addList
                               where node.Attributes["key"].Value.ToLower() == "enewinstall"
                               select node).SingleOrDefault();

                    if (nod.Attributes["value"].Value == "0")
                    {
                        if (isPcad || (GblVal.ParentModuleName.ToLower()).Equals("bcad"))
                        {
                            iutility.DLLWraper.Invokesds_setenv("EMENULOAD", "0");
                        }
                        else
                        {
                            iutility.DLLWraper.InvokeacedSetEnv("EMENULOAD", "0");
                        }
                        nod.Attributes["value"].Value = "1";

                        configurationInfo.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                    }
                    else
                    {
                        if (isPcad || (GblVal.ParentModuleName.ToLower()).Equals("bcad"))
                        {
                            iutility.DLLWraper.Invokesds_setenv("EMENULOAD", "1");
                        }
                        else
                        {
                            iutility.DLLWraper.InvokeacedSetEnv("EMENULOAD", "1");
                        }
                    }
                }
                catch (Exception ex) { GblVal.AppendLog("Error in setenv EMENULOAD " + ex.Message + " " + ex.StackTrace); }


                try
                {
                    // exist splits the later paths. When it is true, the expiry check runs and
                    // errors carry R101; when it is false, the backdate branch can run and errors
                    // carry U101.
                    exist = getEnvRegistered(abc);
                }
                catch (Exception ex) { GblVal.AppendLog("Error in getEnvRegistered " + ex.Message + " " + ex.StackTrace); }

                string instval = string.Empty;
                try
                {
                    instval = getEnvInstall(abc);
                }
                catch (Exception ex) { GblVal.AppendLog("Error in getEnvInstall " + ex.Message + " " + ex.StackTrace); }
                string useval = string.Empty;
                try
                {
                    useval = getEnvUse(abc);
                }
                catch (Exception ex) { GblVal.AppendLog("Error in getEnvUse " + ex.Message + " " + ex.StackTrace); }

                // Once true, black clears the registered state and leads to blackList before the
                // final checks.
                bool black = false;
                string passw = string.Empty;
                try
                {
                    passw = getEnvPassword();
                }
                catch (Exception ex) { GblVal.AppendLog("Error in getEnvPassword " + ex.Message + " " + ex.StackTrace); }
                if (passw != "" && !exist) black = true;
                try
                {
                    black = getEnvIsExported().ToLower() == "true";
                }
                catch (Exception ex) { GblVal.AppendLog("Error in getEnvIsExported " + ex.Message + " " + ex.StackTrace); }


                // cuval1 only tests whether the subkey exists. Registry.GetValue returns the "Not
                // Exist" default when a value is missing, and returns null when the key itself is
                // missing.
                RegistryKey cuval1 = Registry.CurrentUser;
                cuval1 = cuval1.OpenSubKey(abc);

                GblVal.AppendLog("b4 dayDifPutPresent1");
                string cuinstallvalue = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER" + "\\" + abc,
                                                               "Install", "Not Exist"));
                GblVal.AppendLog("b4 dayDifPutPresent2");
                string cuusevalue = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER" + "\\" + abc,
                                                               "Use", "Not Exist"));
                GblVal.AppendLog("b4 dayDifPutPresent3");
                // The backdate branch needs five things: the subkey, both markers, the
                // deserialised object, and an install that is not registered. Without all of them,
                // only a log line is written.
                if (cuval1 != null && cuinstallvalue != null && cuusevalue != null && cadreg != null && GblVal.IxdeRoReg != null &&
                   cuinstallvalue != "Not Exist" && cuusevalue != "Not Exist" && !exist)
                {


                    // Only an "error" result from dayDifPutPresent matters here, compared
                    // case-insensitively.
                    string tempResult = dayDifPutPresent(abc);
                    var nodBackdate = (from XmlNode node in addList
                                       where node.Attributes["key"].Value.ToLower() == "backdate"
                                       select node).FirstOrDefault();
                    // Example: a backdate key of "True" with exist and black both false enters
                    // this branch, and so does an "error" date result. Either way the backdate
                    // flag is stored in the config, the object and the registry, and the licence
                    // is blacklisted. showJANE's boolean alone then decides 0 or 1.
                    if ((nodBackdate != null && nodBackdate.Attributes["value"].Value.ToLower() == "true" && !exist && !black) ||
                        (tempResult.ToLower() == "error" && !exist && !black))
                    {

                        // The config is saved whether or not the backdate key existed.
                        if (nodBackdate != null)
                            nodBackdate.Attributes["value"].Value = "true";
                        configurationInfo.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                        if (GblVal.IxdeRoReg != null)
                            GblVal.IxdeRoReg.BackDate = "true";
                        RegistryKey submit1 = Registry.CurrentUser;
                        // CreateSubKey opens the subkey for writing, creating it if it is absent,
                        // so BackDate can be written even though cuval1 was opened read-only.
                        submit1 = submit1.CreateSubKey(abc);
                        submit1.SetValue("BackDate", "true");

                        emp.blackList();
                        bool resultop1 = showJANE(emp.GetPassword(abc), abc);
                        if (GblVal.IxdeRoReg != null)
                        {
                            GblVal.IxdeRoReg.WindowsUserName = System.Environment.UserDomainName + "\\" + System.Environment.UserName;
                            GblVal.SerialiseObject<IxdeRoRegistry>(GblVal.IxdeRoReg, sysfilename);
                        }
                        if (resultop1)
                        {
                            setApplicationStatus("success");
                            return 0;
                        }
                        else
                        {
                            setApplicationStatus("password mismatch");
                            return 1;
                        }
                    }

                }
                else
                {
                    GblVal.AppendLog("if dayDifPutPresent, regkeydayDif is null");
                }

                // A .sys file that could not be read counts as tampering.
                if (cadreg == null)
                {
                    ResetAutoCAD = true;
                    GblVal.AppendLog("IxdeRoReg is null ");
                }
                // Only a registered install with a loaded object runs the three-year expiry check.
                // "expired" writes Expired true, and any other non-"error" result writes false, to
                // the object, the registry and the config. An "error" result leaves all three
                // unchanged.
                if (GblVal.IxdeRoReg != null & exist)
                {
                    // CopySysFileToReg runs before the expiry check, which uses a fresh Secure
                    // bound to the same abc.
                    CopySysFileToReg(abc);
                    Secure emp1 = new Secure();
                    emp1.globalPath = abc;
                    string tempResult2 = emp1.dayDifPutPresent_3year();
                    if (tempResult2.ToLower() == "expired")
                    {

                        GblVal.IxdeRoReg.Expired = "true";
                        RFunct.WriteValue(Registry.CurrentUser, abc, "Expired", "true");
                        // The config is reloaded from disk, so the Expired edit builds on anything
                        // saved above, such as the eNewInstall change.
                        configurationInfo = new XmlDocument { XmlResolver = null };
                        configurationInfo.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                        addList = configurationInfo.GetElementsByTagName("add");
                        var nodExpired = (from XmlNode node in addList
                                          where node.Attributes["key"].Value.ToLower() == "expired"
                                          select node).FirstOrDefault();
                        if (nodExpired != null)
                            nodExpired.Attributes["value"].Value = "true";
                        configurationInfo.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                    }
                    else if (tempResult2.ToLower() != "error")
                    {
                        GblVal.IxdeRoReg.Expired = "false";
                        RFunct.WriteValue(Registry.CurrentUser, abc, "Expired", "false");
                        configurationInfo = new XmlDocument { XmlResolver = null };
                        configurationInfo.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                        addList = configurationInfo.GetElementsByTagName("add");
                        var nodExpired = (from XmlNode node in addList
                                          where node.Attributes["key"].Value.ToLower() == "expired"
                                          select node).FirstOrDefault();
                        if (nodExpired != null)
                            nodExpired.Attributes["value"].Value = "false";
                        configurationInfo.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                    }
                }
                if (GblVal.IxdeRoReg != null)
                {
                    // When the .sys file was last stamped by a different Windows user,
                    // CopySysFileToReg is called for the current user; a failure is logged and
                    // validation goes on.
                    if (GblVal.IxdeRoReg.WindowsUserName != System.Environment.UserDomainName + "\\" + System.Environment.UserName)
                    {
                        try
                        {
                            CopySysFileToReg(abc);
                            GblVal.AppendLog("CopySysFileToReg done, OpenSubKey ");
                        }
                        catch (Exception exc)
                        {
                            GblVal.AppendLog("Error CopySysFileToReg " + exc.Message);
                        }
                    }
                }
                // regKey is opened read-only here and is reopened writable only when Exported is
                // true.
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(abc);
                string path2defined = "";
                // The same uninstall key path is used whether or not the OS is 64-bit; the 64-bit
                // test only writes a log line.
                path2defined = "Software\\wow6432node\\microsoft\\windows\\currentversion\\uninstall\\{18BFAAFC-28A0-4885-BD06-9DE48AACEB3C}";
                if (GblVal.Is64BitOperatingSystem)
                {
                    GblVal.AppendLog("x64");
                }


                // A missing per-user subkey or a missing machine key counts as tampering.
                RegistryKey regKeywinunintall = Registry.LocalMachine.OpenSubKey(path2defined);
                if (regKey == null || regKeywinunintall == null)
                {
                    ResetAutoCAD = true;
                    GblVal.AppendLog("regKey == null || regKeywinunintall == null ");
                }

                // The HKCU Install and Use markers must be present and equal to the object's
                // Install and Use, and Install must also equal the machine key's value. Each
                // failure only sets the flag and logs, so one run logs every mismatch.
                string installvalue = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER" + "\\" + abc,
                                                               "Install", "Not Exist"));


                if (installvalue == null || installvalue == string.Empty || installvalue == "Not Exist")
                {
                    ResetAutoCAD = true;
                    GblVal.AppendLog("installvalue == null || installvalue == string.Empty || installvalue == \"Not Exist\" ");
                }


                string usevalue = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER" + "\\" + abc,
                                                             "Use", "Not Exist"));
                if (usevalue == null || usevalue == string.Empty || usevalue == "Not Exist")
                {
                    ResetAutoCAD = true;
                    GblVal.AppendLog("usevalue == null || usevalue == string.Empty || usevalue == \"Not Exist\" ");
                }
                if (cadreg != null)
                {
                    // Example: a registry Install of "A" and a cadreg.Install of "B" sets the
                    // flag, and the log shows "A B" after the message.
                    if (installvalue != cadreg.Install)
                    {
                        ResetAutoCAD = true;
                        GblVal.AppendLog("(installvalue != cadreg.Install) ");
                        GblVal.AppendLog("(installvalue != cadreg.Install) " + installvalue + " " + cadreg.Install);
                    }
                    if (usevalue != cadreg.Use)
                    {
                        ResetAutoCAD = true;
                        GblVal.AppendLog("(usevalue != cadreg.Use) ");
                        GblVal.AppendLog("(usevalue != cadreg.Use) " + usevalue + " " + cadreg.Use);
                    }
                    GblVal.AppendLog("cadreg != null ");
                }


                if (regKeywinunintall != null)
                {


                    // The machine key must carry both markers with non-empty values, or the flag
                    // is raised.
                    string installwinvalue = Convert.ToString(Registry.GetValue("HKEY_LOCAL_MACHINE" + "\\" + path2defined,
                                                                   "Install", "Not Exist"));
                    string usewinvalue = Convert.ToString(Registry.GetValue("HKEY_LOCAL_MACHINE" + "\\" + path2defined,
                                                                 "Use", "Not Exist"));

                    if (installwinvalue == null || usewinvalue == null || installwinvalue == string.Empty || usewinvalue == string.Empty || installwinvalue == "Not Exist" || usewinvalue == "Not Exist")
                    {
                        ResetAutoCAD = true;
                        GblVal.AppendLog("installwinvalue == \"Not Exist\" || usewinvalue == \"Not Exist\" ");
                    }

                    if (installvalue != installwinvalue)
                    {
                        ResetAutoCAD = true;
                        GblVal.AppendLog("installvalue != installwinvalue ");
                        GblVal.AppendLog("installvalue != installwinvalue " + installvalue + " " + installwinvalue);
                    }
                }
                if (regKey != null)
                {
                    if (GblVal.IxdeRoReg != null)
                    {
                        // A Black value in the registry while the object's Black is empty means
                        // the two stores disagree. Unless black is already set, this counts as
                        // tampering.
                        if (GblVal.IxdeRoReg.Black == "" && !(regKey.GetValue("Black") == null))
                            if (!black)
                                ResetAutoCAD = true;
                    }
                }

                object value = null;

                // If the Exported marker is "true" in any case, the subkey is reopened writable.
                // Registered and Password are cleared, Black and Exported are set, and black is
                // forced on.
                if (regKey != null)
                    value = regKey.GetValue("Exported");
                if (value != null && ((string)value).ToLower() == "true")
                {
                    if (regKey != null)
                    {
                        regKey = Registry.CurrentUser.OpenSubKey(abc, true);
                        regKey.SetValue("Registered", "false");
                        regKey.SetValue("Password", string.Empty);
                        regKey.SetValue("Black", "True");
                        regKey.SetValue("Exported", "True");
                    }
                    black = true;
                }

                // black clears the object's registration and password and calls blackList. On its
                // own it does not end validation.
                if (black)
                {
                    if (GblVal.IxdeRoReg != null)
                    {
                        GblVal.IxdeRoReg.Registered = "false";
                        GblVal.IxdeRoReg.Black = "true";
                        GblVal.IxdeRoReg.Password = string.Empty;
                    }
                    emp.blackList();
                }

                bool noconfigfile = false;
                // A missing properties.config or cproperties.config raises the flag. noconfigfile
                // then skips the blacklisting step further down, so only the repair dialog is
                // shown.
                if (!System.IO.File.Exists(iutility.GblVal.AppPath + "\\properties.config") || !System.IO.File.Exists(iutility.GblVal.AppPath + "\\cproperties.config"))
                {
                    ResetAutoCAD = true;
                    noconfigfile = true;
                }
                //check if the file path contains all the files
                //================================================================
                DirectoryInfo dirinfo = new DirectoryInfo(iutility.GblVal.AppPath);


                // One directory listing is matched, by case-insensitive name, against the host's
                // list of required files.
                FileInfo[] files = dirinfo.GetFiles();

                // Each host chooses its own required list; any other module name keeps whatever
                // files2check already holds.
                if (GblVal.ParentModuleName.ToLower() == "icad")
                {
                    files2check = files2check_icad_ixdero;
                }
                else if (GblVal.ParentModuleName.ToLower() == "acad")
                {
                    files2check = files2check_acad_ixdero;

                }
                else if (GblVal.ParentModuleName.ToLower() == "bcad")
                {
                    files2check = files2check_bcad_ixdero;
                }
                // The first required file that is missing ends validation. The repair dialog
                // carries U101 when the install is not registered and R101 when it is, and the
                // status records which one.
                foreach (string file in files2check)
                {
                    FileInfo at = files.Where(f => f.Name.ToLower() == file.ToLower()).FirstOrDefault();
                    if (at == null)
                    {
                        if (!exist)
                        {
                            StringBuilder msg = new StringBuilder();
                            msg.AppendLine(GblVal.productcaption + " " + "Fil(er) saknas i mappen för installations / CAD Program.");
                            msg.AppendLine("");
                            msg.AppendLine("Åtgärder:");
                            msg.AppendLine("Stäng CAD Programmet");
                            msg.AppendLine("Starta " + GblVal.productcaption + " Verktyg.");
                            msg.AppendLine("Klicka på alternativ 3. Reparation! Applikationen kommer att återinstalleras i sin helhet.");
                            msg.AppendLine("Starta "+GblVal.productcaption);
                            msg.AppendLine("Om Felet kvarstår kontakta. support@helpdesk.example");
                            msg.AppendLine("");
                            msg.AppendLine("Error Code: U101");

                            frmYesNoRepair frm = new frmYesNoRepair(msg.ToString());
                            // The dialog is modal and has no owner window; whatever the user
                            // chooses, the method returns 1.
                            System.Windows.Forms.DialogResult ass = frm.ShowDialog();// no parent window                       
                            setApplicationStatus("files missing U101");
                            return 1;
                        }
                        if (exist)
                        {
                            StringBuilder msg = new StringBuilder();
                            msg.AppendLine(GblVal.productcaption + " " + "Fil(er) saknas i mappen för installations / CAD Program.");
                            msg.AppendLine("");
                            msg.AppendLine("Åtgärder:");
                            msg.AppendLine("Stäng CAD Programmet");
                            msg.AppendLine("Starta " + GblVal.productcaption + " Verktyg.");
                            msg.AppendLine("Klicka på alternativ 3. Reparation! Applikationen kommer att återinstalleras i sin helhet.");
                            msg.AppendLine("Starta "+GblVal.productcaption);
                            msg.AppendLine("Om Felet kvarstår kontakta. support@helpdesk.example");
                            msg.AppendLine("");
                            msg.AppendLine("Error Code: R101");

                            frmYesNoRepair frm = new frmYesNoRepair(msg.ToString());
                            System.Windows.Forms.DialogResult ass = frm.ShowDialog();// no parent window    
                            setApplicationStatus("files missing R101");
                            return 1;
                        }
                    }
                }

                // Only a return of exactly 1 stops validation here; any other value continues.
                int temp = CheckFilesInCADProgramPath(exist);
                if (temp == 1)
                    return temp;
                //================================================================

                if (ResetAutoCAD)
                {
                    // With the flag raised, the licence is blacklisted unless the flag came only
                    // from missing properties files. A repair dialog then shows U101 if
                    // unregistered or R101 if registered, and 1 is returned, so the algorithm
                    // never runs.
                    if (!noconfigfile)
                    {
                        GblVal.AppendLog("UIClass.cs Black");
                        if (GblVal.IxdeRoReg != null)
                        {
                            GblVal.IxdeRoReg.Registered = "false";
                            GblVal.IxdeRoReg.Black = "true";
                        }
                        emp.blackList();
                    }
                    if (!exist)
                    {
                        StringBuilder msg = new StringBuilder();
                        msg.AppendLine("Ett problem uppstått har uppstått i utvärderingslicensen.");
                        msg.AppendLine("Stäng ner CAD programmet");
                        msg.AppendLine("Starta " + GblVal.productcaption + " Verktyg.");
                        msg.AppendLine("");
                        msg.AppendLine("Klicka tredje alternativet. Reparation! Applikationen återinstalleras i sin helhet.");
                        msg.AppendLine("");
                        msg.AppendLine("Starta "+GblVal.productcaption);
                        msg.AppendLine("");
                        msg.AppendLine("Avhjälps inte problemet, kontakta support@helpdesk.example");
                        msg.AppendLine("");
                        msg.AppendLine("Error Code: U101");

                        frmYesNoRepair frm = new frmYesNoRepair(msg.ToString());
                        System.Windows.Forms.DialogResult ass = frm.ShowDialog();// no parent window    
                        setApplicationStatus("date error U101");
                        return 1;
                    }
                    if (exist)
                    {
                        StringBuilder msg = new StringBuilder();
                        msg.AppendLine("Licens information är ändrad eller saknas för "+GblVal.productcaption+".");
                        msg.AppendLine("Stäng ner CAD programmet");
                        msg.AppendLine("Starta " + GblVal.productcaption + " Verktyg.");
                        msg.AppendLine("");
                        msg.AppendLine("Klicka tredje alternativet. Reparation! Applikationen återinstalleras i sin helhet.");
                        msg.AppendLine("");
                        msg.AppendLine("Starta "+GblVal.productcaption);
                        msg.AppendLine("");
                        msg.AppendLine("Avhjälps inte problemet, kontakta support@helpdesk.example");
                        msg.AppendLine("");
                        msg.AppendLine("Error Code: R101");

                        frmYesNoRepair frm = new frmYesNoRepair(msg.ToString());
                        System.Windows.Forms.DialogResult ass = frm.ShowDialog();// no parent window                       
                        setApplicationStatus("date error R101");
                        return 1;
                    }
                }

                // The shared field is pointed at cadreg again, so the stamp and save below use the
                // object read from the .sys file.
                GblVal.IxdeRoReg = cadreg;
                bool result = false;
                try
                {
                    // The algorithm's boolean decides the final outcome. An exception leaves
                    // result false, and the method ends with 1 after the saves below.
                    result = emp.Algorithm(emp.GetPassword(abc), abc);
                }
                catch (Exception ex) { GblVal.AppendLog("Error in Product validation algorithm " + ex.Message + " " + ex.StackTrace); }
                GblVal.AppendLog("Validation completed");

                // The current user is stamped before saving, which lets the owner check above pass
                // on the next start for the same user.
                GblVal.IxdeRoReg.WindowsUserName = System.Environment.UserDomainName + "\\" + System.Environment.UserName;
                try
                {
                    GblVal.SerialiseObject<IxdeRoRegistry>(GblVal.IxdeRoReg, sysfilename);
                }
                catch (Exception ex) { GblVal.AppendLog("Error in SerialiseObject " + ex.Message + " " + ex.StackTrace); }
                GblVal.AppendLog("SerialiseObject completed");
                try
                {
                    // Install, Use and DaysLeft are copied from the object into the config. A
                    // missing key is skipped, and any failure is only logged.
                    configurationInfo.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                    addList = configurationInfo.GetElementsByTagName("add");
                    var nodinstall = (from XmlNode node in addList
                                      where node.Attributes["key"].Value.ToLower() == "install"
                                      select node).FirstOrDefault();
                    if (nodinstall != null)
                        nodinstall.Attributes["value"].Value = GblVal.IxdeRoReg.Install;
                    var nodUse = (from XmlNode node in addList
                                  where node.Attributes["key"].Value.ToLower() == "use"
                                  select node).FirstOrDefault();
                    if (nodUse != null)
                        nodUse.Attributes["value"].Value = GblVal.IxdeRoReg.Use;

                    var nodDaysLeft = (from XmlNode node in addList
                                       where node.Attributes["key"].Value.ToLower() == "daysleft"
                                       select node).FirstOrDefault();
                    if (nodDaysLeft != null)
                        nodDaysLeft.Attributes["value"].Value = GblVal.IxdeRoReg.DaysLeft;
                    configurationInfo.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.eldirektfilename + ".config");
                }
                catch (Exception ex) { GblVal.AppendLog("Error in save config file " + ex.Message + " " + ex.StackTrace); }

                // el_ui_loaded is raised to 1 whatever the algorithm decided.
                if ((GblVal.ParentModuleName.ToLower()).Equals("acad"))
                {
                    iutility.DLLWraper.InvokeacedSetEnv("el_ui_loaded", "1");
                }
                else if ((GblVal.ParentModuleName.ToLower()).Equals("zwcad") || (GblVal.ParentModuleName.ToLower()).Equals("bcad"))
                {
                    iutility.DLLWraper.Invokesds_setenv("el_ui_loaded", "1");
                }
                else if ((GblVal.ParentModuleName.ToLower()).Equals("icad"))
                {
                    iutility.DLLWraper.Invokesds_setenv("el_ui_loaded", "1");
                }



                // On success the host support path is added, and getSupportPath must also be true
                // before el_searchpath_loaded is raised. A failed or throwing add returns 1 with
                // status "add search path".
                if (result)
                {
                    try
                    {
                        bool result2 = false;
                        try
                        {
                            result2 = iutility.DLLWraper.AddSupportPath();
                        }
                        catch (Exception ex1) { GblVal.AppendLog("Error in Adding search path" + ex1.Message + " " + ex1.StackTrace); }
                        if (result2)
                        {
                            if (iutility.DLLWraper.getSupportPath())
                            {
                                if ((GblVal.ParentModuleName.ToLower()).Equals("acad"))
                                {
                                    iutility.DLLWraper.InvokeacedSetEnv("el_searchpath_loaded", "1");
                                }
                                else if ((GblVal.ParentModuleName.ToLower()).Equals("zwcad") || (GblVal.ParentModuleName.ToLower()).Equals("bcad"))
                                {
                                    iutility.DLLWraper.Invokesds_setenv("el_searchpath_loaded", "1");
                                }
                                else if ((GblVal.ParentModuleName.ToLower()).Equals("icad"))
                                {
                                    iutility.DLLWraper.Invokesds_setenv("el_searchpath_loaded", "1");
                                }
                            }
                            GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() success");
                        }
                        else
                        {
                            GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() failed");
                            setApplicationStatus("add search path");

                            return 1;
                        }
                    }
                    catch (Exception ex) { GblVal.AppendLog("Validateion success! and DLLWraper.AddSupportPath() failed " + ex.Message + " " + ex.StackTrace); }
                    // An exception after the path was added is caught by the outer handler and
                    // logged, and the method still records "success" and returns 0.
                    setApplicationStatus("success");
                    return 0;

                }
                else
                    return 1;
            }

        }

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

        
        /// <summary>
        /// Loads the host settings and confirms the required files before
        /// SetDefaultSettingsBL.SetEnviroments runs. Each failed check shows an alert naming the
        /// file and returns, so environments are set only when all five files exist.
        /// </summary>
        public static void SetDefaultSettings()
        {
            // OpenExeConfiguration below is given this path, so settings come from the config file
            // that belongs to the executing assembly, not the host exe.
            FileInfo fil = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            
            FileInfo fil1 = new FileInfo(Application.StartupPath + "\\" + GblVal.eldirektfilename + "UI.dll.config");

            if (fil1.Exists == false)
            {
                frmAlertWPF frmAlt = new frmAlertWPF();
                frmAlt.frmAlert(fil1.FullName + " fil är raderad.");
                frmAlt.ShowDialog();
                return;
            }

                                    
            GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(fil.FullName);            

            // Each key must exist in appSettings. Settings[...] returns null for a missing key,
            // and reading Value then throws, which this method does not catch.
            GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
            iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;            
            GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
            GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

            // localSys is built here but checked last, after the .in, .config and UI.dll.config
            // files under AppPath.
            string localSys = iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename  + ".sys";
            FileInfo fil0 = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".in");

            if (fil0.Exists == false)
            {
                frmAlertWPF frmAlt = new frmAlertWPF();
                frmAlt.frmAlert(fil0.FullName + " fil är raderad.");
                frmAlt.ShowDialog();
                return;
            }
            fil0 = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".config");

            if (fil0.Exists == false)
            {
                frmAlertWPF frmAlt = new frmAlertWPF();
                frmAlt.frmAlert(fil0.FullName + " fil är raderad.");
                frmAlt.ShowDialog();
                return;
            }

            fil0 = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + "UI.dll.config");

            if (fil0.Exists == false)
            {
                frmAlertWPF frmAlt = new frmAlertWPF();
                frmAlt.frmAlert(fil0.FullName + " fil är raderad.");
                frmAlt.ShowDialog();
                return;
            }            
            
            if (File.Exists(localSys) == false)
            {
                frmAlertWPF frmAlt = new frmAlertWPF();
                frmAlt.frmAlert(localSys + " fil är raderad.");
                frmAlt.ShowDialog();
                return;
            }
            // These values are copied only after every file check passes. On an early return,
            // iutility.GblVal keeps its earlier values even though the unqualified GblVal was
            // already updated.
            iutility.GblVal.acadexe = GblVal.acadexe;         
            iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;            

            SetDefaultSettingsBL.SetEnviroments();
                        
            // The .chk file is removed whenever it exists; a missing one is not an error.
            FileInfo fc = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".chk");
            
            if (fc.Exists)
                fc.Delete();
                        

        }

        private static void CopySysFileToReg(string abc)
        {
            // RegConfiguration must already be loaded, and every "add" element needs a key
            // attribute. Each key read below must be present: FirstOrDefault yields null for an
            // absent key, and the attribute read that follows then throws. Keys are matched
            // case-insensitively through ToLower.
            XmlNodeList nl = GblVal.RegConfiguration.GetElementsByTagName("add");

            XmlNode matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "registered")
                .FirstOrDefault();

            GblVal.IxdeRoReg.Registered = matchNode.Attributes["value"].Value;
            matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "password")
                .FirstOrDefault();
            GblVal.IxdeRoReg.Password = matchNode.Attributes["value"].Value;

            matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "username")
                .FirstOrDefault();
            GblVal.IxdeRoReg.UserName = matchNode.Attributes["value"].Value;

            matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "serialkey")
                .FirstOrDefault();
            GblVal.IxdeRoReg.SerialKey = matchNode.Attributes["value"].Value;

            matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "email")
                .FirstOrDefault();
            GblVal.IxdeRoReg.Email = matchNode.Attributes["value"].Value;

            matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "phone")
                .FirstOrDefault();
            GblVal.IxdeRoReg.Phone = matchNode.Attributes["value"].Value;

            matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "address")
                .FirstOrDefault();
            GblVal.IxdeRoReg.Address = matchNode.Attributes["value"].Value;

            matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "cadprogram")
                .FirstOrDefault();
            GblVal.IxdeRoReg.CADProgram = matchNode.Attributes["value"].Value;

            matchNode = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "companyname")
                .FirstOrDefault();
            GblVal.IxdeRoReg.CompanyName = matchNode.Attributes["value"].Value;

            XmlNode matchNode1 = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "install")
                .FirstOrDefault();
            // Install, Use and Expired are filled from the file only while they are still null, so
            // values already held in IxdeRoReg take precedence over the file.
            if (GblVal.IxdeRoReg.Install == null)
                GblVal.IxdeRoReg.Install = matchNode1.Attributes["value"].Value;

            matchNode1 = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "use")
                .FirstOrDefault();
            if (GblVal.IxdeRoReg.Use == null)
                GblVal.IxdeRoReg.Use = matchNode1.Attributes["value"].Value;
            
            matchNode1 = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "expired")
                .FirstOrDefault();
            if (GblVal.IxdeRoReg.Expired == null)
                GblVal.IxdeRoReg.Expired = matchNode1.Attributes["value"].Value;

            matchNode1 = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "registereddate")
                .FirstOrDefault();
            GblVal.IxdeRoReg.RegisteredDate = matchNode1.Attributes["value"].Value;

            matchNode1 = nl.Cast<XmlNode>()
                .Where(n => n.Attributes["key"].Value.ToLower() == "totaldays")
                .FirstOrDefault();
            // The value held before this reload is kept as a fallback for the branches below that
            // fall back when no count is stored.
            string prevTotalDays = GblVal.IxdeRoReg.TotalDays;
            GblVal.IxdeRoReg.TotalDays = matchNode1.Attributes["value"].Value;

            
            // Only registered installs touch the licence. td starts at "30", but every path below
            // reassigns it.
            if (GblVal.IxdeRoReg.Registered.ToLower() == "true")
            {
                GetLicenseBL getLic = new GetLicenseBL();
                string td = "30";

                if (getLic.IsNetworkAvailable() == true)
                {
                    // When CheckLicense10Days returns false, the stored day count is kept without
                    // asking the server.
                    if (CheckLicense10Days() == true)
                    {
                        // If the address check fails, frmIsAddress is shown modally and td takes
                        // the stored count. Nothing is then rewritten unless that dialog changed
                        // TotalDays.
                        if (getLic.IsAddressAvailable() == false)
                        {
                            frmIsAddress frmIs = new frmIsAddress();
                            frmIs.ShowDialog();

                            td = GblVal.IxdeRoReg.TotalDays;
                        }

                        else
                        {
                            // Fetches the day count for this serial key. showMsg records whether
                            // it differs from the stored string; for example, stored "30" and
                            // returned "395" gives true.
                            td = getLic.gettotaldays(GblVal.IxdeRoReg.SerialKey);

                            bool showMsg = false;
                            string td1 = GblVal.IxdeRoReg.TotalDays;

                            if (td1 != td)
                            {
                                showMsg = true;
                            }
                            

                            GenerateTotalDays(td);
                            // updateSubscriptions runs with the serial key after
                            // GenerateTotalDays, whether or not the count changed.
                            GblVal.updateSubscriptions(GblVal.IxdeRoReg.SerialKey);

                            if (showMsg == true)
                            {
                                string regdate = GblVal.IxdeRoReg.RegisteredDate;
                                // The expiry is the decrypted registration date, read as
                                // dd-MM-yyyy, plus td days, written as yyyy-MM-dd; a td of 30
                                // moves the date thirty days on. A date in another layout or a
                                // non-numeric td throws FormatException.
                                GblVal.ExpiryDate = DateTime.ParseExact(GblVal.Dycrypt(regdate), "dd-MM-yyyy", CultureInfo.InvariantCulture).AddDays(Convert.ToDouble(td)).ToString("yyyy-MM-dd");
                                

                                // A throwaway TopMost form is the owner, so the message box
                                // appears above the host CAD window.
                                MessageBox.Show(new Form { TopMost = true }, "Licensens giltighetstid har uppdaterats.\nNytt Exp. Datum : " + GblVal.ExpiryDate, GblVal.productcaption + " Förläng licenstid",  MessageBoxButtons.OK,  MessageBoxIcon.Information);
                            }
                        }
                    }

                    else
                    {
                        // If no count is stored, the value from before the reload is regenerated
                        // and used.
                        td = GblVal.IxdeRoReg.TotalDays;

                        if (td == null)
                        {
                            if (prevTotalDays != null && prevTotalDays != "")
                            {
                                GenerateTotalDays(prevTotalDays);
                                td = prevTotalDays;
                            }
                        }
                    }
                    

                }
                else
                {
                    // Without a network, the same stored-count fallback applies as when the
                    // ten-day check returns false.
                    td = GblVal.IxdeRoReg.TotalDays;

                    if (td == null)
                    {
                        if (prevTotalDays != null && prevTotalDays != "")
                        {
                            GenerateTotalDays(prevTotalDays);
                            td = prevTotalDays;
                        }
                    }
                }

                // matchNode1 still points at the totaldays element here. A changed td is written
                // into that attribute, and the whole document is saved to the .config under
                // AppPath. Unless GenerateTotalDays already changed TotalDays, the case of "395"
                // against "30" takes this path.
                if (td != GblVal.IxdeRoReg.TotalDays)
                {
                    GblVal.IxdeRoReg.TotalDays = td;
                    matchNode1.Attributes["value"].Value = GblVal.IxdeRoReg.TotalDays;
                    GblVal.RegConfiguration.Save(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".config");
                }


            }
            
            // CreateSubKey opens the HKEY_CURRENT_USER key named by abc, or creates it along with
            // any missing parent keys. RegistryKey.SetValue throws ArgumentNullException for a
            // null value, so every field written below must be non-null.
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(abc);

            regkey.SetValue("Address", GblVal.IxdeRoReg.Address);
            GblVal.AppendLog("added Address");
            // Black is written only when it is "true"; any other value leaves a Black value
            // already in the key unchanged.
            if (GblVal.IxdeRoReg.Black == "true")
            {
                regkey.SetValue("Black", GblVal.IxdeRoReg.Black);
            }
            GblVal.AppendLog("added Black");
            regkey.SetValue("CADProgram", GblVal.IxdeRoReg.CADProgram);
            GblVal.AppendLog("added CADProgram");
            regkey.SetValue("CompanyName", GblVal.IxdeRoReg.CompanyName);
            GblVal.AppendLog("added CompanyName");
            // DaysLeft and Black are not read in this method; they hold whatever IxdeRoReg
            // already had.
            regkey.SetValue("DaysLeft", GblVal.IxdeRoReg.DaysLeft);
            GblVal.AppendLog("added DaysLeft");
            regkey.SetValue("Email", GblVal.IxdeRoReg.Email);
            GblVal.AppendLog("added Email");            
            regkey.SetValue("Install", GblVal.IxdeRoReg.Install);
            GblVal.AppendLog("added Install");
            regkey.SetValue("Password", GblVal.IxdeRoReg.Password);
            GblVal.AppendLog("added Password");
            regkey.SetValue("Phone", GblVal.IxdeRoReg.Phone);
            GblVal.AppendLog("added Phone");
            regkey.SetValue("Registered", GblVal.IxdeRoReg.Registered);
            GblVal.AppendLog("added Registered");
            regkey.SetValue("SerialKey", GblVal.IxdeRoReg.SerialKey);
            GblVal.AppendLog("added SerialKey");
            regkey.SetValue("Use", GblVal.IxdeRoReg.Use);
            GblVal.AppendLog("added Use");
            regkey.SetValue("UserName", GblVal.IxdeRoReg.UserName);
            GblVal.AppendLog("added UserName");            
            regkey.SetValue("Expired", GblVal.IxdeRoReg.Expired);
            regkey.SetValue("TotalDays", GblVal.IxdeRoReg.TotalDays);
            regkey.SetValue("RegisteredDate", GblVal.IxdeRoReg.RegisteredDate);


        }

        /// <summary>
        /// Stores the main tab index, brand and klass in GblVal, then runs the same start-up path
        /// as the parameterless overload.
        /// </summary>
        public static void RunUI(int maintindex, string brand, string klass)
        {
            GblVal.MainTabIndex = maintindex;
            GblVal.brand = brand;
            GblVal.klass = klass;
            RunUI();
        }

        /// <summary>
        /// A null brand or klass is replaced with an empty string, so later code can read them
        /// without a null check.
        /// </summary>
        public static void RunUI()
        {
            
            if (GblVal.brand == null)
                GblVal.brand = String.Empty;

            if (GblVal.klass == null)
                GblVal.klass = String.Empty;

            try
            {

                FileInfo fil = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

                FileInfo fil1 = new FileInfo(Application.StartupPath + "\\" + GblVal.eldirektfilename + "UI.dll.config");
                

                if (fil1.Exists == false)
                {
                    frmAlertWPF frmAlt = new frmAlertWPF();
                    frmAlt.frmAlert(fil1.FullName + " fil är raderad.");
                    frmAlt.ShowDialog();
                    return;
                }
                
                // These Application calls throw InvalidOperationException once windows exist in
                // the process, as they can inside a host program or on a second call. The empty
                // catch lets start-up continue with the existing settings.
                try
                {
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
               }
                catch
                {
                    
                }
                // Both handlers show any stray exception in a message box while the UI runs. They
                // are removed in the finally block so that repeated calls do not stack duplicate
                // handlers. Removing with a new delegate works because delegates compare by method
                // and target.
                Application.ThreadException += new ThreadExceptionEventHandler(ThreadExceptionHandler);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DomainExceptionHandler);
                    
                // This is the same settings load as in SetDefaultSettings, except that the
                // iutility copies are made before the file checks rather than after.
                GblVal.LocalConfiguration = ConfigurationManager.OpenExeConfiguration(fil.FullName);

                GblVal.ParentModuleName = GblVal.LocalConfiguration.AppSettings.Settings["ParentModuleName"].Value;
                iutility.GblVal.AppPath = GblVal.LocalConfiguration.AppSettings.Settings["configPath"].Value;            
                GblVal.SlowSpeedCutOff = GblVal.LocalConfiguration.AppSettings.Settings["SlowSpeedCutOff"].Value;
                GblVal.acadexe = GblVal.LocalConfiguration.AppSettings.Settings["acadexe"].Value;

                iutility.GblVal.acadexe = GblVal.acadexe;         
                iutility.GblVal.ParentModuleName = GblVal.ParentModuleName;                                

                FileInfo fil2 = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".in");

                if (fil2.Exists == false)
                {
                    frmAlertWPF frmAlt = new frmAlertWPF();
                    frmAlt.frmAlert(fil2.FullName + " fil är raderad.");
                    frmAlt.ShowDialog();
                    return;
                }

                fil2 = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + ".config");

                if (fil2.Exists == false)
                {
                    frmAlertWPF frmAlt = new frmAlertWPF();
                    frmAlt.frmAlert(fil2.FullName + " fil är raderad.");
                    frmAlt.ShowDialog();
                    return;
                }

                // Unlike SetDefaultSettings, this check looks for UI.dll.config under AppPath
                // rather than for the .sys file.
                string localSys = iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + "UI.dll.config";

                if (File.Exists(localSys) == false)
                {
                    frmAlertWPF frmAlt = new frmAlertWPF();
                    frmAlt.frmAlert(new FileInfo(localSys).FullName + " fil är raderad.");
                    frmAlt.ShowDialog();
                    return;
                }                
                



                System.Windows.Forms.Application.EnableVisualStyles();

                frmSlider slider = new frmSlider();

                GblVal.slider = slider;
                GblVal.SliderCompleted = false;
                // The splash form is shown on its own thread, and Application.Run without a form
                // starts a message loop there. That keeps the splash responsive while the licence
                // is validated on this thread. Run returns only when that loop ends, so the call
                // after it runs only then.
                GblVal.sliderThread = new Thread(() =>
                {
                    GblVal.slider.Show();

                    System.Windows.Forms.Application.Run();
                    System.Windows.Forms.Application.EnableVisualStyles();

                });


                GblVal.sliderThread.Start();

                int validate = 0;
                // The flag passed to ValidateLicense is true only for an "icad" host. The main
                // window opens only when it returns 0.
                if (GblVal.ParentModuleName.ToLower().Equals("icad"))
                {
                    validate = ValidateLicense(true);
                }

                else
                {
                    validate = ValidateLicense(false);
                }
                StringBuilder macroEdit = new StringBuilder();

                // EFROMPOPUP is read through sds_getenv for icad and bcad hosts, and through
                // acedGetEnv for any other host. Its text decides where the main window opens.
                if (GblVal.ParentModuleName.ToLower() == "icad" || GblVal.ParentModuleName.ToLower() == "bcad")
                {
                    DLLWraper.Invokesds_getenv("EFROMPOPUP", macroEdit);                    
                }
                else
                {
                    DLLWraper.InvokeacedGetEnv("EFROMPOPUP", macroEdit);
                }




                if (validate == 0)
                {
                    using (frmMain form = new frmMain())
                    {

                        // "0", or any value other than "1", centres the window; "1" restores the
                        // position saved in UI.dll.config.
                        if (macroEdit.ToString() == "0")
                        {
                            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        }
                        else if (macroEdit.ToString() == "1")
                        {

                            localSys = iutility.GblVal.AppPath + "\\" + GblVal.eldirektfilename + "UI.dll.config";
                            XmlDocument doc = new XmlDocument();

                            // When the file is missing, SliderCompleted is set before returning,
                            // as on the validation-failure path, and the main window is not shown.
                            if (File.Exists(localSys) == false)
                            {
                                System.Windows.Forms.MessageBox.Show(new FileInfo(localSys).FullName + " fil är raderad. Återställ denna fil från papperskorgen. Eller återinstallera " + GblVal.productcaption + ".", GblVal.productname);
                                GblVal.SliderCompleted = true;
                                return;
                            }

                            doc.Load(localSys);
                            XmlNodeList nl = doc.GetElementsByTagName("add");

                            // mainformx and mainformy must both be present and hold integers; for
                            // example, "120" and "80" place the window's top-left corner at (120,
                            // 80). Text that is not an integer makes Convert.ToInt32 throw
                            // FormatException, which is caught below.
                            XmlNode matchNode = nl.Cast<XmlNode>()
                                .Where(n => n.Attributes["key"].Value.ToLower() == "mainformy")
                                .FirstOrDefault();

                            string mainformy = matchNode.Attributes["value"].Value;

                            matchNode = nl.Cast<XmlNode>()
                                .Where(n => n.Attributes["key"].Value.ToLower() == "mainformx")
                                .FirstOrDefault();

                            string mainformx = matchNode.Attributes["value"].Value;


                            form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            form.Location = new Point(Convert.ToInt32(mainformx), Convert.ToInt32(mainformy));

                        }
                        else
                            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        // ShowDialog blocks until the main window closes; the using block then
                        // disposes the form.
                        form.ShowDialog();
                    }
                }
                else
                {
                    // The main window is not opened on this path; only SliderCompleted is set.
                    GblVal.SliderCompleted = true;
                }



            }


            catch (FormatException ex)
            {
                // A FormatException, for example from the saved position or the expiry date, gets
                // the same report as any other exception: a timestamp, the message and the stack
                // trace.
                string message = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                System.Windows.Forms.MessageBox.Show(message, GblVal.productname);
            }


            catch (Exception ex)
            {
                string message = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                System.Windows.Forms.MessageBox.Show(message, GblVal.productname);
            }
            finally
            {
                Application.ThreadException -= new ThreadExceptionEventHandler(ThreadExceptionHandler);
                AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(DomainExceptionHandler);
            }
        }

        /// <summary>
        /// Reports an exception raised on a Windows Forms UI thread while RunUI has this handler
        /// attached.
        /// </summary>
        public static void ThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            string message = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + e.Exception.Message + Environment.NewLine + e.Exception.StackTrace + Environment.NewLine;
            System.Windows.Forms.MessageBox.Show(message, GblVal.productname);
        }

        public static void DomainExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, and the cast expects an Exception, which is what
            // .NET code throws.
            Exception ex = (Exception)e.ExceptionObject;

            string message = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
            System.Windows.Forms.MessageBox.Show(message, GblVal.productname);
        }



        /// <summary>
        /// Reads GblVal.regPath once, when the static fields are initialized, and keeps that
        /// string. If GblVal.regPath is assigned again later, abc still holds the first value and
        /// does not follow the change.
        /// </summary>
        private static String abc = GblVal.regPath;

        /// <summary>
        /// General list of bare file names, with no folder part, checked without regard to the host
        /// program; it has no 32/64-bit entry. Order is kept exactly as written, and
        /// List&lt;String&gt; does not drop repeats: "ED-620-011.dwg" and "ED643-0405.dwg" each
        /// appear twice, so a loop over it visits those names twice and Count includes both copies.
        /// Letter case is kept as written, e.g. "ED-600-C01t.DWG" next to lower-case ".dwg" names.
        /// The list is static and mutable, so an Add or Remove by any caller affects every later
        /// reader.
        /// </summary>
        private static List<String> files2check = new List<String>(new String[] { 
                "IxdeRoEL_symbols.lsp",
                "WPFControlsEL.dll",
                "ELToolbar.scr",
                "ELCustomSettings.config",
                "BH90-EL.config",
                "BH90-EL-SBF1021-2.config",
                "POINT40-EL.config",
                "eld.dcl",
                "IxdeRoEL.dll", 
                "IxdeRoEL.lsp",
                "cproperties.config",
                "properties.config",
                "IXDERO_LICENSAVTAL_AVSEENDE_PROGRAMVARA.pdf",
                "IxdeRo_EL_manual.pdf",
                "IxdeRo.dwt", 
                "KNXSLB.slb",
                "ELSLB.slb",
                "A0.dwg",
                "A1L.dwg",
                "A1LL.dwg"            , 
                "A2L.dwg",
                "A2LL.dwg",
                "A3L.dwg",
                "A3LL.dwg",
                "A3S.dwg",
                "A3XL.dwg" ,
                "A4L.dwg",
                "A4S.dwg",
                "ANDRTXT.dwg",
                "CD150.dwg",
                "CD1100.dwg",
                "CD1200.dwg",
                "CD1400.dwg",
                "CDN1.dwg",
                "CDN2.dwg",
                "CDN3.dwg",
                "CDN4.dwg",
                "CDN5.dwg",
                "CDN6.dwg",
                "CDRHA11.dwg",
                "CDRHA12.dwg",
                "CDRHA13.dwg",
                "CDRHA3.dwg",
                "CDRHA4.dwg",
                "ED-600-001.dwg",
                "ED-600-002.dwg",
                "ED-600-003.dwg",
                "ED-600-004.dwg",
                "ED-600-005.dwg",
                "ED-600-006.dwg",
                "ED-600-007.dwg",
                "ED-600-010.dwg",
                "ED-600-011.dwg",
                "ED-600-0111.dwg",
                "ED-600-012.dwg",
                "ED-600-0121.dwg",
                "ED-600-013.dwg",
                "ED-600-014.dwg",
                "ED-600-015.dwg",
                "ED-600-016.dwg",
                "ED-600-017.dwg",
                "ED-600-018.dwg",
                "ED-600-019.dwg",
                "ED-600-020.dwg",
                "ED-600-C01.dwg",
                "ED-600-C01t.DWG",
                "ED-600-C02.dwg",
                "ED-600-C03.dwg",
                "ED-600-C04.dwg",
                "ED-600-C05.dwg",
                "ED-600-C06.dwg",
                "ED-600-C061.dwg",
                "ED-600-C062.dwg",
                "ED-600-C063.dwg",
                "ED-600-C07.dwg",
                "ED-600-C08.dwg",
                "ED-600-C09.dwg",
                "ED-600-C10.dwg",
                "ED-600-C11.dwg",
                "ED-600-C12.dwg",
                "ED-600-C13.dwg",
                "ED-600-C14.dwg",
                "ED-600-C15.dwg",
                "ED-600-C16.dwg",
                "ED-600-C17.dwg",
                "ED-600-C18.dwg",
                "ED-600-C19.dwg",
                "ED-600-C20.dwg",
                "ED-600-C21.dwg",
                "ED-600-C22.dwg",
                "ED-600-C23.dwg",
                "ED-600-C24.dwg",
                "ED-600-C25.dwg",
                "ED-600-C26.dwg",
                "ED-600-C27.dwg",
                "ED-600-C273.dwg",
                "ED-600-C274.dwg",
                "ED-600-C28.dwg",
                "ED-600T-001.dwg",
                "ED-600T-002.dwg",
                "ED-600T-002R.dwg",
                "ED-600T-003.dwg",
                "ED-600T-003R.dwg",
                "ED-600T-006.dwg",
                "ED-610-001.dwg",
                "ED-610-002.dwg",
                "ED-610-003.dwg",
                "ED-610-004.dwg",
                "ED-610-005.dwg",
                "ED-610-006.dwg",
                "ED-620-001.dwg",
                "ED-620-002.dwg",
                "ED-620-003.dwg",
                "ED-620-004.dwg",
                "ED-620-005.dwg",
                "ED-620-006.dwg",
                "ED-620-007.dwg",
                "ED-620-008.dwg",
                "ED-620-009.dwg",
                "ED-620-010.dwg",
                "ED-620-011.dwg",
                "ED-620-012.dwg",
                "ED-620-013.dwg",
                "ED-620-014.dwg",
                "ED-620-015.dwg",
                "ED-620-016.dwg",
                "ED-620-017.dwg",
                "ED-620-018.dwg",
                "ED-620-019.dwg",
                "ED-620-020.dwg",
                "ED-620-021.dwg",
                "ED-620-022.dwg",
                "ED-620-023.dwg",
                "ED-620-024.dwg",
                "ED-620-025.dwg",
                "ED-620-026.dwg",
                "ED-620-027.dwg",
                "ED-620-028.dwg",
                "ED-620-029.dwg",
                "ED-620-030.dwg",
                "ED-620-031.dwg",
                "ED-620-032.dwg",
                "ED-620-033.dwg",
                "ED-620-034.dwg",
                "ED-620-035.dwg",
                "ED-620-036.dwg",
                "ED-620-037.dwg",
                "ED-620-038.dwg",
                "ED-620-039.dwg",
                "ED-620-040.dwg",
                "ED-620-041.dwg",
                "ED-620-0411.dwg",
                "ED-620-0412.dwg",
                "ED-620-042.dwg",
                "ED-620-043.dwg",
                "ED-620-044.dwg",
                "ED-620-045.dwg",
                "ED-620-046.dwg",
                "ED-620-047.dwg",
                "ED-620-048.dwg",
                "ED-620-049.dwg",
                "ED-620-050.dwg",
                "ED-631-001I.dwg",
                "ED-631-002I.dwg",
                "ED-631-003I.dwg" , 
                "ED-631-050.dwg" ,
                "ED-631-051.dwg" , 
                "ED-631-001.dwg" , 
                "ED-631-002.dwg" , 
                "ED-631-003.dwg" , 
                "ED-631-004.dwg" , 
                "ED-631-005.dwg" , 
                "ED-631-006.dwg" , 
                "ED-631-007.dwg" ,
                "ED-631-008.dwg" , 
                "ED-631-009.dwg" , 
                "ED-631-010.dwg" , 
                "ED-631-011.dwg" , 
                "ED-631-012.dwg" , 
                "ED-631-013.dwg" ,
                "ED-631-014.dwg" , 
                "ED-631-015.dwg" , 
                "ED-631-016.dwg" , 
                "ED-631-017.dwg" , 
                "ED-631-018.dwg" , 
                "ED-631-019.dwg" , 
                "ED-631-020.dwg" , 
                "ED-631-021.dwg" ,
                "ED-631-022.dwg" , 
                "ED-631-023.dwg" , 
                "ED-631-024.dwg" , 
                "ED-631-025.dwg" , 
                "ED-631-026.dwg" , 
                "ED-631-027.dwg" ,
                "ED-631-028.dwg" , 
                "ED-631-029.dwg" , 
                "ED-631-030.dwg" , 
                "ED-631-031.dwg" , 
                "ED-631-032.dwg" , 
                "ED-631-033.dwg" , 
                "ED-631-034.dwg" ,
                "ED-631-035.dwg" , 
                "ED-631-036.dwg" , 
                "ED-631-037.dwg" , 
                "ED-631-038.dwg" , 
                "ED-631-039.dwg" , 
                "ED-631-040.dwg" , 
                "ED-631-041.dwg" ,
                "ED-631-042.dwg" , 
                "ED-631-043.dwg" , 
                "ED-631-044.dwg" , 
                "ED-631-045.dwg" , 
                "ED-631-046.dwg" , 
                "ED-632-001.dwg" , 
                "ED-632-002.dwg" , 
                "ED-632-003.dwg" ,
                "ED-632-004.dwg" , 
                "ED-632-005.dwg" , 
                "ED-632-006.dwg" , 
                "ED-632-007.dwg" , 
                "ED-632-008.dwg" , 
                "ED-632-009.dwg" , 
                "ED-633-001.dwg" ,
                "ED-633-002.dwg" , 
                "ED-633-003.dwg" , 
                "ED-633-004.dwg" , 
                "ED-633-005.dwg" , 
                "ED-633-006.dwg" , 
                "ED-633-007.dwg" , 
                "ED-633-008.dwg" ,
                "ED-633-009.dwg" , 
                "ED-633-010.dwg" , 
                "ED-633-011.dwg" , 
                "ED-633-012.dwg" , 
                "ED-634-001.dwg" , 
                "ED-634-002.dwg" , 
                "ED-634-003.dwg" ,
                "ED-634-004.dwg" , 
                "ED-634-005.dwg" , 
                "ED-634-006.dwg" , 
                "ED-634-007.dwg" , 
                "ED-634-008.dwg" , 
                "ED-634-009.dwg" , 
                "ED-641-001.dwg" ,
                "ED-641-002.dwg" , 
                "ED-641-003.dwg" , 
                "ED-641-004.dwg" , 
                "ED-641-005.dwg" , 
                "ED-641-006.dwg" , 
                "ED-641-007.dwg" , 
                "ED-641-008.dwg" ,
                "ED-641-009.dwg" , 
                "ED-641-010.dwg" , 
                "ED-641-011.dwg" , 
                "ED-641-012.dwg" , 
                "ED-641-013.dwg" , 
                "ED-641-014.dwg" , 
                "ED-641-015.dwg" ,
                "ED-641-016.dwg" , 
                "ED-641-017.dwg" , 
                "ED-641-018.dwg" , 
                "ED-641-019.dwg" , 
                "ED-641-020.dwg" , 
                "ED-641-021.dwg" , 
                "ED-641-022.dwg" ,
                "ED-641-023.dwg" , 
                "ED-641-024.dwg" , 
                "ED-641-025.dwg" , 
                "ED-641-026.dwg" , 
                "ED-641-027.dwg" , 
                "ED-641-028.dwg" , 
                "ED-641-029.dwg" ,
                "ED-641-030.dwg" , 
                "ED-641-031.dwg" , 
                "ED-641-032.dwg" , 
                "ED-641-033.dwg" , 
                "ED-641-034.dwg" , 
                "ED-641-035.dwg" , 
                "ED-641-036.dwg" ,
                "ED-641-037.dwg" , 
                "ED-641-038.dwg" , 
                "ED-641-039.dwg" , 
                "ED-641-040.dwg" , 
                "ED-641-041.dwg" , 
                "ED-641-042.dwg" , 
                "ED-641-043.dwg" ,
                "ED-641-044.dwg" , 
                "ED-641-045.dwg" , 
                "ED-641-046.dwg" , 
                "ED-643-001.dwg" , 
                "ED-643-002.dwg" , 
                "ED-643-003.dwg" ,
                "ED-643-004.dwg" , 
                "ED-643-005.dwg" , 
                "ED-643-006.dwg" , 
                "ED-643-007.dwg" , 
                "ED-643-008.dwg" , 
                "ED-643-009.dwg" , 
                "ED-643-010.dwg" ,
                "ED-643-011.dwg" , 
                "ED-643-012.dwg" , 
                "ED-643-082.dwg" , 
                "ED-643-083.dwg" , 
                "ED-643-084.dwg" ,                
                "ED-643-085.dwg" , 
                "ED-643-086.dwg" , 
                "ED-643-087.dwg" ,
                "ED-643-088.dwg" , 
                "ED-643-089.dwg" , 
                "ED-643-090.dwg" , 
                "ED-643-091.dwg" , 
                "ED-643-092.dwg" , 
                "ED-643-093.dwg" , 
                "ED-644-001.dwg" ,
                "ED-644-002.dwg" , 
                "ED-644-003.dwg" , 
                "ED-644-004.dwg" , 
                "ED-644-005.dwg" , 
                "ED-644-006.dwg" , 
                "ED-644-007.dwg" , 
                "ED-644-008.dwg" ,
                "ED-644-009.dwg" , 
                "ED-644-010.dwg" , 
                "ED-644-011.dwg" , 
                "ED-644-012.dwg" , 
                "ED-644-013.dwg" , 
                "ED-644-014.dwg" , 
                "ED-644-015.dwg" ,
                "ED-644-016.dwg" , 
                "ED-644-017.dwg" , 
                "ED-644-018.dwg" , 
                "ED-644-019.dwg" , 
                "ED-644-020.dwg" , 
                "ED-644-021.dwg" , 
                "ED-644-022.dwg" , 
                "ED-644-023.dwg" ,
                "ED-646-001.dwg" , 
                "ED-646-002.dwg" , 
                "ED-646-003.dwg" , 
                "ED-646-004.dwg" , 
                "ED-646-005.dwg" , 
                "ED-646-006.dwg" , 
                "ED-646-007.dwg" ,
                "ED-646-008.dwg" , 
                "ED-646-009.dwg" , 
                "ED-646-010.dwg" , 
                "ED-646-011.dwg" , 
                "ED-646-012.dwg" , 
                "ED-646-013.dwg" , 
                "ED-646-014.dwg" ,
                "ED-646-015.dwg" , 
                "ED-646-016.dwg" , 
                "ED-646-017.dwg" , 
                "ED-646-018.dwg" , 
                "ED-646-019.dwg" , 
                "ED-646-020.dwg" , 
                "ED-646-021.dwg" ,
                "ED-646-022.dwg" , 
                "ED-646-023.dwg" , 
                "ED-646-024.dwg" , 
                "ED-646-025.dwg" , 
                "ED-646-026.dwg" , 
                "ED-646-027.dwg" , 
                "ED-646-100.dwg" , 
                "ED-646-101.dwg" , 
                "ED-682-001.dwg",
                "ED-682-002.dwg",
                "ED-682-003.dwg",
                "ED-682-004.dwg",
                "ED-682-005.dwg",
                "ED-682-006.dwg",
                "ED-682-007.dwg",
                "ED-682-008.dwg",
                "ED-682-009.dwg",
                "ED-682-010.dwg",
                "ED-682-011.dwg",
                "ED-682-012.dwg",
                "ED-682-013.dwg",
                "ED-682-014.dwg",
                "ED-682-015.dwg",
                "ED-682-016.dwg",
                "ED-682-017.dwg",
                "ED-682-018.dwg",
                "ED-682-019.dwg",
                "ED-682-020.dwg",
                "ED-682-021.dwg",
                "ED-682-022.dwg",
                "ED-682-023.dwg",
                "ED-682C-001.dwg",
                "ED-682C-002.dwg",
                "ED-682C-003.dwg",
                "ED-682C-004.dwg",
                "ED-682C-005.dwg",
                "ED-682C-006.dwg",
                "ED-682C-007.dwg",
                "ED-682C-008.dwg",
                "ED-682C-009.dwg",
                "ED-682C-010.dwg",
                "ED-682C-011.dwg",
                "ED-682C-012.dwg",
                "ED-682C-013.dwg",
                "ED-682C-014.dwg",
                "ED-682C-015.dwg",
                "ED-682C-016.dwg",
                "ED-682C-017.dwg",
                "ED-682C-018.dwg",
                "ED-682C-019.dwg",
                "ED-682C-020.dwg",
                "ED-682C-021.dwg",
                "ED-KNX-0001.dwg",
                "ED-KNX-0002.dwg",
                "ED-KNX-0003.dwg",
                "ED-KNX-0004.dwg",
                "ED-KNX-0005.dwg",
                "ED-KNX-0006.dwg",
                "ED-KNX-0007.dwg",
                "ED-KNX-0008.dwg",
                "ED-KNX-0009.dwg",
                "ED-KNX-0010.dwg",
                "ED-KNX-0011.dwg",
                "ED-KNX-0012.dwg",
                "ED-KNX-0013.dwg",
                "ED-KNX-0014.dwg",
                "ED-KNX-0015.dwg",
                "ED-KNX-0016.dwg",
                "ED-KNX-0017.dwg",
                "ED-KNX-0018.dwg",
                "ED-KNX-0019.dwg",
                "ED-KNX-0020.dwg",
                "ED-KNX-0021.dwg",
                "ED-KNX-0022.dwg",
                "ED-KNX-0023.dwg",
                "ED-KNX-0024.dwg",
                "ED-KNX-0025.dwg",
                "ED-KNX-0026.dwg",
                "ED-KNX-0027.dwg",
                "ED-KNX-0028.dwg",
                "ED-KNX-0029.dwg",
                "ED-KNX-0030.dwg",
                "ED-KNX-0031.dwg",
                "ED-KNX-0032.dwg",
                "ED-KNX-0033.dwg",
                "ED-KNX-0034.dwg",
                "ED-KNX-0035.dwg",
                "ED-KNX-0036.dwg",
                "ED-KNX-0037.dwg",
                "ED-KNX-0038.dwg",
                "ED-KNX-0039.dwg",
                "ED-KNX-0040.dwg",
                "ED-KNX-0041.dwg",
                "ED-KNX-0042.dwg",
                "ED-KNX-0043.dwg",
                "ED-KNX-0044.dwg",
                "ED-KNX-0045.dwg",
                "ED-KNX-0046.dwg",
                "ED-KNX-0047.dwg",
                "ED-KNX-0048.dwg",
                "ED-KNX-0049.dwg",
                "ED-KNX-0050.dwg",
                "ED-KNX-0051.dwg",
                "ED-KNX-0052.dwg",
                "ED-KNX-0053.dwg",
                "ED-KNX-0054.dwg",
                "ED-KNX-0055.dwg",
                "ED-KNX-0056.dwg",
                "ED-KNX-0057.dwg",
                "ED-KNX-0058.dwg",
                "ED-KNX-0059.dwg",
                "ED-KNX-0060.dwg",
                "ED-KNX-0061.dwg" ,
                "ED-KNX-0062.dwg" ,
                "ED-KNX-0063.dwg" , 
                "ED-KNX-0064.dwg" ,
                "ED-KNX-0065.dwg" , 
                "ED-KNX-0066.dwg" , 
                "ED-KNX-0067.dwg" , 
               "ED-KNX-0068.dwg" ,
               "ED-KNX-0069.dwg" , 
               "ED-KNX-00691.dwg" , 
               "ED-KNX-00692.dwg" ,
               "ED-KNX-00693.dwg" , 
               "ED-KNX-00694.dwg" , 
               "ED-KNX-0070.dwg" , 
               "ED-KNX-0071.dwg" , 
               "ED-KNX-0072.dwg" ,
               "ED-KNX-0073.dwg" , 
               "ED-KNX-0074.dwg" , 
               "ED-KNX-0075.dwg" ,
               "ED-KNX-0076.dwg" , 
               "ED-KNX-0077.dwg" , 
               "ED-KNX-M001.dwg" ,
               "ED-KNX-M002.dwg" , 
               "ED-KNX-M003.dwg" , 
               "ED-KNX-M004.dwg" , 
               "ED-KNX-M005.dwg" ,
               "ED-KNX-M006.dwg" , 
               "ED-KNX-M007.dwg" , 
                "ED-SOR-001.dwg" , 
               "ED-SOR-002.dwg" ,
               "ED-SOR-003.dwg" , 
               "ED-SOR-004.dwg" , 
               "ED-SOR-005.dwg" , 
               "ED-SOR-006.dwg" ,
               "ED-SOR-007.dwg" , 
               "ED-SOR-008.dwg" , 
               "ED-SOR-009.dwg" ,
               "ED-SOR-010.dwg" , 
               "ED-SOR-100.dwg" , 
               "ED-SOR-101.dwg" , 
               "ED-VVS-001.dwg" ,
               "ED-VVS-002.dwg" , 
               "ED-VVS-003.dwg" , 
               "ED-VVS-004.dwg" , 
               "ED-VVS-005.dwg" ,
               "ED-VVS-006.dwg" , 
               "ED-VVS-007.dwg" , 
               "ED-VVS-008.dwg" ,
               "ED-VVS-009.dwg" ,
               "ED-VVS-101.dwg" ,
               "ED-VVS-102.dwg" , 
               "ED-VVS-103.dwg" , 
               "ED-VVS-104.dwg" ,
               "ED-VVS-105.dwg" , 
               "ED-VVS-106.dwg" , 
               "ED-VVS-107.dwg" ,
               "ED-VVS-108.dwg" ,
               "EDLine.dwg",
               "EDLT-600T-006.dwg",
               "REF1.dwg",
               "REF2.dwg",
               "REF3.dwg" , 
                "REF4.dwg" , 
                "REF5.dwg" , 
                "REF6.dwg" , 
                "REF7.dwg" , 
                "revpil.dwg" , 
                "TD320M.dwg" , 
               "ED-620-080.dwg" , 
               "ED-620-081.dwg" , 
               "ED-620-082.dwg" ,
               
                "ED-634-003g.dwg",
                "ED-634-004g.dwg",
                "ED-634-005g.dwg", 
                "ED-634-006g.dwg",
                "ED-634-007g.dwg",
                "ED-634-008g.dwg", 
                "ED641-0501.dwg",
                "ED641-0502.dwg",
                "ED641-0503.dwg",
                "ED641-0504.dwg",
                "ED641-0505.dwg",
                "ED641-0506.dwg",
                "ED641-0507.dwg",
                "ED641-0508.dwg",
                "ED641-0509.dwg",
                "ED641-0601.dwg",
                "ED641-0602.dwg",
                "ED641-0603.dwg",
                "ED641-0604.dwg",
                "ED641-0605.dwg",
                "ED641-0606.dwg",
                "ED641-0607.dwg",
                "ED641-0608.dwg",
                "ED641-0609.dwg",
                "ED641-0610.dwg",
                "ED641-0611.dwg",
                "ED641-0701.dwg",
                "ED641-0702.dwg",
                "ED641-0703.dwg",
                "ED641-0704.dwg",
                "ED641-0705.dwg",
                "ED641-0706.dwg",
                "ED641-0707.dwg",
                "ED641-0708.dwg",
                "ED641-0709.dwg",
                "ED641-0710.dwg",
                "ED641-0711.dwg",
                "ED641-0712.dwg",
                "ED641-0713.dwg",
                "ED641-0714.dwg",
                "ED641-0715.dwg",
                "ED641-0716.dwg",
                "ED641-0717.dwg",
                "ED641-0718.dwg",
                "ED641-0719.dwg",
                "ED641-0720.dwg",
                "ED641-1601.dwg",
                "ED641-1602.dwg",
                "ED641-1603.dwg",
                "ED641-1604.dwg",
                "ED641-1605.dwg",
                "ED641-1606.dwg",
                "ED641-1607.dwg",
                "ED641-1801.dwg",
                "ED641-1802.dwg",
                "ED641-1803.dwg",
                "ED641-1804.dwg",
                "ED641-1805.dwg",
                "ED641-1806.dwg",
                "ED641-1807.dwg",
                "ED641-1808.dwg",
                "ED641-1809.dwg",
                "ED641-1810.dwg",
                "ED641-1811.dwg",
                "ED641-1812.dwg",
                "ED641-1813.dwg",
                "ED641-1814.dwg",
                
                "ED643-0401.dwg",
                "ED643-0402.dwg",
                "ED643-0403.dwg",
                "ED643-0404.dwg",
                "ED643-0405.dwg",
                "ED643-0406.dwg",
                "ED643-0407.dwg",
                "ED643-0408.dwg",
                "ED643-0409.dwg",
                "ED643-0410.dwg",
                "ED643-0411.dwg",                
                "ED643-0412.dwg",
                "ED643-0413.dwg",
                "ED644-0801.dwg",
                "ED644-0802.dwg",
                "ED644-0803.dwg",
                "ED644-0804.dwg",
                "ED644-0805.dwg",                
                "ED644-0806.dwg",
                "ED644-0807.dwg",
                "ED644-0808.dwg",
                "ED644-0809.dwg",
                "ED644-0810.dwg",
                "ED644-0811.dwg",
                "ED644-0812.dwg",
                "ED644-0813.dwg",
                "ED644-0814.dwg",
                "ED644-0815.dwg",
                "ED644-0820.dwg",
                "ED644-0821.dwg",
                "ED644-0822.dwg",
                "ED644-0823.dwg",
                "ED644-0824.dwg",
                "ED644-0825.dwg",
                "ED644-0826.dwg",
                "ED644-0827.dwg",
                "ED644-0828.dwg",
                "ED644-0829.dwg",
                "ED644-0830.dwg",
                "ED644-0831.dwg",
                "ED644-0832.dwg",
                "ED644-0833.dwg",
                "ED644-0834.dwg",
                "ED644-0835.dwg",
                "ED644-1001.dwg",
                "ED644-1002.dwg",
                "ED644-1003.dwg",
                "ED644-1004.dwg",
                "ED644-1005.dwg",
                "ED644-1006.dwg",
                "ED644-1007.dwg",
                "ED644-1008.dwg",
                "ED644-1009.dwg",
                "ED644-1010.dwg",
                "ED644-1011.dwg",
                "ED644-1012.dwg",
                "ED644-1013.dwg",
                "ED644-1014.dwg",
                "ED644-1015.dwg",
                "ED644-1016.dwg",
                "ED644-1017.dwg",
                "ED644-1018.dwg",
                "ED644-1019.dwg",
                "ED644-1020.dwg",
                "ED644-1021.dwg",
                "ED644-1022.dwg",
                "ED644-1023.dwg",
                "ED644-1024.dwg",
                "ED644-1025.dwg",
                "ED644-1026.dwg",
                "ED644-1027.dwg",
                "ED644-1028.dwg",
                "ED644-1029.dwg",
                "ED644-1030.dwg",
                "ED644-1040.dwg",
                "ED644-1041.dwg",
                "ED644-1042.dwg",
                "ED644-1043.dwg",
                "ED644-1044.dwg",
                "ED644-1045.dwg",
                "ED644-1046.dwg",
                "ED644-1047.dwg",
                "ED644-1048.dwg",
                "ED644-1049.dwg",
                "ED644-1050.dwg",
                "ED644-1051.dwg",
                "ED644-1052.dwg",
                "ED644-1053.dwg",
                "ED644-1054.dwg",
                "ED644-1055.dwg",
                "ED644-1056.dwg",
                "ED644-1057.dwg",
                "ED644-1058.dwg",
                "ED644-1059.dwg",
                "ED644-1070.dwg",
                "ED644-1071.dwg",
                "ED644-1072.dwg",
                "ED644-1073.dwg",
                "ED644-1074.dwg",
                "ED644-1075.dwg",
                "ED644-1076.dwg",
                "ED644-1077.dwg",
                "ED644-1078.dwg",
                "ED644-1079.dwg",
                "ED644-1080.dwg",
                "ED644-1081.dwg",
                "ED644-1082.dwg",
                "ED644-1083.dwg",
                "ED644-1084.dwg",
                "ED644-1085.dwg",
                "ED644-1086.dwg",
                "ED644-1087.dwg",
                "ED644-1088.dwg",
                "ED644-1089.dwg",
                "ED644-1090.dwg",
                "ED644-1091.dwg",
                "ED644-1092.dwg",
                "ED644-1093.dwg",
                "ED644-1101.dwg",
                "ED644-1102.dwg",
                "ED644-1103.dwg",
                "ED644-1104.dwg",
                "ED644-1105.dwg",
                "ED644-1106.dwg",
                "ED644-1107.dwg",
                "ED644-1108.dwg",
                "ED644-1109.dwg",
                "ED644-1110.dwg",
                "ED644-1111.dwg",
                "ED644-1112.dwg",
                "ED644-1113.dwg",
                "ED644-1114.dwg",
                "ED644-1115.dwg",
                "ED644-1116.dwg",
                "ED644-1117.dwg",
                "ED644-1118.dwg",
                "ED644-1119.dwg",
                "ED644-1130.dwg",
                "ED644-1131.dwg",
                "ED644-1132.dwg",
                "ED644-1133.dwg",
                "ED644-1134.dwg",
                "ED644-1135.dwg",
                "ED644-1136.dwg",
                "ED644-1137.dwg",
                "ED644-1201.dwg",
                "ED644-1202.dwg",
                "ED644-1203.dwg",
                "ED644-1205.dwg",
                "ED644-1206.dwg",
                "ED644-1207.dwg",
                "ED644-1221.dwg",
                "ED644-1222.dwg",
                "ED644-1223.dwg",
                "ED644-1224.dwg",
                "ED644-1225.dwg",
                "ED644-1226.dwg",
                "ED644-1227.dwg",
                "ED644-1228.dwg",
                "ED644-1229.dwg",
                "ED644-1230.dwg",
                "ED644-1231.dwg",
                "ED644-1232.dwg",
                "ED644-1301.dwg",
                "ED644-1302.dwg",
                "ED644-1303.dwg",
                "ED644-1304.dwg",
                "ED644-1305.dwg",
                "ED644-1306.dwg",
                "ED644-1307.dwg",
                "ED644-1308.dwg",
                "ED644-1309.dwg",
                "ED644-1310.dwg",
                "ED644-1311.dwg",
                "ED644-1312.dwg",
                "ED644-1313.dwg",
                "ED644-1314.dwg",
                "ED644-1314G.dwg",
                "ED644-1315.dwg",
                "ED644-1318.dwg",
                "ED644-1321.dwg",
                "ED644-1322.dwg",
                "ED644-1323.dwg",
                "ED644-1324.dwg",
                "ED644-1325.dwg",
                "ED644-1326.dwg",
                "ED644-1327.dwg",
                "ED644-1328.dwg",
                "ED644-1329.dwg",
                "ED644-1330.dwg",
                "ED644-1331.dwg",
                "ED644-1332.dwg",
                "ED644-1333.dwg",
                "ED644-1401.dwg",
                "ED644-1402.dwg",
                "ED644-1403.dwg",
                "ED644-1404.dwg",
                "ED644-1405.dwg",
                "ED644-1406.dwg",
                "ED644-1407.dwg",
                "ED644-1408.dwg",
                "ED644-1409.dwg",
                "ED644-1410.dwg",
                "ED644-1411.dwg",
                "ED644-1412.dwg",
                "ED644-1413.dwg",
                "ED644-1414.dwg",
                "ED644-1415.dwg",
                "ED644-1416.dwg",
                "ED644-1417.dwg",
                "ED644-1418.dwg",
                "ED644-1419.dwg",
                "ED644-1420.dwg",
                "ED644-1421.dwg",
                "ED644-1430.dwg",
                "ED644-1431.dwg",
                "ED644-1432.dwg",
                "ED644-1433.dwg",
                "ED644-1434.dwg",
                "ED644-1435.dwg",
                "ED644-1436.dwg",
                "ED644-1437.dwg",
                "ED644-1438.dwg",
                "ED644-1439.dwg",
                "ED644-1501.dwg",
                "ED644-1502.dwg",
                "ED644-1503.dwg",
                "ED644-1504.dwg",
                "ED644-1505.dwg",
                "ED644-1506.dwg",
                "ED644-1507.dwg",
                "ED644-1508.dwg",
                "ED644-1509.dwg",
                "ED644-1510.dwg",
                "ED644-1511.dwg",
                "ED646-0901.dwg",
                "ED646-0902.dwg",
                "ED646-0903.dwg",
                "ED646-0904.dwg",
                "ED646-0905.dwg",
                "ED646-0906.dwg",
                "ED646-0907.dwg",
                "ED646-0908.dwg",
                "ED646-0909.dwg",
                "ED646-0910.dwg",
                "ED646-0911.dwg",
                "ED646-0912.dwg",
                "ED646-0913.dwg",
                "ED646-0914.dwg",
                "ED646-0915.dwg",
                "ED646-0916.dwg",
                "ED646-0917.dwg",
                "ED646-0918.dwg",
                "ED646-0919.dwg",
                "ED646-0920.dwg",
                "ED646-0920G.dwg",
                "ED646-0921.dwg",
                "ED646-0922.dwg",
                "ED646-0923.dwg",
                "ED646-0924.dwg",
                "ED646-0925.dwg",
                "ED646-0926.dwg",
                "ED646-0927.dwg",
                "ED646-0928.dwg",
                "ED646-0929.dwg",
                "ED646-0930.dwg",
                "ED646-0940.dwg",
                "ED646-0941.dwg",
                "ED646-0942.dwg",
                "ED646-0943.dwg",
                "ED646-0944.dwg",
                "ED646-0945.dwg",
                "ED646-0946.dwg",
                "ED646-0947.dwg",
                "ED646-0948.dwg",
                "ED646-0949.dwg",
                "ED646-0950.dwg",
                "ED646-0951.dwg",
                "ED646-0952.dwg",
                "ED646-0953.dwg",
                "ED646-0954.dwg",
                "ED646-0955.dwg",
                "ED646-0956.dwg",
                "ED646-0957.dwg",
                "ED646-0958.dwg",
                "ED646-0959.dwg",
                "ED646-0960.dwg",
                "ED646-0970.dwg",
                "ED646-0971.dwg",
                "ED646-0972.dwg",
                "ED646-0973.dwg",
                "ED646-0974.dwg",
                "ED646-0975.dwg",
                "ED646-0976.dwg",
                "ED646-0977.dwg",
                "ED646-0978.dwg",
                "ED646-0979.dwg",
                "ED646-0980.dwg",
                "ED646-0981.dwg",
                "ED646-0982.dwg",
                "ED646-0983.dwg",
                "ED646-0984.dwg",
                "ED646-0985.dwg",
                "ED646-0986.dwg",
                "ED646-0987.dwg",
                "ED646-0988.dwg",
                "ED646-0989.dwg",
                "ED646-0990.dwg",
                "ED-620-011.dwg",
                "ED-620-011A.dwg",
                "ED-620-013.dwg",
                "ED-620-013A.dwg",
                "ED-620-014.dwg",
                "ED-620-014A.dwg",
                "ED-620-022.dwg",
                "ED-620-022A.dwg",
                "ED-620-024.dwg",
                "ED-620-024A.dwg",
                "ED-620-025.dwg",
                "ED-620-025A.dwg",
                "ED-620-030.dwg",
                "ED-620-030A.dwg",
                "ED-620-048.dwg",
                "ED-620-048A.dwg",
                "ED-660-004.dwg",
                "ED-660-005.dwg",
                "ED-660-006.dwg",
                "ED-660-007.dwg",
                "ED-660-A001.dwg",
                "ED-660-A002.dwg",
                "ED-660-A003.dwg",
                "ED-660-P001.dwg",
                "ED-660-P002.dwg",
                "ED-660-P003.dwg",
                "ED-660-P004.dwg",
                "ED-660-P005.dwg",
                "ED-660-P006.dwg",
                "ED-660-P007.dwg",
                "ED-660-P010.dwg",
                "ED-660-P011.dwg",
                "ED-660-P012.dwg",
                "ED643-0405.dwg",
                "ED641-0721.dwg",
                "ED644-1009F.dwg",
                "ED644-1009i.dwg",
                "ED644-1009IF.dwg",
                "ED644-1094.dwg",
                "ED644-1095.dwg",
                "ED644-1311i.dwg",
                "ED644-1334.dwg",
                "ED644-1335.dwg",
                "ED644-1336.dwg",
                "ED644-1337.dwg",
                "ED641-0722.dwg",
                "ED644-1096.dwg",
                "ED644-1338.dwg",
                "ED644-1339.dwg",
                "ED644-1340.dwg",
                "ED646-0991.dwg"
                                        
        });

        #region From IxdeRoEL2

        #region Files to check
        /// <summary>
        /// Host list for the acad set: the general drawings and settings plus startup scripts,
        /// menu, installer and uninstaller files, and the support libraries. The conditional
        /// element is evaluated once, when the list is built: if GblVal.Is64BitOperatingSystem is
        /// true, the list holds "IxdeRoEL64.arx" and not "IxdeRoEL32.arx", otherwise the
        /// reverse, so the list never contains both. Both "Xbim.Geometry.Engine201532.dll" and
        /// "Xbim.Geometry.Engine201564.dll" are listed on either kind of system. Entries such as
        /// "ED-620-011.dwg" appear more than once, and List&lt;String&gt; keeps every copy.
        /// </summary>
        private static List<String> files2check_acad_ixdero = new List<String>(new String[] {
              "A0.dwg",
                "A1L.dwg",
                "A1LL.dwg",
                "A2L.dwg",
                "A2LL.dwg",
                "A3L.dwg",
                "A3LL.dwg",
                "A3S.dwg",
                "A3XL.dwg",
                "A4L.dwg",
                "A4S.dwg",
                "ANDRTXT.dwg",
                "BH90-EL.config",
                "BSAB96-EL.config",
                "BH90-EL-SBF1021-2.config",
                "IxdeRo.dwt",
                "IxdeRoEL.config",
                "IxdeRoEL.dll",
                "IxdeRoEL.ico",
                "IxdeRoEL.in",
                "IxdeRoEL.lsp",
                "IxdeRoEL.mnu",
                "IxdeRoEL2_acad.lsp",
                GblVal.Is64BitOperatingSystem ? "IxdeRoEL64.arx" : "IxdeRoEL32.arx",
                "IxdeRoELIFC.dll",
                "EllaNix.config",
                "EllaNix.dll",
                "EllaNix.dll.config",
                "IxdeRoEL_Standard.xml",
                "IxdeRoEL_symbols.lsp",
                "IxdeRoLicTransfer.exe",
                "IxdeRoRegisterEL.exe",
                "IxdeRo_EL_manual.pdf",
                "IxdeRo_EL_Setup.exe",
                "IXDERO_LICENSAVTAL_AVSEENDE_PROGRAMVARA.pdf",
                "CD1100.dwg",
                "CD1200.dwg",
                "CD1400.dwg",
                "CD150.dwg",
                "CDN1.dwg",
                "CDN2.dwg",
                "CDN3.dwg",
                "CDN4.dwg",
                "CDN5.dwg",
                "CDN6.dwg",
                "CDRHA11.dwg",
                "CDRHA12.dwg",
                "CDRHA13.dwg",
                "CDRHA3.dwg",
                "CDRHA4.dwg",
                "cproperties.config",
                "DotRas.dll",
                "ED-600-001.dwg",
                "ED-600-002.dwg",
                "ED-600-003.dwg",
                "ED-600-004.dwg",
                "ED-600-005.dwg",
                "ED-600-006.dwg",
                "ED-600-007.dwg",
                "ED-600-010.dwg",
                "ED-600-011.dwg",
                "ED-600-0111.dwg",
                "ED-600-012.dwg",
                "ED-600-0121.dwg",
                "ED-600-013.dwg",
                "ED-600-014.dwg",
                "ED-600-015.dwg",
                "ED-600-016.dwg",
                "ED-600-017.dwg",
                "ED-600-018.dwg",
                "ED-600-019.dwg",
                "ED-600-020.dwg",
                "ED-600-C01.dwg",
                "ED-600-C01t.DWG",
                "ED-600-C02.dwg",
                "ED-600-C03.dwg",
                "ED-600-C04.dwg",
                "ED-600-C05.dwg",
                "ED-600-C06.dwg",
                "ED-600-C061.dwg",
                "ED-600-C062.dwg",
                "ED-600-C063.dwg",
                "ED-600-C07.dwg",
                "ED-600-C08.dwg",
                "ED-600-C09.dwg",
                "ED-600-C10.dwg",
                "ED-600-C11.dwg",
                "ED-600-C12.dwg",
                "ED-600-C13.dwg",
                "ED-600-C14.dwg",
                "ED-600-C15.dwg",
                "ED-600-C16.dwg",
                "ED-600-C17.dwg",
                "ED-600-C18.dwg",
                "ED-600-C19.dwg",
                "ED-600-C20.dwg",
                "ED-600-C21.dwg",
                "ED-600-C22.dwg",
                "ED-600-C23.dwg",
                "ED-600-C24.dwg",
                "ED-600-C25.dwg",
                "ED-600-C26.dwg",
                "ED-600-C27.dwg",
                "ED-600-C273.dwg",
                "ED-600-C274.dwg",
                "ED-600-C28.dwg",
                "ED-600T-001.dwg",
                "ED-600T-002.dwg",
                "ED-600T-002R.dwg",
                "ED-600T-003.dwg",
                "ED-600T-003R.dwg",
                "ED-600T-006.dwg",
                "ED-610-001.dwg",
                "ED-610-002.dwg",
                "ED-610-003.dwg",
                "ED-610-003C.dwg",
                "ED-610-003R.dwg",
                "ED-610-003RC.dwg",
                "ED-610-004.dwg",
                "ED-610-005.dwg",
                "ED-610-006.dwg",
                "ED-620-001.dwg",
                "ED-620-002.dwg",
                "ED-620-003.dwg",
                "ED-620-004.dwg",
                "ED-620-005.dwg",
                "ED-620-006.dwg",
                "ED-620-007.dwg",
                "ED-620-008.dwg",
                "ED-620-009.dwg",
                "ED-620-010.dwg",
                "ED-620-011.dwg",
                "ED-620-012.dwg",
                "ED-620-013.dwg",
                "ED-620-014.dwg",
                "ED-620-015.dwg",
                "ED-620-016.dwg",
                "ED-620-017.dwg",
                "ED-620-018.dwg",
                "ED-620-019.dwg",
                "ED-620-020.dwg",
                "ED-620-021.dwg",
                "ED-620-022.dwg",
                "ED-620-023.dwg",
                "ED-620-024.dwg",
                "ED-620-025.dwg",
                "ED-620-026.dwg",
                "ED-620-027.dwg",
                "ED-620-028.dwg",
                "ED-620-029.dwg",
                "ED-620-030.dwg",
                "ED-620-031.dwg",
                "ED-620-032.dwg",
                "ED-620-033.dwg",
                "ED-620-034.dwg",
                "ED-620-035.dwg",
                "ED-620-036.dwg",
                "ED-620-037.dwg",
                "ED-620-038.dwg",
                "ED-620-039.dwg",
                "ED-620-040.dwg",
                "ED-620-041.dwg",
                "ED-620-0411.dwg",
                "ED-620-0412.dwg",
                "ED-620-042.dwg",
                "ED-620-043.dwg",
                "ED-620-044.dwg",
                "ED-620-045.dwg",
                "ED-620-046.dwg",
                "ED-620-047.dwg",
                "ED-620-048.dwg",
                "ED-620-049.dwg",
                "ED-620-050.dwg",
                "ED-620-080.dwg",
                "ED-620-081.dwg",
                "ED-620-082.dwg",
                "ED-631-001.dwg",
                "ED-631-001I.dwg",
                "ED-631-002.dwg",
                "ED-631-002I.dwg",
                "ED-631-003.dwg",
                "ED-631-003I.dwg",
                "ED-631-004.dwg",
                "ED-631-005.dwg",
                "ED-631-006.dwg",
                "ED-631-007.dwg",
                "ED-631-008.dwg",
                "ED-631-009.dwg",
                "ED-631-010.dwg",
                "ED-631-011.dwg",
                "ED-631-012.dwg",
                "ED-631-013.dwg",
                "ED-631-014.dwg",
                "ED-631-015.dwg",
                "ED-631-016.dwg",
                "ED-631-017.dwg",
                "ED-631-018.dwg",
                "ED-631-019.dwg",
                "ED-631-020.dwg",
                "ED-631-021.dwg",
                "ED-631-022.dwg",
                "ED-631-023.dwg",
                "ED-631-024.dwg",
                "ED-631-025.dwg",
                "ED-631-026.dwg",
                "ED-631-027.dwg",
                "ED-631-028.dwg",
                "ED-631-029.dwg",
                "ED-631-030.dwg",
                "ED-631-031.dwg",
                "ED-631-032.dwg",
                "ED-631-033.dwg",
                "ED-631-034.dwg",
                "ED-631-035.dwg",
                "ED-631-036.dwg",
                "ED-631-037.dwg",
                "ED-631-038.dwg",
                "ED-631-039.dwg",
                "ED-631-040.dwg",
                "ED-631-041.dwg",
                "ED-631-042.dwg",
                "ED-631-043.dwg",
                "ED-631-044.dwg",
                "ED-631-045.dwg",
                "ED-631-046.dwg",
                "ED-631-050.dwg",
                "ED-631-051.dwg",
                "ED-631-052.dwg",
                "ED-632-001.dwg",
                "ED-632-002.dwg",
                "ED-632-003.dwg",
                "ED-632-004.dwg",
                "ED-632-005.dwg",
                "ED-632-006.dwg",
                "ED-632-007.dwg",
                "ED-632-008.dwg",
                "ED-632-009.dwg",
                "ED-633-001.dwg",
                "ED-633-002.dwg",
                "ED-633-003.dwg",
                "ED-633-004.dwg",
                "ED-633-005.dwg",
                "ED-633-006.dwg",
                "ED-633-007.dwg",
                "ED-633-008.dwg",
                "ED-633-009.dwg",
                "ED-633-010.dwg",
                "ED-633-011.dwg",
                "ED-633-012.dwg",
                "ED-634-001.dwg",
                "ED-634-002.dwg",
                "ED-634-003.dwg",
                "ED-634-003g.dwg",                
                "ED-634-004.dwg",
                "ED-634-004g.dwg",
                "ED-634-005.dwg",
                "ED-634-005g.dwg",
                "ED-634-006.dwg",
                "ED-634-006g.dwg",
                "ED-634-007.dwg",
                "ED-634-007g.dwg",
                "ED-634-008.dwg",
                "ED-634-008g.dwg",
                "ED-634-009.dwg",
                "ED-641-001.dwg",
                "ED-641-002.dwg",
                "ED-641-003.dwg",
                "ED-641-004.dwg",
                "ED-641-005.dwg",
                "ED-641-006.dwg",
                "ED-641-007.dwg",
                "ED-641-008.dwg",
                "ED-641-009.dwg",
                "ED-641-010.dwg",
                "ED-641-011.dwg",
                "ED-641-012.dwg",
                "ED-641-013.dwg",
                "ED-641-014.dwg",
                "ED-641-015.dwg",
                "ED-641-016.dwg",
                "ED-641-017.dwg",
                "ED-641-018.dwg",
                "ED-641-019.dwg",
                "ED-641-020.dwg",
                "ED-641-021.dwg",
                "ED-641-022.dwg",
                "ED-641-023.dwg",
                "ED-641-024.dwg",
                "ED-641-025.dwg",
                "ED-641-026.dwg",
                "ED-641-027.dwg",
                "ED-641-028.dwg",
                "ED-641-029.dwg",
                "ED-641-030.dwg",
                "ED-641-031.dwg",
                "ED-641-032.dwg",
                "ED-641-033.dwg",
                "ED-641-034.dwg",
                "ED-641-035.dwg",
                "ED-641-036.dwg",
                "ED-641-037.dwg",
                "ED-641-038.dwg",
                "ED-641-039.dwg",
                "ED-641-040.dwg",
                "ED-641-041.dwg",
                "ED-641-042.dwg",
                "ED-641-043.dwg",
                "ED-641-044.dwg",
                "ED-641-045.dwg",
                "ED-641-046.dwg",

                "ED-643-001.dwg",
                "ED-643-002.dwg",
                "ED-643-003.dwg",
                "ED-643-004.dwg",
                "ED-643-005.dwg",
                "ED-643-006.dwg",
                "ED-643-007.dwg",
                "ED-643-008.dwg",
                "ED-643-009.dwg",
                "ED-643-010.dwg",
                "ED-643-011.dwg",
                "ED-643-012.dwg",
                "ED-643-082.dwg",
                "ED-643-083.dwg",
                "ED-643-084.dwg",
                "ED-643-085.dwg",
                "ED-643-086.dwg",
                "ED-643-087.dwg",
                "ED-643-088.dwg",
                "ED-643-089.dwg",
                "ED-643-090.dwg",
                "ED-643-091.dwg",
                "ED-643-092.dwg",
                "ED-643-093.dwg",
                "ED-644-001.dwg",
                "ED-644-002.dwg",
                "ED-644-003.dwg",
                "ED-644-004.dwg",
                "ED-644-005.dwg",
                "ED-644-006.dwg",
                "ED-644-007.dwg",
                "ED-644-008.dwg",
                "ED-644-009.dwg",
                "ED-644-010.dwg",
                "ED-644-011.dwg",
                "ED-644-012.dwg",
                "ED-644-013.dwg",
                "ED-644-014.dwg",
                "ED-644-015.dwg",
                "ED-644-016.dwg",
                "ED-644-017.dwg",
                "ED-644-018.dwg",
                "ED-644-019.dwg",
                "ED-644-020.dwg",
                "ED-644-021.dwg",
                "ED-644-022.dwg",
                "ED-644-023.dwg",
                "ED-646-001.dwg",
                "ED-646-002.dwg",
                "ED-646-003.dwg",
                "ED-646-004.dwg",
                "ED-646-005.dwg",
                "ED-646-006.dwg",
                "ED-646-007.dwg",
                "ED-646-008.dwg",
                "ED-646-009.dwg",
                "ED-646-010.dwg",
                "ED-646-011.dwg",
                "ED-646-012.dwg",
                "ED-646-013.dwg",
                "ED-646-014.dwg",
                "ED-646-015.dwg",
                "ED-646-016.dwg",
                "ED-646-017.dwg",
                "ED-646-018.dwg",
                "ED-646-019.dwg",
                "ED-646-020.dwg",
                "ED-646-021.dwg",
                "ED-646-022.dwg",
                "ED-646-023.dwg",
                "ED-646-024.dwg",
                "ED-646-025.dwg",
                "ED-646-026.dwg",
                "ED-646-027.dwg",
                "ED-646-100.dwg",
                "ED-646-101.dwg",
                "ED-682-001.dwg",
                "ED-682-002.dwg",
                "ED-682-003.dwg",
                "ED-682-004.dwg",
                "ED-682-005.dwg",
                "ED-682-006.dwg",
                "ED-682-007.dwg",
                "ED-682-008.dwg",
                "ED-682-009.dwg",
                "ED-682-010.dwg",
                "ED-682-011.dwg",
                "ED-682-012.dwg",
                "ED-682-013.dwg",
                "ED-682-014.dwg",
                "ED-682-015.dwg",
                "ED-682-016.dwg",
                "ED-682-017.dwg",
                "ED-682-018.dwg",
                "ED-682-019.dwg",
                "ED-682-020.dwg",
                "ED-682-021.dwg",
                "ED-682-022.dwg",
                "ED-682-023.dwg",
                "ED-682C-001.dwg",
                "ED-682C-002.dwg",
                "ED-682C-003.dwg",
                "ED-682C-004.dwg",
                "ED-682C-005.dwg",
                "ED-682C-006.dwg",
                "ED-682C-007.dwg",
                "ED-682C-008.dwg",
                "ED-682C-009.dwg",
                "ED-682C-010.dwg",
                "ED-682C-011.dwg",
                "ED-682C-012.dwg",
                "ED-682C-013.dwg",
                "ED-682C-014.dwg",
                "ED-682C-015.dwg",
                "ED-682C-016.dwg",
                "ED-682C-017.dwg",
                "ED-682C-018.dwg",
                "ED-682C-019.dwg",
                "ED-682C-020.dwg",
                "ED-682C-021.dwg",
                "ED-KNX-0001.dwg",
                "ED-KNX-0002.dwg",
                "ED-KNX-0003.dwg",
                "ED-KNX-0004.dwg",
                "ED-KNX-0005.dwg",
                "ED-KNX-0006.dwg",
                "ED-KNX-0007.dwg",
                "ED-KNX-0008.dwg",
                "ED-KNX-0009.dwg",
                "ED-KNX-0010.dwg",
                "ED-KNX-0011.dwg",
                "ED-KNX-0012.dwg",
                "ED-KNX-0013.dwg",
                "ED-KNX-0014.dwg",
                "ED-KNX-0015.dwg",
                "ED-KNX-0016.dwg",
                "ED-KNX-0017.dwg",
                "ED-KNX-0018.dwg",
                "ED-KNX-0019.dwg",
                "ED-KNX-0020.dwg",
                "ED-KNX-0021.dwg",
                "ED-KNX-0022.dwg",
                "ED-KNX-0023.dwg",
                "ED-KNX-0024.dwg",
                "ED-KNX-0025.dwg",
                "ED-KNX-0026.dwg",
                "ED-KNX-0027.dwg",
                "ED-KNX-0028.dwg",
                "ED-KNX-0029.dwg",
                "ED-KNX-0030.dwg",
                "ED-KNX-0031.dwg",
                "ED-KNX-0032.dwg",
                "ED-KNX-0033.dwg",
                "ED-KNX-0034.dwg",
                "ED-KNX-0035.dwg",
                "ED-KNX-0036.dwg",
                "ED-KNX-0037.dwg",
                "ED-KNX-0038.dwg",
                "ED-KNX-0039.dwg",
                "ED-KNX-0040.dwg",
                "ED-KNX-0041.dwg",
                "ED-KNX-0042.dwg",
                "ED-KNX-0043.dwg",
                "ED-KNX-0044.dwg",
                "ED-KNX-0045.dwg",
                "ED-KNX-0046.dwg",
                "ED-KNX-0047.dwg",
                "ED-KNX-0048.dwg",
                "ED-KNX-0049.dwg",
                "ED-KNX-0050.dwg",
                "ED-KNX-0051.dwg",
                "ED-KNX-0052.dwg",
                "ED-KNX-0053.dwg",
                "ED-KNX-0054.dwg",
                "ED-KNX-0055.dwg",
                "ED-KNX-0056.dwg",
                "ED-KNX-0057.dwg",
                "ED-KNX-0058.dwg",
                "ED-KNX-0059.dwg",
                "ED-KNX-0060.dwg",
                "ED-KNX-0061.dwg",
                "ED-KNX-0062.dwg",
                "ED-KNX-0063.dwg",
                "ED-KNX-0064.dwg",
                "ED-KNX-0065.dwg",
                "ED-KNX-0066.dwg",
                "ED-KNX-0067.dwg",
                "ED-KNX-0068.dwg",
                "ED-KNX-0069.dwg",
                "ED-KNX-00691.dwg",
                "ED-KNX-00692.dwg",
                "ED-KNX-00693.dwg",
                "ED-KNX-00694.dwg",
                "ED-KNX-0070.dwg",
                "ED-KNX-0071.dwg",
                "ED-KNX-0072.dwg",
                "ED-KNX-0073.dwg",
                "ED-KNX-0074.dwg",
                "ED-KNX-0075.dwg",
                "ED-KNX-0076.dwg",
                "ED-KNX-0077.dwg",
                "ED-KNX-M001.dwg",
                "ED-KNX-M002.dwg",
                "ED-KNX-M003.dwg",
                "ED-KNX-M004.dwg",
                "ED-KNX-M005.dwg",
                "ED-KNX-M006.dwg",
                "ED-KNX-M007.dwg",
                "ED-SOR-001.dwg",
                "ED-SOR-002.dwg",
                "ED-SOR-003.dwg",
                "ED-SOR-004.dwg",
                "ED-SOR-005.dwg",
                "ED-SOR-006.dwg",
                "ED-SOR-007.dwg",
                "ED-SOR-008.dwg",
                "ED-SOR-009.dwg",
                "ED-SOR-010.dwg",
                "ED-SOR-100.dwg",
                "ED-SOR-101.dwg",
                "ED-VVS-001.dwg",
                "ED-VVS-002.dwg",
                "ED-VVS-003.dwg",
                "ED-VVS-004.dwg",
                "ED-VVS-005.dwg",
                "ED-VVS-006.dwg",
                "ED-VVS-007.dwg",
                "ED-VVS-008.dwg",
                "ED-VVS-009.dwg",
                "ED-VVS-101.dwg",
                "ED-VVS-102.dwg",
                "ED-VVS-103.dwg",
                "ED-VVS-104.dwg",
                "ED-VVS-105.dwg",
                "ED-VVS-106.dwg",
                "ED-VVS-107.dwg",
                "ED-VVS-108.dwg",
                "ED641-0501.dwg",
                "ED641-0502.dwg",
                "ED641-0503.dwg",
                "ED641-0504.dwg",
                "ED641-0505.dwg",
                "ED641-0506.dwg",
                "ED641-0507.dwg",
                "ED641-0508.dwg",
                "ED641-0509.dwg",
                "ED641-0601.dwg",
                "ED641-0602.dwg",
                "ED641-0603.dwg",
                "ED641-0604.dwg",
                "ED641-0605.dwg",
                "ED641-0606.dwg",
                "ED641-0607.dwg",
                "ED641-0608.dwg",
                "ED641-0609.dwg",
                "ED641-0610.dwg",
                "ED641-0611.dwg",
                "ED641-0701.dwg",
                "ED641-0702.dwg",
                "ED641-0703.dwg",
                "ED641-0704.dwg",
                "ED641-0705.dwg",
                "ED641-0706.dwg",
                "ED641-0707.dwg",
                "ED641-0708.dwg",
                "ED641-0709.dwg",
                "ED641-0710.dwg",
                "ED641-0711.dwg",
                "ED641-0712.dwg",
                "ED641-0713.dwg",
                "ED641-0714.dwg",
                "ED641-0715.dwg",
                "ED641-0716.dwg",
                "ED641-0717.dwg",
                "ED641-0718.dwg",
                "ED641-0719.dwg",
                "ED641-0720.dwg",
                "ED641-1601.dwg",
                "ED641-1602.dwg",
                "ED641-1603.dwg",
                "ED641-1604.dwg",
                "ED641-1605.dwg",
                "ED641-1606.dwg",
                "ED641-1607.dwg",
                "ED641-1801.dwg",
                "ED641-1802.dwg",
                "ED641-1803.dwg",
                "ED641-1804.dwg",
                "ED641-1805.dwg",
                "ED641-1806.dwg",
                "ED641-1807.dwg",
                "ED641-1808.dwg",
                "ED641-1809.dwg",
                "ED641-1810.dwg",
                "ED641-1811.dwg",
                "ED641-1812.dwg",
                "ED641-1813.dwg",
                "ED641-1814.dwg",
                "ED643-0401.dwg",
                "ED643-0402.dwg",
                "ED643-0403.dwg",
                "ED643-0404.dwg",
                "ED643-0405.dwg",
                "ED643-0406.dwg",
                "ED643-0407.dwg",
                "ED643-0408.dwg",
                "ED643-0409.dwg",
                "ED643-0410.dwg",
                "ED643-0411.dwg",
                "ED643-0412.dwg",
                "ED643-0413.dwg",
                "ED644-0801.dwg",
                "ED644-0802.dwg",
                "ED644-0803.dwg",
                "ED644-0804.dwg",
                "ED644-0805.dwg",
                "ED644-0806.dwg",
                "ED644-0807.dwg",
                "ED644-0808.dwg",
                "ED644-0809.dwg",
                "ED644-0810.dwg",
                "ED644-0811.dwg",
                "ED644-0812.dwg",
                "ED644-0813.dwg",
                "ED644-0814.dwg",
                "ED644-0815.dwg",
                "ED644-0820.dwg",
                "ED644-0821.dwg",
                "ED644-0822.dwg",
                "ED644-0823.dwg",
                "ED644-0824.dwg",
                "ED644-0825.dwg",
                "ED644-0826.dwg",
                "ED644-0827.dwg",
                "ED644-0828.dwg",
                "ED644-0829.dwg",
                "ED644-0830.dwg",
                "ED644-0831.dwg",
                "ED644-0832.dwg",
                "ED644-0833.dwg",
                "ED644-0834.dwg",
                "ED644-0835.dwg",
                "ED644-1001.dwg",
                "ED644-1002.dwg",
                "ED644-1003.dwg",
                "ED644-1004.dwg",
                "ED644-1005.dwg",
                "ED644-1006.dwg",
                "ED644-1007.dwg",
                "ED644-1008.dwg",
                "ED644-1009.dwg",
                "ED644-1010.dwg",
                "ED644-1011.dwg",
                "ED644-1012.dwg",
                "ED644-1013.dwg",
                "ED644-1014.dwg",
                "ED644-1015.dwg",
                "ED644-1016.dwg",
                "ED644-1017.dwg",
                "ED644-1018.dwg",
                "ED644-1019.dwg",
                "ED644-1020.dwg",
                "ED644-1021.dwg",
                "ED644-1022.dwg",
                "ED644-1023.dwg",
                "ED644-1024.dwg",
                "ED644-1025.dwg",
                "ED644-1026.dwg",
                "ED644-1027.dwg",
                "ED644-1028.dwg",
                "ED644-1029.dwg",
                "ED644-1030.dwg",
                "ED644-1040.dwg",
                "ED644-1041.dwg",
                "ED644-1042.dwg",
                "ED644-1043.dwg",
                "ED644-1044.dwg",
                "ED644-1045.dwg",
                "ED644-1046.dwg",
                "ED644-1047.dwg",
                "ED644-1048.dwg",
                "ED644-1049.dwg",
                "ED644-1050.dwg",
                "ED644-1051.dwg",
                "ED644-1052.dwg",
                "ED644-1053.dwg",
                "ED644-1054.dwg",
                "ED644-1055.dwg",
                "ED644-1056.dwg",
                "ED644-1057.dwg",
                "ED644-1058.dwg",
                "ED644-1059.dwg",
                "ED644-1070.dwg",
                "ED644-1071.dwg",
                "ED644-1072.dwg",
                "ED644-1073.dwg",
                "ED644-1074.dwg",
                "ED644-1075.dwg",
                "ED644-1076.dwg",
                "ED644-1077.dwg",
                "ED644-1078.dwg",
                "ED644-1079.dwg",
                "ED644-1080.dwg",
                "ED644-1081.dwg",
                "ED644-1082.dwg",
                "ED644-1083.dwg",
                "ED644-1084.dwg",
                "ED644-1085.dwg",
                "ED644-1086.dwg",
                "ED644-1087.dwg",
                "ED644-1088.dwg",
                "ED644-1089.dwg",
                "ED644-1090.dwg",
                "ED644-1091.dwg",
                "ED644-1092.dwg",
                "ED644-1093.dwg",
                "ED644-1101.dwg",
                "ED644-1102.dwg",
                "ED644-1103.dwg",
                "ED644-1104.dwg",
                "ED644-1105.dwg",
                "ED644-1106.dwg",
                "ED644-1107.dwg",
                "ED644-1108.dwg",
                "ED644-1109.dwg",
                "ED644-1110.dwg",
                "ED644-1111.dwg",
                "ED644-1112.dwg",
                "ED644-1113.dwg",
                "ED644-1114.dwg",
                "ED644-1115.dwg",
                "ED644-1116.dwg",
                "ED644-1117.dwg",
                "ED644-1118.dwg",
                "ED644-1119.dwg",
                "ED644-1130.dwg",
                "ED644-1131.dwg",
                "ED644-1132.dwg",
                "ED644-1133.dwg",
                "ED644-1134.dwg",
                "ED644-1135.dwg",
                "ED644-1136.dwg",
                "ED644-1137.dwg",
                "ED644-1201.dwg",
                "ED644-1202.dwg",
                "ED644-1203.dwg",
                "ED644-1205.dwg",
                "ED644-1206.dwg",
                "ED644-1207.dwg",
                "ED644-1221.dwg",
                "ED644-1222.dwg",
                "ED644-1223.dwg",
                "ED644-1224.dwg",
                "ED644-1225.dwg",
                "ED644-1226.dwg",
                "ED644-1227.dwg",
                "ED644-1228.dwg",
                "ED644-1229.dwg",
                "ED644-1230.dwg",
                "ED644-1231.dwg",
                "ED644-1232.dwg",
                "ED644-1301.dwg",
                "ED644-1302.dwg",
                "ED644-1303.dwg",
                "ED644-1304.dwg",
                "ED644-1305.dwg",
                "ED644-1306.dwg",
                "ED644-1307.dwg",
                "ED644-1308.dwg",
                "ED644-1309.dwg",
                "ED644-1310.dwg",
                "ED644-1311.dwg",
                "ED644-1312.dwg",
                "ED644-1313.dwg",
                "ED644-1314.dwg",
                "ED644-1314G.dwg",
                "ED644-1315.dwg",
                "ED644-1318.dwg",
                "ED644-1321.dwg",
                "ED644-1322.dwg",
                "ED644-1323.dwg",
                "ED644-1324.dwg",
                "ED644-1325.dwg",
                "ED644-1326.dwg",
                "ED644-1327.dwg",
                "ED644-1328.dwg",
                "ED644-1329.dwg",
                "ED644-1330.dwg",
                "ED644-1331.dwg",
                "ED644-1332.dwg",
                "ED644-1333.dwg",
                "ED644-1401.dwg",
                "ED644-1402.dwg",
                "ED644-1403.dwg",
                "ED644-1404.dwg",
                "ED644-1405.dwg",
                "ED644-1406.dwg",
                "ED644-1407.dwg",
                "ED644-1408.dwg",
                "ED644-1409.dwg",
                "ED644-1410.dwg",
                "ED644-1411.dwg",
                "ED644-1412.dwg",
                "ED644-1413.dwg",
                "ED644-1414.dwg",
                "ED644-1415.dwg",
                "ED644-1416.dwg",
                "ED644-1417.dwg",
                "ED644-1418.dwg",
                "ED644-1419.dwg",
                "ED644-1420.dwg",
                "ED644-1421.dwg",
                "ED644-1430.dwg",
                "ED644-1431.dwg",
                "ED644-1432.dwg",
                "ED644-1433.dwg",
                "ED644-1434.dwg",
                "ED644-1435.dwg",
                "ED644-1436.dwg",
                "ED644-1437.dwg",
                "ED644-1438.dwg",
                "ED644-1439.dwg",
                "ED644-1501.dwg",
                "ED644-1502.dwg",
                "ED644-1503.dwg",
                "ED644-1504.dwg",
                "ED644-1505.dwg",
                "ED644-1506.dwg",
                "ED644-1507.dwg",
                "ED644-1508.dwg",
                "ED644-1509.dwg",
                "ED644-1510.dwg",
                "ED644-1511.dwg",
                "ED646-0901.dwg",
                "ED646-0902.dwg",
                "ED646-0903.dwg",
                "ED646-0904.dwg",
                "ED646-0905.dwg",
                "ED646-0906.dwg",
                "ED646-0907.dwg",
                "ED646-0908.dwg",
                "ED646-0909.dwg",
                "ED646-0910.dwg",
                "ED646-0911.dwg",
                "ED646-0912.dwg",
                "ED646-0913.dwg",
                "ED646-0914.dwg",
                "ED646-0915.dwg",
                "ED646-0916.dwg",
                "ED646-0917.dwg",
                "ED646-0918.dwg",
                "ED646-0919.dwg",
                "ED646-0920.dwg",
                "ED646-0920G.dwg",
                "ED646-0921.dwg",
                "ED646-0922.dwg",
                "ED646-0923.dwg",
                "ED646-0924.dwg",
                "ED646-0924D.dwg",
                "ED646-0924H.dwg",
                "ED646-0925.dwg",
                "ED646-0926.dwg",
                "ED646-0927.dwg",
                "ED646-0928.dwg",
                "ED646-0929.dwg",
                "ED646-0930.dwg",
                "ED646-0940.dwg",
                "ED646-0941.dwg",
                "ED646-0942.dwg",
                "ED646-0943.dwg",
                "ED646-0944.dwg",
                "ED646-0945.dwg",
                "ED646-0946.dwg",
                "ED646-0947.dwg",
                "ED646-0948.dwg",
                "ED646-0949.dwg",
                "ED646-0950.dwg",
                "ED646-0951.dwg",
                "ED646-0952.dwg",
                "ED646-0953.dwg",
                "ED646-0954.dwg",
                "ED646-0955.dwg",
                "ED646-0956.dwg",
                "ED646-0957.dwg",
                "ED646-0958.dwg",
                "ED646-0959.dwg",
                "ED646-0960.dwg",
                "ED646-0970.dwg",
                "ED646-0971.dwg",
                "ED646-0972.dwg",
                "ED646-0973.dwg",
                "ED646-0974.dwg",
                "ED646-0975.dwg",
                "ED646-0976.dwg",
                "ED646-0977.dwg",
                "ED646-0978.dwg",
                "ED646-0979.dwg",
                "ED646-0980.dwg",
                "ED646-0981.dwg",
                "ED646-0982.dwg",
                "ED646-0983.dwg",
                "ED646-0984.dwg",
                "ED646-0985.dwg",
                "ED646-0986.dwg",
                "ED646-0987.dwg",
                "ED646-0988.dwg",
                "ED646-0989.dwg",
                "ED646-0990.dwg",
                "EDLine.dwg",
                "EDLT-600T-006.dwg",
                "eiutility.dll",
                "ELCustomSettings.config",
                "eld.dcl",
                "elduninst.exe",
                "ELSLB.slb",
                "ELToolbar.scr",
                "Esent.Interop.dll",
                "ICSharpCode.SharpZipLib.dll",
                "isocp2.shx",
                "KNXSLB.slb",
                "log4net.dll",
                "Newtonsoft.Json.dll",
                "POINT40-EL.config",
                "properties.config",
                "REF1.dwg",
                "REF2.dwg",
                "REF3.dwg" ,
                "REF4.dwg" ,
                "REF5.dwg" ,
                "REF6.dwg" ,
                "REF7.dwg" ,
                "revpil.dwg" ,
                "TD320M.dwg" ,
                "ED-620-011.dwg",
                "ED-620-011A.dwg",
                "ED-620-013.dwg",
                "ED-620-013A.dwg",
                "ED-620-014.dwg",
                "ED-620-014A.dwg",
                "ED-620-022.dwg",
                "ED-620-022A.dwg",
                "ED-620-024.dwg",
                "ED-620-024A.dwg",
                "ED-620-025.dwg",
                "ED-620-025A.dwg",
                "ED-620-030.dwg",
                "ED-620-030A.dwg",
                "ED-620-048.dwg",
                "ED-620-048A.dwg",
                "ED-660-004.dwg",
                "ED-660-005.dwg",
                "ED-660-006.dwg",
                "ED-660-007.dwg",
                "ED-660-A001.dwg",
                "ED-660-A002.dwg",
                "ED-660-A003.dwg",
                "ED-660-P001.dwg",
                "ED-660-P002.dwg",
                "ED-660-P003.dwg",
                "ED-660-P004.dwg",
                "ED-660-P005.dwg",
                "ED-660-P006.dwg",
                "ED-660-P007.dwg",
                "ED-660-P010.dwg",
                "ED-660-P011.dwg",
                "ED-660-P012.dwg",
                "ED643-0405.dwg",
                "ED641-0721.dwg",
                "ED644-1009F.dwg",
                "ED644-1009i.dwg",
                "ED644-1009IF.dwg",
                "ED644-1094.dwg",
                "ED644-1095.dwg",
                "ED644-1311i.dwg",
                "ED644-1334.dwg",
                "ED644-1335.dwg",
                "ED644-1336.dwg",
                "ED644-1337.dwg",
                "ED641-0722.dwg",
                "ED644-1096.dwg",
                "ED644-1338.dwg",
                "ED644-1339.dwg",
                "ED644-1340.dwg",
                "ED646-0991.dwg",
                "Toolbars.xml",
                "uninst.isu",
                "WPFControlsEL.dll",                
                "Xbim.CobieExpress.dll",
                "Xbim.Common.dll",
                "Xbim.Geometry.Engine.Interop.dll",
                "Xbim.Geometry.Engine201532.dll",
                "Xbim.Geometry.Engine201564.dll",
                "Xbim.Ifc.dll",
                "Xbim.Ifc.Extensions.dll",
                "Xbim.Ifc2x3.dll",
                "Xbim.Ifc2x3.IO.dll",
                "Xbim.Ifc4.dll",
                "Xbim.IO.dll",
                "Xbim.Tessellator.dll"
        });

        /// <summary>
        /// Host list for the bcad set; it follows the acad list but uses "IxdeRoEL2_bcad.lsp", a
        /// ".cui" file in place of the ".mnu" file, and adds "BEManagedWrapper.dll",
        /// "Interop.BricscadApp.dll" and "Interop.BricscadDb.dll". Its plug-in entry is picked in
        /// the same way: on a 64-bit system GblVal.Is64BitOperatingSystem is true and
        /// "IxdeRoEL64.brx" is listed, otherwise "IxdeRoEL32.brx". Because this happens once at
        /// initialization, the list does not change if the flag later reads differently.
        /// </summary>
        private static List<String> files2check_bcad_ixdero = new List<String>(new String[] {
              "A0.dwg",
                "A1L.dwg",
                "A1LL.dwg",
                "A2L.dwg",
                "A2LL.dwg",
                "A3L.dwg",
                "A3LL.dwg",
                "A3S.dwg",
                "A3XL.dwg",
                "A4L.dwg",
                "A4S.dwg",
                "ANDRTXT.dwg",
                "BEManagedWrapper.dll",
                "BH90-EL.config",
                "BSAB96-EL.config",
                "BH90-EL-SBF1021-2.config",
                "IxdeRo.dwt",
                "IxdeRoEL.config",
                "IxdeRoEL.cui",
                "IxdeRoEL.dll",
                "IxdeRoEL.ico",
                "IxdeRoEL.in",
                "IxdeRoEL.lsp",
                "IxdeRoEL2_bcad.lsp",
                GblVal.Is64BitOperatingSystem ? "IxdeRoEL64.brx" : "IxdeRoEL32.brx",
                "IxdeRoELIFC.dll",
                "EllaNix.config",
                "EllaNix.dll",
                "EllaNix.dll.config",
                "IxdeRoEL_Standard.xml",
                "IxdeRoEL_symbols.lsp",
                "IxdeRoLicTransfer.exe",
                "IxdeRoRegisterEL.exe",
                "IxdeRo_EL_manual.pdf",
                "IxdeRo_EL_Setup.exe",
                "IXDERO_LICENSAVTAL_AVSEENDE_PROGRAMVARA.pdf",
                "CD1100.dwg",
                "CD1200.dwg",
                "CD1400.dwg",
                "CD150.dwg",
                "CDN1.dwg",
                "CDN2.dwg",
                "CDN3.dwg",
                "CDN4.dwg",
                "CDN5.dwg",
                "CDN6.dwg",
                "CDRHA11.dwg",
                "CDRHA12.dwg",
                "CDRHA13.dwg",
                "CDRHA3.dwg",
                "CDRHA4.dwg",
                "cproperties.config",
                "DotRas.dll",
                "ED-600-001.dwg",
                "ED-600-002.dwg",
                "ED-600-003.dwg",
                "ED-600-004.dwg",
                "ED-600-005.dwg",
                "ED-600-006.dwg",
                "ED-600-007.dwg",
                "ED-600-010.dwg",
                "ED-600-011.dwg",
                "ED-600-0111.dwg",
                "ED-600-012.dwg",
                "ED-600-0121.dwg",
                "ED-600-013.dwg",
                "ED-600-014.dwg",
                "ED-600-015.dwg",
                "ED-600-016.dwg",
                "ED-600-017.dwg",
                "ED-600-018.dwg",
                "ED-600-019.dwg",
                "ED-600-020.dwg",
                "ED-600-C01.dwg",
                "ED-600-C01t.DWG",
                "ED-600-C02.dwg",
                "ED-600-C03.dwg",
                "ED-600-C04.dwg",
                "ED-600-C05.dwg",
                "ED-600-C06.dwg",
                "ED-600-C061.dwg",
                "ED-600-C062.dwg",
                "ED-600-C063.dwg",
                "ED-600-C07.dwg",
                "ED-600-C08.dwg",
                "ED-600-C09.dwg",
                "ED-600-C10.dwg",
                "ED-600-C11.dwg",
                "ED-600-C12.dwg",
                "ED-600-C13.dwg",
                "ED-600-C14.dwg",
                "ED-600-C15.dwg",
                "ED-600-C16.dwg",
                "ED-600-C17.dwg",
                "ED-600-C18.dwg",
                "ED-600-C19.dwg",
                "ED-600-C20.dwg",
                "ED-600-C21.dwg",
                "ED-600-C22.dwg",
                "ED-600-C23.dwg",
                "ED-600-C24.dwg",
                "ED-600-C25.dwg",
                "ED-600-C26.dwg",
                "ED-600-C27.dwg",
                "ED-600-C273.dwg",
                "ED-600-C274.dwg",
                "ED-600-C28.dwg",
                "ED-600T-001.dwg",
                "ED-600T-002.dwg",
                "ED-600T-002R.dwg",
                "ED-600T-003.dwg",
                "ED-600T-003R.dwg",
                "ED-600T-006.dwg",
                "ED-610-001.dwg",
                "ED-610-002.dwg",
                "ED-610-003.dwg",
                "ED-610-003C.dwg",
                "ED-610-003R.dwg",
                "ED-610-003RC.dwg",
                "ED-610-004.dwg",
                "ED-610-005.dwg",
                "ED-610-006.dwg",
                "ED-620-001.dwg",
                "ED-620-002.dwg",
                "ED-620-003.dwg",
                "ED-620-004.dwg",
                "ED-620-005.dwg",
                "ED-620-006.dwg",
                "ED-620-007.dwg",
                "ED-620-008.dwg",
                "ED-620-009.dwg",
                "ED-620-010.dwg",
                "ED-620-011.dwg",
                "ED-620-012.dwg",
                "ED-620-013.dwg",
                "ED-620-014.dwg",
                "ED-620-015.dwg",
                "ED-620-016.dwg",
                "ED-620-017.dwg",
                "ED-620-018.dwg",
                "ED-620-019.dwg",
                "ED-620-020.dwg",
                "ED-620-021.dwg",
                "ED-620-022.dwg",
                "ED-620-023.dwg",
                "ED-620-024.dwg",
                "ED-620-025.dwg",
                "ED-620-026.dwg",
                "ED-620-027.dwg",
                "ED-620-028.dwg",
                "ED-620-029.dwg",
                "ED-620-030.dwg",
                "ED-620-031.dwg",
                "ED-620-032.dwg",
                "ED-620-033.dwg",
                "ED-620-034.dwg",
                "ED-620-035.dwg",
                "ED-620-036.dwg",
                "ED-620-037.dwg",
                "ED-620-038.dwg",
                "ED-620-039.dwg",
                "ED-620-040.dwg",
                "ED-620-041.dwg",
                "ED-620-0411.dwg",
                "ED-620-0412.dwg",
                "ED-620-042.dwg",
                "ED-620-043.dwg",
                "ED-620-044.dwg",
                "ED-620-045.dwg",
                "ED-620-046.dwg",
                "ED-620-047.dwg",
                "ED-620-048.dwg",
                "ED-620-049.dwg",
                "ED-620-050.dwg",
                "ED-620-080.dwg",
                "ED-620-081.dwg",
                "ED-620-082.dwg",
                "ED-631-001.dwg",
                "ED-631-001I.dwg",
                "ED-631-002.dwg",
                "ED-631-002I.dwg",
                "ED-631-003.dwg",
                "ED-631-003I.dwg",
                "ED-631-004.dwg",
                "ED-631-005.dwg",
                "ED-631-006.dwg",
                "ED-631-007.dwg",
                "ED-631-008.dwg",
                "ED-631-009.dwg",
                "ED-631-010.dwg",
                "ED-631-011.dwg",
                "ED-631-012.dwg",
                "ED-631-013.dwg",
                "ED-631-014.dwg",
                "ED-631-015.dwg",
                "ED-631-016.dwg",
                "ED-631-017.dwg",
                "ED-631-018.dwg",
                "ED-631-019.dwg",
                "ED-631-020.dwg",
                "ED-631-021.dwg",
                "ED-631-022.dwg",
                "ED-631-023.dwg",
                "ED-631-024.dwg",
                "ED-631-025.dwg",
                "ED-631-026.dwg",
                "ED-631-027.dwg",
                "ED-631-028.dwg",
                "ED-631-029.dwg",
                "ED-631-030.dwg",
                "ED-631-031.dwg",
                "ED-631-032.dwg",
                "ED-631-033.dwg",
                "ED-631-034.dwg",
                "ED-631-035.dwg",
                "ED-631-036.dwg",
                "ED-631-037.dwg",
                "ED-631-038.dwg",
                "ED-631-039.dwg",
                "ED-631-040.dwg",
                "ED-631-041.dwg",
                "ED-631-042.dwg",
                "ED-631-043.dwg",
                "ED-631-044.dwg",
                "ED-631-045.dwg",
                "ED-631-046.dwg",
                "ED-631-050.dwg",
                "ED-631-051.dwg",
                "ED-631-052.dwg",
                "ED-632-001.dwg",
                "ED-632-002.dwg",
                "ED-632-003.dwg",
                "ED-632-004.dwg",
                "ED-632-005.dwg",
                "ED-632-006.dwg",
                "ED-632-007.dwg",
                "ED-632-008.dwg",
                "ED-632-009.dwg",
                "ED-633-001.dwg",
                "ED-633-002.dwg",
                "ED-633-003.dwg",
                "ED-633-004.dwg",
                "ED-633-005.dwg",
                "ED-633-006.dwg",
                "ED-633-007.dwg",
                "ED-633-008.dwg",
                "ED-633-009.dwg",
                "ED-633-010.dwg",
                "ED-633-011.dwg",
                "ED-633-012.dwg",
                "ED-634-001.dwg",
                "ED-634-002.dwg",
                "ED-634-003.dwg" ,
                "ED-634-003g.dwg",
                "ED-634-004.dwg",
                "ED-634-004g.dwg",
                "ED-634-005.dwg",
                "ED-634-005g.dwg",
                "ED-634-006.dwg",
                "ED-634-006g.dwg",
                "ED-634-007.dwg",
                "ED-634-007g.dwg",
                "ED-634-008.dwg",
                "ED-634-008g.dwg",
                "ED-634-009.dwg",
                "ED-641-001.dwg",
                "ED-641-002.dwg",
                "ED-641-003.dwg",
                "ED-641-004.dwg",
                "ED-641-005.dwg",
                "ED-641-006.dwg",
                "ED-641-007.dwg",
                "ED-641-008.dwg",
                "ED-641-009.dwg",
                "ED-641-010.dwg",
                "ED-641-011.dwg",
                "ED-641-012.dwg",
                "ED-641-013.dwg",
                "ED-641-014.dwg",
                "ED-641-015.dwg",
                "ED-641-016.dwg",
                "ED-641-017.dwg",
                "ED-641-018.dwg",
                "ED-641-019.dwg",
                "ED-641-020.dwg",
                "ED-641-021.dwg",
                "ED-641-022.dwg",
                "ED-641-023.dwg",
                "ED-641-024.dwg",
                "ED-641-025.dwg",
                "ED-641-026.dwg",
                "ED-641-027.dwg",
                "ED-641-028.dwg",
                "ED-641-029.dwg",
                "ED-641-030.dwg",
                "ED-641-031.dwg",
                "ED-641-032.dwg",
                "ED-641-033.dwg",
                "ED-641-034.dwg",
                "ED-641-035.dwg",
                "ED-641-036.dwg",
                "ED-641-037.dwg",
                "ED-641-038.dwg",
                "ED-641-039.dwg",
                "ED-641-040.dwg",
                "ED-641-041.dwg",
                "ED-641-042.dwg",
                "ED-641-043.dwg",
                "ED-641-044.dwg",
                "ED-641-045.dwg",
                "ED-641-046.dwg",
                
                "ED-643-001.dwg",
                "ED-643-002.dwg",
                "ED-643-003.dwg",
                "ED-643-004.dwg",
                "ED-643-005.dwg",
                "ED-643-006.dwg",
                "ED-643-007.dwg",
                "ED-643-008.dwg",
                "ED-643-009.dwg",
                "ED-643-010.dwg",
                "ED-643-011.dwg",
                "ED-643-012.dwg",
                "ED-643-082.dwg",
                "ED-643-083.dwg",
                "ED-643-084.dwg",
                "ED-643-085.dwg",
                "ED-643-086.dwg",
                "ED-643-087.dwg",
                "ED-643-088.dwg",
                "ED-643-089.dwg",
                "ED-643-090.dwg",
                "ED-643-091.dwg",
                "ED-643-092.dwg",
                "ED-643-093.dwg",
                "ED-644-001.dwg",
                "ED-644-002.dwg",
                "ED-644-003.dwg",
                "ED-644-004.dwg",
                "ED-644-005.dwg",
                "ED-644-006.dwg",
                "ED-644-007.dwg",
                "ED-644-008.dwg",
                "ED-644-009.dwg",
                "ED-644-010.dwg",
                "ED-644-011.dwg",
                "ED-644-012.dwg",
                "ED-644-013.dwg",
                "ED-644-014.dwg",
                "ED-644-015.dwg",
                "ED-644-016.dwg",
                "ED-644-017.dwg",
                "ED-644-018.dwg",
                "ED-644-019.dwg",
                "ED-644-020.dwg",
                "ED-644-021.dwg",
                "ED-644-022.dwg",
                "ED-644-023.dwg",
                "ED-646-001.dwg",
                "ED-646-002.dwg",
                "ED-646-003.dwg",
                "ED-646-004.dwg",
                "ED-646-005.dwg",
                "ED-646-006.dwg",
                "ED-646-007.dwg",
                "ED-646-008.dwg",
                "ED-646-009.dwg",
                "ED-646-010.dwg",
                "ED-646-011.dwg",
                "ED-646-012.dwg",
                "ED-646-013.dwg",
                "ED-646-014.dwg",
                "ED-646-015.dwg",
                "ED-646-016.dwg",
                "ED-646-017.dwg",
                "ED-646-018.dwg",
                "ED-646-019.dwg",
                "ED-646-020.dwg",
                "ED-646-021.dwg",
                "ED-646-022.dwg",
                "ED-646-023.dwg",
                "ED-646-024.dwg",
                "ED-646-025.dwg",
                "ED-646-026.dwg",
                "ED-646-027.dwg",
                "ED-646-100.dwg",
                "ED-646-101.dwg",
                "ED-682-001.dwg",
                "ED-682-002.dwg",
                "ED-682-003.dwg",
                "ED-682-004.dwg",
                "ED-682-005.dwg",
                "ED-682-006.dwg",
                "ED-682-007.dwg",
                "ED-682-008.dwg",
                "ED-682-009.dwg",
                "ED-682-010.dwg",
                "ED-682-011.dwg",
                "ED-682-012.dwg",
                "ED-682-013.dwg",
                "ED-682-014.dwg",
                "ED-682-015.dwg",
                "ED-682-016.dwg",
                "ED-682-017.dwg",
                "ED-682-018.dwg",
                "ED-682-019.dwg",
                "ED-682-020.dwg",
                "ED-682-021.dwg",
                "ED-682-022.dwg",
                "ED-682-023.dwg",
                "ED-682C-001.dwg",
                "ED-682C-002.dwg",
                "ED-682C-003.dwg",
                "ED-682C-004.dwg",
                "ED-682C-005.dwg",
                "ED-682C-006.dwg",
                "ED-682C-007.dwg",
                "ED-682C-008.dwg",
                "ED-682C-009.dwg",
                "ED-682C-010.dwg",
                "ED-682C-011.dwg",
                "ED-682C-012.dwg",
                "ED-682C-013.dwg",
                "ED-682C-014.dwg",
                "ED-682C-015.dwg",
                "ED-682C-016.dwg",
                "ED-682C-017.dwg",
                "ED-682C-018.dwg",
                "ED-682C-019.dwg",
                "ED-682C-020.dwg",
                "ED-682C-021.dwg",
                "ED-KNX-0001.dwg",
                "ED-KNX-0002.dwg",
                "ED-KNX-0003.dwg",
                "ED-KNX-0004.dwg",
                "ED-KNX-0005.dwg",
                "ED-KNX-0006.dwg",
                "ED-KNX-0007.dwg",
                "ED-KNX-0008.dwg",
                "ED-KNX-0009.dwg",
                "ED-KNX-0010.dwg",
                "ED-KNX-0011.dwg",
                "ED-KNX-0012.dwg",
                "ED-KNX-0013.dwg",
                "ED-KNX-0014.dwg",
                "ED-KNX-0015.dwg",
                "ED-KNX-0016.dwg",
                "ED-KNX-0017.dwg",
                "ED-KNX-0018.dwg",
                "ED-KNX-0019.dwg",
                "ED-KNX-0020.dwg",
                "ED-KNX-0021.dwg",
                "ED-KNX-0022.dwg",
                "ED-KNX-0023.dwg",
                "ED-KNX-0024.dwg",
                "ED-KNX-0025.dwg",
                "ED-KNX-0026.dwg",
                "ED-KNX-0027.dwg",
                "ED-KNX-0028.dwg",
                "ED-KNX-0029.dwg",
                "ED-KNX-0030.dwg",
                "ED-KNX-0031.dwg",
                "ED-KNX-0032.dwg",
                "ED-KNX-0033.dwg",
                "ED-KNX-0034.dwg",
                "ED-KNX-0035.dwg",
                "ED-KNX-0036.dwg",
                "ED-KNX-0037.dwg",
                "ED-KNX-0038.dwg",
                "ED-KNX-0039.dwg",
                "ED-KNX-0040.dwg",
                "ED-KNX-0041.dwg",
                "ED-KNX-0042.dwg",
                "ED-KNX-0043.dwg",
                "ED-KNX-0044.dwg",
                "ED-KNX-0045.dwg",
                "ED-KNX-0046.dwg",
                "ED-KNX-0047.dwg",
                "ED-KNX-0048.dwg",
                "ED-KNX-0049.dwg",
                "ED-KNX-0050.dwg",
                "ED-KNX-0051.dwg",
                "ED-KNX-0052.dwg",
                "ED-KNX-0053.dwg",
                "ED-KNX-0054.dwg",
                "ED-KNX-0055.dwg",
                "ED-KNX-0056.dwg",
                "ED-KNX-0057.dwg",
                "ED-KNX-0058.dwg",
                "ED-KNX-0059.dwg",
                "ED-KNX-0060.dwg",
                "ED-KNX-0061.dwg",
                "ED-KNX-0062.dwg",
                "ED-KNX-0063.dwg",
                "ED-KNX-0064.dwg",
                "ED-KNX-0065.dwg",
                "ED-KNX-0066.dwg",
                "ED-KNX-0067.dwg",
                "ED-KNX-0068.dwg",
                "ED-KNX-0069.dwg",
                "ED-KNX-00691.dwg",
                "ED-KNX-00692.dwg",
                "ED-KNX-00693.dwg",
                "ED-KNX-00694.dwg",
                "ED-KNX-0070.dwg",
                "ED-KNX-0071.dwg",
                "ED-KNX-0072.dwg",
                "ED-KNX-0073.dwg",
                "ED-KNX-0074.dwg",
                "ED-KNX-0075.dwg",
                "ED-KNX-0076.dwg",
                "ED-KNX-0077.dwg",
                "ED-KNX-M001.dwg",
                "ED-KNX-M002.dwg",
                "ED-KNX-M003.dwg",
                "ED-KNX-M004.dwg",
                "ED-KNX-M005.dwg",
                "ED-KNX-M006.dwg",
                "ED-KNX-M007.dwg",
                "ED-SOR-001.dwg",
                "ED-SOR-002.dwg",
                "ED-SOR-003.dwg",
                "ED-SOR-004.dwg",
                "ED-SOR-005.dwg",
                "ED-SOR-006.dwg",
                "ED-SOR-007.dwg",
                "ED-SOR-008.dwg",
                "ED-SOR-009.dwg",
                "ED-SOR-010.dwg",
                "ED-SOR-100.dwg",
                "ED-SOR-101.dwg",
                "ED-VVS-001.dwg",
                "ED-VVS-002.dwg",
                "ED-VVS-003.dwg",
                "ED-VVS-004.dwg",
                "ED-VVS-005.dwg",
                "ED-VVS-006.dwg",
                "ED-VVS-007.dwg",
                "ED-VVS-008.dwg",
                "ED-VVS-009.dwg",
                "ED-VVS-101.dwg",
                "ED-VVS-102.dwg",
                "ED-VVS-103.dwg",
                "ED-VVS-104.dwg",
                "ED-VVS-105.dwg",
                "ED-VVS-106.dwg",
                "ED-VVS-107.dwg",
                "ED-VVS-108.dwg",
                "ED641-0501.dwg",
                "ED641-0502.dwg",
                "ED641-0503.dwg",
                "ED641-0504.dwg",
                "ED641-0505.dwg",
                "ED641-0506.dwg",
                "ED641-0507.dwg",
                "ED641-0508.dwg",
                "ED641-0509.dwg",
                "ED641-0601.dwg",
                "ED641-0602.dwg",
                "ED641-0603.dwg",
                "ED641-0604.dwg",
                "ED641-0605.dwg",
                "ED641-0606.dwg",
                "ED641-0607.dwg",
                "ED641-0608.dwg",
                "ED641-0609.dwg",
                "ED641-0610.dwg",
                "ED641-0611.dwg",
                "ED641-0701.dwg",
                "ED641-0702.dwg",
                "ED641-0703.dwg",
                "ED641-0704.dwg",
                "ED641-0705.dwg",
                "ED641-0706.dwg",
                "ED641-0707.dwg",
                "ED641-0708.dwg",
                "ED641-0709.dwg",
                "ED641-0710.dwg",
                "ED641-0711.dwg",
                "ED641-0712.dwg",
                "ED641-0713.dwg",
                "ED641-0714.dwg",
                "ED641-0715.dwg",
                "ED641-0716.dwg",
                "ED641-0717.dwg",
                "ED641-0718.dwg",
                "ED641-0719.dwg",
                "ED641-0720.dwg",
                "ED641-1601.dwg",
                "ED641-1602.dwg",
                "ED641-1603.dwg",
                "ED641-1604.dwg",
                "ED641-1605.dwg",
                "ED641-1606.dwg",
                "ED641-1607.dwg",
                "ED641-1801.dwg",
                "ED641-1802.dwg",
                "ED641-1803.dwg",
                "ED641-1804.dwg",
                "ED641-1805.dwg",
                "ED641-1806.dwg",
                "ED641-1807.dwg",
                "ED641-1808.dwg",
                "ED641-1809.dwg",
                "ED641-1810.dwg",
                "ED641-1811.dwg",
                "ED641-1812.dwg",
                "ED641-1813.dwg",
                "ED641-1814.dwg",
                "ED643-0401.dwg",
                "ED643-0402.dwg",
                "ED643-0403.dwg",
                "ED643-0404.dwg",
                "ED643-0405.dwg",
                "ED643-0406.dwg",
                "ED643-0407.dwg",
                "ED643-0408.dwg",
                "ED643-0409.dwg",
                "ED643-0410.dwg",
                "ED643-0411.dwg",
                "ED643-0412.dwg",
                "ED643-0413.dwg",
                "ED644-0801.dwg",
                "ED644-0802.dwg",
                "ED644-0803.dwg",
                "ED644-0804.dwg",
                "ED644-0805.dwg",
                "ED644-0806.dwg",
                "ED644-0807.dwg",
                "ED644-0808.dwg",
                "ED644-0809.dwg",
                "ED644-0810.dwg",
                "ED644-0811.dwg",
                "ED644-0812.dwg",
                "ED644-0813.dwg",
                "ED644-0814.dwg",
                "ED644-0815.dwg",
                "ED644-0820.dwg",
                "ED644-0821.dwg",
                "ED644-0822.dwg",
                "ED644-0823.dwg",
                "ED644-0824.dwg",
                "ED644-0825.dwg",
                "ED644-0826.dwg",
                "ED644-0827.dwg",
                "ED644-0828.dwg",
                "ED644-0829.dwg",
                "ED644-0830.dwg",
                "ED644-0831.dwg",
                "ED644-0832.dwg",
                "ED644-0833.dwg",
                "ED644-0834.dwg",
                "ED644-0835.dwg",
                "ED644-1001.dwg",
                "ED644-1002.dwg",
                "ED644-1003.dwg",
                "ED644-1004.dwg",
                "ED644-1005.dwg",
                "ED644-1006.dwg",
                "ED644-1007.dwg",
                "ED644-1008.dwg",
                "ED644-1009.dwg",
                "ED644-1010.dwg",
                "ED644-1011.dwg",
                "ED644-1012.dwg",
                "ED644-1013.dwg",
                "ED644-1014.dwg",
                "ED644-1015.dwg",
                "ED644-1016.dwg",
                "ED644-1017.dwg",
                "ED644-1018.dwg",
                "ED644-1019.dwg",
                "ED644-1020.dwg",
                "ED644-1021.dwg",
                "ED644-1022.dwg",
                "ED644-1023.dwg",
                "ED644-1024.dwg",
                "ED644-1025.dwg",
                "ED644-1026.dwg",
                "ED644-1027.dwg",
                "ED644-1028.dwg",
                "ED644-1029.dwg",
                "ED644-1030.dwg",
                "ED644-1040.dwg",
                "ED644-1041.dwg",
                "ED644-1042.dwg",
                "ED644-1043.dwg",
                "ED644-1044.dwg",
                "ED644-1045.dwg",
                "ED644-1046.dwg",
                "ED644-1047.dwg",
                "ED644-1048.dwg",
                "ED644-1049.dwg",
                "ED644-1050.dwg",
                "ED644-1051.dwg",
                "ED644-1052.dwg",
                "ED644-1053.dwg",
                "ED644-1054.dwg",
                "ED644-1055.dwg",
                "ED644-1056.dwg",
                "ED644-1057.dwg",
                "ED644-1058.dwg",
                "ED644-1059.dwg",
                "ED644-1070.dwg",
                "ED644-1071.dwg",
                "ED644-1072.dwg",
                "ED644-1073.dwg",
                "ED644-1074.dwg",
                "ED644-1075.dwg",
                "ED644-1076.dwg",
                "ED644-1077.dwg",
                "ED644-1078.dwg",
                "ED644-1079.dwg",
                "ED644-1080.dwg",
                "ED644-1081.dwg",
                "ED644-1082.dwg",
                "ED644-1083.dwg",
                "ED644-1084.dwg",
                "ED644-1085.dwg",
                "ED644-1086.dwg",
                "ED644-1087.dwg",
                "ED644-1088.dwg",
                "ED644-1089.dwg",
                "ED644-1090.dwg",
                "ED644-1091.dwg",
                "ED644-1092.dwg",
                "ED644-1093.dwg",
                "ED644-1101.dwg",
                "ED644-1102.dwg",
                "ED644-1103.dwg",
                "ED644-1104.dwg",
                "ED644-1105.dwg",
                "ED644-1106.dwg",
                "ED644-1107.dwg",
                "ED644-1108.dwg",
                "ED644-1109.dwg",
                "ED644-1110.dwg",
                "ED644-1111.dwg",
                "ED644-1112.dwg",
                "ED644-1113.dwg",
                "ED644-1114.dwg",
                "ED644-1115.dwg",
                "ED644-1116.dwg",
                "ED644-1117.dwg",
                "ED644-1118.dwg",
                "ED644-1119.dwg",
                "ED644-1130.dwg",
                "ED644-1131.dwg",
                "ED644-1132.dwg",
                "ED644-1133.dwg",
                "ED644-1134.dwg",
                "ED644-1135.dwg",
                "ED644-1136.dwg",
                "ED644-1137.dwg",
                "ED644-1201.dwg",
                "ED644-1202.dwg",
                "ED644-1203.dwg",
                "ED644-1205.dwg",
                "ED644-1206.dwg",
                "ED644-1207.dwg",
                "ED644-1221.dwg",
                "ED644-1222.dwg",
                "ED644-1223.dwg",
                "ED644-1224.dwg",
                "ED644-1225.dwg",
                "ED644-1226.dwg",
                "ED644-1227.dwg",
                "ED644-1228.dwg",
                "ED644-1229.dwg",
                "ED644-1230.dwg",
                "ED644-1231.dwg",
                "ED644-1232.dwg",
                "ED644-1301.dwg",
                "ED644-1302.dwg",
                "ED644-1303.dwg",
                "ED644-1304.dwg",
                "ED644-1305.dwg",
                "ED644-1306.dwg",
                "ED644-1307.dwg",
                "ED644-1308.dwg",
                "ED644-1309.dwg",
                "ED644-1310.dwg",
                "ED644-1311.dwg",
                "ED644-1312.dwg",
                "ED644-1313.dwg",
                "ED644-1314.dwg",
                "ED644-1314G.dwg",
                "ED644-1315.dwg",
                "ED644-1318.dwg",
                "ED644-1321.dwg",
                "ED644-1322.dwg",
                "ED644-1323.dwg",
                "ED644-1324.dwg",
                "ED644-1325.dwg",
                "ED644-1326.dwg",
                "ED644-1327.dwg",
                "ED644-1328.dwg",
                "ED644-1329.dwg",
                "ED644-1330.dwg",
                "ED644-1331.dwg",
                "ED644-1332.dwg",
                "ED644-1333.dwg",
                "ED644-1401.dwg",
                "ED644-1402.dwg",
                "ED644-1403.dwg",
                "ED644-1404.dwg",
                "ED644-1405.dwg",
                "ED644-1406.dwg",
                "ED644-1407.dwg",
                "ED644-1408.dwg",
                "ED644-1409.dwg",
                "ED644-1410.dwg",
                "ED644-1411.dwg",
                "ED644-1412.dwg",
                "ED644-1413.dwg",
                "ED644-1414.dwg",
                "ED644-1415.dwg",
                "ED644-1416.dwg",
                "ED644-1417.dwg",
                "ED644-1418.dwg",
                "ED644-1419.dwg",
                "ED644-1420.dwg",
                "ED644-1421.dwg",
                "ED644-1430.dwg",
                "ED644-1431.dwg",
                "ED644-1432.dwg",
                "ED644-1433.dwg",
                "ED644-1434.dwg",
                "ED644-1435.dwg",
                "ED644-1436.dwg",
                "ED644-1437.dwg",
                "ED644-1438.dwg",
                "ED644-1439.dwg",
                "ED644-1501.dwg",
                "ED644-1502.dwg",
                "ED644-1503.dwg",
                "ED644-1504.dwg",
                "ED644-1505.dwg",
                "ED644-1506.dwg",
                "ED644-1507.dwg",
                "ED644-1508.dwg",
                "ED644-1509.dwg",
                "ED644-1510.dwg",
                "ED644-1511.dwg",
                "ED646-0901.dwg",
                "ED646-0902.dwg",
                "ED646-0903.dwg",
                "ED646-0904.dwg",
                "ED646-0905.dwg",
                "ED646-0906.dwg",
                "ED646-0907.dwg",
                "ED646-0908.dwg",
                "ED646-0909.dwg",
                "ED646-0910.dwg",
                "ED646-0911.dwg",
                "ED646-0912.dwg",
                "ED646-0913.dwg",
                "ED646-0914.dwg",
                "ED646-0915.dwg",
                "ED646-0916.dwg",
                "ED646-0917.dwg",
                "ED646-0918.dwg",
                "ED646-0919.dwg",
                "ED646-0920.dwg",
                "ED646-0920G.dwg",
                "ED646-0921.dwg",
                "ED646-0922.dwg",
                "ED646-0923.dwg",
                "ED646-0924.dwg",
                "ED646-0924D.dwg",
                "ED646-0924H.dwg",
                "ED646-0925.dwg",
                "ED646-0926.dwg",
                "ED646-0927.dwg",
                "ED646-0928.dwg",
                "ED646-0929.dwg",
                "ED646-0930.dwg",
                "ED646-0940.dwg",
                "ED646-0941.dwg",
                "ED646-0942.dwg",
                "ED646-0943.dwg",
                "ED646-0944.dwg",
                "ED646-0945.dwg",
                "ED646-0946.dwg",
                "ED646-0947.dwg",
                "ED646-0948.dwg",
                "ED646-0949.dwg",
                "ED646-0950.dwg",
                "ED646-0951.dwg",
                "ED646-0952.dwg",
                "ED646-0953.dwg",
                "ED646-0954.dwg",
                "ED646-0955.dwg",
                "ED646-0956.dwg",
                "ED646-0957.dwg",
                "ED646-0958.dwg",
                "ED646-0959.dwg",
                "ED646-0960.dwg",
                "ED646-0970.dwg",
                "ED646-0971.dwg",
                "ED646-0972.dwg",
                "ED646-0973.dwg",
                "ED646-0974.dwg",
                "ED646-0975.dwg",
                "ED646-0976.dwg",
                "ED646-0977.dwg",
                "ED646-0978.dwg",
                "ED646-0979.dwg",
                "ED646-0980.dwg",
                "ED646-0981.dwg",
                "ED646-0982.dwg",
                "ED646-0983.dwg",
                "ED646-0984.dwg",
                "ED646-0985.dwg",
                "ED646-0986.dwg",
                "ED646-0987.dwg",
                "ED646-0988.dwg",
                "ED646-0989.dwg",
                "ED646-0990.dwg",
                "EDLine.dwg",
                "EDLT-600T-006.dwg",
                "eiutility.dll",
                "ELCustomSettings.config",
                "eld.dcl",
                "elduninst.exe",
                "ELSLB.slb",
                "ELToolbar.scr",
                "Esent.Interop.dll",
                "ICSharpCode.SharpZipLib.dll",
                "Interop.BricscadApp.dll",
                "Interop.BricscadDb.dll",
                "isocp2.shx",
                "KNXSLB.slb",
                "log4net.dll",
                "Newtonsoft.Json.dll",
                "POINT40-EL.config",
                "properties.config",
                "REF1.dwg",
                "REF2.dwg",
                "REF3.dwg" ,
                "REF4.dwg" ,
                "REF5.dwg" ,
                "REF6.dwg" ,
                "REF7.dwg" ,
                "revpil.dwg" ,
                "TD320M.dwg" ,
                "ED-620-011.dwg",
                "ED-620-011A.dwg",
                "ED-620-013.dwg",
                "ED-620-013A.dwg",
                "ED-620-014.dwg",
                "ED-620-014A.dwg",
                "ED-620-022.dwg",
                "ED-620-022A.dwg",
                "ED-620-024.dwg",
                "ED-620-024A.dwg",
                "ED-620-025.dwg",
                "ED-620-025A.dwg",
                "ED-620-030.dwg",
                "ED-620-030A.dwg",
                "ED-620-048.dwg",
                "ED-620-048A.dwg",
                "ED-660-004.dwg",
                "ED-660-005.dwg",
                "ED-660-006.dwg",
                "ED-660-007.dwg",
                "ED-660-A001.dwg",
                "ED-660-A002.dwg",
                "ED-660-A003.dwg",
                "ED-660-P001.dwg",
                "ED-660-P002.dwg",
                "ED-660-P003.dwg",
                "ED-660-P004.dwg",
                "ED-660-P005.dwg",
                "ED-660-P006.dwg",
                "ED-660-P007.dwg",
                "ED-660-P010.dwg",
                "ED-660-P011.dwg",
                "ED-660-P012.dwg",
                "ED643-0405.dwg",
                "ED641-0721.dwg",
                "ED644-1009F.dwg",
                "ED644-1009i.dwg",
                "ED644-1009IF.dwg",
                "ED644-1094.dwg",
                "ED644-1095.dwg",
                "ED644-1311i.dwg",
                "ED644-1334.dwg",
                "ED644-1335.dwg",
                "ED644-1336.dwg",
                "ED644-1337.dwg",
                "ED641-0722.dwg",
                "ED644-1096.dwg",
                "ED644-1338.dwg",
                "ED644-1339.dwg",
                "ED644-1340.dwg",
                "ED646-0991.dwg",
                "Toolbars.xml",
                "uninst.isu",
                "WPFControlsEL.dll",
                "Xbim.CobieExpress.dll",
                "Xbim.Common.dll",
                "Xbim.Geometry.Engine.Interop.dll",
                "Xbim.Geometry.Engine201532.dll",
                "Xbim.Geometry.Engine201564.dll",
                "Xbim.Ifc.dll",
                "Xbim.Ifc.Extensions.dll",
                "Xbim.Ifc2x3.dll",
                "Xbim.Ifc2x3.IO.dll",
                "Xbim.Ifc4.dll",
                "Xbim.IO.dll",
                "Xbim.Tessellator.dll"
        });

        /// <summary>
        /// Host list for the icad set; it uses "IxdeRoEL2_icad2013.lsp", keeps "IxdeRoEL.mnu",
        /// and adds "IxdeRoEL_icon.mnu", "EManagedWrapper.dll" and "Interop.IntelliCAD.dll". Here
        /// the plug-in is a ".dll": with GblVal.Is64BitOperatingSystem true the entry is
        /// "IxdeRoEL64.dll", otherwise "IxdeRoEL32.dll". Its name differs from
        /// "IxdeRoEL.dll", which is listed separately, so both names appear in the list.
        /// </summary>
        private static List<String> files2check_icad_ixdero = new List<String>(new String[] {
              "A0.dwg",
                "A1L.dwg",
                "A1LL.dwg",
                "A2L.dwg",
                "A2LL.dwg",
                "A3L.dwg",
                "A3LL.dwg",
                "A3S.dwg",
                "A3XL.dwg",
                "A4L.dwg",
                "A4S.dwg",
                "ANDRTXT.dwg",
                "BH90-EL.config",
                "BSAB96-EL.config",
                "BH90-EL-SBF1021-2.config",
                "IxdeRo.dwt",
                "IxdeRoEL.config",
                "IxdeRoEL.dll",
                "IxdeRoEL.ico",
                "IxdeRoEL.in",
                "IxdeRoEL.lsp",
                "IxdeRoEL.mnu",
                "IxdeRoEL2_icad2013.lsp",
                GblVal.Is64BitOperatingSystem ? "IxdeRoEL64.dll" : "IxdeRoEL32.dll",
                "IxdeRoELIFC.dll",
                "EllaNix.config",
                "EllaNix.dll",
                "EllaNix.dll.config",
                "IxdeRoEL_icon.mnu",
                "IxdeRoEL_Standard.xml",
                "IxdeRoEL_symbols.lsp",
                "IxdeRoLicTransfer.exe",
                "IxdeRoRegisterEL.exe",
                "IxdeRo_EL_manual.pdf",
                "IxdeRo_EL_Setup.exe",
                "IXDERO_LICENSAVTAL_AVSEENDE_PROGRAMVARA.pdf",
                "CD1100.dwg",
                "CD1200.dwg",
                "CD1400.dwg",
                "CD150.dwg",
                "CDN1.dwg",
                "CDN2.dwg",
                "CDN3.dwg",
                "CDN4.dwg",
                "CDN5.dwg",
                "CDN6.dwg",
                "CDRHA11.dwg",
                "CDRHA12.dwg",
                "CDRHA13.dwg",
                "CDRHA3.dwg",
                "CDRHA4.dwg",
                "cproperties.config",
                "DotRas.dll",
                "ED-600-001.dwg",
                "ED-600-002.dwg",
                "ED-600-003.dwg",
                "ED-600-004.dwg",
                "ED-600-005.dwg",
                "ED-600-006.dwg",
                "ED-600-007.dwg",
                "ED-600-010.dwg",
                "ED-600-011.dwg",
                "ED-600-0111.dwg",
                "ED-600-012.dwg",
                "ED-600-0121.dwg",
                "ED-600-013.dwg",
                "ED-600-014.dwg",
                "ED-600-015.dwg",
                "ED-600-016.dwg",
                "ED-600-017.dwg",
                "ED-600-018.dwg",
                "ED-600-019.dwg",
                "ED-600-020.dwg",
                "ED-600-C01.dwg",
                "ED-600-C01t.DWG",
                "ED-600-C02.dwg",
                "ED-600-C03.dwg",
                "ED-600-C04.dwg",
                "ED-600-C05.dwg",
                "ED-600-C06.dwg",
                "ED-600-C061.dwg",
                "ED-600-C062.dwg",
                "ED-600-C063.dwg",
                "ED-600-C07.dwg",
                "ED-600-C08.dwg",
                "ED-600-C09.dwg",
                "ED-600-C10.dwg",
                "ED-600-C11.dwg",
                "ED-600-C12.dwg",
                "ED-600-C13.dwg",
                "ED-600-C14.dwg",
                "ED-600-C15.dwg",
                "ED-600-C16.dwg",
                "ED-600-C17.dwg",
                "ED-600-C18.dwg",
                "ED-600-C19.dwg",
                "ED-600-C20.dwg",
                "ED-600-C21.dwg",
                "ED-600-C22.dwg",
                "ED-600-C23.dwg",
                "ED-600-C24.dwg",
                "ED-600-C25.dwg",
                "ED-600-C26.dwg",
                "ED-600-C27.dwg",
                "ED-600-C273.dwg",
                "ED-600-C274.dwg",
                "ED-600-C28.dwg",
                "ED-600T-001.dwg",
                "ED-600T-002.dwg",
                "ED-600T-002R.dwg",
                "ED-600T-003.dwg",
                "ED-600T-003R.dwg",
                "ED-600T-006.dwg",
                "ED-610-001.dwg",
                "ED-610-002.dwg",
                "ED-610-003.dwg",
                "ED-610-003C.dwg",
                "ED-610-003R.dwg",
                "ED-610-003RC.dwg",
                "ED-610-004.dwg",
                "ED-610-005.dwg",
                "ED-610-006.dwg",
                "ED-620-001.dwg",
                "ED-620-002.dwg",
                "ED-620-003.dwg",
                "ED-620-004.dwg",
                "ED-620-005.dwg",
                "ED-620-006.dwg",
                "ED-620-007.dwg",
                "ED-620-008.dwg",
                "ED-620-009.dwg",
                "ED-620-010.dwg",
                "ED-620-011.dwg",
                "ED-620-012.dwg",
                "ED-620-013.dwg",
                "ED-620-014.dwg",
                "ED-620-015.dwg",
                "ED-620-016.dwg",
                "ED-620-017.dwg",
                "ED-620-018.dwg",
                "ED-620-019.dwg",
                "ED-620-020.dwg",
                "ED-620-021.dwg",
                "ED-620-022.dwg",
                "ED-620-023.dwg",
                "ED-620-024.dwg",
                "ED-620-025.dwg",
                "ED-620-026.dwg",
                "ED-620-027.dwg",
                "ED-620-028.dwg",
                "ED-620-029.dwg",
                "ED-620-030.dwg",
                "ED-620-031.dwg",
                "ED-620-032.dwg",
                "ED-620-033.dwg",
                "ED-620-034.dwg",
                "ED-620-035.dwg",
                "ED-620-036.dwg",
                "ED-620-037.dwg",
                "ED-620-038.dwg",
                "ED-620-039.dwg",
                "ED-620-040.dwg",
                "ED-620-041.dwg",
                "ED-620-0411.dwg",
                "ED-620-0412.dwg",
                "ED-620-042.dwg",
                "ED-620-043.dwg",
                "ED-620-044.dwg",
                "ED-620-045.dwg",
                "ED-620-046.dwg",
                "ED-620-047.dwg",
                "ED-620-048.dwg",
                "ED-620-049.dwg",
                "ED-620-050.dwg",
                "ED-620-080.dwg",
                "ED-620-081.dwg",
                "ED-620-082.dwg",
                "ED-631-001.dwg",
                "ED-631-001I.dwg",
                "ED-631-002.dwg",
                "ED-631-002I.dwg",
                "ED-631-003.dwg",
                "ED-631-003I.dwg",
                "ED-631-004.dwg",
                "ED-631-005.dwg",
                "ED-631-006.dwg",
                "ED-631-007.dwg",
                "ED-631-008.dwg",
                "ED-631-009.dwg",
                "ED-631-010.dwg",
                "ED-631-011.dwg",
                "ED-631-012.dwg",
                "ED-631-013.dwg",
                "ED-631-014.dwg",
                "ED-631-015.dwg",
                "ED-631-016.dwg",
                "ED-631-017.dwg",
                "ED-631-018.dwg",
                "ED-631-019.dwg",
                "ED-631-020.dwg",
                "ED-631-021.dwg",
                "ED-631-022.dwg",
                "ED-631-023.dwg",
                "ED-631-024.dwg",
                "ED-631-025.dwg",
                "ED-631-026.dwg",
                "ED-631-027.dwg",
                "ED-631-028.dwg",
                "ED-631-029.dwg",
                "ED-631-030.dwg",
                "ED-631-031.dwg",
                "ED-631-032.dwg",
                "ED-631-033.dwg",
                "ED-631-034.dwg",
                "ED-631-035.dwg",
                "ED-631-036.dwg",
                "ED-631-037.dwg",
                "ED-631-038.dwg",
                "ED-631-039.dwg",
                "ED-631-040.dwg",
                "ED-631-041.dwg",
                "ED-631-042.dwg",
                "ED-631-043.dwg",
                "ED-631-044.dwg",
                "ED-631-045.dwg",
                "ED-631-046.dwg",
                "ED-631-050.dwg",
                "ED-631-051.dwg",
                "ED-631-052.dwg",
                "ED-632-001.dwg",
                "ED-632-002.dwg",
                "ED-632-003.dwg",
                "ED-632-004.dwg",
                "ED-632-005.dwg",
                "ED-632-006.dwg",
                "ED-632-007.dwg",
                "ED-632-008.dwg",
                "ED-632-009.dwg",
                "ED-633-001.dwg",
                "ED-633-002.dwg",
                "ED-633-003.dwg",
                "ED-633-004.dwg",
                "ED-633-005.dwg",
                "ED-633-006.dwg",
                "ED-633-007.dwg",
                "ED-633-008.dwg",
                "ED-633-009.dwg",
                "ED-633-010.dwg",
                "ED-633-011.dwg",
                "ED-633-012.dwg",
                "ED-634-001.dwg",
                "ED-634-002.dwg",
                "ED-634-003.dwg",
                "ED-634-003g.dwg",
                "ED-634-004.dwg",
                "ED-634-004g.dwg",
                "ED-634-005.dwg",
                "ED-634-005g.dwg",
                "ED-634-006.dwg",
                "ED-634-006g.dwg",
                "ED-634-007.dwg",
                "ED-634-007g.dwg",
                "ED-634-008.dwg",
                "ED-634-008g.dwg",
                "ED-634-009.dwg",
                "ED-641-001.dwg",
                "ED-641-002.dwg",
                "ED-641-003.dwg",
                "ED-641-004.dwg",
                "ED-641-005.dwg",
                "ED-641-006.dwg",
                "ED-641-007.dwg",
                "ED-641-008.dwg",
                "ED-641-009.dwg",
                "ED-641-010.dwg",
                "ED-641-011.dwg",
                "ED-641-012.dwg",
                "ED-641-013.dwg",
                "ED-641-014.dwg",
                "ED-641-015.dwg",
                "ED-641-016.dwg",
                "ED-641-017.dwg",
                "ED-641-018.dwg",
                "ED-641-019.dwg",
                "ED-641-020.dwg",
                "ED-641-021.dwg",
                "ED-641-022.dwg",
                "ED-641-023.dwg",
                "ED-641-024.dwg",
                "ED-641-025.dwg",
                "ED-641-026.dwg",
                "ED-641-027.dwg",
                "ED-641-028.dwg",
                "ED-641-029.dwg",
                "ED-641-030.dwg",
                "ED-641-031.dwg",
                "ED-641-032.dwg",
                "ED-641-033.dwg",
                "ED-641-034.dwg",
                "ED-641-035.dwg",
                "ED-641-036.dwg",
                "ED-641-037.dwg",
                "ED-641-038.dwg",
                "ED-641-039.dwg",
                "ED-641-040.dwg",
                "ED-641-041.dwg",
                "ED-641-042.dwg",
                "ED-641-043.dwg",
                "ED-641-044.dwg",
                "ED-641-045.dwg",
                "ED-641-046.dwg",
                
                "ED-643-001.dwg",
                "ED-643-002.dwg",
                "ED-643-003.dwg",
                "ED-643-004.dwg",
                "ED-643-005.dwg",
                "ED-643-006.dwg",
                "ED-643-007.dwg",
                "ED-643-008.dwg",
                "ED-643-009.dwg",
                "ED-643-010.dwg",
                "ED-643-011.dwg",
                "ED-643-012.dwg",
                "ED-643-082.dwg",
                "ED-643-083.dwg",
                "ED-643-084.dwg",
                "ED-643-085.dwg",
                "ED-643-086.dwg",
                "ED-643-087.dwg",
                "ED-643-088.dwg",
                "ED-643-089.dwg",
                "ED-643-090.dwg",
                "ED-643-091.dwg",
                "ED-643-092.dwg",
                "ED-643-093.dwg",
                "ED-644-001.dwg",
                "ED-644-002.dwg",
                "ED-644-003.dwg",
                "ED-644-004.dwg",
                "ED-644-005.dwg",
                "ED-644-006.dwg",
                "ED-644-007.dwg",
                "ED-644-008.dwg",
                "ED-644-009.dwg",
                "ED-644-010.dwg",
                "ED-644-011.dwg",
                "ED-644-012.dwg",
                "ED-644-013.dwg",
                "ED-644-014.dwg",
                "ED-644-015.dwg",
                "ED-644-016.dwg",
                "ED-644-017.dwg",
                "ED-644-018.dwg",
                "ED-644-019.dwg",
                "ED-644-020.dwg",
                "ED-644-021.dwg",
                "ED-644-022.dwg",
                "ED-644-023.dwg",
                "ED-646-001.dwg",
                "ED-646-002.dwg",
                "ED-646-003.dwg",
                "ED-646-004.dwg",
                "ED-646-005.dwg",
                "ED-646-006.dwg",
                "ED-646-007.dwg",
                "ED-646-008.dwg",
                "ED-646-009.dwg",
                "ED-646-010.dwg",
                "ED-646-011.dwg",
                "ED-646-012.dwg",
                "ED-646-013.dwg",
                "ED-646-014.dwg",
                "ED-646-015.dwg",
                "ED-646-016.dwg",
                "ED-646-017.dwg",
                "ED-646-018.dwg",
                "ED-646-019.dwg",
                "ED-646-020.dwg",
                "ED-646-021.dwg",
                "ED-646-022.dwg",
                "ED-646-023.dwg",
                "ED-646-024.dwg",
                "ED-646-025.dwg",
                "ED-646-026.dwg",
                "ED-646-027.dwg",
                "ED-646-100.dwg",
                "ED-646-101.dwg",
                "ED-682-001.dwg",
                "ED-682-002.dwg",
                "ED-682-003.dwg",
                "ED-682-004.dwg",
                "ED-682-005.dwg",
                "ED-682-006.dwg",
                "ED-682-007.dwg",
                "ED-682-008.dwg",
                "ED-682-009.dwg",
                "ED-682-010.dwg",
                "ED-682-011.dwg",
                "ED-682-012.dwg",
                "ED-682-013.dwg",
                "ED-682-014.dwg",
                "ED-682-015.dwg",
                "ED-682-016.dwg",
                "ED-682-017.dwg",
                "ED-682-018.dwg",
                "ED-682-019.dwg",
                "ED-682-020.dwg",
                "ED-682-021.dwg",
                "ED-682-022.dwg",
                "ED-682-023.dwg",
                "ED-682C-001.dwg",
                "ED-682C-002.dwg",
                "ED-682C-003.dwg",
                "ED-682C-004.dwg",
                "ED-682C-005.dwg",
                "ED-682C-006.dwg",
                "ED-682C-007.dwg",
                "ED-682C-008.dwg",
                "ED-682C-009.dwg",
                "ED-682C-010.dwg",
                "ED-682C-011.dwg",
                "ED-682C-012.dwg",
                "ED-682C-013.dwg",
                "ED-682C-014.dwg",
                "ED-682C-015.dwg",
                "ED-682C-016.dwg",
                "ED-682C-017.dwg",
                "ED-682C-018.dwg",
                "ED-682C-019.dwg",
                "ED-682C-020.dwg",
                "ED-682C-021.dwg",
                "ED-KNX-0001.dwg",
                "ED-KNX-0002.dwg",
                "ED-KNX-0003.dwg",
                "ED-KNX-0004.dwg",
                "ED-KNX-0005.dwg",
                "ED-KNX-0006.dwg",
                "ED-KNX-0007.dwg",
                "ED-KNX-0008.dwg",
                "ED-KNX-0009.dwg",
                "ED-KNX-0010.dwg",
                "ED-KNX-0011.dwg",
                "ED-KNX-0012.dwg",
                "ED-KNX-0013.dwg",
                "ED-KNX-0014.dwg",
                "ED-KNX-0015.dwg",
                "ED-KNX-0016.dwg",
                "ED-KNX-0017.dwg",
                "ED-KNX-0018.dwg",
                "ED-KNX-0019.dwg",
                "ED-KNX-0020.dwg",
                "ED-KNX-0021.dwg",
                "ED-KNX-0022.dwg",
                "ED-KNX-0023.dwg",
                "ED-KNX-0024.dwg",
                "ED-KNX-0025.dwg",
                "ED-KNX-0026.dwg",
                "ED-KNX-0027.dwg",
                "ED-KNX-0028.dwg",
                "ED-KNX-0029.dwg",
                "ED-KNX-0030.dwg",
                "ED-KNX-0031.dwg",
                "ED-KNX-0032.dwg",
                "ED-KNX-0033.dwg",
                "ED-KNX-0034.dwg",
                "ED-KNX-0035.dwg",
                "ED-KNX-0036.dwg",
                "ED-KNX-0037.dwg",
                "ED-KNX-0038.dwg",
                "ED-KNX-0039.dwg",
                "ED-KNX-0040.dwg",
                "ED-KNX-0041.dwg",
                "ED-KNX-0042.dwg",
                "ED-KNX-0043.dwg",
                "ED-KNX-0044.dwg",
                "ED-KNX-0045.dwg",
                "ED-KNX-0046.dwg",
                "ED-KNX-0047.dwg",
                "ED-KNX-0048.dwg",
                "ED-KNX-0049.dwg",
                "ED-KNX-0050.dwg",
                "ED-KNX-0051.dwg",
                "ED-KNX-0052.dwg",
                "ED-KNX-0053.dwg",
                "ED-KNX-0054.dwg",
                "ED-KNX-0055.dwg",
                "ED-KNX-0056.dwg",
                "ED-KNX-0057.dwg",
                "ED-KNX-0058.dwg",
                "ED-KNX-0059.dwg",
                "ED-KNX-0060.dwg",
                "ED-KNX-0061.dwg",
                "ED-KNX-0062.dwg",
                "ED-KNX-0063.dwg",
                "ED-KNX-0064.dwg",
                "ED-KNX-0065.dwg",
                "ED-KNX-0066.dwg",
                "ED-KNX-0067.dwg",
                "ED-KNX-0068.dwg",
                "ED-KNX-0069.dwg",
                "ED-KNX-00691.dwg",
                "ED-KNX-00692.dwg",
                "ED-KNX-00693.dwg",
                "ED-KNX-00694.dwg",
                "ED-KNX-0070.dwg",
                "ED-KNX-0071.dwg",
                "ED-KNX-0072.dwg",
                "ED-KNX-0073.dwg",
                "ED-KNX-0074.dwg",
                "ED-KNX-0075.dwg",
                "ED-KNX-0076.dwg",
                "ED-KNX-0077.dwg",
                "ED-KNX-M001.dwg",
                "ED-KNX-M002.dwg",
                "ED-KNX-M003.dwg",
                "ED-KNX-M004.dwg",
                "ED-KNX-M005.dwg",
                "ED-KNX-M006.dwg",
                "ED-KNX-M007.dwg",
                "ED-SOR-001.dwg",
                "ED-SOR-002.dwg",
                "ED-SOR-003.dwg",
                "ED-SOR-004.dwg",
                "ED-SOR-005.dwg",
                "ED-SOR-006.dwg",
                "ED-SOR-007.dwg",
                "ED-SOR-008.dwg",
                "ED-SOR-009.dwg",
                "ED-SOR-010.dwg",
                "ED-SOR-100.dwg",
                "ED-SOR-101.dwg",
                "ED-VVS-001.dwg",
                "ED-VVS-002.dwg",
                "ED-VVS-003.dwg",
                "ED-VVS-004.dwg",
                "ED-VVS-005.dwg",
                "ED-VVS-006.dwg",
                "ED-VVS-007.dwg",
                "ED-VVS-008.dwg",
                "ED-VVS-009.dwg",
                "ED-VVS-101.dwg",
                "ED-VVS-102.dwg",
                "ED-VVS-103.dwg",
                "ED-VVS-104.dwg",
                "ED-VVS-105.dwg",
                "ED-VVS-106.dwg",
                "ED-VVS-107.dwg",
                "ED-VVS-108.dwg",
                "ED641-0501.dwg",
                "ED641-0502.dwg",
                "ED641-0503.dwg",
                "ED641-0504.dwg",
                "ED641-0505.dwg",
                "ED641-0506.dwg",
                "ED641-0507.dwg",
                "ED641-0508.dwg",
                "ED641-0509.dwg",
                "ED641-0601.dwg",
                "ED641-0602.dwg",
                "ED641-0603.dwg",
                "ED641-0604.dwg",
                "ED641-0605.dwg",
                "ED641-0606.dwg",
                "ED641-0607.dwg",
                "ED641-0608.dwg",
                "ED641-0609.dwg",
                "ED641-0610.dwg",
                "ED641-0611.dwg",
                "ED641-0701.dwg",
                "ED641-0702.dwg",
                "ED641-0703.dwg",
                "ED641-0704.dwg",
                "ED641-0705.dwg",
                "ED641-0706.dwg",
                "ED641-0707.dwg",
                "ED641-0708.dwg",
                "ED641-0709.dwg",
                "ED641-0710.dwg",
                "ED641-0711.dwg",
                "ED641-0712.dwg",
                "ED641-0713.dwg",
                "ED641-0714.dwg",
                "ED641-0715.dwg",
                "ED641-0716.dwg",
                "ED641-0717.dwg",
                "ED641-0718.dwg",
                "ED641-0719.dwg",
                "ED641-0720.dwg",
                "ED641-1601.dwg",
                "ED641-1602.dwg",
                "ED641-1603.dwg",
                "ED641-1604.dwg",
                "ED641-1605.dwg",
                "ED641-1606.dwg",
                "ED641-1607.dwg",
                "ED641-1801.dwg",
                "ED641-1802.dwg",
                "ED641-1803.dwg",
                "ED641-1804.dwg",
                "ED641-1805.dwg",
                "ED641-1806.dwg",
                "ED641-1807.dwg",
                "ED641-1808.dwg",
                "ED641-1809.dwg",
                "ED641-1810.dwg",
                "ED641-1811.dwg",
                "ED641-1812.dwg",
                "ED641-1813.dwg",
                "ED641-1814.dwg",
                "ED643-0401.dwg",
                "ED643-0402.dwg",
                "ED643-0403.dwg",
                "ED643-0404.dwg",
                "ED643-0405.dwg",
                "ED643-0406.dwg",
                "ED643-0407.dwg",
                "ED643-0408.dwg",
                "ED643-0409.dwg",
                "ED643-0410.dwg",
                "ED643-0411.dwg",
                "ED643-0412.dwg",
                "ED643-0413.dwg",
                "ED644-0801.dwg",
                "ED644-0802.dwg",
                "ED644-0803.dwg",
                "ED644-0804.dwg",
                "ED644-0805.dwg",
                "ED644-0806.dwg",
                "ED644-0807.dwg",
                "ED644-0808.dwg",
                "ED644-0809.dwg",
                "ED644-0810.dwg",
                "ED644-0811.dwg",
                "ED644-0812.dwg",
                "ED644-0813.dwg",
                "ED644-0814.dwg",
                "ED644-0815.dwg",
                "ED644-0820.dwg",
                "ED644-0821.dwg",
                "ED644-0822.dwg",
                "ED644-0823.dwg",
                "ED644-0824.dwg",
                "ED644-0825.dwg",
                "ED644-0826.dwg",
                "ED644-0827.dwg",
                "ED644-0828.dwg",
                "ED644-0829.dwg",
                "ED644-0830.dwg",
                "ED644-0831.dwg",
                "ED644-0832.dwg",
                "ED644-0833.dwg",
                "ED644-0834.dwg",
                "ED644-0835.dwg",
                "ED644-1001.dwg",
                "ED644-1002.dwg",
                "ED644-1003.dwg",
                "ED644-1004.dwg",
                "ED644-1005.dwg",
                "ED644-1006.dwg",
                "ED644-1007.dwg",
                "ED644-1008.dwg",
                "ED644-1009.dwg",
                "ED644-1010.dwg",
                "ED644-1011.dwg",
                "ED644-1012.dwg",
                "ED644-1013.dwg",
                "ED644-1014.dwg",
                "ED644-1015.dwg",
                "ED644-1016.dwg",
                "ED644-1017.dwg",
                "ED644-1018.dwg",
                "ED644-1019.dwg",
                "ED644-1020.dwg",
                "ED644-1021.dwg",
                "ED644-1022.dwg",
                "ED644-1023.dwg",
                "ED644-1024.dwg",
                "ED644-1025.dwg",
                "ED644-1026.dwg",
                "ED644-1027.dwg",
                "ED644-1028.dwg",
                "ED644-1029.dwg",
                "ED644-1030.dwg",
                "ED644-1040.dwg",
                "ED644-1041.dwg",
                "ED644-1042.dwg",
                "ED644-1043.dwg",
                "ED644-1044.dwg",
                "ED644-1045.dwg",
                "ED644-1046.dwg",
                "ED644-1047.dwg",
                "ED644-1048.dwg",
                "ED644-1049.dwg",
                "ED644-1050.dwg",
                "ED644-1051.dwg",
                "ED644-1052.dwg",
                "ED644-1053.dwg",
                "ED644-1054.dwg",
                "ED644-1055.dwg",
                "ED644-1056.dwg",
                "ED644-1057.dwg",
                "ED644-1058.dwg",
                "ED644-1059.dwg",
                "ED644-1070.dwg",
                "ED644-1071.dwg",
                "ED644-1072.dwg",
                "ED644-1073.dwg",
                "ED644-1074.dwg",
                "ED644-1075.dwg",
                "ED644-1076.dwg",
                "ED644-1077.dwg",
                "ED644-1078.dwg",
                "ED644-1079.dwg",
                "ED644-1080.dwg",
                "ED644-1081.dwg",
                "ED644-1082.dwg",
                "ED644-1083.dwg",
                "ED644-1084.dwg",
                "ED644-1085.dwg",
                "ED644-1086.dwg",
                "ED644-1087.dwg",
                "ED644-1088.dwg",
                "ED644-1089.dwg",
                "ED644-1090.dwg",
                "ED644-1091.dwg",
                "ED644-1092.dwg",
                "ED644-1093.dwg",
                "ED644-1101.dwg",
                "ED644-1102.dwg",
                "ED644-1103.dwg",
                "ED644-1104.dwg",
                "ED644-1105.dwg",
                "ED644-1106.dwg",
                "ED644-1107.dwg",
                "ED644-1108.dwg",
                "ED644-1109.dwg",
                "ED644-1110.dwg",
                "ED644-1111.dwg",
                "ED644-1112.dwg",
                "ED644-1113.dwg",
                "ED644-1114.dwg",
                "ED644-1115.dwg",
                "ED644-1116.dwg",
                "ED644-1117.dwg",
                "ED644-1118.dwg",
                "ED644-1119.dwg",
                "ED644-1130.dwg",
                "ED644-1131.dwg",
                "ED644-1132.dwg",
                "ED644-1133.dwg",
                "ED644-1134.dwg",
                "ED644-1135.dwg",
                "ED644-1136.dwg",
                "ED644-1137.dwg",
                "ED644-1201.dwg",
                "ED644-1202.dwg",
                "ED644-1203.dwg",
                "ED644-1205.dwg",
                "ED644-1206.dwg",
                "ED644-1207.dwg",
                "ED644-1221.dwg",
                "ED644-1222.dwg",
                "ED644-1223.dwg",
                "ED644-1224.dwg",
                "ED644-1225.dwg",
                "ED644-1226.dwg",
                "ED644-1227.dwg",
                "ED644-1228.dwg",
                "ED644-1229.dwg",
                "ED644-1230.dwg",
                "ED644-1231.dwg",
                "ED644-1232.dwg",
                "ED644-1301.dwg",
                "ED644-1302.dwg",
                "ED644-1303.dwg",
                "ED644-1304.dwg",
                "ED644-1305.dwg",
                "ED644-1306.dwg",
                "ED644-1307.dwg",
                "ED644-1308.dwg",
                "ED644-1309.dwg",
                "ED644-1310.dwg",
                "ED644-1311.dwg",
                "ED644-1312.dwg",
                "ED644-1313.dwg",
                "ED644-1314.dwg",
                "ED644-1314G.dwg",
                "ED644-1315.dwg",
                "ED644-1318.dwg",
                "ED644-1321.dwg",
                "ED644-1322.dwg",
                "ED644-1323.dwg",
                "ED644-1324.dwg",
                "ED644-1325.dwg",
                "ED644-1326.dwg",
                "ED644-1327.dwg",
                "ED644-1328.dwg",
                "ED644-1329.dwg",
                "ED644-1330.dwg",
                "ED644-1331.dwg",
                "ED644-1332.dwg",
                "ED644-1333.dwg",
                "ED644-1401.dwg",
                "ED644-1402.dwg",
                "ED644-1403.dwg",
                "ED644-1404.dwg",
                "ED644-1405.dwg",
                "ED644-1406.dwg",
                "ED644-1407.dwg",
                "ED644-1408.dwg",
                "ED644-1409.dwg",
                "ED644-1410.dwg",
                "ED644-1411.dwg",
                "ED644-1412.dwg",
                "ED644-1413.dwg",
                "ED644-1414.dwg",
                "ED644-1415.dwg",
                "ED644-1416.dwg",
                "ED644-1417.dwg",
                "ED644-1418.dwg",
                "ED644-1419.dwg",
                "ED644-1420.dwg",
                "ED644-1421.dwg",
                "ED644-1430.dwg",
                "ED644-1431.dwg",
                "ED644-1432.dwg",
                "ED644-1433.dwg",
                "ED644-1434.dwg",
                "ED644-1435.dwg",
                "ED644-1436.dwg",
                "ED644-1437.dwg",
                "ED644-1438.dwg",
                "ED644-1439.dwg",
                "ED644-1501.dwg",
                "ED644-1502.dwg",
                "ED644-1503.dwg",
                "ED644-1504.dwg",
                "ED644-1505.dwg",
                "ED644-1506.dwg",
                "ED644-1507.dwg",
                "ED644-1508.dwg",
                "ED644-1509.dwg",
                "ED644-1510.dwg",
                "ED644-1511.dwg",
                "ED646-0901.dwg",
                "ED646-0902.dwg",
                "ED646-0903.dwg",
                "ED646-0904.dwg",
                "ED646-0905.dwg",
                "ED646-0906.dwg",
                "ED646-0907.dwg",
                "ED646-0908.dwg",
                "ED646-0909.dwg",
                "ED646-0910.dwg",
                "ED646-0911.dwg",
                "ED646-0912.dwg",
                "ED646-0913.dwg",
                "ED646-0914.dwg",
                "ED646-0915.dwg",
                "ED646-0916.dwg",
                "ED646-0917.dwg",
                "ED646-0918.dwg",
                "ED646-0919.dwg",
                "ED646-0920.dwg",
                "ED646-0920G.dwg",
                "ED646-0921.dwg",
                "ED646-0922.dwg",
                "ED646-0923.dwg",
                "ED646-0924.dwg",
                "ED646-0924D.dwg",
                "ED646-0924H.dwg",
                "ED646-0925.dwg",
                "ED646-0926.dwg",
                "ED646-0927.dwg",
                "ED646-0928.dwg",
                "ED646-0929.dwg",
                "ED646-0930.dwg",
                "ED646-0940.dwg",
                "ED646-0941.dwg",
                "ED646-0942.dwg",
                "ED646-0943.dwg",
                "ED646-0944.dwg",
                "ED646-0945.dwg",
                "ED646-0946.dwg",
                "ED646-0947.dwg",
                "ED646-0948.dwg",
                "ED646-0949.dwg",
                "ED646-0950.dwg",
                "ED646-0951.dwg",
                "ED646-0952.dwg",
                "ED646-0953.dwg",
                "ED646-0954.dwg",
                "ED646-0955.dwg",
                "ED646-0956.dwg",
                "ED646-0957.dwg",
                "ED646-0958.dwg",
                "ED646-0959.dwg",
                "ED646-0960.dwg",
                "ED646-0970.dwg",
                "ED646-0971.dwg",
                "ED646-0972.dwg",
                "ED646-0973.dwg",
                "ED646-0974.dwg",
                "ED646-0975.dwg",
                "ED646-0976.dwg",
                "ED646-0977.dwg",
                "ED646-0978.dwg",
                "ED646-0979.dwg",
                "ED646-0980.dwg",
                "ED646-0981.dwg",
                "ED646-0982.dwg",
                "ED646-0983.dwg",
                "ED646-0984.dwg",
                "ED646-0985.dwg",
                "ED646-0986.dwg",
                "ED646-0987.dwg",
                "ED646-0988.dwg",
                "ED646-0989.dwg",
                "ED646-0990.dwg",
                "EDLine.dwg",
                "EDLT-600T-006.dwg",
                "eiutility.dll",
                "ELCustomSettings.config",
                "eld.dcl",
                "elduninst.exe",
                "ELSLB.slb",
                "ELToolbar.scr",
                "EManagedWrapper.dll",
                "Esent.Interop.dll",
                "ICSharpCode.SharpZipLib.dll",
                "Interop.IntelliCAD.dll",
                "isocp2.shx",
                "KNXSLB.slb",
                "log4net.dll",
                "Newtonsoft.Json.dll",
                "POINT40-EL.config",
                "properties.config",
                "REF1.dwg",
                "REF2.dwg",
                "REF3.dwg" ,
                "REF4.dwg" ,
                "REF5.dwg" ,
                "REF6.dwg" ,
                "REF7.dwg" ,
                "revpil.dwg" ,
                "TD320M.dwg" ,
                "ED-620-011.dwg",
                "ED-620-011A.dwg",
                "ED-620-013.dwg",
                "ED-620-013A.dwg",
                "ED-620-014.dwg",
                "ED-620-014A.dwg",
                "ED-620-022.dwg",
                "ED-620-022A.dwg",
                "ED-620-024.dwg",
                "ED-620-024A.dwg",
                "ED-620-025.dwg",
                "ED-620-025A.dwg",
                "ED-620-030.dwg",
                "ED-620-030A.dwg",
                "ED-620-048.dwg",
                "ED-620-048A.dwg",
                "ED-660-004.dwg",
                "ED-660-005.dwg",
                "ED-660-006.dwg",
                "ED-660-007.dwg",
                "ED-660-A001.dwg",
                "ED-660-A002.dwg",
                "ED-660-A003.dwg",
                "ED-660-P001.dwg",
                "ED-660-P002.dwg",
                "ED-660-P003.dwg",
                "ED-660-P004.dwg",
                "ED-660-P005.dwg",
                "ED-660-P006.dwg",
                "ED-660-P007.dwg",
                "ED-660-P010.dwg",
                "ED-660-P011.dwg",
                "ED-660-P012.dwg",
                "ED643-0405.dwg",
                "ED641-0721.dwg",
                "ED644-1009F.dwg",
                "ED644-1009i.dwg",
                "ED644-1009IF.dwg",
                "ED644-1094.dwg",
                "ED644-1095.dwg",
                "ED644-1311i.dwg",
                "ED644-1334.dwg",
                "ED644-1335.dwg",
                "ED644-1336.dwg",
                "ED644-1337.dwg",
                "ED641-0722.dwg",
                "ED644-1096.dwg",
                "ED644-1338.dwg",
                "ED644-1339.dwg",
                "ED644-1340.dwg",
                "ED646-0991.dwg",
                "Toolbars.xml",
                "uninst.isu",
                "WPFControlsEL.dll",
                "Xbim.CobieExpress.dll",
                "Xbim.Common.dll",
                "Xbim.Geometry.Engine.Interop.dll",
                "Xbim.Geometry.Engine201532.dll",
                "Xbim.Geometry.Engine201564.dll",
                "Xbim.Ifc.dll",
                "Xbim.Ifc.Extensions.dll",
                "Xbim.Ifc2x3.dll",
                "Xbim.Ifc2x3.IO.dll",
                "Xbim.Ifc4.dll",
                "Xbim.IO.dll",
                "Xbim.Tessellator.dll"
        });
        #endregion


        #endregion

        /// <summary>
        /// File associations of this machine, as the registry's classes root holds them.
        /// </summary>
        public static class FileAssoc
        {
            /// <summary>
            /// The open command of the program associated with extension (".pdf"), or null when
            /// none is registered.
            /// </summary>
            public static string GetApplicationName(string extension)
            {
                using (RegistryKey ext = Registry.ClassesRoot.OpenSubKey(extension))
                {
                    string progId = ext == null ? null : ext.GetValue(string.Empty) as string;
                    if (string.IsNullOrEmpty(progId)) return null;
                    using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(progId + @"\shell\open\command"))
                        return command == null ? null : command.GetValue(string.Empty) as string;
                }
            }
        }
    }
}
