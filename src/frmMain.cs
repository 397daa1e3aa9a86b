/*
 * Edits layer settings kept in two stores: data, one DataMap of category-wide values, and
 * savedata, a Hashtable of per-system DataMaps keyed by class key plus tab text. Category buttons
 * choose which panel shows on sub-tab 0 and whether numbered tabs 1 to 10 exist. Those tabs reuse
 * SystemSettings controls whose field names get the class number and tab text appended. Leaving a
 * tab or editing a field writes it into savedata, and showing a tab reads it back; dataloaded
 * marks the keys already shown. OK and Save rebuild data from every panel, validate each value by
 * its control's Tag, then write through SetEnvBL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Xml;
using System.Xml.Serialization;

using iutility;

using Microsoft.Win32;

using MyNamespace;

namespace ELdirektUI
{
    using static ELdirektUI.GblVal;

    /// <summary>
    /// Panels for every category sit stacked on the first page of klasstabControl, and only one is
    /// visible at a time. Numbered pages 1 to 10 are removed and re-added rather than hidden.
    /// Whenever they are present, each page's index equals its text. GetVvsSystemSettings, SetFocus
    /// and the savedata keys all rely on that match.
    /// </summary>
    public class frmMain : Form
    {
        #region Fields

        /// <summary>
        /// Holds the most recently constructed form. The constructor sets it as well as
        /// getInstance, so getInstance also returns a form that was created with new.
        /// </summary>
        private static frmMain _vm;

        /// <summary>
        /// Current class label, built in klasstabControl_SelectedIndexChanged as lastklass, a space
        /// and the selected tab text; "Kraft" and tab "3" give "Kraft 3". SetText strips its last
        /// word for the group title, and SaveValues maps it to a class key. Only its leading
        /// category word has to stay recognisable to GetKeyFromklass.
        /// </summary>
        private string vvsklass;
        /// <summary>
        /// Text of the last category button clicked. It is the fixed prefix of vvsklass while the
        /// user moves between numbered tabs.
        /// </summary>
        private string lastklass;
        /// <summary>
        /// Reassigned by btnReset_Click and Loadiso13567Values. The full load in frmMain_Load uses
        /// a local GetEnvBL instead.
        /// </summary>
        private PropertiesBL dataList;
        /// <summary>
        /// Category-wide settings map. It is replaced on every load, reset and OK. The
        /// colour-picker delegates attached in DataMapToCtls write picked colours into whichever
        /// map this field holds when they fire.
        /// </summary>
        public DataMap data;
        /// <summary>
        /// Maps a savedata key to true once LoadValues has shown that system tab. SaveValues writes
        /// only keys marked here. The same ten SystemSettings controls serve every category, so an
        /// unvisited tab's controls may still hold another category's values and must not be
        /// written. The table is cleared on every load, import and reset.
        /// </summary>
        private Hashtable dataloaded;
        /// <summary>
        /// Index that was shown before the current change. The SelectedIndexChanged handler saves
        /// that tab before it loads the new one.
        /// </summary>
        private int previoustabindex;
        /// <summary>
        /// Pages 1 to 10 taken out by HideTabs. ShowTabs puts the same instances back in their old
        /// order.
        /// </summary>
        private List<TabPage> klasstabs;
        /// <summary>
        /// Button found by the stored EL_ButtonToRestore name at load. Its click handler is
        /// replayed to reopen the last category.
        /// </summary>
        private Button ButtonToRestore;
        /// <summary>
        /// Designer Name, not Text, of the last category button clicked. btnok_Click stores it as
        /// EL_ButtonToRestore so that GetEventHandlerList can find its handler again at the next
        /// load.
        /// </summary>
        private string el_activesystemkey;
        /// <summary>
        /// Per-system maps keyed by class key plus tab text; "Kraft 620" and "3" give "Kraft 6203".
        /// SaveValues writes each DataMap value. btnok_Click and btnSave_Click validate, write or
        /// export them one map at a time.
        /// </summary>
        public Hashtable savedata = new Hashtable();
        /// <summary>
        /// Designer container that owns the tooltip and context menu; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        private Button btnCallToolBar;
        private Button btnSave;
        private Button btnReset;
        private Button btnok;
        private Button btncancel;
        private Button btnhelp;
        private Button btnImport;
        private ToolTip toolTip1;
        private TabPage tabPage4;
        private PictureBox pictureBox1;
        private RichTextBox richTextBox1;
        private TabPage tabPage5;
        private GroupBox groupBox3;
        private TabControl klasstabControl;
        private TabPage tabPage15;
        private TabPage tabPage16;
        private SystemSettings systemSettings2;
        private TabPage tabPage17;
        private SystemSettings systemSettings3;
        private TabPage tabPage18;
        private SystemSettings systemSettings4;
        private TabPage tabPage19;
        private SystemSettings systemSettings5;
        private TabPage tabPage20;
        private SystemSettings systemSettings6;
        private TabPage tabPage21;
        private SystemSettings systemSettings7;
        private TabPage tabPage22;
        private SystemSettings systemSettings8;
        private TabPage tabPage23;
        private SystemSettings systemSettings9;
        private TabPage tabPage24;
        private SystemSettings systemSettings10;
        /// <summary>
        /// For the category buttons, the designer Name and the shown Text differ;
        /// btnTappvattensystem shows "Kraft" and btnStyrsystem shows "Data". The Text decides the
        /// category key, while the Name is what gets stored and restored.
        /// </summary>
        private Button btnStyrsystem;
        private Button btnVentilationSystem;
        private Button btnVärmesystem;
        private Button btnKylsystem;
        private Button btnGastryckluftSystem;
        private Button btnSprinklerSystem;
        private Button btnAvlopp;
        private Button btnTappvattensystem;
        private TabControl tabvvsdirekt;
        private Button btnBrand;
        private Button btnSakerhet;
        private TabPage tabPage14;
        private SystemSettings systemSettings1;
        /// <summary>
        /// Category panels stacked on the first sub-tab; setvisible shows exactly one of them. The
        /// code reads and writes each panel through its Controls[0].Controls.
        /// </summary>
        private Kanalisation kanalisation1;
        private Brand brand1;
        private Sakerhet sakerhet1;
        private LData lData1;
        private Tele tele1;
        private Nodbelysning nodbelysning1;
        private Motordrift motordrift1;
        private Belysning belysning1;
        private Elvarmee elvarmee1;
        private kraft kraft1;
        private Button btnIHC;
        private Button btnKNX;
        private IHC ihc1;
        private KNX knx1;
        private Button btnText;
        public ELText elText1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addSettingsToolStripMenuItem;
        private ToolStripMenuItem deleteSettingsToolStripMenuItem;
        private ToolStripMenuItem setAsCurrentToolStripMenuItem;
        /// <summary>
        /// Radio group on the settings page, outside the sub-tabs. Its values travel in data
        /// together with the panels.
        /// </summary>
        private GroupBox attributes;
        private RadioButton eavstang;
        private RadioButton edialogruta;
        private RadioButton ekommandorad;
        private Button btnPUS;
        private PUS pus1;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds the controls and registers this form as the instance that getInstance hands out.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            _vm = this;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns the existing form, or creates one through the constructor, which also sets _vm.
        /// </summary>
        public static frmMain getInstance()
        {
            if (_vm == null)
            {
                _vm = new frmMain();
            }

            return _vm;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Relabels the SystemSettings control on the selected numbered tab for the current
        /// category; tab 0 has no such control. The group title drops the last word of vvsklass, so
        /// "Kraft 3" and "Kraft 10" both give "Kraft". LoadValues reads that title back to find the
        /// class key, so the title must keep the category word.
        /// </summary>
        private void SetText()
        {
            if (klasstabControl.SelectedIndex == 0) return;

            var systemSettings = GetVvsSystemSettings(klasstabControl.SelectedIndex);
            if (vvsklass.Contains("Regler"))
            {
                // A label containing "Regler" gets a fixed title. The doubled ampersand shows as
                // one ampersand, because a lone one would mark a mnemonic.
                systemSettings.groupBoxbrand.Text = "Styr && Reglersystem";
            }
            else
            {
                systemSettings.groupBoxbrand.Text = vvsklass.Replace(" " + vvsklass.Split(' ').Last(), string.Empty);
            }

            // Each caption repeats the full label, tab number included, as in "Kraft 3 - Namn".
            systemSettings.lblname15.Text = vvsklass + " - Namn";
            systemSettings.lblstock15.Text = vvsklass + " - Lagerfärg";
            systemSettings.lbllinecolor15.Text = vvsklass + " - Linjefärg";
            systemSettings.lbllagelinetyp15.Text = vvsklass + " - Lagerets linjetyp";
            systemSettings.lbllinetyp15.Text = vvsklass + " - Linjens linjetyp";
            systemSettings.lbllinetyp16.Text = vvsklass + " - Kabelrörlinjens linjetyp";
            systemSettings.lbllinewidth15.Text = vvsklass + " - Linjens bredd";
            systemSettings.lbllayerdetail1.Text = vvsklass + " - Färg på detaljer";
            systemSettings.lbllayerdetail2.Text = vvsklass + " - Lagerfärg på detaljer";
        }

        /// <summary>
        /// Maps tab indexes 1 to 10 to systemSettings1 to systemSettings10. Any other index,
        /// including 0, returns null, so callers check for tab 0 before they use the result.
        /// </summary>
        private SystemSettings GetVvsSystemSettings(int tabindex)
        {
            SystemSettings systemSettings = null;
            switch (tabindex)
            {
                case 1:
                    systemSettings = systemSettings1;
                    break;

                case 2:
                    systemSettings = systemSettings2;
                    break;

                case 3:
                    systemSettings = systemSettings3;
                    break;

                case 4:
                    systemSettings = systemSettings4;
                    break;

                case 5:
                    systemSettings = systemSettings5;
                    break;

                case 6:
                    systemSettings = systemSettings6;
                    break;

                case 7:
                    systemSettings = systemSettings7;
                    break;

                case 8:
                    systemSettings = systemSettings8;
                    break;

                case 9:
                    systemSettings = systemSettings9;
                    break;

                case 10:
                    systemSettings = systemSettings10;
                    break;
            }
            return systemSettings;
        }

        /// <summary>
        /// Fills the selected numbered tab from the two stores. The class key comes from the group
        /// title that SetText just wrote: "Kraft" gives "Kraft 620", and appending the tab text
        /// gives the key "Kraft 6203". cklass is set first because the instance DataMapToCtls
        /// appends its last word and the tab text to each field name, giving names such as
        /// "SysName6203".
        /// </summary>
        private void LoadValues()
        {
            if (klasstabControl.SelectedIndex == 0) return;

            if (data != null)
            {
                var systemSettings = GetVvsSystemSettings(klasstabControl.SelectedIndex);

                var vvsklass = GetKeyFromklass(systemSettings.groupBoxbrand.Text);
                var kfile = vvsklass + klasstabControl.TabPages[klasstabControl.SelectedIndex].Text;
                var _loaded = dataloaded[kfile];

                iutility.GblVal.cklass = vvsklass;
                // This pass applies data to the colour pickers and registers the fields in
                // ControlsCollection under their suffixed names. The DataConverter call below then
                // applies either the saved map or data to the same controls.
                DataMapToCtls(data, systemSettings.Controls[0].Controls);

                // A tab shown before is refilled from its savedata entry, which keeps edits made
                // since then. The first visit uses data.
                if (_loaded != null && Convert.ToBoolean(_loaded))
                {
                    DataConverter.DataMapToCtls((DataMap) savedata[kfile], systemSettings.Controls[0].Controls);
                }
                else
                {
                    DataConverter.DataMapToCtls(data, systemSettings.Controls[0].Controls);
                }

                // Marking the key lets SaveValues write this tab from now on.
                dataloaded[kfile] = true;
            }
        }

        /// <summary>
        /// Copies the numbered tab at index back into savedata. The class key comes from the
        /// current vvsklass and the tab text from TabPages[index]; "Kraft 2" on tab "2" gives
        /// "Kraft 6202". Nothing is written while tab 0 is selected, before dataloaded exists, or
        /// for a key that LoadValues has not marked.
        /// </summary>
        private void SaveValues(int index)
        {
            if (klasstabControl.SelectedIndex == 0) return;

            var vvsklass = GetKeyFromklass(this.vvsklass);
            var kfile = vvsklass + klasstabControl.TabPages[index].Text;

            if (dataloaded == null) return;

            var _loaded = dataloaded[kfile];
            // The static CtlsToDataMap reads pklass to build the suffixed names, so it has to be
            // set before the calls below.
            iutility.GblVal.pklass = vvsklass;

            if (_loaded != null && Convert.ToBoolean(_loaded))
            {
                if (index != 0)
                {
                    // The DataConverter map becomes the stored map. The colour values from
                    // CtlsToDataMap are then written into it key by key.
                    savedata[kfile] = DataConverter.CtlsToDataMap(GetVvsSystemSettings(index).Controls[0].Controls);
                     var ldata = CtlsToDataMap(GetVvsSystemSettings(index).Controls[0].Controls);

                    var v = (DataMap) savedata[kfile];
                    foreach (var k in ldata.Keys)
                    {
                        v[k] = ldata[k];
                    }
                    savedata[kfile] = v;
                }
            }
        }

        /// <summary>
        /// Turns a label into a class key with case-insensitive tests in a fixed order. It returns
        /// an empty string when nothing matches, as for the text category. "belysning" and
        /// "nödbelysning" use StartsWith, so "Nödbelysning 3" does not match the Belysning key. The
        /// keys must match the klasser list in SetFocus, because their last word is the suffix in
        /// field names.
        /// </summary>
        private string GetKeyFromklass(string vvsklass)
        {
            if (vvsklass.ToLower().Contains("kanalisation"))
            {
                return "Kanalisation 610";
            }
            else if (vvsklass.ToLower().Contains("kraft"))
            {
                return "Kraft 620";
            }
            else if (vvsklass.ToLower().StartsWith("belysning"))
            {
                return "Belysning 631";
            }
            else if (vvsklass.ToLower().Contains("elvärme"))
            {
                return "Elvärme 632";
            }
            else if (vvsklass.ToLower().Contains("motordrift"))
            {
                return "Motordrift 633";
            }
            else if (vvsklass.ToLower().StartsWith("nödbelysning"))
            {
                return "Nödbelysning 634";
            }
            else if (vvsklass.ToLower().Contains("tele"))
            {
                return "Tele 641";
            }
            else if (vvsklass.ToLower().Contains("data"))
            {
                return "Data 643";
            }
            else if (vvsklass.ToLower().Contains("säkerhet"))
            {
                return "Säkerhet 644";
            }
            else if (vvsklass.ToLower().Contains("brand"))
            {
                return "Brand 646";
            }
            else if (vvsklass.ToLower().Contains("pus"))
            {
                return "Spänningsutj 660";
            }
            else if (vvsklass.ToLower().Contains("knx"))
            {
                return "KNXStyr 681";
            }
            else if (vvsklass.ToLower().Contains("ihc"))
            {
                return "IHCStyr 682";
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Form Load handler. It sets the two GblVal flags and restores saved picker colour lists
        /// from viewmodels.xml, falling back to an empty dictionary. It then runs the full load
        /// with the default properties.config. The colour lists are read first so the pickers
        /// filled during that load get the saved entries.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            GblVal.ManualTXT = true;
            GblVal.ManualPLINEW = true;
            
            GblVal.ViewModels = GblVal.DeserialiseObject<Dictionary<string, AcadColors>>(
                iutility.GblVal.AppPath + @"\viewmodels.xml");

            if (GblVal.ViewModels == null)
            {
                GblVal.ViewModels = new Dictionary<string, AcadColors>();
            }

            frmMain_Load(sender, e, iutility.GblVal.AppPath + @"\properties.config");

            SliderCompleted = true;
            Activate();
        }

        /// <summary>
        /// Loads every setting from filename and rebuilds the dialog; it runs at start, after
        /// Import, and after Save when the user continues with the saved file. The steps depend on
        /// their order. Combos get their lists before DataMapToCtls applies values, and the stored
        /// category and tab are restored last so that loading the tab sees the new data.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e, string filename)
        {
            toolTip1.SetToolTip(btnImport, "Hämta sparad inställnings fil..");
            toolTip1.SetToolTip(btnSave, "Spara nuvarande inställningar till fil..");
            toolTip1.SetToolTip(btnReset, "Återställ alla inställningar till ursprungs värden");
            toolTip1.SetToolTip(btnok, "Aktivera nuvarande inställningar och stäng dialog");
            toolTip1.SetToolTip(btncancel, "Avbryt och ändra inga inställningar och stäng dialog");
            toolTip1.SetToolTip(btnhelp, "Öppna hjälpfil");

            // A fresh table makes every numbered tab refill from the new data on its next visit.
            dataloaded = new Hashtable();

            iutility.Properties.Load(filename);
            var dataList = new GetEnvBL();
            try
            {
                // An empty configfilename marks the default file; any other file name is passed
                // on. A failure is reported, and loading continues with whatever GetEnvBL holds.
                if (!filename.ToLower().Contains("properties.config")) dataList.configfilename = filename;
                else dataList.configfilename = string.Empty;
                dataList.GetEnvValues();
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, productcaption);
            }

            // Both stores are swapped for the new maps here, and every later step reads them.
            data = dataList.data;
            savedata = dataList.savedata;

            elText1.ETEXTSTYLE.Items.Clear();

            try
            {
                // Text styles and line types come from the host through DLLWraper. A failure is
                // shown, and the remaining steps still run.
                elText1.ETEXTSTYLE.Items.AddRange(DLLWraper.GetTextStyleList().ToArray());
            }
            catch (Exception err)
            {
                MessageBox.Show("Error:TTEXTSTYLE TextStyleList " + err.Message + " " + err.StackTrace);
            }

            try
            {
                systemSettings1.SysLTR.Items.Clear();
                systemSettings2.SysLTR.Items.Clear();
                systemSettings3.SysLTR.Items.Clear();
                systemSettings4.SysLTR.Items.Clear();
                systemSettings5.SysLTR.Items.Clear();
                systemSettings6.SysLTR.Items.Clear();
                systemSettings7.SysLTR.Items.Clear();
                systemSettings8.SysLTR.Items.Clear();
                systemSettings9.SysLTR.Items.Clear();
                systemSettings10.SysLTR.Items.Clear();

                systemSettings1.SysLT.Items.Clear();
                systemSettings2.SysLT.Items.Clear();
                systemSettings3.SysLT.Items.Clear();
                systemSettings4.SysLT.Items.Clear();
                systemSettings5.SysLT.Items.Clear();
                systemSettings6.SysLT.Items.Clear();
                systemSettings7.SysLT.Items.Clear();
                systemSettings8.SysLT.Items.Clear();
                systemSettings9.SysLT.Items.Clear();
                systemSettings10.SysLT.Items.Clear();

                systemSettings1.LayLT.Items.Clear();
                systemSettings2.LayLT.Items.Clear();
                systemSettings3.LayLT.Items.Clear();
                systemSettings4.LayLT.Items.Clear();
                systemSettings5.LayLT.Items.Clear();
                systemSettings6.LayLT.Items.Clear();
                systemSettings7.LayLT.Items.Clear();
                systemSettings8.LayLT.Items.Clear();
                systemSettings9.LayLT.Items.Clear();
                systemSettings10.LayLT.Items.Clear();

                kanalisation1.LayLT610.Items.Clear();
                kanalisation1.SysLT610.Items.Clear();
                kanalisation1.SysLTR610.Items.Clear();
                kanalisation1.SysLTKB610.Items.Clear();

                // ltList is one shared list. The system and reference line-type combos get arrays
                // copied before the RemoveAll below, and the layer combos get arrays copied after
                // it.
                var ltList = DLLWraper.GetLineTypeList();

                systemSettings1.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings2.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings3.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings4.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings5.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings6.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings7.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings8.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings9.SysLTR.Items.AddRange(ltList.ToArray());
                systemSettings10.SysLTR.Items.AddRange(ltList.ToArray());

                systemSettings1.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings2.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings3.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings4.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings5.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings6.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings7.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings8.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings9.SysLT.Items.AddRange(ltList.ToArray());
                systemSettings10.SysLT.Items.AddRange(ltList.ToArray());

                kanalisation1.SysLT610.Items.AddRange(ltList.ToArray());
                kanalisation1.SysLTR610.Items.AddRange(ltList.ToArray());
                kanalisation1.SysLTKB610.Items.AddRange(ltList.ToArray());

                // ByLayer and ByBlock are dropped, compared without case, so the layer line-type
                // combos offer only named line types. RemoveAll changes ltList itself, which is
                // why the order of the AddRange calls matters.
                ltList.RemoveAll(lt => lt.ToLower() == "bylayer" || lt.ToLower() == "byblock");

                systemSettings1.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings2.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings3.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings4.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings5.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings6.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings7.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings8.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings9.LayLT.Items.AddRange(ltList.ToArray());
                systemSettings10.LayLT.Items.AddRange(ltList.ToArray());

                kanalisation1.LayLT610.Items.AddRange(ltList.ToArray());

                systemSettings1.SysLTW.Items.Clear();
                systemSettings1.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings2.SysLTW.Items.Clear();
                systemSettings2.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings3.SysLTW.Items.Clear();
                systemSettings3.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings4.SysLTW.Items.Clear();
                systemSettings4.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings5.SysLTW.Items.Clear();
                systemSettings5.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings6.SysLTW.Items.Clear();
                systemSettings6.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings7.SysLTW.Items.Clear();
                systemSettings7.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings8.SysLTW.Items.Clear();
                systemSettings8.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings9.SysLTW.Items.Clear();
                systemSettings9.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                systemSettings10.SysLTW.Items.Clear();
                systemSettings10.SysLTW.Items.AddRange(DLLWraper.getLTWList());

                kanalisation1.SysLTW610.Items.Clear();
                kanalisation1.SysLTW610.Items.AddRange(DLLWraper.getLTWList());
            }
            catch (Exception err)
            {
                MessageBox.Show("Error: LineTypeList " + err.Message + " " + err.StackTrace);
            }

            // Only kanalisation1 is made visible here. The call to btnText_Click near the end
            // chooses the panel actually shown.
            kanalisation1.Visible = true;
            kraft1.Visible = false;
            belysning1.Visible = false;
            elvarmee1.Visible = false;
            motordrift1.Visible = false;
            nodbelysning1.Visible = false;
            tele1.Visible = false;
            lData1.Visible = false;
            sakerhet1.Visible = false;
            brand1.Visible = false;
            pus1.Visible = false;

            // For the host named "icad", the component list of the text panel holds only the two
            // 2D entries.
            if (ParentModuleName.ToLower().Equals("icad"))
            {
                elText1.customText1.groupBox1.Text = "Inställningar för textning av 2D detaljer";
                elText1.customText1.listcomponents.Items.Clear();
                elText1.customText1.listcomponents.Items.Add("Stege - 2D");
                elText1.customText1.listcomponents.Items.Add("Ränna - 2D");
            }

            // This runs after the combos are filled, so they already hold their lists when values
            // are applied.
            DataMapToCtls();
            if (GblVal.AplusText == null)
            {
                GblVal.AplusText = new DataMap();
            }

            // AplusText keeps one text per component name. For the "icad" host the two 2D entries
            // come from data, and otherwise from Properties. The remaining entries always come
            // from Properties. btnok_Click copies all of them back to both.
            if (!ParentModuleName.ToLower().Equals("icad"))
            {
                GblVal.AplusText["Stege - 2D"] = iutility.Properties.Stege2DVALUE;
            }
            else
            {
                GblVal.AplusText["Stege - 2D"] = data["Stege2D"];
            }

            if (!ParentModuleName.ToLower().Equals("icad"))
            {
                GblVal.AplusText["Ränna - 2D"] = iutility.Properties.Ränna2DVALUE;
            }
            else
            {
                GblVal.AplusText["Ränna - 2D"] = data["Ränna2D"];
            }

            GblVal.AplusText["Stege - 3D"] = iutility.Properties.Stege3DVALUE;
            GblVal.AplusText["Ränna - 3D"] = iutility.Properties.Ränna3DVALUE;
            GblVal.AplusText["Rör"] = iutility.Properties.RörVALUE;
            GblVal.AplusText["Rektangulärt hål"] = iutility.Properties.RektangulärthålVALUE;
            GblVal.AplusText["Cirkulärt hål"] = iutility.Properties.CirkulärthålVALUE;
            GblVal.AplusText["Rektangulär armatur"] = iutility.Properties.RektangulärarmaturVALUE;
            GblVal.AplusText["Rund armatur"] = iutility.Properties.RundarmaturVALUE;

            // The component selection and listcomponents_load run with autocheck raised, and it is
            // lowered straight after. With no stored listcomponentVALUE, the first entry is
            // selected.
            elText1.customText1.autocheck = true;

            if (iutility.Properties.listcomponentVALUE != null)
            {
                elText1.customText1.listcomponents.Text = iutility.Properties.listcomponentVALUE;
            }
            else
            {
                elText1.customText1.listcomponents.SelectedIndex = 0;
            }

            elText1.customText1.listcomponents_load();
            elText1.customText1.autocheck = false;

            // Every field of every SystemSettings control saves the selected tab on each text
            // change, so edits reach savedata before any tab or category switch. They are
            // subscribed once, at the form's Load; Import and Save reload with no sender.
            if (sender != null)
            {
                systemSettings1.SysName.TextChanged += (SysName_TextChanged);
                systemSettings1.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings1.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings1.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings1.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings1.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings1.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings1.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings1.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings2.SysName.TextChanged += (SysName_TextChanged);
                systemSettings2.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings2.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings2.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings2.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings2.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings2.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings2.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings2.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings3.SysName.TextChanged += (SysName_TextChanged);
                systemSettings3.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings3.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings3.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings3.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings3.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings3.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings3.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings3.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings4.SysName.TextChanged += (SysName_TextChanged);
                systemSettings4.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings4.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings4.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings4.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings4.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings4.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings4.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings4.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings5.SysName.TextChanged += (SysName_TextChanged);
                systemSettings5.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings5.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings5.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings5.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings5.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings5.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings5.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings5.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings6.SysName.TextChanged += (SysName_TextChanged);
                systemSettings6.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings6.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings6.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings6.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings6.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings6.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings6.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings6.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings7.SysName.TextChanged += (SysName_TextChanged);
                systemSettings7.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings7.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings7.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings7.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings7.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings7.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings7.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings7.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings8.SysName.TextChanged += (SysName_TextChanged);
                systemSettings8.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings8.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings8.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings8.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings8.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings8.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings8.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings8.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings9.SysName.TextChanged += (SysName_TextChanged);
                systemSettings9.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings9.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings9.SysLTR.TextChanged += (SysName_TextChanged);
                systemSettings9.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings9.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings9.LayLT.TextChanged += (SysName_TextChanged);
                systemSettings9.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings9.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings10.LayDetD.TextChanged += (SysName_TextChanged);
                systemSettings10.SysCol.TextChanged += (SysName_TextChanged);
                systemSettings10.SysLT.TextChanged += (SysName_TextChanged);
                systemSettings10.SysLTR.TextChanged += (SysName_TextChanged);

                systemSettings10.SysLTW.TextChanged += (SysName_TextChanged);

                systemSettings10.LayCol.TextChanged += (SysName_TextChanged);
                systemSettings10.LayLT.TextChanged += (SysName_TextChanged);

                systemSettings10.LayColD.TextChanged += (SysName_TextChanged);

                systemSettings10.SysName.TextChanged += (SysName_TextChanged);
            }

            // The About text uses values under regPath in HKEY_CURRENT_USER; CreateSubKey opens
            // the key, creating it when it is absent. Registered and DaysLeft are read as strings
            // and may be null.
            var registryKey = Registry.CurrentUser;
            registryKey = registryKey.CreateSubKey(regPath);
            var registered = (string) registryKey.GetValue("Registered");
            var daysleft = (string) registryKey.GetValue("DaysLeft");

            // The opening lines replace the whole text and later lines are appended.
            // frmMain_Activated rebuilds the same text on every activation.
            var deployment = new BrandLicense();
            richTextBox1.Text =  productcaption  + " \n\nFör " + deployment.GetInstalledProductName()  +
                                 ".\n\nSkapad 2019-01-01.\n\nWelvaDex AB Copyright © 1999.";


            // Here the version and compile date come from the AppSettings of LocalConfiguration.
            // frmMain_Activated reads them from the UI.dll.config file instead.
            var tsysCdate = GblVal.LocalConfiguration.AppSettings.Settings["CompileDate"].Value;
            var tsysVersion = GblVal.LocalConfiguration.AppSettings.Settings["Version"].Value;

            // There are three cases. Registered equal to "true" with DaysLeft at least 0 shows the
            // licence details. Any other Registered value, or a negative DaysLeft, shows the
            // evaluation text. No Registered value at all shows the evaluation text too.
            if (registryKey.GetValue("Registered") != null)
            {
                if (registered.ToLower().Equals("true") && !(Convert.ToInt32(daysleft) < 0))
                {
                    var serialKey = (string) registryKey.GetValue("SerialKey");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText(productcaption +
                                            " är registrerad");

                    // The licence label depends only on the first dash-separated group of the
                    // serial key: ending in "0" gives the first label, anything else the second.
                    // In "AB10-XY" the group "AB10" ends in "0".
                    richTextBox1.AppendText("\n\nLicens Type\t: " +
                                            (serialKey.Split('-').First().EndsWith("0")
                                                ? "Kommersiell licens"
                                                : "Utbildnings licens"));

                    richTextBox1.AppendText("\n\nVersion\t\t: " + tsysVersion);
                    richTextBox1.AppendText("\tDatum : " + tsysCdate);

                    var xmlPath = iutility.GblVal.AppPath + @"\" + eldirektfilename +
                                  ".sys";

                    IxdeRoRegistry reg = DeserialiseObject<IxdeRoRegistry>(xmlPath);

                    // The date shown is RegisteredDate from the registry object held in GblVal. It
                    // is passed through Dycrypt and parsed as dd-MM-yyyy with the invariant
                    // culture. Text in any other layout makes ParseExact throw.
                    var s = GblVal.IxdeRoReg.RegisteredDate;
                    var dt = DateTime.ParseExact(Dycrypt(s), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    richTextBox1.AppendText("\n\nReg. Datum\t: " + dt.ToString("yyyy-MM-dd"));

                    // DaysLeft is treated as including 30 extra days. With DaysLeft 45, the expiry
                    // date is today plus 15 days and the next line reads "15 + 30 …". From 29 down
                    // to 0, the raw count is shown instead.
                    richTextBox1.AppendText("\n\nExp. Datum\t: " + DateTime.Now.AddDays(Convert.ToInt32(daysleft) - 30)
                                                .ToString("yyyy-MM-dd"));
                    if (!(Convert.ToInt32(daysleft) < 30))
                    {
                        richTextBox1.AppendText("\n\nDagar kvar\t: " + (Convert.ToInt32(daysleft) - 30) +
                                                " + 30 dagar för licensförlängning");
                    }
                    else
                    {
                        richTextBox1.AppendText("\n\nDagar kvar\t: " + daysleft +
                                                " dagar för licensförlängning");
                    }

                    richTextBox1.AppendText("\n\nLicens nummer\t: " + serialKey);
                }
                else
                {
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText(productcaption + " körs nu i utvärderingsläge. " +
                                            daysleft + " dagar kvar till innan programmet måste aktiveras.");

                    richTextBox1.AppendText("\nFlytt av licens mellan olika arbetsstationer kan endast genomföras med registrerad licens.");
                    richTextBox1.AppendText("\nTips! Vill ni testa programmet på en annan dator är det bara att installera programmet och köra i 30 dagar i utvärderingsläge. Mvh IxdeRo.se");
                    richTextBox1.AppendText("\n\nVersion\t\t: " + tsysVersion);
                    richTextBox1.AppendText("\tDatum : " + tsysCdate);
                }
            }
            else
            {
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText(productcaption + " körs nu i utvärderingsläge. " +
                                        daysleft + " dagar kvar till innan programmet måste aktiveras.");

                richTextBox1.AppendText("\nFlytt av licens mellan olika arbetsstationer kan endast genomföras med registrerad licens.");
                richTextBox1.AppendText("\nTips! Vill ni testa programmet på en annan dator är det bara att installera programmet och köra i 30 dagar i utvärderingsläge. Mvh IxdeRo.se");
                richTextBox1.AppendText("\n\nVersion\t\t: " + tsysVersion);
                richTextBox1.AppendText("\tDatum : " + tsysCdate);
            }

            // Opens the text category, which hides the numbered tabs, before the stored category
            // is restored.
            btnText_Click(sender, e);

            // Restores the main tab, the category and the sub-tab from data. The stored button
            // name is searched for in the whole form, and its handler is taken from
            // GetEventHandlerList. Any failure, such as a missing key or a name absent from that
            // list, is swallowed and the text category stays shown. The sub-tab is set only after
            // the handler ran, because the handler resets it to 0 and may add the numbered tabs.
            try
            {
                tabvvsdirekt.SelectedIndex = Convert.ToInt32(data["EL_MainTabControl"]);
                el_activesystemkey = data["EL_ButtonToRestore"].ToString();
                ButtonToRestore = (Button) Controls.Find(el_activesystemkey, true).FirstOrDefault();
                if (ButtonToRestore != null)
                {
                    var handlers = GetEventHandlerList();
                    handlers[ButtonToRestore.Name].Invoke(null, null);

                    klasstabControl.SelectedIndex = Convert.ToInt32(data["EL_SubTabControl"]);
                }
            }
            catch (Exception )
            {
            }

            // Unless the default file was loaded, the title set by DataMapToCtls is replaced with
            // the file name without ".config".
            var fileInfo = new FileInfo(filename);

            if (!filename.ToLower().Contains("properties.config"))
                Text = productcaption + " - " + fileInfo.Name.Replace(".config", string.Empty);
        }

        /// <summary>
        /// Maps designer button Names to their click handlers so the category saved in
        /// EL_ButtonToRestore can be replayed. Keys must equal the Name property, not the Text,
        /// because el_activesystemkey stores the Name.
        /// </summary>
        private Dictionary<string, Action<object, EventArgs>> GetEventHandlerList()
        {
            var handlers = new Dictionary<string, Action<object, EventArgs>>();
            handlers.Add("btnText", btnText_Click);
            handlers.Add("btnAvlopp", btnAvlopp_Click);
            handlers.Add("btnTappvattensystem", btnTappvattensystem_Click);
            handlers.Add("btnSprinklerSystem", btnSprinklerSystem_Click);
            handlers.Add("btnGastryckluftSystem", btnGastryckluftSystem_Click);
            handlers.Add("btnKylsystem", btnKylsystem_Click);
            handlers.Add("btnVärmesystem", btnVärmesystem_Click);
            handlers.Add("btnVentilationSystem", btnVentilationSystem_Click);
            handlers.Add("btnStyrsystem", btnStyrsystem_Click);
            handlers.Add("btnSakerhet", btnSakerhet_Click);
            handlers.Add("btnBrand", btnBrand_Click);
            handlers.Add("btnKNX", btnKNX_Click);
            handlers.Add("btnIHC", btnIHC_Click);
            handlers.Add("btnPUS", BtnPUS_Click);

            return handlers;
        }

        /// <summary>
        /// Pushes data into every control outside the numbered tabs and picks the starting
        /// category. The main tab comes from MainTabIndex. The category is the button in groupBox3
        /// whose Text equals brand, defaulting to the Kraft button on tab 0. When a button is
        /// found, the tab whose text equals klass is chosen, or tab 1. SingleOrDefault throws if
        /// two buttons share that text.
        /// </summary>
        private void DataMapToCtls()
        {
            tabvvsdirekt.SelectedIndex = MainTabIndex;
            Button ctlToSelect = (Button) groupBox3.Controls.Cast<Control>().Where(btn => btn is Button && btn.Text == brand).SingleOrDefault();
            if (ctlToSelect == null)
            {
                vvsklass = btnTappvattensystem.Text;
                lastklass = btnTappvattensystem.Text;
                klasstabControl.SelectedIndex = 0;
            }
            else
            {
                vvsklass = ctlToSelect.Text;
                lastklass = ctlToSelect.Text;
                var tabpage = klasstabControl.TabPages.Cast<TabPage>().Where(tbpg => tbpg.Text == klass).SingleOrDefault();
                if (tabpage == null) klasstabControl.SelectedIndex = 1;
                else klasstabControl.SelectedTab = tabpage;
            }
            // manual stops the handler from saving the previous tab, whose controls may still hold
            // the old profile. The call is explicit because setting SelectedIndex to its current
            // value raises no event.
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;

            Text = productcaption + " - " + data["EPROFILE"];

            // Only "line", compared without case, selects the Line radio. "pline", any other text,
            // or a missing value selects PLine.
            if (Convert.ToString(data["ELEDNINGTYP"]).ToLower() == "line") elText1.ritningmedLine.Checked = true;
            else if (Convert.ToString(data["ELEDNINGTYP"]).ToLower() == "pline") elText1.ritningmedPLine.Checked = true;
            else elText1.ritningmedPLine.Checked = true;

            // DataConverter fills each panel and group. The instance overload then runs on
            // grouptext and on the kanalisation1 panel's third child, wiring any colour pickers
            // there and registering their fields.
            DataConverter.DataMapToCtls(data, elText1.groupscf.Controls);
            DataConverter.DataMapToCtls(data, elText1.groupnummer.Controls);
            DataConverter.DataMapToCtls(data, elText1.grouptext.Controls);
            DataConverter.DataMapToCtls(data, attributes.Controls);
            DataConverter.DataMapToCtls(data, belysning1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, brand1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, pus1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, elvarmee1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, ihc1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, kanalisation1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, kanalisation1.Controls[0].Controls[2].Controls);
            DataConverter.DataMapToCtls(data, knx1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, kraft1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, lData1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, motordrift1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, nodbelysning1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, sakerhet1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, tele1.Controls[0].Controls);

            DataMapToCtls(data, elText1.grouptext.Controls);
            DataMapToCtls(data, kanalisation1.Controls[0].Controls[2].Controls);

            // The line-type scale is normalised before it is matched against the ELTSCALEFACTOROLD
            // list. With a dot, trailing zeros and then the dot are trimmed, so "2.500" gives
            // "2.5" and "10.000" gives "10". Without a dot nothing is trimmed, since trimming
            // "100" would give "1". A failure falls back to "1".
            var scalestring = string.Empty;
            try
            {
                if (elText1.ELTSCALEFACTOR.Text.Contains("."))
                    scalestring =
                        elText1.ELTSCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else scalestring = elText1.ELTSCALEFACTOR.Text.Trim();
                AppendLog(elText1.ELTSCALEFACTOR.Text);
                AppendLog("checking" + scalestring);
            }
            catch (Exception)
            {
                scalestring = "1";
            }

            // Manual is raised while the two OLD combos are set and lowered afterwards.
            Manual = true;
            // Removing the empty item stops a blank value from matching the list.
            elText1.ELTSCALEFACTOROLD.Items.Remove(string.Empty);
            elText1.ESCALEFACTOROLD.Items.Remove(string.Empty);


            // A value that is not in the list shows "?" in the combo and the real value in the
            // label beside it, such as "= 2.5". A listed value is selected and the label is
            // hidden.
            if (!elText1.ELTSCALEFACTOROLD.Items.Contains(scalestring))
            {
                elText1.ELTSCALEFACTOROLD.Text = "?";
                elText1.lblLTSQuestion.Text = "= " + scalestring;
                elText1.lblLTSQuestion.Visible = true;
            }
            else
            {
                elText1.ELTSCALEFACTOROLD.Text = scalestring;
                elText1.lblLTSQuestion.Visible = false;
            }

            // The scale factor is compared as typed, without the trimming above.
            if (!elText1.ESCALEFACTOROLD.Items.Contains(elText1.ESCALEFACTOR.Text))
            {
                elText1.ESCALEFACTOROLD.Text = "?";
                elText1.lblSFQuestion.Text = "= " + elText1.ESCALEFACTOR.Text;
                elText1.lblSFQuestion.Visible = true;
            }
            else
            {
                elText1.ESCALEFACTOROLD.Text = elText1.ESCALEFACTOR.Text;
                elText1.lblSFQuestion.Visible = false;
            }

            Manual = false;
        }

        /// <summary>
        /// Shows a field name and its value in a message box. Its signature differs from the
        /// TextChanged handler below.
        /// </summary>
        private static void SysName_TextChanged(string name, string value)
        {
            MessageBox.Show(name + " : " + value);
        }

        /// <summary>
        /// Shared TextChanged handler for all SystemSettings fields. It saves the tab currently
        /// selected, which is the tab that holds the edited field.
        /// </summary>
        private void SysName_TextChanged(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);
        }

        /// <summary>
        /// Opens the category shown as "Kraft". The old tab is saved first, while vvsklass still
        /// names the old category, because SaveValues writes nothing once tab 0 is selected.
        /// ShowTabs restores the numbered tabs and setvisible shows the panel. The handler is then
        /// called directly with manual set, so tab 0 loads even when it was already selected.
        /// </summary>
        private void btnTappvattensystem_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnTappvattensystem.Name;

            ShowTabs();
            setvisible(1);
            vvsklass = btnTappvattensystem.Text;
            lastklass = btnTappvattensystem.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same steps as btnTappvattensystem_Click, for the category shown as "Belysning" and panel
        /// 2.
        /// </summary>
        private void btnSprinklerSystem_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnSprinklerSystem.Name;

            ShowTabs();
            setvisible(2);
            vvsklass = btnSprinklerSystem.Text;
            lastklass = btnSprinklerSystem.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same steps as btnTappvattensystem_Click, for the category shown as "Elvärme" and panel
        /// 3.
        /// </summary>
        private void btnGastryckluftSystem_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnGastryckluftSystem.Name;

            ShowTabs();
            setvisible(3);
            vvsklass = btnGastryckluftSystem.Text;
            lastklass = btnGastryckluftSystem.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same steps as btnTappvattensystem_Click, for the category shown as "Motordrift" and
        /// panel 4.
        /// </summary>
        private void btnKylsystem_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnKylsystem.Name;

            ShowTabs();
            setvisible(4);
            vvsklass = btnKylsystem.Text;
            lastklass = btnKylsystem.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same steps as btnTappvattensystem_Click, for the category shown as "Nödbelysning" and
        /// panel 5.
        /// </summary>
        private void btnVärmesystem_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnVärmesystem.Name;

            ShowTabs();
            setvisible(5);
            vvsklass = btnVärmesystem.Text;
            lastklass = btnVärmesystem.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same steps as btnTappvattensystem_Click, for the category shown as "Tele" and panel 6.
        /// </summary>
        private void btnVentilationSystem_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnVentilationSystem.Name;

            ShowTabs();
            setvisible(6);
            vvsklass = btnVentilationSystem.Text;
            lastklass = btnVentilationSystem.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same steps as btnTappvattensystem_Click, for the category shown as "Data" and panel 7.
        /// </summary>
        private void btnStyrsystem_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnStyrsystem.Name;

            ShowTabs();
            setvisible(7);
            vvsklass = btnStyrsystem.Text;
            lastklass = btnStyrsystem.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Leaves only page 0, captioned tabtext, for categories without numbered systems. When all
        /// 11 pages are present, pages 1 to 10 are stored in klasstabs and removed. RemoveAt(1) is
        /// repeated because each removal moves the next page to index 1. If the pages are already
        /// gone, only the caption changes and klasstabs keeps the instances from the first removal.
        /// </summary>
        private void HideTabs(string tabtext)
        {
            klasstabControl.TabPages[0].Text = tabtext;
            if (klasstabControl.TabPages.Count == 11)
            {
                klasstabs = new List<TabPage>()
                {
                    klasstabControl.TabPages[1],
                    klasstabControl.TabPages[2],
                    klasstabControl.TabPages[3],
                    klasstabControl.TabPages[4],
                    klasstabControl.TabPages[5],
                    klasstabControl.TabPages[6],
                    klasstabControl.TabPages[7],
                    klasstabControl.TabPages[8],
                    klasstabControl.TabPages[9],
                    klasstabControl.TabPages[10]
                };
            

            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);
            klasstabControl.TabPages.RemoveAt(1);

              }
        
        }

        /// <summary>
        /// Restores the caption "Lagernamn". When only page 0 is left, it adds the ten stored pages
        /// back in their old order, so index n again holds page "n" and systemSettingsn. It relies
        /// on klasstabs having been filled by an earlier HideTabs; with all pages present nothing
        /// is added.
        /// </summary>
        private void ShowTabs()
        {
            klasstabControl.TabPages[0].Text = "Lagernamn";
            if (klasstabControl.TabPages.Count == 1)
            {
                klasstabControl.TabPages.Add(klasstabs[0]);
                klasstabControl.TabPages.Add(klasstabs[1]);
                klasstabControl.TabPages.Add(klasstabs[2]);
                klasstabControl.TabPages.Add(klasstabs[3]);
                klasstabControl.TabPages.Add(klasstabs[4]);
                klasstabControl.TabPages.Add(klasstabs[5]);
                klasstabControl.TabPages.Add(klasstabs[6]);
                klasstabControl.TabPages.Add(klasstabs[7]);
                klasstabControl.TabPages.Add(klasstabs[8]);
                klasstabControl.TabPages.Add(klasstabs[9]);
               

            }
        }

        /// <summary>
        /// Opens the category shown as "Kanalisation". It follows the other category buttons, but
        /// HideTabs removes the numbered tabs, so only the kanalisation1 panel on tab 0 remains.
        /// </summary>
        private void btnAvlopp_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnAvlopp.Name;
            HideTabs("Kanalisation");

            setvisible(0);
            vvsklass = btnAvlopp.Text;
            lastklass = btnAvlopp.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Hides every panel on tab 0, then shows the one for index. 0 is kanalisation1, 1 kraft1,
        /// 2 belysning1, 3 elvarmee1, 4 motordrift1, 5 nodbelysning1, 6 tele1, 7 lData1, 8
        /// sakerhet1, 9 brand1, 10 knx1, 11 ihc1, 12 elText1, 13 pus1. Any other index leaves every
        /// panel hidden.
        /// </summary>
        private void setvisible(int index)
        {
            kanalisation1.Visible = false;
            kraft1.Visible = false;
            belysning1.Visible = false;
            elvarmee1.Visible = false;
            motordrift1.Visible = false;
            nodbelysning1.Visible = false;
            tele1.Visible = false;
            lData1.Visible = false;
            sakerhet1.Visible = false;
            brand1.Visible = false;
            knx1.Visible = false;
            ihc1.Visible = false;
            elText1.Visible = false;
            pus1.Visible = false;
           
            switch (index)
            {
                case 0:
                    kanalisation1.Visible = true;
                    break;

                case 1:
                    kraft1.Visible = true;
                    break;

                case 2:
                    belysning1.Visible = true;
                    break;

                case 3:
                    elvarmee1.Visible = true;
                    break;

                case 4:
                    motordrift1.Visible = true;
                    break;

                case 5:
                    nodbelysning1.Visible = true;
                    break;

                case 6:
                    tele1.Visible = true;
                    break;

                case 7:
                    lData1.Visible = true;
                    break;

                case 8:
                    sakerhet1.Visible = true;
                    break;

                case 9:
                    brand1.Visible = true;
                    break;

                case 10:
                    knx1.Visible = true;
                    break;

                case 11:
                    ihc1.Visible = true;
                    break;
                case 12:
                    elText1.Visible = true;
                    break;
                case 13:
                    pus1.Visible = true;
                    break;
            }
        }
        
        /// <summary>
        /// Runs on user tab switches and on direct calls with manual set. Unless manual is set, the
        /// tab being left is saved first; vvsklass still holds its label, so SaveValues picks the
        /// old key. SaveValues writes nothing when the new tab is 0. vvsklass then becomes
        /// lastklass plus the new tab text, such as "Kraft 4", or "Kraft Lagernamn" on tab 0.
        /// SetText and LoadValues refresh the new tab.
        /// </summary>
        private void klasstabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (previoustabindex >= 0 && !manual)
            {
                    SaveValues(previoustabindex);
            }

            switch (klasstabControl.SelectedIndex)
            {
                case 0:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 1:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 2:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 3:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 4:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 5:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 6:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 7:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 8:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 9:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 10:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;
            }
            SetText();

            LoadValues();
            // Remembered so that the next switch saves this tab.
            previoustabindex = klasstabControl.SelectedIndex;

            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// OK button: validates and writes everything, then closes the dialog.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            btnok_Click(true, string.Empty);
        }

        /// <summary>
        /// Collects, validates and writes all settings, then closes when closeDialog is set or
        /// reloads from filename when one is given. With neither, the dialog stays open. A failed
        /// check shows a message, focuses the field and returns before the remaining writes. The
        /// result tells whether every map passed and was written.
        /// </summary>
        private bool btnok_Click(bool closeDialog, string filename)
        {
            // The current numbered tab is saved first so its latest values are in savedata before
            // those maps are checked.
            SaveValues(klasstabControl.SelectedIndex);
            var applied = false;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // data is replaced by a map built from the panels' controls, and the entries set
                // explicitly below are added to it.
                data = DataConverter.CtlsToDataMap(elText1.groupscf.Controls);
                data.Append(DataConverter.CtlsToDataMap(elText1.groupnummer.Controls));
                data.Append(DataConverter.CtlsToDataMap(elText1.grouptext.Controls));
                data.Append(DataConverter.CtlsToDataMap(attributes.Controls));
                data.Append(DataConverter.CtlsToDataMap(belysning1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(brand1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(pus1.Controls[0].Controls));

                data.Append(DataConverter.CtlsToDataMap(elvarmee1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(ihc1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(kanalisation1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(kanalisation1.Controls[0].Controls[2].Controls));
                data.Append(DataConverter.CtlsToDataMap(knx1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(kraft1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(lData1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(motordrift1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(nodbelysning1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(sakerhet1.Controls[0].Controls));
                data.Append(DataConverter.CtlsToDataMap(tele1.Controls[0].Controls));

                data.Append(CtlsToDataMap(elText1.grouptext.Controls));
                data.Append(CtlsToDataMap(kanalisation1.Controls[0].Controls[2].Controls));

                // The profile name is the window title after the first "-" and the space after it;
                // "P - Standard" gives "Standard". A title without "-" gives IndexOf −1, so the
                // substring starts at index 1.
                data["EPROFILE"] = Text.Substring(Text.IndexOf("-") + 2);
                // Line is stored when its radio is checked; otherwise PLine is stored.
                data["ELEDNINGTYP"] = elText1.ritningmedLine.Checked ? "Line" : elText1.ritningmedPLine.Checked ? "PLine" : "PLine";

                // The text panel's saveValues for the selected component runs before AplusText is
                // copied to Properties and data.
                elText1.customText1.saveValues(elText1.customText1.listcomponents.SelectedIndex);
                iutility.Properties.Stege2DVALUE = (string) GblVal.AplusText["Stege - 2D"];
                iutility.Properties.Ränna2DVALUE = (string) GblVal.AplusText["Ränna - 2D"];
                iutility.Properties.Stege3DVALUE = (string) GblVal.AplusText["Stege - 3D"];
                iutility.Properties.Ränna3DVALUE = (string) GblVal.AplusText["Ränna - 3D"];
                iutility.Properties.RörVALUE = (string) GblVal.AplusText["Rör"];
                iutility.Properties.RektangulärthålVALUE = (string) GblVal.AplusText["Rektangulärt hål"];
                iutility.Properties.CirkulärthålVALUE = (string) GblVal.AplusText["Cirkulärt hål"];
                iutility.Properties.RektangulärarmaturVALUE = (string) GblVal.AplusText["Rektangulär armatur"];
                iutility.Properties.RundarmaturVALUE = (string) GblVal.AplusText["Rund armatur"];
                iutility.Properties.listcomponentVALUE = elText1.customText1.listcomponents.Text;
                iutility.Properties.chkLine1VALUE = elText1.customText1.chkLine1.Checked.ToString().ToLower();
                iutility.Properties.chkLine2VALUE = elText1.customText1.chkLine2.Checked.ToString().ToLower();
                iutility.Properties.chkLine3VALUE = elText1.customText1.chkLine3.Checked.ToString().ToLower();
                data["listcomponent"] = iutility.Properties.listcomponentVALUE;
                data["chkLine1"] = iutility.Properties.chkLine1VALUE;
                data["chkLine2"] = iutility.Properties.chkLine2VALUE;
                data["chkLine3"] = iutility.Properties.chkLine3VALUE;
                data["Stege2D"] = (string) GblVal.AplusText["Stege - 2D"];
                data["Ränna2D"] = (string) GblVal.AplusText["Ränna - 2D"];
                data["Stege3D"] = (string) GblVal.AplusText["Stege - 3D"];
                data["Ränna3D"] = (string) GblVal.AplusText["Ränna - 3D"];
                data["Rör"] = (string) GblVal.AplusText["Rör"];
                data["Rektangulärthål"] = (string) GblVal.AplusText["Rektangulärt hål"];
                data["Cirkulärthål"] = (string) GblVal.AplusText["Cirkulärt hål"];
                data["Rektangulärarmatur"] = (string) GblVal.AplusText["Rektangulär armatur"];
                data["Rundarmatur"] = (string) GblVal.AplusText["Rund armatur"];

                var setEnv = new SetEnvBL();
                try
                {
                    // Tab state goes into data and into Properties so that the next load can
                    // restore the category and tab. Errors in this block are ignored.
                    data["EL_MainTabControl"] = tabvvsdirekt.SelectedIndex.ToString();
                    data["EL_SubTabControl"] = klasstabControl.SelectedIndex.ToString();
                    data["EL_ButtonToRestore"] = el_activesystemkey;

                    iutility.Properties.EL_MainTabControlVALUE = tabvvsdirekt.SelectedIndex.ToString();
                    iutility.Properties.EL_SubTabControlVALUE = klasstabControl.SelectedIndex.ToString();
                    iutility.Properties.EL_ButtonToRestoreVALUE = el_activesystemkey;
                }
                catch (Exception )
                {
                }

                // The line-type scale may have at most six decimals. "1.1234567" has seven after
                // the dot, so the save stops before anything is written.
                if (elText1.ELTSCALEFACTOR.Text != string.Empty && elText1.ELTSCALEFACTOR.Text.Contains(".") && elText1.ELTSCALEFACTOR.Text.Split('.')[1].Length >6)
                {
                    MessageBox.Show("Linjetypskalan kan maximalt anges med 6 decimaler", productname);
                    return false;
                }

               

                // Checks each entry of data. EKOPPLA is skipped. A value that cannot be cast to
                // string is reported and treated as empty. An empty value stops the save, except
                // for sysltrei60c, which is compared trimmed and without case.
                for (var i = 0; i < data.Keys.Length; ++i)
                {
                    if (data.Keys[i] == "EKOPPLA") continue;

                    var value = string.Empty;
                    try
                    {
                        value = (string) data[data.Keys[i]];
                    }
                    catch (Exception erro)
                    {
                        MessageBox.Show(erro.Message + " " + erro.StackTrace);
                    }

                    var variablename = data.Keys[i];

                    if (value == string.Empty && data.Keys[i].ToLower().Trim() !=  "sysltrei60c")
                    {
                        MessageBox.Show(data.Keys[i] +
                                        " Något värde inställningsdialogen är tom. Kontrollera detta och spara.",
                            productname);
                        SetFocus(variablename);
                        return false;
                   }

                    if (data.Keys[i].ToLower().Trim() != "sysltrei60c")
                    {
                        // Only keys registered in ControlsCollection, other than textmarkering,
                        // get the Tag checks. "number" must pass IsValidNumber, and "layer",
                        // "name" or "linetype" must pass IsValidSymbolName. A control without a
                        // Tag is not checked.
                        if (!(iutility.GblVal.ControlsCollection.ContainsKey(variablename) && (variablename.ToLower() != "textmarkering")))
                            continue;

                        if (iutility.GblVal.ControlsCollection[variablename].Tag != null)
                        {
                            if ((string) iutility.GblVal.ControlsCollection[variablename].Tag == "number")
                            {
                                if (!IsValidNumber(variablename, value))
                                {
                                    SetFocus(variablename);
                                    return false;
                                }
                            }

                            if ((string) iutility.GblVal.ControlsCollection[variablename].Tag == "layer" ||
                                (string) iutility.GblVal.ControlsCollection[variablename].Tag == "name" ||
                                (string) iutility.GblVal.ControlsCollection[variablename].Tag == "linetype")
                            {
                                if (!IsValidSymbolName(variablename, value))
                                {
                                    SetFocus(variablename);
                                    return false;
                                }
                            }
                        }
                    }
                }
                  // data is written only after all of its entries have passed.
                  setEnv.SetEnv(data);

                // Each per-system map is checked the same way and written before the next map is
                // checked. A failure therefore stops the loop with the earlier maps already
                // written.
                foreach (DictionaryEntry entry in savedata)
                {
                    var dictValues = (DataMap) entry.Value;
                    for (var i = 0; i < dictValues.Keys.Length; ++i)
                    {
                        var value = (string) dictValues[dictValues.Keys[i]];
                        var variablename = dictValues.Keys[i];
                        if (value == string.Empty && dictValues.Keys[i].ToLower().Trim() !=  "sysltrei60c" )
                        {
                            MessageBox.Show(dictValues.Keys[i] + " är tom.", productname);
                            SetFocus(variablename);

                            return false;
                        }

                        if (dictValues.Keys[i].ToLower().Trim() !=  "sysltrei60c"   )
                        {

                            if (!(iutility.GblVal.ControlsCollection.ContainsKey(variablename) && (variablename.ToLower() != "textmarkering")))
                                continue;

                            if (iutility.GblVal.ControlsCollection[variablename].Tag != null)
                            {
                                if ((string) iutility.GblVal.ControlsCollection[variablename].Tag == "number")
                                {
                                    if (!IsValidNumber(variablename, value))
                                    {
                                        SetFocus(variablename);
                                        return false;
                                    }
                                }

                                if ((string) iutility.GblVal.ControlsCollection[variablename].Tag == "layer" ||
                                    (string) iutility.GblVal.ControlsCollection[variablename].Tag == "name" ||
                                    (string) iutility.GblVal.ControlsCollection[variablename].Tag == "linetype")
                                {
                                    if (!IsValidSymbolName(variablename, value))
                                    {
                                        SetFocus(variablename);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    setEnv.SetEnv(dictValues);
                }
                applied = true;

                // closeDialog takes precedence. A non-empty filename reloads the dialog from that
                // file after the write.
                if (closeDialog)
                {
                    Close();
                }
                else if (filename != string.Empty)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    frmMain_Load(null, null, filename);

                    Cursor.Current = Cursors.Arrow;
                }
            }
            catch (Exception er)
            {
                // Any exception in the steps above is shown together with its stack trace.
                MessageBox.Show("Error : Ln 1036 " +  er.Message + " " +  er.StackTrace);
            }
            Cursor = Cursors.Arrow;
            return applied;
        }

        /// <summary>
        /// Returns false and shows a message when the trimmed value is empty, and true otherwise. A
        /// null value throws.
        /// </summary>
        private bool IsEmpty(string variable, string value)
        {
            if (value.Trim().Equals(string.Empty))
            {
                MessageBox.Show(variable + " är tom.", productname);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Rejects a value containing any of the twelve listed characters and names the field in
        /// the message; "A&lt;B" fails on "&lt;". A null value makes Contains throw, which is
        /// caught and returns false without a message.
        /// </summary>
        private bool IsValidSymbolName(string variable, string value)
        {
            try
            {
                string[] pchar =
                {
                    "<", ">", "/", @"\", "\"", ":", ";", "?", "*", "|", "=", "'"
                };
                foreach (var tchar in pchar)
                {
                    if (value.Contains(tchar))
                    {
                        MessageBox.Show(variable + " Otillåtet symbol namn. Lagernamn får inte innehålla följande tecken: < > / \\ \" : ; ? * | = '", productname);
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts a value for which the IsNumeric extension returns true. A false result or an
        /// exception shows the same message and returns false. The method is static, so it needs no
        /// form instance.
        /// </summary>
        public static bool IsValidNumber(string variable, string value)
        {
            var bnumber = false;

            try
            {
                bnumber = value.IsNumeric();
            }
            catch (Exception)
            {
                MessageBox.Show(variable + " Otillåtet Numeriskt värde. Endast siffror är tillåtna", productname);
                return false;
            }

            if (!bnumber)
            {
                MessageBox.Show(variable + " Otillåtet Numeriskt värde. Endast siffror är tillåtna", productname);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Brings the user to the control registered under variablename by opening its category,
        /// selecting the right tabs and selecting its text. A control without a Tag uses the
        /// general parent walk. "layer" controls, and "number" controls on elText1, are located by
        /// their panel, the grandparent. Other "number" controls on the settings page use the
        /// parent walk. Everything else is handled as a numbered-tab field.
        /// </summary>
        private void SetFocus(string variablename)
        {
            var ctrl = iutility.GblVal.ControlsCollection[variablename];
            if (ctrl == null) return;
            var type = Convert.ToString(ctrl.Tag);
            if (type == null || type == string.Empty)
            {
                SetFocus(ctrl);
                return;
            }

            // Class keys exactly as GetKeyFromklass returns them; their last word is the suffix in
            // field names.
            string[] klasser =
                {
                    "Kanalisation 610", "Kraft 620", "Belysning 631", "Elvärme 632", "Motordrift 633",
                    "Nödbelysning 634", "Tele 641", "Data 643", "Säkerhet 644", "Brand 646", "Spänningsutj 660",
                    "KNXStyr 681", "IHCStyr 682"
                };

            string systemsettings;
            if (type == "layer")
            {
                // The grandparent is the category panel, and its name picks the button whose click
                // shows it; kraft1 leads to btnTappvattensystem.
                var parentNameLvel1 = ctrl.Parent.Parent.Name;
                var found = false;
                if (parentNameLvel1 == "elText1")
                {
                    found = true;
                    btnText_Click(null, null);
                }
                else if (parentNameLvel1 == "kanalisation1")
                {
                    found = true;
                    btnAvlopp_Click(null, null);
                }
                else if (parentNameLvel1 == "sakerhet1")
                {
                    found = true;
                    btnSakerhet_Click(null, null);
                }
                else if (parentNameLvel1 == "lData1")
                {
                    found = true;
                    btnStyrsystem_Click(null, null);
                }
                else if (parentNameLvel1 == "tele1")
                {
                    found = true;
                    btnVentilationSystem_Click(null, null);
                }
                else if (parentNameLvel1 == "nodbelysning1")
                {
                    found = true;
                    btnVärmesystem_Click(null, null);
                }
                else if (parentNameLvel1 == "motordrift1")
                {
                    found = true;
                    btnKylsystem_Click(null, null);
                }
                else if (parentNameLvel1 == "elvarmee1")
                {
                    found = true;
                    btnGastryckluftSystem_Click(null, null);
                }
                else if (parentNameLvel1 == "brand1")
                {
                    found = true;
                    btnBrand_Click(null, null);
                }
                else if (parentNameLvel1 == "pus1")
                {
                    found = true;
                    BtnPUS_Click(null, null);
                }
                else if (parentNameLvel1 == "belysning1")
                {
                    found = true;
                    btnSprinklerSystem_Click(null, null);
                }
                else if (parentNameLvel1 == "kraft1")
                {
                    found = true;
                    btnTappvattensystem_Click(null, null);
                }
                else if (parentNameLvel1 == "knx1")
                {
                    found = true;
                    btnKNX_Click(null, null);
                }
                else if (parentNameLvel1 == "ihc1")
                {
                    found = true;
                    btnIHC_Click(null, null);
                }

                // The click resets the sub-tab, so page 0 is selected again. Grandparent, parent
                // and control are then focused in turn, and the whole text of a TextBox or
                // ComboBox is selected.
                if (found)
                {
                    tabvvsdirekt.SelectedIndex = 0;
                    klasstabControl.SelectedIndex = 0;

                    ActiveControl = ctrl.Parent.Parent;
                    ctrl.Parent.Parent.Focus();
                    ctrl.Parent.Parent.Select();
                    ActiveControl = ctrl.Parent;
                    ctrl.Parent.Focus();
                    ctrl.Parent.Select();
                    ActiveControl = ctrl;
                    ctrl.Focus();
                    ctrl.Select();
                    if (ctrl.GetType() == typeof(TextBox))
                    {
                        ((TextBox) ctrl).SelectionStart = 0;
                        ((TextBox) ctrl).SelectionLength = ctrl.Text.Length;
                    }
                    else if (ctrl.GetType() == typeof(ComboBox))
                    {
                        ((ComboBox) ctrl).SelectionStart = 0;
                        ((ComboBox) ctrl).SelectionLength = ctrl.Text.Length;
                    }
                    return;
                }
            }
            if (type == "number")
            {
                var parentNameLvel1 = ctrl.Parent.Parent.Name;
                var found = false;
                if (parentNameLvel1 == "elText1")
                {
                    found = true;
                    btnText_Click(null, null);
                }

                if (found)
                {
                    tabvvsdirekt.SelectedIndex = 0;
                    klasstabControl.SelectedIndex = 0;

                    ActiveControl = ctrl.Parent.Parent;
                    ctrl.Parent.Parent.Focus();
                    ctrl.Parent.Parent.Select();
                    ActiveControl = ctrl.Parent;
                    ctrl.Parent.Focus();
                    ctrl.Parent.Select();
                    ActiveControl = ctrl;
                    ctrl.Focus();
                    ctrl.Select();

                    if (ctrl.GetType() == typeof(TextBox))
                    {
                        ((TextBox) ctrl).SelectionStart = 0;
                        ((TextBox) ctrl).SelectionLength = ctrl.Text.Length;
                    }
                    else if (ctrl.GetType() == typeof(ComboBox))
                    {
                        ((ComboBox) ctrl).SelectionStart = 0;
                        ((ComboBox) ctrl).SelectionLength = ctrl.Text.Length;
                    }
                    return;
                }
            }
            // Number fields whose great-grandparent is tabvvsdirekt sit outside the sub-tabs and
            // need only the parent walk.
            if (type == "number" && ctrl.Parent.Parent.Parent.Name == "tabvvsdirekt")
            {
                SetFocus(ctrl);
                return;
            }

            // Numbered-tab fields are named as the control Name plus class number plus tab text,
            // such as "SysName6203". The loop finds the class whose number follows the Name and
            // reads the tab number from the end. It then opens that category and selects tab cno.
            systemsettings = ctrl.Name;
            foreach (var klass in klasser)
            {
                var suffix = klass.Split(' ').Last();
                systemsettings = ctrl.Name + klass.Split(' ').Last();

                if (!variablename.StartsWith(ctrl.Name + suffix)) continue;

                int cno = -1;
                // A name ending in "R" takes its digit from the two characters at the end, so
                // "…3R" gives 3. Otherwise the last character is the tab number, so "SysName6203"
                // gives 3.
                if (variablename.EndsWith("R"))
                {
                    cno = Convert.ToInt32(variablename.Substring(variablename.Length - 2).Replace("R", string.Empty));
                    systemsettings = ctrl.Name + "R";
                }
                else
                {
                    cno = Convert.ToInt32(variablename.Substring(variablename.Length - 1));
                    systemsettings = ctrl.Name;
                }

                string[] controlswithten =
                {
                    "SysName", "LayCol", "SysCol", "LayLT", "SysLTW", "SysLT", "LayDetD", "LayColD", "SysColC"
                };

                // For the listed field names, a trailing "10" means tab 10, because the
                // last-character rule alone would give 0; "SysName62010" gives 10.
                var cwithten = controlswithten.Where(s => variablename.StartsWith(s)).ToArray();

                if (cwithten.Length != 0)
                {
                    if (variablename.EndsWith("10"))
                    {
                        cno = 10;
                    }
                }

                // The class key picks the category button through the button Text it corresponds
                // to; "Kraft 620" leads to btnTappvattensystem.
                var found = false;
                if (klass.Contains("Kanalisation"))
                {
                    found = true;
                    btnAvlopp_Click(null, null);
                }
                else if (klass.Contains("Säkerhet"))
                {
                    found = true;
                    btnSakerhet_Click(null, null);
                }
                else if (klass.Contains("Data"))
                {
                    found = true;
                    btnStyrsystem_Click(null, null);
                }
                else if (klass.Contains("Tele"))
                {
                    found = true;
                    btnVentilationSystem_Click(null, null);
                }
                else if (klass.Contains("Nödbelysning"))
                {
                    found = true;
                    btnVärmesystem_Click(null, null);
                }
                else if (klass.Contains("Motordrift"))
                {
                    found = true;
                    btnKylsystem_Click(null, null);
                }
                else if (klass.Contains("Elvärme"))
                {
                    found = true;
                    btnGastryckluftSystem_Click(null, null);
                }
                else if (klass.Contains("Brand"))
                {
                    found = true;
                    btnBrand_Click(null, null);
                }
                else if (klass.Contains("Spänningsutj"))
                {
                    found = true;
                    BtnPUS_Click(null, null);
                }
                else if (klass.Contains("Belysning"))
                {
                    found = true;
                    btnSprinklerSystem_Click(null, null);
                }
                else if (klass.Contains("Kraft"))
                {
                    found = true;
                    btnTappvattensystem_Click(null, null);
                }
                else if (klass.Contains("KNXStyr"))
                {
                    found = true;
                    btnKNX_Click(null, null);
                }
                else if (klass.Contains("IHCStyr"))
                {
                    found = true;
                    btnIHC_Click(null, null);
                }

                if (found)
                {
                    tabvvsdirekt.SelectedIndex = 0;
                    klasstabControl.SelectedIndex = cno;
                    ActiveControl = ctrl.Parent.Parent;
                    ctrl.Parent.Parent.Focus();
                    ctrl.Parent.Parent.Select();
                    ActiveControl = ctrl.Parent;
                    ctrl.Parent.Focus();
                    ctrl.Parent.Select();
                    ActiveControl = ctrl;
                    ctrl.Focus();
                    ctrl.Select();
                    if (ctrl.GetType() == typeof(TextBox))
                    {
                        ((TextBox) ctrl).SelectionStart = 0;
                        ((TextBox) ctrl).SelectionLength = ctrl.Text.Length;
                    }
                    else if (ctrl.GetType() == typeof(ComboBox))
                    {
                        ((ComboBox) ctrl).SelectionStart = 0;
                        ((ComboBox) ctrl).SelectionLength = ctrl.Text.Length;
                    }
                    // The first class that matches ends the loop.
                    break;
                }
            }
        }

        /// <summary>
        /// Walks from the control up to the form named frmmain, collecting its ancestors, then goes
        /// through them top-down. Each TabPage is selected in the TabControl just above it, and
        /// each ancestor is made active and focused, so hidden pages open before the control gets
        /// focus. The first ancestor under the form is tabvvsdirekt, a TabControl, so list[i − 1]
        /// exists whenever a page is met.
        /// </summary>
        private void SetFocus(Control ctrl)
        {
            Control ctrlback = ctrl;

            var list = new List<Control>();

            while (ctrl.Parent.Name.ToLower() != "frmmain")
            {
                list.Add(ctrl.Parent);
                ctrl = ctrl.Parent;
            }

            list.Reverse();

            for (int i = 0; i < list.Count; i++)
            {
                if (typeof(TabPage) == list[i].GetType())

                {
                    if (list[i - 1] is TabControl tabControl)
                    {
                        tabControl.SelectedTab = (TabPage) list[i];
                    }
                }

                ActiveControl = list[i];
                list[i].Focus();
                list[i].Select();
            }
            // Finally the control itself is focused, the text of a TextBox or ComboBox is
            // selected, and the control becomes ActiveControl.
            ctrlback.Focus();
            ctrlback.Select();
            if (ctrlback.GetType() == typeof(TextBox))
            {
                ((TextBox)ctrlback).SelectionStart = 0;
                ((TextBox)ctrlback).SelectionLength = ctrlback.Text.Length;
            }
            else if (ctrlback.GetType() == typeof(ComboBox))
            {
                ((ComboBox)ctrlback).SelectionStart = 0;
                ((ComboBox)ctrlback).SelectionLength = ctrlback.Text.Length;
            }


            ActiveControl = ctrlback;
        }

        /// <summary>
        /// Closes the dialog; nothing is passed to SetEnvBL.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the help document through VVSUIClass.
        /// </summary>
        private void btnhelp_Click(object sender, EventArgs e)
        {
            VVSUIClass.ShowPDFfile();
        }

        /// <summary>
        /// Restores the defaults from properties.config through PropertiesBL.LoadPropertyList. It
        /// replaces data and savedata and clears dataloaded, then refills the controls and
        /// AplusText the way frmMain_Load does. The combo lists and TextChanged handlers set up at
        /// load are left as they are. Nothing is written until OK or Save.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            var cf = iutility.GblVal.AppPath + @"\properties.config";
            dataloaded = new Hashtable();

            iutility.Properties.Load(cf);
            dataList = new PropertiesBL();
            dataList.LoadPropertyList();
            data = dataList.data;
            savedata = dataList.savedata;
            DataMapToCtls();
            if (GblVal.AplusText == null)
            {
                GblVal.AplusText = new DataMap();
            }

            if (!ParentModuleName.ToLower().Equals("icad"))
            {
                GblVal.AplusText["Stege - 2D"] = iutility.Properties.Stege2DVALUE;
            }
            else
            {
                GblVal.AplusText["Stege - 2D"] = data["Stege2D"];
            }

            if (!ParentModuleName.ToLower().Equals("icad"))
            {
                GblVal.AplusText["Ränna - 2D"] = iutility.Properties.Ränna2DVALUE;
            }
            else
            {
                GblVal.AplusText["Ränna - 2D"] = data["Ränna2D"];
            }

            GblVal.AplusText["Stege - 3D"] = iutility.Properties.Stege3DVALUE;
            GblVal.AplusText["Ränna - 3D"] = iutility.Properties.Ränna3DVALUE;
            GblVal.AplusText["Rör"] = iutility.Properties.RörVALUE;
            GblVal.AplusText["Rektangulärt hål"] = iutility.Properties.RektangulärthålVALUE;
            GblVal.AplusText["Cirkulärt hål"] = iutility.Properties.CirkulärthålVALUE;
            GblVal.AplusText["Rektangulär armatur"] = iutility.Properties.RektangulärarmaturVALUE;
            GblVal.AplusText["Rund armatur"] = iutility.Properties.RundarmaturVALUE;

            elText1.customText1.autocheck = true;

            if (iutility.Properties.listcomponentVALUE != null)
            {
                elText1.customText1.listcomponents.Text = iutility.Properties.listcomponentVALUE;
            }
            else
            {
                elText1.customText1.listcomponents.SelectedIndex = 0;
            }
            elText1.customText1.listcomponents_load();
            elText1.customText1.autocheck = false;
        }

        /// <summary>
        /// Applies the settings without closing and, once they pass, exports them to a chosen
        /// .config file. The export holds the same panel map that btnok_Click builds, with the
        /// profile name set to the file name, followed by every per-system map. The file is added
        /// to GblVal.Configs. If the user answers Yes in Systeminstallningen, the settings are
        /// applied again with that file, which reloads the dialog from it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            var applied = btnok_Click(false, string.Empty);
            UseWaitCursor = false;
            Cursor.Current = Cursors.Arrow;
            if (!applied) return;
            var sfd = new System.Windows.Forms.SaveFileDialog();

            sfd.Filter = @"*.config|*.config";
            sfd.InitialDirectory = @"C:\";
            sfd.Title = @"Exportera " + productcaption + @" Inställningar";
            sfd.DefaultExt = "config";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;

                var dict = DataConverter.CtlsToDataMap(elText1.groupscf.Controls);
                dict.Append(DataConverter.CtlsToDataMap(elText1.groupnummer.Controls));
                dict.Append(DataConverter.CtlsToDataMap(elText1.grouptext.Controls));
                dict.Append(DataConverter.CtlsToDataMap(attributes.Controls));
                dict.Append(DataConverter.CtlsToDataMap(belysning1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(brand1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(pus1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(elvarmee1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(ihc1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(kanalisation1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(kanalisation1.Controls[0].Controls[2].Controls));
                dict.Append(DataConverter.CtlsToDataMap(knx1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(kraft1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(lData1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(motordrift1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(nodbelysning1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(sakerhet1.Controls[0].Controls));
                dict.Append(DataConverter.CtlsToDataMap(tele1.Controls[0].Controls));
                dict.Append(CtlsToDataMap(elText1.grouptext.Controls));
                dict.Append(CtlsToDataMap(kanalisation1.Controls[0].Controls[2].Controls));

                var fileInfo = new FileInfo(sfd.FileName);
                // EPROFILE is the chosen file name without ".config"; "Site A.config" gives "Site
                // A".
                dict["EPROFILE"] = fileInfo.Name.Replace(".config", string.Empty);

                dict["ELEDNINGTYP"] = elText1.ritningmedLine.Checked ? "Line" : elText1.ritningmedPLine.Checked ? "PLine" : "PLine";

                elText1.customText1.saveValues(elText1.customText1.listcomponents.SelectedIndex);
                iutility.Properties.listcomponentVALUE = elText1.customText1.listcomponents.Text;
                iutility.Properties.chkLine1VALUE = elText1.customText1.chkLine1.Checked.ToString().ToLower();
                iutility.Properties.chkLine2VALUE = elText1.customText1.chkLine2.Checked.ToString().ToLower();
                iutility.Properties.chkLine3VALUE = elText1.customText1.chkLine3.Checked.ToString().ToLower();
                dict["listcomponent"] = iutility.Properties.listcomponentVALUE;
                dict["chkLine1"] = iutility.Properties.chkLine1VALUE;
                dict["chkLine2"] = iutility.Properties.chkLine2VALUE;
                dict["chkLine3"] = iutility.Properties.chkLine3VALUE;
                dict["Stege2D"] = (string) GblVal.AplusText["Stege - 2D"];
                dict["Ränna2D"] = (string) GblVal.AplusText["Ränna - 2D"];
                dict["Stege3D"] = (string) GblVal.AplusText["Stege - 3D"];
                dict["Ränna3D"] = (string) GblVal.AplusText["Ränna - 3D"];
                dict["Rör"] = (string) GblVal.AplusText["Rör"];
                dict["Rektangulärthål"] = (string) GblVal.AplusText["Rektangulärt hål"];
                dict["Cirkulärthål"] = (string) GblVal.AplusText["Cirkulärt hål"];
                dict["Rektangulärarmatur"] = (string) GblVal.AplusText["Rektangulär armatur"];
                dict["Rundarmatur"] = (string) GblVal.AplusText["Rund armatur"];

                // The panel map is written first, then each per-system map is appended to the same
                // file.
                SaveBL.SaveProperties(sfd.FileName, dict);

                foreach (DictionaryEntry entry in savedata)
                {
                    SaveBL.AppendProperties(sfd.FileName, (DataMap) entry.Value);
                }
                Cursor = Cursors.Arrow;
                addConfig(sfd.FileName);
                var dialog = new Systeminstallningen();
                var result = dialog.ShowDialog();

                if (result == DialogResult.Yes)
                {
                    dialog.Close();
                    btnok_Click(false, sfd.FileName);
                }
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Loads a chosen .config file as the current settings after checking that it belongs to
        /// this dialog. XmlResolver is null, so the document loads without resolving external
        /// resources.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            var ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Multiselect = false;

            ofd.Filter = @"*.config|*.config";
            ofd.InitialDirectory = iutility.GblVal.AppPath;
            ofd.Title = @"Importera " + productcaption + @" Inställningar";
            ofd.DefaultExt = "config";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(ofd.FileName))
                {
                    MessageBox.Show("Filen saknas", productname);
                    return;
                }
                dataloaded = new Hashtable();
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(ofd.FileName);

                var application = doc.GetElementsByTagName("APPLICATION");
                var ucontrol = doc.GetElementsByTagName("CustomSettings");
                var ltNodes = doc.GetElementsByTagName("LineTypes");
                var appsNodes = doc.GetElementsByTagName("appSettings");

                // Files that have a CustomSettings or LineTypes element, or any appSettings
                // element, are rejected. After that, an APPLICATION element whose VALUE equals
                // productcaption, ignoring case, is required.
                if (!(ucontrol.Count == 0 && ltNodes.Count == 0) || appsNodes.Count != 0)
                {
                    MessageBox.Show("Ni har valt felaktig inställningsfil. Välj en inställningsfil avsedd för " +
                                    productcaption + " för att aktivera inställningar.");
                    return;
                }

                if (application.Count == 0)
                {
                    MessageBox.Show("Felaktig fil för " + productcaption, productname);
                    return;
                }

                var attr = application[0].Attributes["VALUE"];

                if (attr == null)
                {
                    MessageBox.Show("Felaktig fil för  " + productcaption + " Värdet i attributet är inte giltigt.",
                        productname);
                    return;
                }

                if (!attr.Value.ToLower().Equals(productcaption.ToLower()))
                {
                    MessageBox.Show("Felaktig fil för  " + productcaption, productname);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // The full load replaces data and savedata and restores the stored category and
                // tab. The title is then set again from the file name.
                frmMain_Load(null, null, ofd.FileName);
                var fileInfo = new FileInfo(ofd.FileName);

                Text = productcaption + " - " + fileInfo.Name.Replace(".config", string.Empty);

                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Posts the toolbar command to the host chosen by ParentModuleName: "acad", "icad", or
        /// "zwcad"/"bcad". Any other value does nothing. The "icad" call takes no command text.
        /// </summary>
        private void btnCallToolBar_Click(object sender, EventArgs e)
        {
            if (ParentModuleName.ToLower() == "acad")
            {
                DLLWraper.InvokeacedPostCommand("-TOOLBAR ELD2.IxdeRoEL SHOW ");
            }
            else if (ParentModuleName.ToLower().Equals("icad"))
            {
                DLLWraper.InvokesdsPostCommand();
            }
            else if (ParentModuleName.ToLower().Equals("zwcad") || ParentModuleName.ToLower().Equals("bcad"))
            {
                DLLWraper.InvokesdsPostCommand2("-TOOLBAR ELD2.IxdeRoEL SHOW ");
            }
        }

        /// <summary>
        /// Passes iso13567-1.config in AppPath to Loadiso13567Values.
        /// </summary>
        private void btnISO13567_1_Click(object sender, EventArgs e)
        {
            var cf = iutility.GblVal.AppPath + @"\iso13567-1.config";
            Loadiso13567Values(cf);
        }

        /// <summary>
        /// Passes iso13567-2.config in AppPath to Loadiso13567Values.
        /// </summary>
        private void btnISO13567_2_Click(object sender, EventArgs e)
        {
            var cf = iutility.GblVal.AppPath + @"\iso13567-2.config";
            Loadiso13567Values(cf);
        }

        /// <summary>
        /// Loads the file into Properties and reads it into isodata through a new PropertiesBL.
        /// dataList is replaced, while data and the controls stay unchanged.
        /// </summary>
        private void Loadiso13567Values(string cfilename)
        {
            iutility.Properties.Load(cfilename);
            dataList = new PropertiesBL();
            dataList.LoadisoPropertyList();
        }

        /// <summary>
        /// Opens the category shown as "Säkerhet" with panel 8. Here SaveValues runs after ShowTabs
        /// and setvisible; vvsklass still names the previous category at that point, so the old tab
        /// is saved under its own key.
        /// </summary>
        private void btnSakerhet_Click(object sender, EventArgs e)
        {
            el_activesystemkey = btnSakerhet.Name;

            ShowTabs();
            setvisible(8);
            SaveValues(klasstabControl.SelectedIndex);
            vvsklass = btnSakerhet.Text;
            lastklass = btnSakerhet.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same order as btnSakerhet_Click, for the category shown as "Brand" and panel 9.
        /// </summary>
        private void btnBrand_Click(object sender, EventArgs e)
        {
            el_activesystemkey = btnBrand.Name;

            ShowTabs();
            setvisible(9);
            SaveValues(klasstabControl.SelectedIndex);
            vvsklass = btnBrand.Text;
            lastklass = btnBrand.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same order as btnSakerhet_Click, for the category shown as "KNX" and panel 10.
        /// </summary>
        private void btnKNX_Click(object sender, EventArgs e)
        {
            el_activesystemkey = btnKNX.Name;

            ShowTabs();
            setvisible(10);
            SaveValues(klasstabControl.SelectedIndex);
            vvsklass = btnKNX.Text;
            lastklass = btnKNX.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Same order as btnSakerhet_Click, for the category shown as "IHC" and panel 11.
        /// </summary>
        private void btnIHC_Click(object sender, EventArgs e)
        {
            el_activesystemkey = btnIHC.Name;

            ShowTabs();
            setvisible(11);
            SaveValues(klasstabControl.SelectedIndex);
            vvsklass = btnIHC.Text;
            lastklass = btnIHC.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Rebuilds the About text on every activation of the form. Version and compile date come
        /// from the add elements of eldirektfilename + "UI.dll.config" in AppPath, matched by key
        /// without case. If that file is missing, a message is shown and the form closes. The
        /// licence part follows the same three cases as the load.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            var registryKey = Registry.CurrentUser;
            registryKey = registryKey.CreateSubKey(regPath);
            var registered = (string) registryKey.GetValue("Registered");
            var daysleft = (string) registryKey.GetValue("DaysLeft");
            var deployment = new BrandLicense();

            richTextBox1.Text = productcaption + " \n\nFör " + deployment.GetInstalledProductName() +
                                ".\n\nSkapad 2019-01-01.\n\nWelvaDex AB Copyright © 1999.";

            var xmlPath = iutility.GblVal.AppPath + @"\" + eldirektfilename + "UI.dll.config";
            var xdoc = new XmlDocument();
            xdoc.XmlResolver = null;

            if (!File.Exists(xmlPath))
            {
                MessageBox.Show(new FileInfo(xmlPath).FullName +
                                " fil är raderad. Återställ denna fil från papperskorgen. Eller återinstallera " +
                                productcaption + ".", productname);
                Close();
                return;
            }

            xdoc.Load(xmlPath);
            var nodeLista = xdoc.GetElementsByTagName("add");
            var compileDate = nodeLista.Cast<XmlNode>()
                .FirstOrDefault(n => n.Attributes["key"].Value.ToLower() == "compiledate");
            var version = nodeLista.Cast<XmlNode>()
                .FirstOrDefault(n => n.Attributes["key"].Value.ToLower() == "version");
            var tsysCdate = compileDate.Attributes["value"].Value;
            var tsysVersion = version.Attributes["value"].Value;

            if (registryKey.GetValue("Registered") != null)
            {
                if (registered.ToLower().Equals("true") && !(Convert.ToInt32(daysleft) < 0))
                {
                    var serialKey = (string) registryKey.GetValue("SerialKey");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText(productcaption +
                                            " är registrerad");

                    richTextBox1.AppendText("\n\nLicens Type\t: " +
                                            (serialKey.Split('-').First().EndsWith("0")
                                                ? "Kommersiell licens"
                                                : "Utbildnings licens"));

                    richTextBox1.AppendText("\n\nVersion\t\t: " + tsysVersion);
                    richTextBox1.AppendText("\tDatum : " + tsysCdate);

                    var xmlPath2 = iutility.GblVal.AppPath + @"\" + eldirektfilename +
                                   ".sys";

                    IxdeRoRegistry reg = DeserialiseObject<IxdeRoRegistry>(xmlPath2);

                    var s = GblVal.IxdeRoReg.RegisteredDate;
                    var dt = DateTime.ParseExact(Dycrypt(s), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                    richTextBox1.AppendText("\n\nReg. Datum\t: " + dt.ToString("yyyy-MM-dd"));

                    richTextBox1.AppendText("\n\nExp. Datum\t: " + DateTime.Now.AddDays(Convert.ToInt32(daysleft) - 30)
                                                .ToString("yyyy-MM-dd"));
                    if (!(Convert.ToInt32(daysleft) < 30))
                    {
                        richTextBox1.AppendText("\n\nDagar kvar\t: " + (Convert.ToInt32(daysleft) - 30) +
                                                " + 30 dagar för licensförlängning");
                    }
                    else
                    {
                        richTextBox1.AppendText("\n\nDagar kvar\t: " + daysleft +
                                                " dagar för licensförlängning");
                    }

                    richTextBox1.AppendText("\n\nLicens nummer\t: " + serialKey);
                }
                else
                {
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText(productcaption + " körs nu i utvärderingsläge. " +
                                            daysleft + " dagar kvar till innan programmet måste aktiveras.");

                    richTextBox1.AppendText("\nFlytt av licens mellan olika arbetsstationer kan endast genomföras med registrerad licens.");
                    richTextBox1.AppendText("\nTips! Vill ni testa programmet på en annan dator är det bara att installera programmet och köra i 30 dagar i utvärderingsläge. Mvh IxdeRo.se");
                    richTextBox1.AppendText("\n\nVersion\t\t: " + tsysVersion);
                    richTextBox1.AppendText("\tDatum : " + tsysCdate);
                }
            }
            else
            {
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText(productcaption + " körs nu i utvärderingsläge. " +
                                        daysleft + " dagar kvar till innan programmet måste aktiveras.");

                richTextBox1.AppendText("\nFlytt av licens mellan olika arbetsstationer kan endast genomföras med registrerad licens.");
                richTextBox1.AppendText("\nTips! Vill ni testa programmet på en annan dator är det bara att installera programmet och köra i 30 dagar i utvärderingsläge. Mvh IxdeRo.se");
                richTextBox1.AppendText("\n\nVersion\t\t: " + tsysVersion);
                richTextBox1.AppendText("\tDatum : " + tsysCdate);
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
        }

        private void systemSettings4_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returning to the settings page (index 0) reopens the text category, which saves the
        /// current tab first.
        /// </summary>
        private void tabvvsdirekt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabvvsdirekt.SelectedIndex == 0)
            {
                btnText_Click(sender, e);
            }
        }

        /// <summary>
        /// Opens the text category. It saves the current tab, hides the numbered tabs under the
        /// caption "Grundinst. / Text", and shows elText1.
        /// </summary>
        private void btnText_Click(object sender, EventArgs e)
        {
            SaveValues(klasstabControl.SelectedIndex);

            el_activesystemkey = btnText.Name;
            HideTabs("Grundinst. / Text");

            setvisible(12);
            vvsklass = btnText.Text;
            lastklass = btnText.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        private void lData1_Load(object sender, EventArgs e)
        {
        }

        private void brand1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads only the colour pickers, ElementHost controls with a MyWPFUserControl child, into
        /// a new map. The key is the adjusted name without "WPF", and the value is the colour text
        /// without "Color ". Inside a SystemSettings group the name gets the last word of pklass
        /// and the tab text; "LayColWPF" on tab "2" with pklass "Kraft 620" gives the key
        /// "LayCol6202". Each picker's colour list goes into ViewModels under the name that still
        /// contains "WPF".
        /// </summary>
        public static DataMap CtlsToDataMap(Control.ControlCollection cc)
        {
            var dict = new DataMap();

            foreach (Control c in cc)
            {
                var name = c.Name;
                if (name == null) continue;

                // c.Parent is the group box, c.Parent.Parent the SystemSettings control, and
                // c.Parent.Parent.Parent its tab page.
                if (c.Parent is GroupBox)
                {
                    if (c.Parent.Parent.Name.ToLower().StartsWith("systemsettings"))
                    {
                        name = name + iutility.GblVal.pklass.Split(' ').Last() + c.Parent.Parent.Parent.Text;
                    }
                }

                if (c is ElementHost && ((ElementHost) c).Child is MyWPFUserControl)
                {
                    var wpfcustcontrol = (MyWPFUserControl) ((ElementHost) c).Child;
                    var colorvm = wpfcustcontrol.ColorDataContext;
                    dict[name.Replace("WPF", string.Empty)] = colorvm.ColorString.Replace("Color ", string.Empty);
                    if (GblVal.ViewModels == null)
                    {
                        GblVal.ViewModels = new Dictionary<string, AcadColors>();
                    }

                    GblVal.ViewModels[name] = colorvm.MyAcadColors;
                }

                // A control is registered in ControlsCollection only when its adjusted name is
                // itself a key, which holds for picker names without "WPF".
                if (dict.Keys.Contains(name))
                {
                    if (iutility.GblVal.ControlsCollection == null)
                    {
                        iutility.GblVal.ControlsCollection = new Dictionary<string, Control>();
                    }

                    iutility.GblVal.ControlsCollection[name] = c;
                }
            }

            return dict;
        }

        /// <summary>
        /// Applies dm to the colour pickers in cc and registers every control whose adjusted name
        /// is a key of dm. Names are built as in CtlsToDataMap but from cklass, so LoadValues must
        /// set cklass first. A failure on one picker is shown and the loop continues.
        /// </summary>
        public void DataMapToCtls(DataMap dm, Control.ControlCollection cc)
        {
            foreach (Control c in cc)
            {
                var name = c.Name;
                if (name == null) continue;
                if (c.Parent is GroupBox)
                {
                    if (c.Parent.Parent.Name.ToLower().StartsWith("systemsettings"))
                    {
                        name = name + iutility.GblVal.cklass.Split(' ').Last() + c.Parent.Parent.Parent.Text;
                    }
                }

                if (c is ElementHost && ((ElementHost) c).Child is MyWPFUserControl)
                {
                    try
                    {
                        var wpfcustcontrol = (MyWPFUserControl) ((ElementHost) c).Child;
                        var colorvm = wpfcustcontrol.ColorDataContext;
                        // Id is set to the data key without "WPF".
                        colorvm.Id = name.Replace("WPF", string.Empty);

                        // The delegate is attached once per picker, so repeated loads do not stack
                        // handlers. It writes each picked colour into the current data under its
                        // key, without "Color ". When EKOPPLA is checked and a LayCol key other
                        // than LayColD changes, the LayColD picker on the selected tab takes the
                        // same colour. That picker is found by its grandparent name minus
                        // "systemsettings", so "systemsettings3" matches tab "3".
                        if (colorvm.delColorChanged == null) colorvm.delColorChanged = (string key, string value) => {
                            data[key] = value.Replace("Color ", string.Empty);
                            if (elText1.EKOPPLA.Checked && key.Contains("LayCol") && !key.Contains("LayColD"))
                            {
                                var laycolD = Controls.Find("LayColD", true);
                                if (laycolD.Length != 0)
                                {
                                    Control ctrl = null;
                                    foreach (var ctrl1 in laycolD)
                                    {
                                        var kl = ctrl1.Parent.Parent.Name.ToLower().Replace("systemsettings", string.Empty);
                                        if (klasstabControl.SelectedTab.Text == kl)
                                        {
                                            ctrl = ctrl1;
                                            break;
                                        }
                                    }

                                    if (ctrl != null)
                                    {
                                        var wpfelement = (ElementHost) ctrl;
                                        var wpfcustcontrol1 = (MyWPFUserControl) wpfelement.Child;
                                        var colorvm1 = wpfcustcontrol1.ColorDataContext;
                                        if (!string.IsNullOrEmpty(value)) colorvm1.ColorString = colorvm1.GetAcadColor(value);
                                    }
                                }
                            }
                        };

                        // Saved colours that this picker's list lacks are inserted before the
                        // list's last entry.
                        if (GblVal.ViewModels != null)
                        {
                            if (GblVal.ViewModels.ContainsKey(name))
                            {
                                var v = GblVal.ViewModels[name];

                                foreach (var colvalue in v)
                                {
                                    if (!colorvm.MyAcadColors.Contains(colvalue.Name))
                                        colorvm.MyAcadColors.Insert(colorvm.MyAcadColors.Count - 1, colvalue);
                                }
                            }
                        }

                        var color = dm.GetStrParam(name.Replace("WPF", string.Empty));

                        // Layer colour pickers, whose names contain "lay" but not "laydetd", lose
                        // ByLayer and ByBlock. Each removal takes index 0, so those entries are
                        // expected at the front. An empty stored colour leaves the picker's
                        // current colour in place.
                        if (name.ToLower().Contains("lay") && !name.ToLower().Contains("laydetd"))
                        {
                            if (colorvm.MyAcadColors.Contains("ByLayer"))
                            {
                                colorvm.MyAcadColors.RemoveAt(0);
                            }

                            if (colorvm.MyAcadColors.Contains("ByBlock"))
                            {
                                colorvm.MyAcadColors.RemoveAt(0);
                            }

                            if (!string.IsNullOrEmpty(color)) colorvm.ColorString = colorvm.GetAcadColor(color);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(color)) colorvm.ColorString = colorvm.GetAcadColor(color);
                        }

                        // The adjusted list is stored back so that the next load starts from it.
                        GblVal.ViewModels[name] = colorvm.MyAcadColors;
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(name + " " + er.Message + " " + er.StackTrace);
                    }
                }

                if (dm.Keys.Contains(name))
                {
                    if (iutility.GblVal.ControlsCollection == null)
                    {
                        iutility.GblVal.ControlsCollection = new Dictionary<string, Control>();
                    }

                    iutility.GblVal.ControlsCollection[name] = c;
                }
            }
        }

        /// <summary>
        /// Creates GblVal.Configs when it does not exist yet; an existing list is kept.
        /// </summary>
        private void loadConfigfiles()
        {
            if (GblVal.Configs == null)
            {
                GblVal.Configs = new List<Config>();
            }
        }

        /// <summary>
        /// Adds filename to GblVal.Configs as an unselected entry with a new GUID id. Paths are
        /// compared as full paths without case, so "C:\a.config" and "c:\A.config" count as one
        /// entry and the second is skipped.
        /// </summary>
        private void addConfig(string filename)
        {
            var configitem = new Config();
            configitem.Filename = filename;
            configitem.Selected = false;
            configitem.Id = Guid.NewGuid().ToString();

            if (GblVal.Configs == null)
            {
                GblVal.Configs = new List<Config>();
            }

            var existitem =
                GblVal.Configs.Where(element => new FileInfo(element.Filename).FullName.ToLower() == new FileInfo(filename).FullName.ToLower()).FirstOrDefault();
            if (existitem == null)
            {
                GblVal.Configs.Add(configitem);
            }
            else
            {
                return;
            }

            loadConfigfiles();
        }

        /// <summary>
        /// Accepts a file for the config list. Files in AppPath whose names start with "properties"
        /// or "cproperties" are refused without a message. Otherwise the file must exist and have
        /// an APPLICATION element whose VALUE equals productcaption, ignoring case, the same check
        /// Import makes.
        /// </summary>
        private bool ValidateConfig(string filename)
        {
            var fi = new FileInfo(filename);
            if (fi.Directory.FullName == new DirectoryInfo(iutility.GblVal.AppPath).FullName)
            {
                if (fi.Name.ToLower().StartsWith("properties") || fi.Name.ToLower().StartsWith("cproperties"))
                {
                    return false;
                }
                else AppendLog(fi.Name);
            }
            else AppendLog(fi.Directory.FullName);

            if (!File.Exists(filename))
            {
                MessageBox.Show("Filen saknas", productname);
                return false;
            }

            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filename);

            var application = doc.GetElementsByTagName("APPLICATION");

            if (application.Count == 0)
            {
                MessageBox.Show("Felaktig fil för " + productcaption, productname);
                return false;
            }

            var attr = application[0].Attributes["VALUE"];

            if (attr == null)
            {
                MessageBox.Show("Felaktig fil för  " + productcaption + " Värdet i attributet är inte giltigt.",
                    productname);
                return false;
            }

            if (!attr.Value.ToLower().Equals(productcaption.ToLower()))
            {
                MessageBox.Show("Felaktig fil för  " + productcaption, productname);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lets the user pick a file and adds it to GblVal.Configs when ValidateConfig accepts it.
        /// </summary>
        private void addSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fileDialog = new System.Windows.Forms.OpenFileDialog();
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                if (ValidateConfig(fileDialog.FileName))
                {
                    addConfig(fileDialog.FileName);
                }
            }
        }

        private void deleteSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadConfigfiles();
        }

        private void dgvConfigList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        private void setAsCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Handling the grid's DataError event keeps the grid from showing its default error
        /// dialog.
        /// </summary>
        private void dgvConfigList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Same order as btnSakerhet_Click, for the category shown as "PUS / Åskledare" and panel
        /// 13.
        /// </summary>
        private void BtnPUS_Click(object sender, EventArgs e)
        {
            el_activesystemkey = btnPUS.Name;

            ShowTabs();
            setvisible(13);
            SaveValues(klasstabControl.SelectedIndex);
            vvsklass = btnPUS.Text;
            lastklass = btnPUS.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Disposes the designer components container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. klasstabControl gets the page "Lagernamn", which holds all category
        /// panels at the same spot, then pages "1" to "10" with one SystemSettings control each, so
        /// a page's index equals its text. tabvvsdirekt holds the settings page and the About page.
        /// The form is a fixed, top-most dialog whose Load, Activated and FormClosing events are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnCallToolBar = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnhelp = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnPUS = new System.Windows.Forms.Button();
            this.attributes = new System.Windows.Forms.GroupBox();
            this.eavstang = new System.Windows.Forms.RadioButton();
            this.edialogruta = new System.Windows.Forms.RadioButton();
            this.ekommandorad = new System.Windows.Forms.RadioButton();
            this.btnText = new System.Windows.Forms.Button();
            this.btnIHC = new System.Windows.Forms.Button();
            this.btnKNX = new System.Windows.Forms.Button();
            this.btnBrand = new System.Windows.Forms.Button();
            this.btnSakerhet = new System.Windows.Forms.Button();
            this.btnStyrsystem = new System.Windows.Forms.Button();
            this.btnVentilationSystem = new System.Windows.Forms.Button();
            this.btnVärmesystem = new System.Windows.Forms.Button();
            this.btnKylsystem = new System.Windows.Forms.Button();
            this.btnGastryckluftSystem = new System.Windows.Forms.Button();
            this.btnSprinklerSystem = new System.Windows.Forms.Button();
            this.btnAvlopp = new System.Windows.Forms.Button();
            this.btnTappvattensystem = new System.Windows.Forms.Button();
            this.klasstabControl = new System.Windows.Forms.TabControl();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.kanalisation1 = new ELdirektUI.Kanalisation();
            this.sakerhet1 = new ELdirektUI.Sakerhet();
            this.lData1 = new ELdirektUI.LData();
            this.tele1 = new ELdirektUI.Tele();
            this.nodbelysning1 = new ELdirektUI.Nodbelysning();
            this.motordrift1 = new ELdirektUI.Motordrift();
            this.elvarmee1 = new ELdirektUI.Elvarmee();
            this.brand1 = new ELdirektUI.Brand();
            this.belysning1 = new ELdirektUI.Belysning();
            this.kraft1 = new ELdirektUI.kraft();
            this.knx1 = new ELdirektUI.KNX();
            this.ihc1 = new ELdirektUI.IHC();
            this.elText1 = new ELdirektUI.ELText();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.systemSettings1 = new ELdirektUI.SystemSettings();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.systemSettings2 = new ELdirektUI.SystemSettings();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.systemSettings3 = new ELdirektUI.SystemSettings();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.systemSettings4 = new ELdirektUI.SystemSettings();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.systemSettings5 = new ELdirektUI.SystemSettings();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.systemSettings6 = new ELdirektUI.SystemSettings();
            this.tabPage21 = new System.Windows.Forms.TabPage();
            this.systemSettings7 = new ELdirektUI.SystemSettings();
            this.tabPage22 = new System.Windows.Forms.TabPage();
            this.systemSettings8 = new ELdirektUI.SystemSettings();
            this.tabPage23 = new System.Windows.Forms.TabPage();
            this.systemSettings9 = new ELdirektUI.SystemSettings();
            this.tabPage24 = new System.Windows.Forms.TabPage();
            this.systemSettings10 = new ELdirektUI.SystemSettings();
            this.tabvvsdirekt = new System.Windows.Forms.TabControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAsCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pus1 = new ELdirektUI.PUS();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.attributes.SuspendLayout();
            this.klasstabControl.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.tabPage19.SuspendLayout();
            this.tabPage20.SuspendLayout();
            this.tabPage21.SuspendLayout();
            this.tabPage22.SuspendLayout();
            this.tabPage23.SuspendLayout();
            this.tabPage24.SuspendLayout();
            this.tabvvsdirekt.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCallToolBar
            // 
            this.btnCallToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCallToolBar.Location = new System.Drawing.Point(12, 585);
            this.btnCallToolBar.Name = "btnCallToolBar";
            this.btnCallToolBar.Size = new System.Drawing.Size(198, 26);
            this.btnCallToolBar.TabIndex = 15;
            this.btnCallToolBar.Text = "Ta fram huvudverktygslådan";
            this.btnCallToolBar.UseVisualStyleBackColor = true;
            this.btnCallToolBar.Click += new System.EventHandler(this.btnCallToolBar_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(347, 585);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(117, 26);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Spara inställning";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(467, 585);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(144, 26);
            this.btnReset.TabIndex = 18;
            this.btnReset.Text = "Återställ inställning";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnok
            // 
            this.btnok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnok.Location = new System.Drawing.Point(614, 585);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(43, 26);
            this.btnok.TabIndex = 19;
            this.btnok.Text = "OK";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // btncancel
            // 
            this.btncancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btncancel.Location = new System.Drawing.Point(660, 585);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(53, 26);
            this.btncancel.TabIndex = 20;
            this.btncancel.Text = "Avbryt";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnhelp
            // 
            this.btnhelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnhelp.Location = new System.Drawing.Point(716, 585);
            this.btnhelp.Name = "btnhelp";
            this.btnhelp.Size = new System.Drawing.Size(57, 26);
            this.btnhelp.TabIndex = 21;
            this.btnhelp.Text = "Hjälp";
            this.btnhelp.UseVisualStyleBackColor = true;
            this.btnhelp.Click += new System.EventHandler(this.btnhelp_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(213, 585);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(131, 26);
            this.btnImport.TabIndex = 16;
            this.btnImport.Text = "Hämta inställning";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pictureBox1);
            this.tabPage4.Controls.Add(this.richTextBox1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(756, 537);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Om IxdeRo EL";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ELdirektUI.Properties.Resources.EL1;
            this.pictureBox1.Location = new System.Drawing.Point(14, 382);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(220, 43);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(14, 18);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(728, 359);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "IxdeRo EL 2013.\n\nFör AutoCAD 2013.\n\nSkapad 2018-01-01.\n\nWelvaDex AB Copyright(C) 1999.";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(756, 537);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "EL systemsinställningar";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnPUS);
            this.groupBox3.Controls.Add(this.attributes);
            this.groupBox3.Controls.Add(this.btnText);
            this.groupBox3.Controls.Add(this.btnIHC);
            this.groupBox3.Controls.Add(this.btnKNX);
            this.groupBox3.Controls.Add(this.btnBrand);
            this.groupBox3.Controls.Add(this.btnSakerhet);
            this.groupBox3.Controls.Add(this.btnStyrsystem);
            this.groupBox3.Controls.Add(this.btnVentilationSystem);
            this.groupBox3.Controls.Add(this.btnVärmesystem);
            this.groupBox3.Controls.Add(this.btnKylsystem);
            this.groupBox3.Controls.Add(this.btnGastryckluftSystem);
            this.groupBox3.Controls.Add(this.btnSprinklerSystem);
            this.groupBox3.Controls.Add(this.btnAvlopp);
            this.groupBox3.Controls.Add(this.btnTappvattensystem);
            this.groupBox3.Controls.Add(this.klasstabControl);
            this.groupBox3.Location = new System.Drawing.Point(6, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(743, 530);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // btnPUS
            // 
            this.btnPUS.Location = new System.Drawing.Point(0, 328);
            this.btnPUS.Name = "btnPUS";
            this.btnPUS.Size = new System.Drawing.Size(124, 23);
            this.btnPUS.TabIndex = 20;
            this.btnPUS.Text = "PUS / Åskledare";
            this.btnPUS.UseVisualStyleBackColor = true;
            this.btnPUS.Click += new System.EventHandler(this.BtnPUS_Click);
            // 
            // attributes
            // 
            this.attributes.Controls.Add(this.eavstang);
            this.attributes.Controls.Add(this.edialogruta);
            this.attributes.Controls.Add(this.ekommandorad);
            this.attributes.Location = new System.Drawing.Point(7, 426);
            this.attributes.Name = "attributes";
            this.attributes.Size = new System.Drawing.Size(116, 99);
            this.attributes.TabIndex = 19;
            this.attributes.TabStop = false;
            this.attributes.Text = "Attributtext vid symbolinsattning";
            // 
            // eavstang
            // 
            this.eavstang.AutoSize = true;
            this.eavstang.Location = new System.Drawing.Point(6, 30);
            this.eavstang.Name = "eavstang";
            this.eavstang.Size = new System.Drawing.Size(70, 17);
            this.eavstang.TabIndex = 7;
            this.eavstang.Text = "Avstängd";
            this.eavstang.UseVisualStyleBackColor = true;
            // 
            // edialogruta
            // 
            this.edialogruta.AutoSize = true;
            this.edialogruta.Location = new System.Drawing.Point(6, 76);
            this.edialogruta.Name = "edialogruta";
            this.edialogruta.Size = new System.Drawing.Size(73, 17);
            this.edialogruta.TabIndex = 9;
            this.edialogruta.Text = "Dialogruta";
            this.edialogruta.UseVisualStyleBackColor = true;
            // 
            // ekommandorad
            // 
            this.ekommandorad.AutoSize = true;
            this.ekommandorad.Location = new System.Drawing.Point(6, 53);
            this.ekommandorad.Name = "ekommandorad";
            this.ekommandorad.Size = new System.Drawing.Size(93, 17);
            this.ekommandorad.TabIndex = 8;
            this.ekommandorad.Text = "Kommandorad";
            this.ekommandorad.UseVisualStyleBackColor = true;
            // 
            // btnText
            // 
            this.btnText.Location = new System.Drawing.Point(2, 9);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(122, 23);
            this.btnText.TabIndex = 0;
            this.btnText.Text = "Grundinst. / Text";
            this.btnText.UseVisualStyleBackColor = true;
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            // 
            // btnIHC
            // 
            this.btnIHC.Location = new System.Drawing.Point(0, 386);
            this.btnIHC.Name = "btnIHC";
            this.btnIHC.Size = new System.Drawing.Size(124, 23);
            this.btnIHC.TabIndex = 12;
            this.btnIHC.Text = "IHC";
            this.btnIHC.UseVisualStyleBackColor = true;
            this.btnIHC.Click += new System.EventHandler(this.btnIHC_Click);
            // 
            // btnKNX
            // 
            this.btnKNX.Location = new System.Drawing.Point(0, 357);
            this.btnKNX.Name = "btnKNX";
            this.btnKNX.Size = new System.Drawing.Size(124, 23);
            this.btnKNX.TabIndex = 11;
            this.btnKNX.Text = "KNX";
            this.btnKNX.UseVisualStyleBackColor = true;
            this.btnKNX.Click += new System.EventHandler(this.btnKNX_Click);
            // 
            // btnBrand
            // 
            this.btnBrand.Location = new System.Drawing.Point(0, 299);
            this.btnBrand.Name = "btnBrand";
            this.btnBrand.Size = new System.Drawing.Size(124, 23);
            this.btnBrand.TabIndex = 10;
            this.btnBrand.Text = "Brand";
            this.btnBrand.UseVisualStyleBackColor = true;
            this.btnBrand.Click += new System.EventHandler(this.btnBrand_Click);
            // 
            // btnSakerhet
            // 
            this.btnSakerhet.Location = new System.Drawing.Point(1, 270);
            this.btnSakerhet.Name = "btnSakerhet";
            this.btnSakerhet.Size = new System.Drawing.Size(124, 23);
            this.btnSakerhet.TabIndex = 9;
            this.btnSakerhet.Text = "Säkerhet";
            this.btnSakerhet.UseVisualStyleBackColor = true;
            this.btnSakerhet.Click += new System.EventHandler(this.btnSakerhet_Click);
            // 
            // btnStyrsystem
            // 
            this.btnStyrsystem.Location = new System.Drawing.Point(1, 241);
            this.btnStyrsystem.Name = "btnStyrsystem";
            this.btnStyrsystem.Size = new System.Drawing.Size(124, 23);
            this.btnStyrsystem.TabIndex = 8;
            this.btnStyrsystem.Text = "Data";
            this.btnStyrsystem.UseVisualStyleBackColor = true;
            this.btnStyrsystem.Click += new System.EventHandler(this.btnStyrsystem_Click);
            // 
            // btnVentilationSystem
            // 
            this.btnVentilationSystem.Location = new System.Drawing.Point(1, 212);
            this.btnVentilationSystem.Name = "btnVentilationSystem";
            this.btnVentilationSystem.Size = new System.Drawing.Size(124, 23);
            this.btnVentilationSystem.TabIndex = 7;
            this.btnVentilationSystem.Text = "Tele";
            this.btnVentilationSystem.UseVisualStyleBackColor = true;
            this.btnVentilationSystem.Click += new System.EventHandler(this.btnVentilationSystem_Click);
            // 
            // btnVärmesystem
            // 
            this.btnVärmesystem.Location = new System.Drawing.Point(1, 183);
            this.btnVärmesystem.Name = "btnVärmesystem";
            this.btnVärmesystem.Size = new System.Drawing.Size(124, 23);
            this.btnVärmesystem.TabIndex = 6;
            this.btnVärmesystem.Text = "Nödbelysning";
            this.btnVärmesystem.UseVisualStyleBackColor = true;
            this.btnVärmesystem.Click += new System.EventHandler(this.btnVärmesystem_Click);
            // 
            // btnKylsystem
            // 
            this.btnKylsystem.Location = new System.Drawing.Point(1, 154);
            this.btnKylsystem.Name = "btnKylsystem";
            this.btnKylsystem.Size = new System.Drawing.Size(124, 23);
            this.btnKylsystem.TabIndex = 5;
            this.btnKylsystem.Text = "Motordrift";
            this.btnKylsystem.UseVisualStyleBackColor = true;
            this.btnKylsystem.Click += new System.EventHandler(this.btnKylsystem_Click);
            // 
            // btnGastryckluftSystem
            // 
            this.btnGastryckluftSystem.Location = new System.Drawing.Point(1, 125);
            this.btnGastryckluftSystem.Name = "btnGastryckluftSystem";
            this.btnGastryckluftSystem.Size = new System.Drawing.Size(124, 23);
            this.btnGastryckluftSystem.TabIndex = 4;
            this.btnGastryckluftSystem.Text = "Elvärme";
            this.btnGastryckluftSystem.UseVisualStyleBackColor = true;
            this.btnGastryckluftSystem.Click += new System.EventHandler(this.btnGastryckluftSystem_Click);
            // 
            // btnSprinklerSystem
            // 
            this.btnSprinklerSystem.Location = new System.Drawing.Point(1, 96);
            this.btnSprinklerSystem.Name = "btnSprinklerSystem";
            this.btnSprinklerSystem.Size = new System.Drawing.Size(124, 23);
            this.btnSprinklerSystem.TabIndex = 3;
            this.btnSprinklerSystem.Text = "Belysning";
            this.btnSprinklerSystem.UseVisualStyleBackColor = true;
            this.btnSprinklerSystem.Click += new System.EventHandler(this.btnSprinklerSystem_Click);
            // 
            // btnAvlopp
            // 
            this.btnAvlopp.Location = new System.Drawing.Point(1, 38);
            this.btnAvlopp.Name = "btnAvlopp";
            this.btnAvlopp.Size = new System.Drawing.Size(124, 23);
            this.btnAvlopp.TabIndex = 1;
            this.btnAvlopp.Text = "Kanalisation";
            this.btnAvlopp.UseVisualStyleBackColor = true;
            this.btnAvlopp.Click += new System.EventHandler(this.btnAvlopp_Click);
            // 
            // btnTappvattensystem
            // 
            this.btnTappvattensystem.Location = new System.Drawing.Point(1, 67);
            this.btnTappvattensystem.Name = "btnTappvattensystem";
            this.btnTappvattensystem.Size = new System.Drawing.Size(124, 23);
            this.btnTappvattensystem.TabIndex = 2;
            this.btnTappvattensystem.Text = "Kraft";
            this.btnTappvattensystem.UseVisualStyleBackColor = true;
            this.btnTappvattensystem.Click += new System.EventHandler(this.btnTappvattensystem_Click);
            // 
            // klasstabControl
            // 
            this.klasstabControl.Controls.Add(this.tabPage14);
            this.klasstabControl.Controls.Add(this.tabPage15);
            this.klasstabControl.Controls.Add(this.tabPage16);
            this.klasstabControl.Controls.Add(this.tabPage17);
            this.klasstabControl.Controls.Add(this.tabPage18);
            this.klasstabControl.Controls.Add(this.tabPage19);
            this.klasstabControl.Controls.Add(this.tabPage20);
            this.klasstabControl.Controls.Add(this.tabPage21);
            this.klasstabControl.Controls.Add(this.tabPage22);
            this.klasstabControl.Controls.Add(this.tabPage23);
            this.klasstabControl.Controls.Add(this.tabPage24);
            this.klasstabControl.Location = new System.Drawing.Point(131, 12);
            this.klasstabControl.Name = "klasstabControl";
            this.klasstabControl.SelectedIndex = 0;
            this.klasstabControl.Size = new System.Drawing.Size(611, 513);
            this.klasstabControl.TabIndex = 13;
            this.klasstabControl.SelectedIndexChanged += new System.EventHandler(this.klasstabControl_SelectedIndexChanged);
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.kanalisation1);
            this.tabPage14.Controls.Add(this.sakerhet1);
            this.tabPage14.Controls.Add(this.lData1);
            this.tabPage14.Controls.Add(this.tele1);
            this.tabPage14.Controls.Add(this.nodbelysning1);
            this.tabPage14.Controls.Add(this.motordrift1);
            this.tabPage14.Controls.Add(this.elvarmee1);
            this.tabPage14.Controls.Add(this.brand1);
            this.tabPage14.Controls.Add(this.belysning1);
            this.tabPage14.Controls.Add(this.kraft1);
            this.tabPage14.Controls.Add(this.knx1);
            this.tabPage14.Controls.Add(this.ihc1);
            this.tabPage14.Controls.Add(this.elText1);
            this.tabPage14.Controls.Add(this.pus1);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(603, 487);
            this.tabPage14.TabIndex = 0;
            this.tabPage14.Text = "Lagernamn";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // kanalisation1
            // 
            this.kanalisation1.AutoSize = true;
            this.kanalisation1.Location = new System.Drawing.Point(9, 7);
            this.kanalisation1.Name = "kanalisation1";
            this.kanalisation1.Size = new System.Drawing.Size(592, 469);
            this.kanalisation1.TabIndex = 0;
            // 
            // sakerhet1
            // 
            this.sakerhet1.AutoSize = true;
            this.sakerhet1.Location = new System.Drawing.Point(9, 7);
            this.sakerhet1.Name = "sakerhet1";
            this.sakerhet1.Size = new System.Drawing.Size(601, 474);
            this.sakerhet1.TabIndex = 8;
            // 
            // lData1
            // 
            this.lData1.AutoSize = true;
            this.lData1.Location = new System.Drawing.Point(9, 7);
            this.lData1.Name = "lData1";
            this.lData1.Size = new System.Drawing.Size(596, 472);
            this.lData1.TabIndex = 7;
            this.lData1.Load += new System.EventHandler(this.lData1_Load);
            // 
            // tele1
            // 
            this.tele1.AutoSize = true;
            this.tele1.Location = new System.Drawing.Point(9, 7);
            this.tele1.Name = "tele1";
            this.tele1.Size = new System.Drawing.Size(598, 462);
            this.tele1.TabIndex = 6;
            // 
            // nodbelysning1
            // 
            this.nodbelysning1.AutoSize = true;
            this.nodbelysning1.Location = new System.Drawing.Point(9, 7);
            this.nodbelysning1.Name = "nodbelysning1";
            this.nodbelysning1.Size = new System.Drawing.Size(598, 462);
            this.nodbelysning1.TabIndex = 5;
            // 
            // motordrift1
            // 
            this.motordrift1.AutoSize = true;
            this.motordrift1.Location = new System.Drawing.Point(9, 7);
            this.motordrift1.Name = "motordrift1";
            this.motordrift1.Size = new System.Drawing.Size(598, 477);
            this.motordrift1.TabIndex = 4;
            // 
            // elvarmee1
            // 
            this.elvarmee1.AutoSize = true;
            this.elvarmee1.Location = new System.Drawing.Point(9, 7);
            this.elvarmee1.Name = "elvarmee1";
            this.elvarmee1.Size = new System.Drawing.Size(599, 477);
            this.elvarmee1.TabIndex = 2;
            // 
            // brand1
            // 
            this.brand1.AutoSize = true;
            this.brand1.Location = new System.Drawing.Point(9, 7);
            this.brand1.Name = "brand1";
            this.brand1.Size = new System.Drawing.Size(600, 476);
            this.brand1.TabIndex = 9;
            this.brand1.Load += new System.EventHandler(this.brand1_Load);
            // 
            // belysning1
            // 
            this.belysning1.AutoSize = true;
            this.belysning1.Location = new System.Drawing.Point(9, 7);
            this.belysning1.Name = "belysning1";
            this.belysning1.Size = new System.Drawing.Size(598, 469);
            this.belysning1.TabIndex = 3;
            // 
            // kraft1
            // 
            this.kraft1.AutoSize = true;
            this.kraft1.Location = new System.Drawing.Point(9, 7);
            this.kraft1.Name = "kraft1";
            this.kraft1.Size = new System.Drawing.Size(600, 470);
            this.kraft1.TabIndex = 1;
            // 
            // knx1
            // 
            this.knx1.AutoSize = true;
            this.knx1.Location = new System.Drawing.Point(9, 7);
            this.knx1.Name = "knx1";
            this.knx1.Size = new System.Drawing.Size(591, 479);
            this.knx1.TabIndex = 11;
            // 
            // ihc1
            // 
            this.ihc1.AutoSize = true;
            this.ihc1.Location = new System.Drawing.Point(9, 7);
            this.ihc1.Name = "ihc1";
            this.ihc1.Size = new System.Drawing.Size(591, 450);
            this.ihc1.TabIndex = 10;
            // 
            // elText1
            // 
            this.elText1.AutoSize = true;
            this.elText1.Location = new System.Drawing.Point(9, 7);
            this.elText1.Name = "elText1";
            this.elText1.Size = new System.Drawing.Size(618, 465);
            this.elText1.TabIndex = 0;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.systemSettings1);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(603, 487);
            this.tabPage15.TabIndex = 1;
            this.tabPage15.Text = "1";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // systemSettings1
            // 
            this.systemSettings1.AutoSize = true;
            this.systemSettings1.Location = new System.Drawing.Point(9, 7);
            this.systemSettings1.Name = "systemSettings1";
            this.systemSettings1.Size = new System.Drawing.Size(386, 375);
            this.systemSettings1.TabIndex = 0;
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.systemSettings2);
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(603, 487);
            this.tabPage16.TabIndex = 2;
            this.tabPage16.Text = "2";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // systemSettings2
            // 
            this.systemSettings2.AutoSize = true;
            this.systemSettings2.Location = new System.Drawing.Point(9, 7);
            this.systemSettings2.Name = "systemSettings2";
            this.systemSettings2.Size = new System.Drawing.Size(386, 375);
            this.systemSettings2.TabIndex = 1;
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.systemSettings3);
            this.tabPage17.Location = new System.Drawing.Point(4, 22);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Size = new System.Drawing.Size(603, 487);
            this.tabPage17.TabIndex = 3;
            this.tabPage17.Text = "3";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // systemSettings3
            // 
            this.systemSettings3.AutoSize = true;
            this.systemSettings3.Location = new System.Drawing.Point(9, 7);
            this.systemSettings3.Name = "systemSettings3";
            this.systemSettings3.Size = new System.Drawing.Size(386, 375);
            this.systemSettings3.TabIndex = 1;
            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.systemSettings4);
            this.tabPage18.Location = new System.Drawing.Point(4, 22);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Size = new System.Drawing.Size(603, 487);
            this.tabPage18.TabIndex = 4;
            this.tabPage18.Text = "4";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // systemSettings4
            // 
            this.systemSettings4.AutoSize = true;
            this.systemSettings4.Location = new System.Drawing.Point(9, 7);
            this.systemSettings4.Name = "systemSettings4";
            this.systemSettings4.Size = new System.Drawing.Size(386, 375);
            this.systemSettings4.TabIndex = 1;
            this.systemSettings4.Load += new System.EventHandler(this.systemSettings4_Load);
            // 
            // tabPage19
            // 
            this.tabPage19.Controls.Add(this.systemSettings5);
            this.tabPage19.Location = new System.Drawing.Point(4, 22);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Size = new System.Drawing.Size(603, 487);
            this.tabPage19.TabIndex = 5;
            this.tabPage19.Text = "5";
            this.tabPage19.UseVisualStyleBackColor = true;
            // 
            // systemSettings5
            // 
            this.systemSettings5.AutoSize = true;
            this.systemSettings5.Location = new System.Drawing.Point(9, 7);
            this.systemSettings5.Name = "systemSettings5";
            this.systemSettings5.Size = new System.Drawing.Size(386, 375);
            this.systemSettings5.TabIndex = 1;
            // 
            // tabPage20
            // 
            this.tabPage20.Controls.Add(this.systemSettings6);
            this.tabPage20.Location = new System.Drawing.Point(4, 22);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Size = new System.Drawing.Size(603, 487);
            this.tabPage20.TabIndex = 6;
            this.tabPage20.Text = "6";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // systemSettings6
            // 
            this.systemSettings6.AutoSize = true;
            this.systemSettings6.Location = new System.Drawing.Point(9, 7);
            this.systemSettings6.Name = "systemSettings6";
            this.systemSettings6.Size = new System.Drawing.Size(386, 375);
            this.systemSettings6.TabIndex = 1;
            // 
            // tabPage21
            // 
            this.tabPage21.Controls.Add(this.systemSettings7);
            this.tabPage21.Location = new System.Drawing.Point(4, 22);
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Size = new System.Drawing.Size(603, 487);
            this.tabPage21.TabIndex = 7;
            this.tabPage21.Text = "7";
            this.tabPage21.UseVisualStyleBackColor = true;
            // 
            // systemSettings7
            // 
            this.systemSettings7.AutoSize = true;
            this.systemSettings7.Location = new System.Drawing.Point(9, 7);
            this.systemSettings7.Name = "systemSettings7";
            this.systemSettings7.Size = new System.Drawing.Size(392, 375);
            this.systemSettings7.TabIndex = 1;
            // 
            // tabPage22
            // 
            this.tabPage22.Controls.Add(this.systemSettings8);
            this.tabPage22.Location = new System.Drawing.Point(4, 22);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Size = new System.Drawing.Size(603, 487);
            this.tabPage22.TabIndex = 8;
            this.tabPage22.Text = "8";
            this.tabPage22.UseVisualStyleBackColor = true;
            // 
            // systemSettings8
            // 
            this.systemSettings8.AutoSize = true;
            this.systemSettings8.Location = new System.Drawing.Point(9, 7);
            this.systemSettings8.Name = "systemSettings8";
            this.systemSettings8.Size = new System.Drawing.Size(395, 375);
            this.systemSettings8.TabIndex = 2;
            // 
            // tabPage23
            // 
            this.tabPage23.Controls.Add(this.systemSettings9);
            this.tabPage23.Location = new System.Drawing.Point(4, 22);
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Size = new System.Drawing.Size(603, 487);
            this.tabPage23.TabIndex = 9;
            this.tabPage23.Text = "9";
            this.tabPage23.UseVisualStyleBackColor = true;
            // 
            // systemSettings9
            // 
            this.systemSettings9.AutoSize = true;
            this.systemSettings9.Location = new System.Drawing.Point(9, 7);
            this.systemSettings9.Name = "systemSettings9";
            this.systemSettings9.Size = new System.Drawing.Size(392, 375);
            this.systemSettings9.TabIndex = 3;
            // 
            // tabPage24
            // 
            this.tabPage24.Controls.Add(this.systemSettings10);
            this.tabPage24.Location = new System.Drawing.Point(4, 22);
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Size = new System.Drawing.Size(603, 487);
            this.tabPage24.TabIndex = 10;
            this.tabPage24.Text = "10";
            this.tabPage24.UseVisualStyleBackColor = true;
            // 
            // systemSettings10
            // 
            this.systemSettings10.AutoSize = true;
            this.systemSettings10.Location = new System.Drawing.Point(9, 7);
            this.systemSettings10.Name = "systemSettings10";
            this.systemSettings10.Size = new System.Drawing.Size(401, 375);
            this.systemSettings10.TabIndex = 4;
            // 
            // tabvvsdirekt
            // 
            this.tabvvsdirekt.Controls.Add(this.tabPage5);
            this.tabvvsdirekt.Controls.Add(this.tabPage4);
            this.tabvvsdirekt.Location = new System.Drawing.Point(13, 11);
            this.tabvvsdirekt.Name = "tabvvsdirekt";
            this.tabvvsdirekt.SelectedIndex = 0;
            this.tabvvsdirekt.Size = new System.Drawing.Size(764, 563);
            this.tabvvsdirekt.TabIndex = 0;
            this.tabvvsdirekt.SelectedIndexChanged += new System.EventHandler(this.tabvvsdirekt_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSettingsToolStripMenuItem,
            this.deleteSettingsToolStripMenuItem,
            this.setAsCurrentToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // addSettingsToolStripMenuItem
            // 
            this.addSettingsToolStripMenuItem.Name = "addSettingsToolStripMenuItem";
            this.addSettingsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addSettingsToolStripMenuItem.Text = "Add Settings";
            this.addSettingsToolStripMenuItem.Click += new System.EventHandler(this.addSettingsToolStripMenuItem_Click);
            // 
            // deleteSettingsToolStripMenuItem
            // 
            this.deleteSettingsToolStripMenuItem.Name = "deleteSettingsToolStripMenuItem";
            this.deleteSettingsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteSettingsToolStripMenuItem.Text = "Delete Settings";
            this.deleteSettingsToolStripMenuItem.Click += new System.EventHandler(this.deleteSettingsToolStripMenuItem_Click);
            // 
            // setAsCurrentToolStripMenuItem
            // 
            this.setAsCurrentToolStripMenuItem.Name = "setAsCurrentToolStripMenuItem";
            this.setAsCurrentToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.setAsCurrentToolStripMenuItem.Text = "Set as Current";
            this.setAsCurrentToolStripMenuItem.Click += new System.EventHandler(this.setAsCurrentToolStripMenuItem_Click);
            // 
            // pus1
            // 
            this.pus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pus1.Location = new System.Drawing.Point(3, 3);
            this.pus1.Name = "pus1";
            this.pus1.Size = new System.Drawing.Size(597, 481);
            this.pus1.TabIndex = 12;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(784, 622);
            this.Controls.Add(this.btnCallToolBar);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnhelp);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.tabvvsdirekt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdeRo EL - Standard";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.attributes.ResumeLayout(false);
            this.attributes.PerformLayout();
            this.klasstabControl.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.tabPage17.ResumeLayout(false);
            this.tabPage17.PerformLayout();
            this.tabPage18.ResumeLayout(false);
            this.tabPage18.PerformLayout();
            this.tabPage19.ResumeLayout(false);
            this.tabPage19.PerformLayout();
            this.tabPage20.ResumeLayout(false);
            this.tabPage20.PerformLayout();
            this.tabPage21.ResumeLayout(false);
            this.tabPage21.PerformLayout();
            this.tabPage22.ResumeLayout(false);
            this.tabPage22.PerformLayout();
            this.tabPage23.ResumeLayout(false);
            this.tabPage23.PerformLayout();
            this.tabPage24.ResumeLayout(false);
            this.tabPage24.PerformLayout();
            this.tabvvsdirekt.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// Set around direct calls to klasstabControl_SelectedIndexChanged so that the handler
        /// skips saving the tab being left. Only user tab switches save through that path.
        /// </summary>
        private bool manual = false;

        #endregion Fields
    }
}
