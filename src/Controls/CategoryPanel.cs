/*
 * The layer settings page of one category: a group box (Controls[0]) with one text box per layer
 * setting, named by its key and tagged "layer". The categories follow below.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELdirektUI
{
    public class CategoryPanel : UserControl
    {
        public CategoryPanel(string title, params string[] layers)
        {
            // The group's height is 40 pixels plus 28 for each layer, so one layer gives 68 and
            // the fifteen layers of PUS give 460. Row i sits 28 pixels below row i-1, for both the
            // label and the text box.
            var group = new GroupBox { Text = title, Location = new Point(3, 3), Size = new Size(538, 40 + layers.Length * 28) };
            for (int i = 0; i < layers.Length; i++)
            {
                // The label shows the key with its underscores turned into dashes, so "E_62000"
                // reads "E-62000:". The text box keeps the unchanged key as its Name, so a setting
                // is found by the box's name and not by the label's text.
                group.Controls.Add(new Label { Text = layers[i].Replace('_', '-') + ":", Location = new Point(6, 25 + i * 28), Size = new Size(200, 13) });
                group.Controls.Add(new TextBox { Name = layers[i], Tag = "layer", Location = new Point(275, 22 + i * 28), Size = new Size(124, 20) });
            }
            Controls.Add(group);
            // The group box sits at y 3, and the page is 6 pixels taller than the group, which
            // leaves a 3-pixel margin below it as well.
            Size = new Size(544, group.Height + 6);
        }
    }

    /// <summary>
    /// Each category page only fixes a title and its layer keys. Every category above PUS has a
    /// single layer key.
    /// </summary>
    public class kraft : CategoryPanel { public kraft() : base("Kraft", "E_62000") { } }
    public class Belysning : CategoryPanel { public Belysning() : base("Belysning", "E_63100") { } }
    public class Elvarmee : CategoryPanel { public Elvarmee() : base("Elvärme", "E_63200") { } }
    public class Motordrift : CategoryPanel { public Motordrift() : base("Motordrift", "E_63300") { } }
    public class Nodbelysning : CategoryPanel { public Nodbelysning() : base("Nödbelysning", "E_63400") { } }
    public class Tele : CategoryPanel { public Tele() : base("Tele", "E_64100") { } }
    public class LData : CategoryPanel { public LData() : base("Data", "E_64300") { } }
    public class Sakerhet : CategoryPanel { public Sakerhet() : base("Säkerhet", "E_64400") { } }
    public class Brand : CategoryPanel { public Brand() : base("Brand", "E_64680") { } }
    public class KNX : CategoryPanel { public KNX() : base("KNX Styr", "E_68100") { } }
    public class IHC : CategoryPanel { public IHC() : base("IHC Styr", "E_68200") { } }
    public class PUS : CategoryPanel
    {
        /// <summary>
        /// PUS has fifteen layer keys, which gives a group height of 40 + 15 × 28 = 460 and a page
        /// height of 466.
        /// </summary>
        public PUS() : base("Spänningsutjämning", "E_66000", "E_66001", "E_66020", "E_66021", "E_66022", "E_66040", "E_66041", "E_66042",
            "E_66050", "E_66051", "E_66052", "E_66053", "E_66090", "E_66091", "E_66000V") { }
    }
}
