/*
 * STAND-IN for the CAD host program's part, and no more: it lays out the add-in folder with its
 * data files (once; later runs keep their state), points ELdirektUI.dll.config at that folder,
 * gives the host session (DLLWraper's store) its line types, text styles, line weights and
 * LTSCALE, and calls the entry point named on the command line:
 *   ExampleHost RunUI [maintindex brand klass] | SetDefaultSettings | Command1 |
 *               Command2 <ELDLISPVARIABLE> | RegisterProduct | RegisterProductStartMenu | ValidateLicense
 * The add-in folder is "addin" beside this program, or the folder named by ELDIREKT_LAYOUT.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELdirektUI;
using iutility;

namespace ExampleHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string layout = Environment.GetEnvironmentVariable("ELDIREKT_LAYOUT") ?? Path.Combine(here, "addin");
            LayOut(here, layout);
            string entry = args.Length > 0 ? args[0] : "RunUI";
            int result = 0;
            switch (entry)
            {
                case "RunUI":
                    if (args.Length > 3) VVSUIClass.RunUI(Convert.ToInt32(args[1]), args[2], args[3]);
                    else VVSUIClass.RunUI();
                    break;
                case "SetDefaultSettings": VVSUIClass.SetDefaultSettings(); break;
                case "Command1": result = VVSUIClass.Command1(); break;
                case "Command2":
                    DLLWraper.Invokesds_setenv("ELDLISPVARIABLE", args.Length > 1 ? args[1] : string.Empty);
                    result = VVSUIClass.Command2();
                    break;
                case "RegisterProduct": VVSUIClass.RegisterProduct(); break;
                case "RegisterProductStartMenu": VVSUIClass.RegisterProductStartMenu(); break;
                case "ValidateLicense": result = VVSUIClass.ValidateLicense(); break;
                default:
                    Console.Error.WriteLine("Unknown entry point " + entry);
                    return 2;
            }
            // A form the add-in left open on this thread (the registration form) lives as long as the host does.
            var open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !f.InvokeRequired);
            if (open != null) Application.Run(open);
            Console.WriteLine(entry + " returned " + result);
            return result;
        }

        public static void LayOut(string here, string layout)
        {
            Directory.CreateDirectory(layout);
            foreach (var file in Directory.GetFiles(Path.Combine(here, "Data")))
            {
                string target = Path.Combine(layout, Path.GetFileName(file));
                if (!File.Exists(target)) File.Copy(file, target);
            }
            var config = ConfigurationManager.OpenExeConfiguration(Path.Combine(here, "ELdirektUI.dll"));
            config.AppSettings.Settings["configPath"].Value = layout;
            config.Save();
            if (!File.Exists(Path.Combine(layout, "ELdirektUI.dll.config")))
                File.Copy(Path.Combine(here, "ELdirektUI.dll.config"), Path.Combine(layout, "ELdirektUI.dll.config"));
            // The installer's record of an installation that is not registered yet.
            string sys = Path.Combine(layout, "ELdirekt.sys");
            if (!File.Exists(sys))
                ELdirektUI.GblVal.SerialiseObject(new IxdeRoRegistry { Registered = "false", Black = "false", CADProgram = "icad" }, sys);
            if (Environment.GetEnvironmentVariable("CADHOST_STORE") == null)
                Environment.SetEnvironmentVariable("CADHOST_STORE", Path.Combine(layout, "cadhost.store"));
            if (!File.Exists(DLLWraper.StorePath))
            {
                File.WriteAllText(DLLWraper.StorePath,
                    "var\tLTSCALE\t1\nlinetype\tByLayer\t\nlinetype\tByBlock\t\nlinetype\tContinuous\t\nlinetype\tDashed_4\t\n" +
                    "textstyle\tStandard\t\nlineweight\t0.25\t\nlineweight\t0.50\t\nlineweight\t1\t\nenv\tELDIREKTPATH\t" + layout + "\n");
            }
        }
    }
}
