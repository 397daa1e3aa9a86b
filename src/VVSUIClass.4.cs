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
namespace ELdirektUI
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using iutility;
    using System.Configuration;
    using System.Globalization;
    using System.Diagnostics;
    using Microsoft.Win32;

    public partial class VVSUIClass
    {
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
                string willExec = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                System.Windows.Forms.MessageBox.Show(willExec, GblVal.productname);
            }


            catch (Exception ex)
            {
                string willExec = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                System.Windows.Forms.MessageBox.Show(willExec, GblVal.productname);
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
            string willExec = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + e.Exception.Message + Environment.NewLine + e.Exception.StackTrace + Environment.NewLine;
            System.Windows.Forms.MessageBox.Show(willExec, GblVal.productname);
        }

        public static void DomainExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, and the cast expects an Exception, which is what
            // .NET code throws.
            Exception ex = (Exception)e.ExceptionObject;

            string willExec = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
            System.Windows.Forms.MessageBox.Show(willExec, GblVal.productname);
        }



    }

}
