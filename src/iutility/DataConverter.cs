/*
 * Moves setting values between a DataMap and the input controls of a panel, keyed by control
 * name. Inside a SystemSettings group the name gets the class number (last word of pklass when
 * reading, cklass when writing) and the tab text, so SysName on tab 3 of "Kraft 620" is SysName6203.
 * Colour pickers (ElementHost) are handled by name only, so no WPF type is touched here.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace iutility
{
    public static class DataConverter
    {
        public static DataMap CtlsToDataMap(Control.ControlCollection cc)
        {
            var map = new DataMap();
            foreach (Control c in cc)
            {
                var name = KeyOf(c, GblVal.pklass);
                if (name == null) continue;
                if (c is CheckBox) map[name] = ((CheckBox)c).Checked.ToString().ToLower();
                else if (c is RadioButton) map[name] = ((RadioButton)c).Checked.ToString().ToLower();
                else if (c is TextBox || c is ComboBox) map[name] = c.Text;
                else continue;
                GblVal.ControlsCollection[name] = c;
            }
            return map;
        }

        public static void DataMapToCtls(DataMap dm, Control.ControlCollection cc)
        {
            foreach (Control c in cc)
            {
                var name = KeyOf(c, GblVal.cklass);
                if (name == null || dm[name] == null) continue;
                var value = dm.GetStrParam(name);
                if (c is CheckBox) ((CheckBox)c).Checked = value.ToLower() == "true";
                else if (c is RadioButton) ((RadioButton)c).Checked = value.ToLower() == "true";
                else if (c is TextBox || c is ComboBox) c.Text = value;
            }
        }

        private static string KeyOf(Control c, string klass)
        {
            if (string.IsNullOrEmpty(c.Name)) return null;
            if (c.Parent is GroupBox && c.Parent.Parent != null && c.Parent.Parent.Name.ToLower().StartsWith("systemsettings"))
            {
                return c.Name + klass.Split(' ').Last() + c.Parent.Parent.Parent.Text;
            }
            return c.Name;
        }
    }
}
