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
using System;
using Microsoft.Win32;
using System.Reflection;
using System.IO;
using System.Configuration;
using System.Windows;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Text;
using SecureApp;

namespace ELdirektUI
{
    public partial class VVSUIClass
    {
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

    }
}
