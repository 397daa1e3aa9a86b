/*
 * Shown when the computer's date was set back: Yes leads on to registering the product again.
 */
using System.Windows.Forms;

namespace ELdirektUI
{
    public class FrmDateInterrupt : frmYesNoRepair
    {
        public FrmDateInterrupt()
            : base("Datumet i datorn har ändrats bakåt och utvärderingslicensen har spärrats.\n\nVill du registrera " + GblVal.productcaption + " nu?", DialogResult.Yes, DialogResult.No)
        {
        }
    }
}
