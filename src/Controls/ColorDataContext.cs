/*
 * View model of one colour picker: the colour shown (ColorString, "ByLayer", "ByBlock" or
 * "Color n"), the colours offered and the setting key (Id) that a change is reported under.
 */
using System;
using System.ComponentModel;

namespace MyNamespace
{
    public class ColorDataContext : INotifyPropertyChanged
    {
        private string colorString = "ByLayer";

        public ColorDataContext()
        {
            MyAcadColors = new AcadColors();
            foreach (var name in new[] { "ByLayer", "ByBlock", "Color 1", "Color 2", "Color 3", "Color 4", "Color 5", "Color 6", "Color 7", "Color 8", "Color 9" })
                MyAcadColors.Add(new AcadColor { Name = name });
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public string Id { get; set; }
        public AcadColors MyAcadColors { get; set; }
        /// <summary>Called with Id and the new ColorString whenever the colour changes.</summary>
        public Action<string, string> delColorChanged;

        public string ColorString
        {
            get { return colorString; }
            set
            {
                if (colorString == value) return;
                colorString = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("ColorString"));
                if (delColorChanged != null) delColorChanged(Id, value);
            }
        }

        /// <summary>The picker's text for a stored colour ("7" gives "Color 7"); a colour not offered yet is added before the last entry.</summary>
        public string GetAcadColor(string value)
        {
            int number;
            string name = int.TryParse(value.Trim(), out number) ? "Color " + number : value.Trim();
            if (!MyAcadColors.Contains(name))
                MyAcadColors.Insert(Math.Max(0, MyAcadColors.Count - 1), new AcadColor { Name = name });
            return name;
        }
    }
}
