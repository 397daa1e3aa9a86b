/*
 * Text layout of the 2D/3D components (ladders, trays, pipes, holes, fittings). Each layout in
 * GblVal.AplusText has three lines separated by ';', each a comma-separated list of the fields
 * printed on that line. The user picks a component, edits its lines, and turns each line on or
 * off; a component's lines are kept when another one is picked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELdirektUI
{
    public class CustomText : UserControl
    {
        public GroupBox groupBox1;
        public ComboBox listcomponents;
        public CheckBox chkLine1, chkLine2, chkLine3;
        public TextBox txtLine1, txtLine2, txtLine3;
        /// <summary>Raised while the dialog sets the component itself, so the edited lines are not saved over it.</summary>
        public bool autocheck;
        /// <summary>Entries and selection of a checked combo box, as the designer sets them.</summary>
        public string[] CCBItems { get; set; }
        public string[] CCBSelectedItems { get; set; }
        private int shownIndex = -1;

        public CustomText()
        {
            groupBox1 = new GroupBox { Text = "Inställningar för textning av 2D/3D detaljer", Location = new Point(3, 3), Size = new Size(521, 150) };
            listcomponents = new ComboBox { Name = "listcomponents", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 22), Size = new Size(200, 21) };
            listcomponents.Items.AddRange(new object[] { "Stege - 2D", "Ränna - 2D", "Stege - 3D", "Ränna - 3D", "Rör", "Rektangulärt hål", "Cirkulärt hål", "Rektangulär armatur", "Rund armatur" });
            listcomponents.SelectedIndexChanged += listcomponents_SelectedIndexChanged;
            groupBox1.Controls.Add(listcomponents);
            chkLine1 = Line(1, out txtLine1);
            chkLine2 = Line(2, out txtLine2);
            chkLine3 = Line(3, out txtLine3);
            Controls.Add(groupBox1);
            Size = new Size(530, 160);
        }

        private CheckBox Line(int number, out TextBox text)
        {
            var check = new CheckBox { Name = "chkLine" + number, Text = "Rad " + number, Checked = true, Location = new Point(10, 22 + number * 28), Size = new Size(70, 20) };
            var box = new TextBox { Name = "txtLine" + number, Location = new Point(90, 22 + number * 28), Size = new Size(420, 20) };
            check.CheckedChanged += (sender, e) => box.Enabled = check.Checked;
            groupBox1.Controls.Add(check);
            groupBox1.Controls.Add(box);
            text = box;
            return check;
        }

        /// <summary>Sets the line boxes from the working copy and shows the lines of the selected component.</summary>
        public void listcomponents_load()
        {
            chkLine1.Checked = iutility.Properties.chkLine1VALUE != "false";
            chkLine2.Checked = iutility.Properties.chkLine2VALUE != "false";
            chkLine3.Checked = iutility.Properties.chkLine3VALUE != "false";
            ShowLines();
        }

        /// <summary>Shows the lines of the selected component.</summary>
        private void ShowLines()
        {
            shownIndex = listcomponents.SelectedIndex;
            var lines = (GblVal.AplusText == null || listcomponents.SelectedItem == null ? string.Empty : GblVal.AplusText.GetStrParam((string)listcomponents.SelectedItem)).Split(';');
            txtLine1.Text = lines[0];
            txtLine2.Text = lines.Length > 1 ? lines[1] : string.Empty;
            txtLine3.Text = lines.Length > 2 ? string.Join(";", lines, 2, lines.Length - 2) : string.Empty;
        }

        /// <summary>Stores the shown lines as the layout of the component at index.</summary>
        public void saveValues(int index)
        {
            if (index < 0 || GblVal.AplusText == null) return;
            GblVal.AplusText[(string)listcomponents.Items[index]] = txtLine1.Text + ";" + txtLine2.Text + ";" + txtLine3.Text;
        }

        private void listcomponents_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (autocheck) return;
            saveValues(shownIndex);
            ShowLines();
        }
    }
}
