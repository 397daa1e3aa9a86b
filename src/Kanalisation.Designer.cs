namespace ELdirektUI
{
    partial class Kanalisation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.E_61000VHOLE = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SysCol610 = new System.Windows.Forms.Integration.ElementHost();
            this.SysCol610WPFChild = new MyNamespace.MyWPFUserControl();
            this.LayCol610 = new System.Windows.Forms.Integration.ElementHost();
            this.LayCol610WPFChild = new MyNamespace.MyWPFUserControl();
            this.SysLTKB610 = new System.Windows.Forms.ComboBox();
            this.lbllinetyp16 = new System.Windows.Forms.Label();
            this.SysLTW610 = new System.Windows.Forms.ComboBox();
            this.SysLTR610 = new System.Windows.Forms.ComboBox();
            this.SysLT610 = new System.Windows.Forms.ComboBox();
            this.LayLT610 = new System.Windows.Forms.ComboBox();
            this.lbllinewidth15 = new System.Windows.Forms.Label();
            this.lbllinetyp15 = new System.Windows.Forms.Label();
            this.lbllagelinetyp15 = new System.Windows.Forms.Label();
            this.lbllinecolor15 = new System.Windows.Forms.Label();
            this.lblstock15 = new System.Windows.Forms.Label();
            this.lblname15 = new System.Windows.Forms.Label();
            this.E_61000V = new System.Windows.Forms.TextBox();
            this.E_610411 = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.groupBox18.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.E_61000VHOLE);
            this.groupBox18.Controls.Add(this.label1);
            this.groupBox18.Controls.Add(this.groupBox1);
            this.groupBox18.Controls.Add(this.E_61000V);
            this.groupBox18.Controls.Add(this.E_610411);
            this.groupBox18.Controls.Add(this.label105);
            this.groupBox18.Controls.Add(this.label106);
            this.groupBox18.Location = new System.Drawing.Point(3, 3);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(538, 372);
            this.groupBox18.TabIndex = 2;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Kanalisation";
            // 
            // E_61000VHOLE
            // 
            this.E_61000VHOLE.Location = new System.Drawing.Point(275, 83);
            this.E_61000VHOLE.Name = "E_61000VHOLE";
            this.E_61000VHOLE.Size = new System.Drawing.Size(124, 20);
            this.E_61000VHOLE.TabIndex = 4;
            this.E_61000VHOLE.Tag = "layer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Håltagning:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SysCol610);
            this.groupBox1.Controls.Add(this.LayCol610);
            this.groupBox1.Controls.Add(this.SysLTKB610);
            this.groupBox1.Controls.Add(this.lbllinetyp16);
            this.groupBox1.Controls.Add(this.SysLTW610);
            this.groupBox1.Controls.Add(this.SysLTR610);
            this.groupBox1.Controls.Add(this.SysLT610);
            this.groupBox1.Controls.Add(this.LayLT610);
            this.groupBox1.Controls.Add(this.lbllinewidth15);
            this.groupBox1.Controls.Add(this.lbllinetyp15);
            this.groupBox1.Controls.Add(this.lbllagelinetyp15);
            this.groupBox1.Controls.Add(this.lbllinecolor15);
            this.groupBox1.Controls.Add(this.lblstock15);
            this.groupBox1.Controls.Add(this.lblname15);
            this.groupBox1.Location = new System.Drawing.Point(11, 113);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(521, 242);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kanalisation Systeminställningar";
            // 
            // SysCol610
            // 
            this.SysCol610.Location = new System.Drawing.Point(265, 59);
            this.SysCol610.Name = "SysCol610";
            this.SysCol610.Size = new System.Drawing.Size(124, 37);
            this.SysCol610.TabIndex = 21;
            this.SysCol610.Text = "elementHost1";
            this.SysCol610.Child = this.SysCol610WPFChild;
            // 
            // LayCol610
            // 
            this.LayCol610.Location = new System.Drawing.Point(265, 19);
            this.LayCol610.Name = "LayCol610";
            this.LayCol610.Size = new System.Drawing.Size(124, 37);
            this.LayCol610.TabIndex = 21;
            this.LayCol610.Text = "elementHost1";
            this.LayCol610.Child = this.LayCol610WPFChild;
            // 
            // SysLTKB610
            // 
            this.SysLTKB610.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysLTKB610.AutoCompleteCustomSource.AddRange(new string[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "ACAD_ISO02W100",
            "ACAD_ISO03W100",
            "ACAD_ISO04W100",
            "ACAD_ISO05W100",
            "ACAD_ISO06W100",
            "ACAD_ISO07W100",
            "ACAD_ISO08W100",
            "ACAD_ISO09W100",
            "ACAD_ISO10W100",
            "ACAD_ISO11W100",
            "ACAD_ISO12W100",
            "ACAD_ISO13W100",
            "ACAD_ISO14W100",
            "ACAD_ISO15W100",
            "BATTING",
            "BORDER",
            "BORDER2",
            "BORDERX2",
            "CENTER",
            "CENTER2",
            "CENTERX2",
            "DASHDOT",
            "DASHDOT2",
            "DASHDOTX2",
            "DASHED",
            "DASHED2",
            "DASHEDX2",
            "DIVIDE",
            "DIVIDE2",
            "DIVIDEX2",
            "DOT",
            "DOT2",
            "DOTX2",
            "FENCELINE1",
            "FENCELINE2",
            "GAS_LINE",
            "HIDDEN",
            "HIDDEN2",
            "HIDDENX2",
            "HOT_WATER_SUPPLY",
            "JIS_02_0.7",
            "JIS_02_1.0",
            "JIS_02_1.2",
            "JIS_02_2.0",
            "JIS_02_4.0",
            "JIS_08_11",
            "JIS_08_15",
            "JIS_08_25",
            "JIS_08_37",
            "JIS_08_50",
            "JIS_09_08",
            "JIS_09_15",
            "JIS_09_29",
            "JIS_09_50",
            "PHANTOM",
            "PHANTOM2",
            "PHANTOMX2",
            "TRACKS",
            "ZIGZAG",
            "Dashed_4",
            "Dashed_KB"});
            this.SysLTKB610.FormattingEnabled = true;
            this.SysLTKB610.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.SysLTKB610.Location = new System.Drawing.Point(267, 181);
            this.SysLTKB610.Name = "SysLTKB610";
            this.SysLTKB610.Size = new System.Drawing.Size(121, 21);
            this.SysLTKB610.TabIndex = 7;
            this.SysLTKB610.Tag = "linetype";
            // 
            // lbllinetyp16
            // 
            this.lbllinetyp16.AutoSize = true;
            this.lbllinetyp16.Location = new System.Drawing.Point(14, 185);
            this.lbllinetyp16.Name = "lbllinetyp16";
            this.lbllinetyp16.Size = new System.Drawing.Size(125, 13);
            this.lbllinetyp16.TabIndex = 20;
            this.lbllinetyp16.Text = "Kanalisation - KB linjetyp:";
            // 
            // SysLTW610
            // 
            this.SysLTW610.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysLTW610.FormattingEnabled = true;
            this.SysLTW610.Items.AddRange(new object[] {
            "0.00",
            "0.05",
            "0.15",
            "0.20",
            "0.25",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70"});
            this.SysLTW610.Location = new System.Drawing.Point(267, 208);
            this.SysLTW610.Name = "SysLTW610";
            this.SysLTW610.Size = new System.Drawing.Size(121, 21);
            this.SysLTW610.TabIndex = 8;
            this.SysLTW610.Tag = "number";
            // 
            // SysLTR610
            // 
            this.SysLTR610.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysLTR610.AutoCompleteCustomSource.AddRange(new string[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "ACAD_ISO02W100",
            "ACAD_ISO03W100",
            "ACAD_ISO04W100",
            "ACAD_ISO05W100",
            "ACAD_ISO06W100",
            "ACAD_ISO07W100",
            "ACAD_ISO08W100",
            "ACAD_ISO09W100",
            "ACAD_ISO10W100",
            "ACAD_ISO11W100",
            "ACAD_ISO12W100",
            "ACAD_ISO13W100",
            "ACAD_ISO14W100",
            "ACAD_ISO15W100",
            "BATTING",
            "BORDER",
            "BORDER2",
            "BORDERX2",
            "CENTER",
            "CENTER2",
            "CENTERX2",
            "DASHDOT",
            "DASHDOT2",
            "DASHDOTX2",
            "DASHED",
            "DASHED2",
            "DASHEDX2",
            "DIVIDE",
            "DIVIDE2",
            "DIVIDEX2",
            "DOT",
            "DOT2",
            "DOTX2",
            "FENCELINE1",
            "FENCELINE2",
            "GAS_LINE",
            "HIDDEN",
            "HIDDEN2",
            "HIDDENX2",
            "HOT_WATER_SUPPLY",
            "JIS_02_0.7",
            "JIS_02_1.0",
            "JIS_02_1.2",
            "JIS_02_2.0",
            "JIS_02_4.0",
            "JIS_08_11",
            "JIS_08_15",
            "JIS_08_25",
            "JIS_08_37",
            "JIS_08_50",
            "JIS_09_08",
            "JIS_09_15",
            "JIS_09_29",
            "JIS_09_50",
            "PHANTOM",
            "PHANTOM2",
            "PHANTOMX2",
            "TRACKS",
            "ZIGZAG",
            "Dashed_4",
            "Dashed_KB"});
            this.SysLTR610.FormattingEnabled = true;
            this.SysLTR610.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.SysLTR610.Location = new System.Drawing.Point(267, 154);
            this.SysLTR610.Name = "SysLTR610";
            this.SysLTR610.Size = new System.Drawing.Size(121, 21);
            this.SysLTR610.TabIndex = 6;
            this.SysLTR610.Tag = "linetype";
            // 
            // SysLT610
            // 
            this.SysLT610.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysLT610.AutoCompleteCustomSource.AddRange(new string[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "ACAD_ISO02W100",
            "ACAD_ISO03W100",
            "ACAD_ISO04W100",
            "ACAD_ISO05W100",
            "ACAD_ISO06W100",
            "ACAD_ISO07W100",
            "ACAD_ISO08W100",
            "ACAD_ISO09W100",
            "ACAD_ISO10W100",
            "ACAD_ISO11W100",
            "ACAD_ISO12W100",
            "ACAD_ISO13W100",
            "ACAD_ISO14W100",
            "ACAD_ISO15W100",
            "BATTING",
            "BORDER",
            "BORDER2",
            "BORDERX2",
            "CENTER",
            "CENTER2",
            "CENTERX2",
            "DASHDOT",
            "DASHDOT2",
            "DASHDOTX2",
            "DASHED",
            "DASHED2",
            "DASHEDX2",
            "DIVIDE",
            "DIVIDE2",
            "DIVIDEX2",
            "DOT",
            "DOT2",
            "DOTX2",
            "FENCELINE1",
            "FENCELINE2",
            "GAS_LINE",
            "HIDDEN",
            "HIDDEN2",
            "HIDDENX2",
            "HOT_WATER_SUPPLY",
            "JIS_02_0.7",
            "JIS_02_1.0",
            "JIS_02_1.2",
            "JIS_02_2.0",
            "JIS_02_4.0",
            "JIS_08_11",
            "JIS_08_15",
            "JIS_08_25",
            "JIS_08_37",
            "JIS_08_50",
            "JIS_09_08",
            "JIS_09_15",
            "JIS_09_29",
            "JIS_09_50",
            "PHANTOM",
            "PHANTOM2",
            "PHANTOMX2",
            "TRACKS",
            "ZIGZAG",
            "Dashed_4",
            "Dashed_KB"});
            this.SysLT610.FormattingEnabled = true;
            this.SysLT610.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.SysLT610.Location = new System.Drawing.Point(267, 127);
            this.SysLT610.Name = "SysLT610";
            this.SysLT610.Size = new System.Drawing.Size(121, 21);
            this.SysLT610.TabIndex = 5;
            this.SysLT610.Tag = "linetype";
            // 
            // LayLT610
            // 
            this.LayLT610.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LayLT610.AutoCompleteCustomSource.AddRange(new string[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "ACAD_ISO02W100",
            "ACAD_ISO03W100",
            "ACAD_ISO04W100",
            "ACAD_ISO05W100",
            "ACAD_ISO06W100",
            "ACAD_ISO07W100",
            "ACAD_ISO08W100",
            "ACAD_ISO09W100",
            "ACAD_ISO10W100",
            "ACAD_ISO11W100",
            "ACAD_ISO12W100",
            "ACAD_ISO13W100",
            "ACAD_ISO14W100",
            "ACAD_ISO15W100",
            "BATTING",
            "BORDER",
            "BORDER2",
            "BORDERX2",
            "CENTER",
            "CENTER2",
            "CENTERX2",
            "DASHDOT",
            "DASHDOT2",
            "DASHDOTX2",
            "DASHED",
            "DASHED2",
            "DASHEDX2",
            "DIVIDE",
            "DIVIDE2",
            "DIVIDEX2",
            "DOT",
            "DOT2",
            "DOTX2",
            "FENCELINE1",
            "FENCELINE2",
            "GAS_LINE",
            "HIDDEN",
            "HIDDEN2",
            "HIDDENX2",
            "HOT_WATER_SUPPLY",
            "JIS_02_0.7",
            "JIS_02_1.0",
            "JIS_02_1.2",
            "JIS_02_2.0",
            "JIS_02_4.0",
            "JIS_08_11",
            "JIS_08_15",
            "JIS_08_25",
            "JIS_08_37",
            "JIS_08_50",
            "JIS_09_08",
            "JIS_09_15",
            "JIS_09_29",
            "JIS_09_50",
            "PHANTOM",
            "PHANTOM2",
            "PHANTOMX2",
            "TRACKS",
            "ZIGZAG",
            "Dashed_4",
            "Dashed_KB"});
            this.LayLT610.FormattingEnabled = true;
            this.LayLT610.Items.AddRange(new object[] {
            "Continuous",
            "Dashed_4",
            "Dashed_KB"});
            this.LayLT610.Location = new System.Drawing.Point(267, 100);
            this.LayLT610.Name = "LayLT610";
            this.LayLT610.Size = new System.Drawing.Size(121, 21);
            this.LayLT610.TabIndex = 4;
            this.LayLT610.Tag = "linetype";
            // 
            // lbllinewidth15
            // 
            this.lbllinewidth15.AutoSize = true;
            this.lbllinewidth15.Location = new System.Drawing.Point(15, 212);
            this.lbllinewidth15.Name = "lbllinewidth15";
            this.lbllinewidth15.Size = new System.Drawing.Size(139, 13);
            this.lbllinewidth15.TabIndex = 10;
            this.lbllinewidth15.Text = "Kanalisation - Linjens bredd:";
            // 
            // lbllinetyp15
            // 
            this.lbllinetyp15.AutoSize = true;
            this.lbllinetyp15.Location = new System.Drawing.Point(15, 158);
            this.lbllinetyp15.Name = "lbllinetyp15";
            this.lbllinetyp15.Size = new System.Drawing.Size(157, 13);
            this.lbllinetyp15.TabIndex = 9;
            this.lbllinetyp15.Text = "Kanalisation - Rörlinjens linjetyp:";
            // 
            // lbllagelinetyp15
            // 
            this.lbllagelinetyp15.AutoSize = true;
            this.lbllagelinetyp15.Location = new System.Drawing.Point(15, 131);
            this.lbllagelinetyp15.Name = "lbllagelinetyp15";
            this.lbllagelinetyp15.Size = new System.Drawing.Size(173, 13);
            this.lbllagelinetyp15.TabIndex = 8;
            this.lbllagelinetyp15.Text = "Kanalisation - Kanalisations linjetyp:";
            // 
            // lbllinecolor15
            // 
            this.lbllinecolor15.AutoSize = true;
            this.lbllinecolor15.Location = new System.Drawing.Point(15, 104);
            this.lbllinecolor15.Name = "lbllinecolor15";
            this.lbllinecolor15.Size = new System.Drawing.Size(152, 13);
            this.lbllinecolor15.TabIndex = 13;
            this.lbllinecolor15.Text = "Kanalisation - Lagerets linjetyp:";
            // 
            // lblstock15
            // 
            this.lblstock15.AutoSize = true;
            this.lblstock15.Location = new System.Drawing.Point(15, 71);
            this.lblstock15.Name = "lblstock15";
            this.lblstock15.Size = new System.Drawing.Size(159, 13);
            this.lblstock15.TabIndex = 12;
            this.lblstock15.Text = "Kanalisation - Kanalisations färg:";
            // 
            // lblname15
            // 
            this.lblname15.AutoSize = true;
            this.lblname15.Location = new System.Drawing.Point(15, 31);
            this.lblname15.Name = "lblname15";
            this.lblname15.Size = new System.Drawing.Size(121, 13);
            this.lblname15.TabIndex = 11;
            this.lblname15.Text = "Kanalisation - Lagerfärg:";
            // 
            // E_61000V
            // 
            this.E_61000V.Location = new System.Drawing.Point(276, 51);
            this.E_61000V.Name = "E_61000V";
            this.E_61000V.Size = new System.Drawing.Size(124, 20);
            this.E_61000V.TabIndex = 1;
            this.E_61000V.Tag = "layer";
            // 
            // E_610411
            // 
            this.E_610411.Location = new System.Drawing.Point(276, 19);
            this.E_610411.Name = "E_610411";
            this.E_610411.Size = new System.Drawing.Size(124, 20);
            this.E_610411.TabIndex = 0;
            this.E_610411.Tag = "layer";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(6, 55);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(205, 13);
            this.label105.TabIndex = 0;
            this.label105.Text = "Text El och tele kanalisation - Lagernamn:";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(6, 23);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(208, 13);
            this.label106.TabIndex = 0;
            this.label106.Text = "Kabelstegar och kabelrännor - Lagernamn:";
            // 
            // Kanalisation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBox18);
            this.Name = "Kanalisation";
            this.Size = new System.Drawing.Size(550, 383);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.TextBox E_61000V;
        private System.Windows.Forms.TextBox E_610411;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        public System.Windows.Forms.ComboBox SysLTKB610;
        public System.Windows.Forms.Label lbllinetyp16;
        public System.Windows.Forms.ComboBox SysLTW610;
        public System.Windows.Forms.ComboBox SysLTR610;
        public System.Windows.Forms.ComboBox SysLT610;
        public System.Windows.Forms.ComboBox LayLT610;
        public System.Windows.Forms.Label lbllinewidth15;
        public System.Windows.Forms.Label lbllinetyp15;
        public System.Windows.Forms.Label lbllagelinetyp15;
        public System.Windows.Forms.Label lbllinecolor15;
        public System.Windows.Forms.Label lblstock15;
        public System.Windows.Forms.Label lblname15;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Integration.ElementHost LayCol610;
        public MyNamespace.MyWPFUserControl LayCol610WPFChild;
        public System.Windows.Forms.Integration.ElementHost SysCol610;
        public MyNamespace.MyWPFUserControl SysCol610WPFChild;
        private System.Windows.Forms.TextBox E_61000VHOLE;
        private System.Windows.Forms.Label label1;
    }
}
