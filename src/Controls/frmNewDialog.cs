/*
 * Asks for a value of the user's own (the "?" entry of a scale combo box); OK returns it in txtLTSCALE.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELdirektUI
{
    /// <summary>
    /// The caller sets the label text, shows the form modally, and reads txtLTSCALE only when the
    /// result is OK.
    /// </summary>
    public class frmNewDialog : Form
    {
        public Label lblLTSCALE;
        public TextBox txtLTSCALE;

        public frmNewDialog(string value)
        {
            Text = GblVal.productcaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 90);
            // The label is created without text; it is public so the caller can word the question.
            lblLTSCALE = new Label { Location = new Point(12, 15), Size = new Size(140, 20) };
            // The box starts with the value the caller passes in, so the user edits the current
            // value rather than typing it from scratch.
            txtLTSCALE = new TextBox { Text = value, Location = new Point(160, 12), Size = new Size(128, 20) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(122, 52), Size = new Size(80, 28) };
            var cancel = new Button { Text = "Avbryt", DialogResult = DialogResult.Cancel, Location = new Point(208, 52), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { lblLTSCALE, txtLTSCALE, ok, cancel });
            // Enter presses OK and Esc presses Avbryt. Each button's DialogResult closes the modal
            // form with that result, so no click handlers are needed.
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
