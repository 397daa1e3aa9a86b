/*
 * Splash window RunUI shows on its own thread while the licence is checked; it closes itself and
 * ends its thread's message loop once GblVal.SliderCompleted is set.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ELdirektUI
{
    public class frmSlider : Form
    {
        private System.Threading.Timer poll;

        public frmSlider()
        {
            Text = GblVal.productcaption;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(320, 80);
            Controls.Add(new Label { Text = GblVal.productcaption + " startar...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            // Polled from a pool thread; the closing runs on the splash's own thread, which never
            // keeps the host process alive.
            Load += (sender, e) =>
            {
                Thread.CurrentThread.IsBackground = true;
                poll = new System.Threading.Timer(Poll, null, 100, 100);
            };
        }

        private void Poll(object state)
        {
            if (!GblVal.SliderCompleted) return;
            var timer = Interlocked.Exchange(ref poll, null);
            if (timer == null) return;
            timer.Dispose();
            BeginInvoke(new Action(() =>
            {
                Close();
                // Mono posts ExitThread's quit message to the main thread's loop, not this one's;
                // there this thread's loop is left waiting in the background.
                if (Type.GetType("Mono.Runtime") == null) Application.ExitThread();
            }));
        }
    }
}
