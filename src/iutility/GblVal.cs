/*
 * Values shared between the add-in and its host binding: the add-in folder, the host's name and
 * executable, the system classes being shown and saved, and the input controls registered by name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace iutility
{
    public static class GblVal
    {
        /// <summary>Folder of the add-in's data files (appSettings configPath).</summary>
        public static string AppPath;
        public static string ParentModuleName;
        public static string acadexe;
        /// <summary>System class whose controls are being filled (DataMapToCtls) or read (CtlsToDataMap).</summary>
        public static string cklass;
        public static string pklass;
        /// <summary>Input controls by setting name, as CtlsToDataMap met them.</summary>
        public static ControlMap ControlsCollection = new Dictionary<string, Control>();

        public static string productname
        {
            get { return ELdirektUI.GblVal.productname; }
        }

        /// <summary>True for a number written with a point or a comma as decimal separator.</summary>
        public static bool IsNumeric(this string value)
        {
            double number;
            return double.TryParse(value.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>Reads a number written with a point or a comma as decimal separator.</summary>
        public static double ConvertToDouble(string value)
        {
            return Convert.ToDouble(value.Trim().Replace(",", "."), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Controls by setting name; a name it does not hold gives null.</summary>
    public class ControlMap
    {
        private readonly Dictionary<string, Control> controls;

        private ControlMap(Dictionary<string, Control> controls)
        {
            this.controls = controls;
        }

        public Control this[string name]
        {
            get
            {
                Control control;
                controls.TryGetValue(name, out control);
                return control;
            }
            set { controls[name] = value; }
        }

        public bool ContainsKey(string name)
        {
            return controls.ContainsKey(name);
        }

        public static implicit operator ControlMap(Dictionary<string, Control> controls)
        {
            return new ControlMap(controls);
        }
    }
}
