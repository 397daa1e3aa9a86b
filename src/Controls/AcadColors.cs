/*
 * Colours a colour picker offers: ByLayer, ByBlock and the CAD colour numbers, shown as "Color n".
 * The dialog keeps one list per picker (GblVal.ViewModels) and stores it in viewmodels.xml.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace MyNamespace
{
    public class AcadColor
    {
        public string Name { get; set; }
    }

    public class AcadColors : ObservableCollection<AcadColor>
    {
        public bool Contains(string name)
        {
            return this.Any(c => c.Name == name);
        }
    }
}
