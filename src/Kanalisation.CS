using System;
using System.Windows.Forms;

namespace ELdirektUI
{
    public partial class Kanalisation : UserControl
    {
        public Kanalisation()
        {
            InitializeComponent();
        }

        private void LayCol610_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

    }

}
