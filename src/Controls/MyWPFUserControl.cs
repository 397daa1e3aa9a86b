/*
 * WPF colour picker hosted in the Windows Forms panels through an ElementHost: a combo box of the
 * view model's colours whose selection is ColorDataContext.ColorString.
 */
using System.Windows.Controls;
using System.Windows.Data;

namespace MyNamespace
{
    public class MyWPFUserControl : UserControl
    {
        public MyWPFUserControl()
        {
            ColorDataContext = new ColorDataContext();
            DataContext = ColorDataContext;
            var combo = new ComboBox { DisplayMemberPath = "Name", SelectedValuePath = "Name" };
            combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("MyAcadColors"));
            combo.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, new Binding("ColorString") { Mode = BindingMode.TwoWay });
            Content = combo;
        }

        public ColorDataContext ColorDataContext { get; private set; }
    }
}
