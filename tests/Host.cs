/*
 * Test side of the CAD host: a fresh add-in folder laid out by the example host for each test,
 * the host's own folder (Application.StartupPath, the test runner's) holding ELdirektUI.dll.config
 * as an installed host's does, and a closer that answers every modal dialog the add-in shows and
 * records its text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace ELdirektUI.Tests
{
    [SetUpFixture]
    public class Host
    {
        public static string Layout;
        public static readonly List<string> Dialogs = new List<string>();
        private static string hostConfig;

        public static string Here { get { return TestContext.CurrentContext.TestDirectory; } }

        [OneTimeSetUp]
        public void InstallInHost()
        {
            hostConfig = Path.Combine(Application.StartupPath, "ELdirektUI.dll.config");
            if (File.Exists(hostConfig)) hostConfig = null;
            else File.Copy(Path.Combine(Here, "ELdirektUI.dll.config"), hostConfig);
        }

        [OneTimeTearDown]
        public void UninstallFromHost()
        {
            if (hostConfig != null) File.Delete(hostConfig);
            Registry.CurrentUser.DeleteSubKeyTree(GblVal.regPath, false);
        }

        /// <summary>A new add-in folder and host session, as the example host lays them out.</summary>
        public static void NewLayout()
        {
            Layout = Path.Combine(Path.GetTempPath(), "eldirekt-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("CADHOST_STORE", Path.Combine(Layout, "cadhost.store"));
            ExampleHost.Program.LayOut(Here, Layout);
            Registry.CurrentUser.DeleteSubKeyTree(GblVal.regPath, false);
            Dialogs.Clear();
        }

        public static string InLayout(string name) { return Path.Combine(Layout, name); }

        /// <summary>Runs call; each modal dialog it opens is recorded (type and texts), then answered by answer or else closed.</summary>
        public static T Answering<T>(Func<T> call, Action<Form> answer = null)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToList())
                {
                    Dialogs.Add(form.GetType().Name + ": " + string.Join(" ", Texts(form)));
                    if (answer != null) answer(form);
                    else form.Close();
                }
            };
            timer.Start();
            try { return call(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public static void Answering(Action call, Action<Form> answer = null)
        {
            Answering<object>(() => { call(); return null; }, answer);
        }

        private static IEnumerable<string> Texts(Control control)
        {
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts)).Where(t => !string.IsNullOrEmpty(t));
        }
    }
}
