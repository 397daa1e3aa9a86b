namespace ELdirektUI
{
    partial class ELText
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupscf = new System.Windows.Forms.GroupBox();
            this.lblSFQuestion = new System.Windows.Forms.Label();
            this.lblLTSQuestion = new System.Windows.Forms.Label();
            this.ESCALEFACTOROLD = new System.Windows.Forms.ComboBox();
            this.ELTSCALEFACTOROLD = new System.Windows.Forms.ComboBox();
            this.EKOPPLA = new System.Windows.Forms.CheckBox();
            this.ELTSCALEFACTOR = new System.Windows.Forms.TextBox();
            this.ESCALEFACTOR = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.grouptext = new System.Windows.Forms.GroupBox();
            this.ECOLTXTL = new System.Windows.Forms.Integration.ElementHost();
            this.ECOLTXTLWPFChild = new MyNamespace.MyWPFUserControl();
            this.ECOLTXT = new System.Windows.Forms.Integration.ElementHost();
            this.ECOLTXTWPFChild = new MyNamespace.MyWPFUserControl();
            this.label9 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.ETEXTSTYLE = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ETEXTHOJD = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupnummer = new System.Windows.Forms.GroupBox();
            this.ELENDNINGNUMMER = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ritningmedPLine = new System.Windows.Forms.RadioButton();
            this.ritningmedLine = new System.Windows.Forms.RadioButton();
            this.customText1 = new ELdirektUI.CustomText();
            this.groupscf.SuspendLayout();
            this.grouptext.SuspendLayout();
            this.groupnummer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupscf
            // 
            this.groupscf.Controls.Add(this.lblSFQuestion);
            this.groupscf.Controls.Add(this.lblLTSQuestion);
            this.groupscf.Controls.Add(this.ESCALEFACTOROLD);
            this.groupscf.Controls.Add(this.ELTSCALEFACTOROLD);
            this.groupscf.Controls.Add(this.EKOPPLA);
            this.groupscf.Controls.Add(this.ELTSCALEFACTOR);
            this.groupscf.Controls.Add(this.ESCALEFACTOR);
            this.groupscf.Controls.Add(this.label20);
            this.groupscf.Controls.Add(this.label19);
            this.groupscf.Location = new System.Drawing.Point(3, 226);
            this.groupscf.Name = "groupscf";
            this.groupscf.Size = new System.Drawing.Size(343, 127);
            this.groupscf.TabIndex = 5;
            this.groupscf.TabStop = false;
            // 
            // lblSFQuestion
            // 
            this.lblSFQuestion.AutoSize = true;
            this.lblSFQuestion.Location = new System.Drawing.Point(305, 53);
            this.lblSFQuestion.Name = "lblSFQuestion";
            this.lblSFQuestion.Size = new System.Drawing.Size(35, 13);
            this.lblSFQuestion.TabIndex = 9;
            this.lblSFQuestion.Text = "label1";
            this.lblSFQuestion.Visible = false;
            // 
            // lblLTSQuestion
            // 
            this.lblLTSQuestion.AutoSize = true;
            this.lblLTSQuestion.Location = new System.Drawing.Point(305, 22);
            this.lblLTSQuestion.Name = "lblLTSQuestion";
            this.lblLTSQuestion.Size = new System.Drawing.Size(35, 13);
            this.lblLTSQuestion.TabIndex = 9;
            this.lblLTSQuestion.Text = "label1";
            this.lblLTSQuestion.Visible = false;
            // 
            // ESCALEFACTOROLD
            // 
            this.ESCALEFACTOROLD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ESCALEFACTOROLD.FormattingEnabled = true;
            this.ESCALEFACTOROLD.Items.AddRange(new object[] {
            "0.25",
            "0.5",
            "0.75",
            "1",
            "1.25",
            "1.5",
            "2",
            "2.5",
            "3",
            "3.5",
            "4",
            "4.5",
            "5",
            "?"});
            this.ESCALEFACTOROLD.Location = new System.Drawing.Point(176, 49);
            this.ESCALEFACTOROLD.Name = "ESCALEFACTOROLD";
            this.ESCALEFACTOROLD.Size = new System.Drawing.Size(125, 21);
            this.ESCALEFACTOROLD.TabIndex = 8;
            this.ESCALEFACTOROLD.SelectedIndexChanged += new System.EventHandler(this.ESCALEFACTOR_SelectedIndexChanged);
            // 
            // ELTSCALEFACTOROLD
            // 
            this.ELTSCALEFACTOROLD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ELTSCALEFACTOROLD.FormattingEnabled = true;
            this.ELTSCALEFACTOROLD.Items.AddRange(new object[] {
            "1",
            "2",
            "5",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "75",
            "80",
            "90",
            "100",
            "150",
            "200",
            "250",
            "300",
            "400",
            "500",
            "?"});
            this.ELTSCALEFACTOROLD.Location = new System.Drawing.Point(176, 18);
            this.ELTSCALEFACTOROLD.Name = "ELTSCALEFACTOROLD";
            this.ELTSCALEFACTOROLD.Size = new System.Drawing.Size(125, 21);
            this.ELTSCALEFACTOROLD.TabIndex = 8;
            this.ELTSCALEFACTOROLD.SelectedIndexChanged += new System.EventHandler(this.ELTSCALEFACTOR_SelectedIndexChanged);
            // 
            // EKOPPLA
            // 
            this.EKOPPLA.AutoSize = true;
            this.EKOPPLA.Location = new System.Drawing.Point(6, 91);
            this.EKOPPLA.Name = "EKOPPLA";
            this.EKOPPLA.Size = new System.Drawing.Size(173, 17);
            this.EKOPPLA.TabIndex = 7;
            this.EKOPPLA.Text = "Samma Systemfärg/Symbolfärg";
            this.EKOPPLA.UseVisualStyleBackColor = true;
            this.EKOPPLA.CheckedChanged += new System.EventHandler(this.EKOPPLA_CheckedChanged);
            // 
            // ELTSCALEFACTOR
            // 
            this.ELTSCALEFACTOR.Location = new System.Drawing.Point(214, 19);
            this.ELTSCALEFACTOR.Name = "ELTSCALEFACTOR";
            this.ELTSCALEFACTOR.Size = new System.Drawing.Size(29, 20);
            this.ELTSCALEFACTOR.TabIndex = 5;
            this.ELTSCALEFACTOR.Tag = "number";
            this.ELTSCALEFACTOR.TextChanged += new System.EventHandler(this.ELTSCALEFACTOROLD_TextChanged);
            // 
            // ESCALEFACTOR
            // 
            this.ESCALEFACTOR.Location = new System.Drawing.Point(214, 49);
            this.ESCALEFACTOR.Name = "ESCALEFACTOR";
            this.ESCALEFACTOR.Size = new System.Drawing.Size(29, 20);
            this.ESCALEFACTOR.TabIndex = 6;
            this.ESCALEFACTOR.Tag = "number";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "Linjetypskalan";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 56);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "Överordnad skalfaktor";
            // 
            // grouptext
            // 
            this.grouptext.Controls.Add(this.ECOLTXTL);
            this.grouptext.Controls.Add(this.ECOLTXT);
            this.grouptext.Controls.Add(this.label9);
            this.grouptext.Controls.Add(this.label26);
            this.grouptext.Controls.Add(this.ETEXTSTYLE);
            this.grouptext.Controls.Add(this.label18);
            this.grouptext.Controls.Add(this.ETEXTHOJD);
            this.grouptext.Controls.Add(this.label17);
            this.grouptext.Location = new System.Drawing.Point(3, 3);
            this.grouptext.Name = "grouptext";
            this.grouptext.Size = new System.Drawing.Size(343, 151);
            this.grouptext.TabIndex = 0;
            this.grouptext.TabStop = false;
            this.grouptext.Enter += new System.EventHandler(this.grouptext_Enter);
            // 
            // ECOLTXTL
            // 
            this.ECOLTXTL.Location = new System.Drawing.Point(175, 106);
            this.ECOLTXTL.Name = "ECOLTXTL";
            this.ECOLTXTL.Size = new System.Drawing.Size(128, 37);
            this.ECOLTXTL.TabIndex = 8;
            this.ECOLTXTL.Text = "elementHost1";
            this.ECOLTXTL.Child = this.ECOLTXTLWPFChild;
            // 
            // ECOLTXT
            // 
            this.ECOLTXT.Location = new System.Drawing.Point(175, 66);
            this.ECOLTXT.Name = "ECOLTXT";
            this.ECOLTXT.Size = new System.Drawing.Size(128, 37);
            this.ECOLTXT.TabIndex = 7;
            this.ECOLTXT.Text = "elementHost1";
            this.ECOLTXT.ChildChanged += new System.EventHandler<System.Windows.Forms.Integration.ChildChangedEventArgs>(this.elementHost1_ChildChanged);
            this.ECOLTXT.Child = this.ECOLTXTWPFChild;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Textfärg";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 118);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 13);
            this.label26.TabIndex = 4;
            this.label26.Text = "Färg för hänvisningslinje";
            // 
            // ETEXTSTYLE
            // 
            this.ETEXTSTYLE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ETEXTSTYLE.FormattingEnabled = true;
            this.ETEXTSTYLE.Location = new System.Drawing.Point(176, 43);
            this.ETEXTSTYLE.Name = "ETEXTSTYLE";
            this.ETEXTSTYLE.Size = new System.Drawing.Size(125, 21);
            this.ETEXTSTYLE.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 47);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Textstil";
            // 
            // ETEXTHOJD
            // 
            this.ETEXTHOJD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ETEXTHOJD.FormattingEnabled = true;
            this.ETEXTHOJD.Items.AddRange(new object[] {
            "Texthöjd 1,8 mm",
            "Texthöjd 2,5 mm",
            "Texthöjd 3,0 mm",
            "Texthöjd 3,5 mm",
            "Texthöjd 5,0 mm",
            "Texthöjd 7,0 mm",
            "Texthöjd 10,0 mm"});
            this.ETEXTHOJD.Location = new System.Drawing.Point(176, 19);
            this.ETEXTHOJD.Name = "ETEXTHOJD";
            this.ETEXTHOJD.Size = new System.Drawing.Size(125, 21);
            this.ETEXTHOJD.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Ange texthöjd";
            // 
            // groupnummer
            // 
            this.groupnummer.Controls.Add(this.ELENDNINGNUMMER);
            this.groupnummer.Controls.Add(this.label2);
            this.groupnummer.Location = new System.Drawing.Point(3, 167);
            this.groupnummer.Name = "groupnummer";
            this.groupnummer.Size = new System.Drawing.Size(343, 55);
            this.groupnummer.TabIndex = 4;
            this.groupnummer.TabStop = false;
            // 
            // ELENDNINGNUMMER
            // 
            this.ELENDNINGNUMMER.Location = new System.Drawing.Point(175, 19);
            this.ELENDNINGNUMMER.Name = "ELENDNINGNUMMER";
            this.ELENDNINGNUMMER.Size = new System.Drawing.Size(125, 20);
            this.ELENDNINGNUMMER.TabIndex = 4;
            this.ELENDNINGNUMMER.Tag = "number";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Brytlängd lednings nummer";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ritningmedPLine);
            this.groupBox2.Controls.Add(this.ritningmedLine);
            this.groupBox2.Location = new System.Drawing.Point(3, 362);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(343, 65);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ledning ritas med";
            // 
            // ritningmedPLine
            // 
            this.ritningmedPLine.AutoSize = true;
            this.ritningmedPLine.Location = new System.Drawing.Point(5, 42);
            this.ritningmedPLine.Name = "ritningmedPLine";
            this.ritningmedPLine.Size = new System.Drawing.Size(106, 17);
            this.ritningmedPLine.TabIndex = 11;
            this.ritningmedPLine.TabStop = true;
            this.ritningmedPLine.Text = "ritning med PLine";
            this.ritningmedPLine.UseVisualStyleBackColor = true;
            // 
            // ritningmedLine
            // 
            this.ritningmedLine.AutoSize = true;
            this.ritningmedLine.Location = new System.Drawing.Point(6, 19);
            this.ritningmedLine.Name = "ritningmedLine";
            this.ritningmedLine.Size = new System.Drawing.Size(99, 17);
            this.ritningmedLine.TabIndex = 10;
            this.ritningmedLine.TabStop = true;
            this.ritningmedLine.Text = "ritning med Line";
            this.ritningmedLine.UseVisualStyleBackColor = true;
            // 
            // customText1
            // 
            this.customText1.CCBItems = null;
            this.customText1.CCBSelectedItems = null;
            this.customText1.Location = new System.Drawing.Point(352, -6);
            this.customText1.Name = "customText1";
            this.customText1.Size = new System.Drawing.Size(263, 372);
            this.customText1.TabIndex = 12;
            // 
            // ELText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.customText1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupnummer);
            this.Controls.Add(this.groupscf);
            this.Controls.Add(this.grouptext);
            this.Name = "ELText";
            this.Size = new System.Drawing.Size(618, 439);
            this.Load += new System.EventHandler(this.ELText_Load);
            this.groupscf.ResumeLayout(false);
            this.groupscf.PerformLayout();
            this.grouptext.ResumeLayout(false);
            this.grouptext.PerformLayout();
            this.groupnummer.ResumeLayout(false);
            this.groupnummer.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.GroupBox groupscf;
        public System.Windows.Forms.GroupBox grouptext;
        public System.Windows.Forms.TextBox ELTSCALEFACTOR;
        public System.Windows.Forms.TextBox ESCALEFACTOR;
        public System.Windows.Forms.ComboBox ETEXTSTYLE;
        public System.Windows.Forms.ComboBox ETEXTHOJD;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.GroupBox groupnummer;
        public System.Windows.Forms.TextBox ELENDNINGNUMMER;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.CheckBox EKOPPLA;
        public System.Windows.Forms.ComboBox ELTSCALEFACTOROLD;
        public System.Windows.Forms.ComboBox ESCALEFACTOROLD;
        public System.Windows.Forms.Label lblSFQuestion;
        public System.Windows.Forms.Label lblLTSQuestion;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton ritningmedPLine;
        public System.Windows.Forms.RadioButton ritningmedLine;
        public System.Windows.Forms.Integration.ElementHost ECOLTXT;
        public System.Windows.Forms.Integration.ElementHost ECOLTXTL;
        public MyNamespace.MyWPFUserControl ECOLTXTLWPFChild;
        public MyNamespace.MyWPFUserControl ECOLTXTWPFChild;
        public CustomText customText1;

    }
}
