/*
 * Alert the entry points show when a file is missing: a WPF window built in code. Where WPF is not
 * installed (Mono) the same text is shown in a Windows Forms dialog instead.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace ELdirektUI
{
    /// <summary>
    /// Callers call frmAlert to set the text and then ShowDialog. If frmAlert is skipped, Message
    /// stays null and the alert shows no text.
    /// </summary>
    public class frmAlertWPF
    {
        public string Message;

        /// <summary>
        /// This is an ordinary method, not a constructor: it only stores the text for ShowDialog to
        /// use.
        /// </summary>
        public void frmAlert(string text)
        {
            Message = text;
        }

        public bool? ShowDialog()
        {
            try
            {
                // The WPF window is tried first. If the WPF assemblies or types cannot be loaded,
                // the catch instead shows the same text in a Forms dialog with one OK button and
                // reports true.
                return ShowWindow();
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is TypeLoadException)
            {
                using (var form = new AlertForm(Message))
                    form.ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Keeping ShowWindow from being inlined keeps its WPF types out of ShowDialog. A load
        /// failure then surfaces when ShowWindow is compiled, which happens inside the try, rather
        /// than when ShowDialog itself is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool? ShowWindow()
        {
            // IsDefault and IsCancel are both set, so either Enter or Esc presses OK.
            var ok = new System.Windows.Controls.Button { Content = "OK", Width = 80, Margin = new System.Windows.Thickness(8), IsDefault = true, IsCancel = true };
            var panel = new System.Windows.Controls.StackPanel();
            panel.Children.Add(new System.Windows.Controls.TextBlock { Text = Message, TextWrapping = System.Windows.TextWrapping.Wrap, Margin = new System.Windows.Thickness(12) });
            panel.Children.Add(ok);
            var window = new System.Windows.Window
            {
                Title = GblVal.productcaption, Content = panel, Width = 420, SizeToContent = System.Windows.SizeToContent.Height,
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Topmost = true
            };
            // Setting DialogResult closes the window and makes ShowDialog return true. Closing the
            // window any other way returns false.
            ok.Click += (sender, e) => window.DialogResult = true;
            return window.ShowDialog();
        }

        private class AlertForm : frmYesNoRepair
        {
            /// <summary>
            /// Passing only OK gives a single button labelled "OK", placed at x 368.
            /// </summary>
            public AlertForm(string text) : base(text, System.Windows.Forms.DialogResult.OK) { }
        }
    }
}
