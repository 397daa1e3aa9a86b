/*
 * Shown when the licence server cannot be reached: the stored day count is kept.
 */
using System.Windows.Forms;

namespace ELdirektUI
{
    public class frmIsAddress : frmYesNoRepair
    {
        public frmIsAddress()
            : base("Licensservern kan inte nås. Licensens giltighetstid kunde inte uppdateras.", DialogResult.OK)
        {
        }
    }
}
