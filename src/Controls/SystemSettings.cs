/*
 * Settings of one numbered system (a tab of a category): its name, layer and system colours and
 * line types, reference line type, line weight and the colours of its details. frmMain names the
 * labels after the category; DataConverter adds the class number and tab text to each field name.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using MyNamespace;

namespace ELdirektUI
{
    /// <summary>
    /// Nine labels and nine fields are laid out in fixed rows 40 pixels apart. Each label starts
    /// with no text, so its caption has to be set from outside this class.
    /// </summary>
    public class SystemSettings : UserControl
    {
        public GroupBox groupBoxbrand;
        public TextBox SysName;
        public ElementHost LayCol, SysCol, LayColD, LayDetD;
        public MyWPFUserControl LayColWPFChild, SysColWPFChild, LayColDWPFChild, LayDetDWPFChild;
        public ComboBox LayLT, SysLT, SysLTR, SysLTW;
        public Label lblname15, lblstock15, lbllinecolor15, lbllagelinetyp15, lbllinetyp15, lbllinetyp16, lbllinewidth15, lbllayerdetail1, lbllayerdetail2;

        public SystemSettings()
        {
            // The group box is 380 pixels tall, which fits the nine rows. The last field starts at
            // 19 + 8 × 40 = 339 and its label at 24 + 8 × 40 = 344.
            groupBoxbrand = new GroupBox { Name = "groupBoxbrand", Location = new Point(3, 3), Size = new Size(521, 380) };
            SysName = new TextBox { Name = "SysName", Tag = "name", Size = new Size(124, 20) };
            // Each colour field is an ElementHost that wraps a WPF picker. The picker is also kept
            // in a public field, so that its ColorDataContext can be reached without going through
            // the host.
            LayCol = ColourPicker("LayCol", out LayColWPFChild);
            SysCol = ColourPicker("SysCol", out SysColWPFChild);
            LayLT = LineCombo("LayLT", "linetype");
            SysLT = LineCombo("SysLT", "linetype");
            SysLTR = LineCombo("SysLTR", "linetype");
            // The Tag marks the kind of value a combo holds. It is "linetype" for the three line
            // type combos and "number" for the line weight, while SysName is tagged "name".
            SysLTW = LineCombo("SysLTW", "number");
            LayDetD = ColourPicker("LayDetD", out LayDetDWPFChild);
            LayColD = ColourPicker("LayColD", out LayColDWPFChild);
            // The fields and labels arrays are paired by index in the loop below. Both must keep
            // the same order and length; a field added without a matching label makes labels[i]
            // throw.
            var fields = new Control[] { SysName, LayCol, SysCol, LayLT, SysLT, SysLTR, SysLTW, LayDetD, LayColD };
            // Each label is stored in its public field inside the same expression that builds the
            // array, so the field and the array element are one object.
            var labels = new[] { lblname15 = new Label(), lblstock15 = new Label(), lbllinecolor15 = new Label(), lbllagelinetyp15 = new Label(),
                lbllinetyp15 = new Label(), lbllinetyp16 = new Label(), lbllinewidth15 = new Label(), lbllayerdetail1 = new Label(), lbllayerdetail2 = new Label() };
            for (int i = 0; i < fields.Length; i++)
            {
                labels[i].Location = new Point(6, 24 + i * 40);
                labels[i].Size = new Size(250, 20);
                // A field sits 5 pixels above its label, for example at 19 against 24 in the first
                // row.
                fields[i].Location = new Point(265, 19 + i * 40);
                groupBoxbrand.Controls.Add(fields[i]);
                groupBoxbrand.Controls.Add(labels[i]);
            }
            Controls.Add(groupBoxbrand);
            Size = new Size(530, 390);
        }

        private static ElementHost ColourPicker(string name, out MyWPFUserControl child)
        {
            child = new MyWPFUserControl();
            // The host is 124 by 37 pixels and its Child is the picker returned through the out
            // parameter.
            return new ElementHost { Name = name, Size = new Size(124, 37), Child = child };
        }

        private static ComboBox LineCombo(string name, string tag)
        {
            // The combo is created empty, so its items have to be filled in from outside this
            // class.
            return new ComboBox { Name = name, Tag = tag, Size = new Size(124, 21) };
        }
    }
}
