/*
 * Asked after the settings were saved to a file: Yes applies that file as the current settings.
 */
using System.Windows.Forms;

namespace ELdirektUI
{
    public class Systeminstallningen : frmYesNoRepair
    {
        public Systeminstallningen()
            : base("Inställningarna är sparade.\n\nVill du använda dem som systeminställning nu?", DialogResult.Yes, DialogResult.No)
        {
        }
    }
}
