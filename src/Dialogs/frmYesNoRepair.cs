/*
 * Message dialog of the licence check (missing files, changed licence data) with the user's
 * choice: Ja (Yes), Nej (No) or Reparera (Retry). Also the base of the other message dialogs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELdirektUI
{
    public class frmYesNoRepair : Form
    {
        public Label lblMessage;

        public frmYesNoRepair(string text) : this(text, DialogResult.Yes, DialogResult.No, DialogResult.Retry)
        {
        }

        protected frmYesNoRepair(string text, params DialogResult[] answers)
        {
            Text = GblVal.productcaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(460, 300);
            lblMessage = new Label { Text = text, Location = new Point(12, 12), Size = new Size(436, 240) };
            Controls.Add(lblMessage);
            for (int i = 0; i < answers.Length; i++)
            {
                var button = new Button { DialogResult = answers[i], Location = new Point(368 - 95 * (answers.Length - 1 - i), 262), Size = new Size(85, 28) };
                button.Text = answers[i] == DialogResult.Yes ? "Ja" : answers[i] == DialogResult.No ? "Nej" : answers[i] == DialogResult.Retry ? "Reparera" : "OK";
                Controls.Add(button);
            }
        }
    }
}
