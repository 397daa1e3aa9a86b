/*
 * Each scale factor has a combo box of preset values and a text box holding the value actually
 * used. Picking a preset copies it into the text box. Picking "?" opens frmNewDialog to enter any
 * value, which is kept only if frmMain.IsValidNumber accepts it. Both combo handlers return at
 * once while GblVal.Manual is true. The checkbox handler copies every "LayCol" value onto its
 * matching "LayColD" key, both in each DataMap in frmMain's savedata and in its current data map.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ELdirektUI
{
    public partial class ELText : UserControl
    {
        public ELText()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only checking the box copies colours; unchecking it leaves all stored values as they
        /// are.
        /// </summary>
        private void EKOPPLA_CheckedChanged(object sender, EventArgs e)
        {
            if (EKOPPLA.Checked)
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (System.Collections.DictionaryEntry m in frmMain.getInstance().savedata)
                {
                    iutility.DataMap m2 = (iutility.DataMap)m.Value;
                    foreach (string s in m2.Keys)
                    {
                        if (s.StartsWith("LayColD"))
                        {
                            // The source key is the "LayColD" key with that prefix removed, so
                            // "LayColD12" takes the value stored under "LayCol12".
                            m2[s] = m2[s.Replace("LayColD", "LayCol")];
                        }
                    }
                }
                foreach (string s in frmMain.getInstance().data.Keys)
                {
                    if (s.StartsWith("LayColD"))
                    {
                        frmMain.getInstance().data[s] = frmMain.getInstance().data[s.Replace("LayColD", "LayCol")];
                    }
                }
                this.Cursor = Cursors.Arrow;
            }
        }

        private void ELText_Load(object sender, EventArgs e)
        {
            
        }


        private void ELTSCALEFACTOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GblVal.Manual) return;
            // "?" is the last item of the preset list, so choosing it opens the dialog for a value
            // outside the presets.
            if (ELTSCALEFACTOROLD.Text == "?")
            {
                string scalestring = string.Empty;
                // Trailing zeros and the dot are trimmed only for decimal text, so "2.500" becomes
                // "2.5" and "3.0" becomes "3", while "10" keeps its zero.
                if (ELTSCALEFACTOR.Text.Contains("."))
                    scalestring = ELTSCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else
                    scalestring = ELTSCALEFACTOR.Text.Trim();
                using (frmNewDialog n = new frmNewDialog(scalestring))
                {
                    n.TopMost = true;
                    n.lblLTSCALE.Text = "Linjetypskalan";
                    if (n.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (frmMain.IsValidNumber("ELTSCALEFACTOR", n.txtLTSCALE.Text))
                        {
                            ELTSCALEFACTOR.Text = n.txtLTSCALE.Text;
                            // Items holds strings and is matched exactly. Entering "75" reselects
                            // that preset. Entering "65" keeps "?" selected and shows "= 65"
                            // beside it.
                            if (!ELTSCALEFACTOROLD.Items.Contains(n.txtLTSCALE.Text))
                            {
                                // The handler was entered with "?" already selected, so setting
                                // "?" again does not change the selected index.
                                ELTSCALEFACTOROLD.Text = "?";
                                lblLTSQuestion.Text = "= " + n.txtLTSCALE.Text;
                                lblLTSQuestion.Visible = true;
                            }
                            else
                            {
                                // Choosing a preset changes the selected index, which runs this
                                // handler again through the else branch and writes the same text.
                                ELTSCALEFACTOROLD.Text = n.txtLTSCALE.Text;
                                lblLTSQuestion.Visible = false;
                            }
                        }
                    }

                }
            }
            else
            {
                ELTSCALEFACTOR.Text = ELTSCALEFACTOROLD.Text;
                lblLTSQuestion.Visible = false;
            }
        }

        /// <summary>
        /// This handler follows the same steps as the line-type one, for the overall scale factor
        /// and its own label.
        /// </summary>
        private void ESCALEFACTOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GblVal.Manual) return;
            if (ESCALEFACTOROLD.Text == "?")
            {
                string scalestring = string.Empty;
                // The same trimming rule applies here, so "1.50" is offered to the dialog as
                // "1.5".
                if (ESCALEFACTOR.Text.Contains("."))
                    scalestring = ESCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else
                    scalestring = ESCALEFACTOR.Text.Trim();
                using (frmNewDialog n = new frmNewDialog(scalestring))
                {
                    n.TopMost = true;
                    n.lblLTSCALE.Text = "Överordnad skalfaktor";
                    if (n.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (frmMain.IsValidNumber("ESCALEFACTOR", n.txtLTSCALE.Text))
                        {
                            ESCALEFACTOR.Text = n.txtLTSCALE.Text;
                            // A value not in the presets, such as "6", leaves "?" selected and
                            // shows "= 6".
                            if (!ESCALEFACTOROLD.Items.Contains(n.txtLTSCALE.Text))
                            {
                                ESCALEFACTOROLD.Text = "?";
                                lblSFQuestion.Text = "= " + n.txtLTSCALE.Text;
                                lblSFQuestion.Visible = true;
                            }
                            else
                            {
                                ESCALEFACTOROLD.Text = n.txtLTSCALE.Text;
                                lblSFQuestion.Visible = false;
                            }
                        }
                    }

                }
            }
            else
            {
                ESCALEFACTOR.Text = ESCALEFACTOROLD.Text;
                lblSFQuestion.Visible = false;
            }
        }

        private void ELTSCALEFACTOROLD_TextChanged(object sender, EventArgs e)
        {
           

        }

        private void elementHost1_ChildChanged(object sender, System.Windows.Forms.Integration.ChildChangedEventArgs e)
        {

        }

        private void grouptext_Enter(object sender, EventArgs e)
        {

        }

        private void ECOLTXT_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
