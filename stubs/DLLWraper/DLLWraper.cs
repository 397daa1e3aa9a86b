/*
 * STAND-IN for the CAD host binding (iutility.DLLWraper), which only exists inside the CAD host
 * program. The host is not rebuilt here: this class keeps a host session's state in one plain
 * text file so that the add-in's code can run and a run can be read back. Each line of the store
 * is "kind<TAB>name<TAB>value": env (environment variables), var (system variables, LTSCALE among
 * them), linetype, textstyle and lineweight (the lists the host offers), supportpath, command
 * (posted commands) and offset (offsets asked for). The store is the file named by the
 * CADHOST_STORE environment variable, else cadhost.store in the current folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace iutility
{
    public static class DLLWraper
    {
        public static string StorePath
        {
            get { return Environment.GetEnvironmentVariable("CADHOST_STORE") ?? Path.GetFullPath("cadhost.store"); }
        }

        private static List<string[]> Read()
        {
            if (!File.Exists(StorePath)) return new List<string[]>();
            return File.ReadAllLines(StorePath, Encoding.UTF8).Where(l => l.Length > 0)
                .Select(l => l.Split(new[] { '\t' }, 3)).Where(p => p.Length == 3).ToList();
        }

        private static string Get(string kind, string name)
        {
            var row = Read().LastOrDefault(p => p[0] == kind && string.Equals(p[1], name, StringComparison.OrdinalIgnoreCase));
            return row == null ? null : row[2];
        }

        private static void Set(string kind, string name, string value)
        {
            var rows = Read();
            rows.RemoveAll(p => p[0] == kind && string.Equals(p[1], name, StringComparison.OrdinalIgnoreCase));
            rows.Add(new[] { kind, name, (value ?? string.Empty).Replace('\n', ' ') });
            File.WriteAllLines(StorePath, rows.Select(p => string.Join("\t", p)), Encoding.UTF8);
        }

        private static void Add(string kind, string value)
        {
            File.AppendAllText(StorePath, kind + "\t" + DateTime.Now.ToString("s") + "\t" + value + Environment.NewLine, Encoding.UTF8);
        }

        private static List<string> List(string kind)
        {
            return Read().Where(p => p[0] == kind).Select(p => p[1]).ToList();
        }

        // Environment variables. A missing name leaves the buffer as it is, as the host does.
        public static int InvokeacedGetEnv(string name, StringBuilder value) { return Invokesds_getenv(name, value); }
        public static int InvokeacedSetEnv(string name, string value) { return Invokesds_setenv(name, value); }

        public static int Invokesds_getenv(string name, StringBuilder value)
        {
            string stored = Get("env", name);
            if (stored == null) return -5001;
            value.Append(stored);
            return 5100;
        }

        public static int Invokesds_setenv(string name, string value)
        {
            Set("env", name, value);
            return 5100;
        }

        // System variables, numbers kept in the invariant culture.
        public static int InvokeacedGetVar(string name, StringBuilder value) { return Invokesds_GetVar(name, value); }
        public static int InvokeacedSetVar(string name, double value) { return Invokesds_SetVar(name, value); }

        public static int Invokesds_GetVar(string name, StringBuilder value)
        {
            string stored = Get("var", name);
            if (stored == null) throw new InvalidOperationException("Unknown system variable " + name);
            value.Append(double.Parse(stored, CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture));
            return 5100;
        }

        public static int Invokesds_SetVar(string name, double value)
        {
            Set("var", name, value.ToString(CultureInfo.InvariantCulture));
            return 5100;
        }

        /// <summary>Makes a text style current; it must be one the drawing holds.</summary>
        public static int Invokeads_SetTextStyle(string name, StringBuilder style) { return Invokesds_SetTextStyle(name, style); }

        public static int Invokesds_SetTextStyle(string name, StringBuilder style)
        {
            if (!GetTextStyleList().Contains(style.ToString())) throw new ArgumentException("No text style " + style);
            Set("var", name, style.ToString());
            return 5100;
        }

        public static List<string> GetLineTypeList() { return List("linetype"); }
        public static List<string> GetTextStyleList() { return List("textstyle"); }
        public static string[] getLTWList() { return List("lineweight").ToArray(); }

        // Commands are recorded in the order they are posted.
        public static void InvokeacedPostCommand(string command) { Add("command", command); }
        public static void InvokesdsPostCommand() { Add("command", "-TOOLBAR ELD2.IxdeRoEL SHOW "); }
        public static void InvokesdsPostCommand2(string command) { Add("command", command); }

        public static void OffsetCurve() { Add("offset", "EL_OFFSET " + Get("env", "EL_OFFSET")); }
        public static void OffsetCurveNegate() { Add("offset", "-EL_OFFSET " + Get("env", "EL_OFFSET")); }

        /// <summary>Puts the add-in folder (env ELDIREKTPATH, else the store's folder) on the host's support path.</summary>
        public static bool AddSupportPath()
        {
            string path = Get("env", "ELDIREKTPATH") ?? Path.GetDirectoryName(StorePath);
            Set("supportpath", path, "1");
            return true;
        }

        public static bool getSupportPath()
        {
            return Read().Any(p => p[0] == "supportpath");
        }
    }
}
