/*
 * Lets the user pick the program that opens the manual when no program is associated with PDF
 * files: the programs of Explorer's "Open with" list for .pdf.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxdeRoBRANDManual
{
    public class frmOpenWith : Form
    {
        public ComboBox programlist;

        public frmOpenWith()
        {
            Text = "Öppna med";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 90);
            programlist = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Size = new Size(336, 24) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(182, 52), Size = new Size(80, 28) };
            var cancel = new Button { Text = "Avbryt", DialogResult = DialogResult.Cancel, Location = new Point(268, 52), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { programlist, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string[] programs
        {
            get { return programlist.Items.Cast<string>().ToArray(); }
            set
            {
                programlist.Items.Clear();
                programlist.Items.AddRange(value);
                if (value.Length > 0) programlist.SelectedIndex = 0;
            }
        }
    }
}
