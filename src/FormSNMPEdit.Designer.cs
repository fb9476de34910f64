namespace NodeWatch
{
    partial class FormSNMPEdit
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
            this.components = new System.ComponentModel.Container();
            this.dTIDFKLabel = new System.Windows.Forms.Label();
            this.aREALabel = new System.Windows.Forms.Label();
            this.mFIDFKLabel = new System.Windows.Forms.Label();
            this.mODELLLabel = new System.Windows.Forms.Label();
            this.oIDLabel = new System.Windows.Forms.Label();
            this.dynamicLabel = new System.Windows.Forms.Label();
            this.lFROMLabel = new System.Windows.Forms.Label();
            this.lTOLabel = new System.Windows.Forms.Label();
            this.sTATELabel = new System.Windows.Forms.Label();
            this.oID2Label = new System.Windows.Forms.Label();
            this.uNITLabel = new System.Windows.Forms.Label();
            this.cOMMENTLabel = new System.Windows.Forms.Label();
            this.typeValLabel = new System.Windows.Forms.Label();
            this.typeNameLabel = new System.Windows.Forms.Label();
            this.convertRuleLabel = new System.Windows.Forms.Label();
            this.activelbl = new System.Windows.Forms.Label();
            this.sINFOlbl = new System.Windows.Forms.Label();
            this.dSORTLabel = new System.Windows.Forms.Label();
            this.qGROUPLabel = new System.Windows.Forms.Label();
            this.tEMPLATELabel = new System.Windows.Forms.Label();
            this.aSCOLUMNlbl = new System.Windows.Forms.Label();
            this.dISPGROUPLabel1 = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelBody = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cbSTATE = new System.Windows.Forms.ComboBox();
            this.tbl_SNMP_TemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sNMPDataSet = new NodeWatch.SNMPDataSet();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgTEMPLATE = new System.Windows.Forms.ComboBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.cbUpdateField = new System.Windows.Forms.ComboBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dgQGROUP = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbDynamic = new System.Windows.Forms.ComboBox();
            this.gbBerechnung = new System.Windows.Forms.GroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.oPERATIONComboBox = new System.Windows.Forms.ComboBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.oPERATION2ComboBox = new System.Windows.Forms.ComboBox();
            this.oPERATIONLabel = new System.Windows.Forms.Label();
            this.oPERATION2Label = new System.Windows.Forms.Label();
            this.vALUE2Label = new System.Windows.Forms.Label();
            this.vALUE2TextBox = new System.Windows.Forms.TextBox();
            this.oIDMATHLabel = new System.Windows.Forms.Label();
            this.oIDMATHTextBox = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDeleteValueCheck = new System.Windows.Forms.Button();
            this.dgvSNMPValue = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbManufacturer = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbDeviceType = new System.Windows.Forms.ComboBox();
            this.mODELLTextBox = new System.Windows.Forms.TextBox();
            this.cbConvertRule = new System.Windows.Forms.ComboBox();
            this.panelState = new System.Windows.Forms.Panel();
            this.lblAsColumnCheckBox = new System.Windows.Forms.Label();
            this.lblInfoCheckBox = new System.Windows.Forms.Label();
            this.lblActiveCheckBox = new System.Windows.Forms.Label();
            this.panelRange = new System.Windows.Forms.Panel();
            this.lFROMTextBox = new System.Windows.Forms.TextBox();
            this.lTOTextBox = new System.Windows.Forms.TextBox();
            this.dISPGROUPTextBox = new System.Windows.Forms.TextBox();
            this.dSORTNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.aREATextBox = new System.Windows.Forms.TextBox();
            this.oIDTextBox = new System.Windows.Forms.TextBox();
            this.oID2TextBox = new System.Windows.Forms.TextBox();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.lblinfo1 = new System.Windows.Forms.Label();
            this.uNITTextBox = new System.Windows.Forms.TextBox();
            this.cOMMENTTextBox = new System.Windows.Forms.TextBox();
            this.typeValTextBox = new System.Windows.Forms.TextBox();
            this.typeNameTextBox = new System.Windows.Forms.TextBox();
            this.lblValueTitle = new System.Windows.Forms.Label();
            this.lblFieldUpdate = new System.Windows.Forms.Label();
            this.tbl_SNMP_TemplateTableAdapter = new NodeWatch.SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter();
            this.tableAdapterManager = new NodeWatch.SNMPDataSetTableAdapters.TableAdapterManager();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.panelBody.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_SNMP_TemplateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sNMPDataSet)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.gbBerechnung.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSNMPValue)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSORTNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // dTIDFKLabel
            // 
            this.dTIDFKLabel.Location = new System.Drawing.Point(13, 16);
            this.dTIDFKLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dTIDFKLabel.Name = "dTIDFKLabel";
            this.dTIDFKLabel.Size = new System.Drawing.Size(157, 23);
            this.dTIDFKLabel.TabIndex = 2;
            this.dTIDFKLabel.Text = "Gerätetyp";
            // 
            // aREALabel
            // 
            this.aREALabel.Location = new System.Drawing.Point(16, 240);
            this.aREALabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.aREALabel.Name = "aREALabel";
            this.aREALabel.Size = new System.Drawing.Size(159, 23);
            this.aREALabel.TabIndex = 4;
            this.aREALabel.Text = "Bezeichnung";
            // 
            // mFIDFKLabel
            // 
            this.mFIDFKLabel.Location = new System.Drawing.Point(13, 55);
            this.mFIDFKLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mFIDFKLabel.Name = "mFIDFKLabel";
            this.mFIDFKLabel.Size = new System.Drawing.Size(157, 23);
            this.mFIDFKLabel.TabIndex = 6;
            this.mFIDFKLabel.Text = "Hersteller";
            // 
            // mODELLLabel
            // 
            this.mODELLLabel.Location = new System.Drawing.Point(535, 55);
            this.mODELLLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mODELLLabel.Name = "mODELLLabel";
            this.mODELLLabel.Size = new System.Drawing.Size(127, 23);
            this.mODELLLabel.TabIndex = 8;
            this.mODELLLabel.Text = "Modell";
            // 
            // oIDLabel
            // 
            this.oIDLabel.Location = new System.Drawing.Point(12, 346);
            this.oIDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oIDLabel.Name = "oIDLabel";
            this.oIDLabel.Size = new System.Drawing.Size(157, 23);
            this.oIDLabel.TabIndex = 10;
            this.oIDLabel.Text = "OID:";
            // 
            // dynamicLabel
            // 
            this.dynamicLabel.Location = new System.Drawing.Point(12, 309);
            this.dynamicLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dynamicLabel.Name = "dynamicLabel";
            this.dynamicLabel.Size = new System.Drawing.Size(157, 23);
            this.dynamicLabel.TabIndex = 12;
            this.dynamicLabel.Text = "Dynamic:";
            // 
            // lFROMLabel
            // 
            this.lFROMLabel.Location = new System.Drawing.Point(8, 12);
            this.lFROMLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lFROMLabel.Name = "lFROMLabel";
            this.lFROMLabel.Size = new System.Drawing.Size(40, 20);
            this.lFROMLabel.TabIndex = 14;
            this.lFROMLabel.Text = "von";
            // 
            // lTOLabel
            // 
            this.lTOLabel.Location = new System.Drawing.Point(169, 12);
            this.lTOLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lTOLabel.Name = "lTOLabel";
            this.lTOLabel.Size = new System.Drawing.Size(35, 20);
            this.lTOLabel.TabIndex = 16;
            this.lTOLabel.Text = "bis";
            // 
            // sTATELabel
            // 
            this.sTATELabel.Location = new System.Drawing.Point(16, 572);
            this.sTATELabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sTATELabel.Name = "sTATELabel";
            this.sTATELabel.Size = new System.Drawing.Size(155, 23);
            this.sTATELabel.TabIndex = 18;
            this.sTATELabel.Text = "Startstatus";
            // 
            // oID2Label
            // 
            this.oID2Label.Location = new System.Drawing.Point(12, 380);
            this.oID2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oID2Label.Name = "oID2Label";
            this.oID2Label.Size = new System.Drawing.Size(157, 23);
            this.oID2Label.TabIndex = 22;
            this.oID2Label.Text = "Header OID";
            // 
            // uNITLabel
            // 
            this.uNITLabel.Location = new System.Drawing.Point(16, 538);
            this.uNITLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uNITLabel.Name = "uNITLabel";
            this.uNITLabel.Size = new System.Drawing.Size(153, 23);
            this.uNITLabel.TabIndex = 28;
            this.uNITLabel.Text = "Einheit";
            // 
            // cOMMENTLabel
            // 
            this.cOMMENTLabel.Location = new System.Drawing.Point(16, 622);
            this.cOMMENTLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cOMMENTLabel.Name = "cOMMENTLabel";
            this.cOMMENTLabel.Size = new System.Drawing.Size(152, 23);
            this.cOMMENTLabel.TabIndex = 30;
            this.cOMMENTLabel.Text = "Bemerkung";
            // 
            // typeValLabel
            // 
            this.typeValLabel.Location = new System.Drawing.Point(331, 22);
            this.typeValLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.typeValLabel.Name = "typeValLabel";
            this.typeValLabel.Size = new System.Drawing.Size(88, 20);
            this.typeValLabel.TabIndex = 32;
            this.typeValLabel.Text = "Type Val:";
            this.typeValLabel.Visible = false;
            // 
            // typeNameLabel
            // 
            this.typeNameLabel.Location = new System.Drawing.Point(331, 54);
            this.typeNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.typeNameLabel.Name = "typeNameLabel";
            this.typeNameLabel.Size = new System.Drawing.Size(111, 20);
            this.typeNameLabel.TabIndex = 34;
            this.typeNameLabel.Text = "Type Name:";
            this.typeNameLabel.Visible = false;
            // 
            // convertRuleLabel
            // 
            this.convertRuleLabel.Location = new System.Drawing.Point(596, 16);
            this.convertRuleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.convertRuleLabel.Name = "convertRuleLabel";
            this.convertRuleLabel.Size = new System.Drawing.Size(117, 20);
            this.convertRuleLabel.TabIndex = 36;
            this.convertRuleLabel.Text = "Convert Rule:";
            this.convertRuleLabel.Visible = false;
            // 
            // activelbl
            // 
            this.activelbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activelbl.Location = new System.Drawing.Point(52, 18);
            this.activelbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.activelbl.Name = "activelbl";
            this.activelbl.Size = new System.Drawing.Size(229, 23);
            this.activelbl.TabIndex = 38;
            this.activelbl.Text = "Regel Aktiv";
            // 
            // sINFOlbl
            // 
            this.sINFOlbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sINFOlbl.Location = new System.Drawing.Point(52, 55);
            this.sINFOlbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sINFOlbl.Name = "sINFOlbl";
            this.sINFOlbl.Size = new System.Drawing.Size(229, 23);
            this.sINFOlbl.TabIndex = 40;
            this.sINFOlbl.Text = "In Systeminfo anzeigen";
            // 
            // dSORTLabel
            // 
            this.dSORTLabel.Location = new System.Drawing.Point(619, 239);
            this.dSORTLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dSORTLabel.Name = "dSORTLabel";
            this.dSORTLabel.Size = new System.Drawing.Size(128, 23);
            this.dSORTLabel.TabIndex = 42;
            this.dSORTLabel.Text = "Reihenfolge";
            // 
            // qGROUPLabel
            // 
            this.qGROUPLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.qGROUPLabel.Location = new System.Drawing.Point(667, 18);
            this.qGROUPLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.qGROUPLabel.Name = "qGROUPLabel";
            this.qGROUPLabel.Size = new System.Drawing.Size(160, 23);
            this.qGROUPLabel.TabIndex = 44;
            this.qGROUPLabel.Text = "Infogruppe";
            // 
            // tEMPLATELabel
            // 
            this.tEMPLATELabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tEMPLATELabel.Location = new System.Drawing.Point(667, 55);
            this.tEMPLATELabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tEMPLATELabel.Name = "tEMPLATELabel";
            this.tEMPLATELabel.Size = new System.Drawing.Size(160, 23);
            this.tEMPLATELabel.TabIndex = 46;
            this.tEMPLATELabel.Text = "Vorlagengruppe";
            // 
            // aSCOLUMNlbl
            // 
            this.aSCOLUMNlbl.Location = new System.Drawing.Point(869, 239);
            this.aSCOLUMNlbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.aSCOLUMNlbl.Name = "aSCOLUMNlbl";
            this.aSCOLUMNlbl.Size = new System.Drawing.Size(181, 23);
            this.aSCOLUMNlbl.TabIndex = 50;
            this.aSCOLUMNlbl.Text = "Als Spalte darstellen";
            // 
            // dISPGROUPLabel1
            // 
            this.dISPGROUPLabel1.Location = new System.Drawing.Point(16, 206);
            this.dISPGROUPLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dISPGROUPLabel1.Name = "dISPGROUPLabel1";
            this.dISPGROUPLabel1.Size = new System.Drawing.Size(155, 23);
            this.dISPGROUPLabel1.TabIndex = 55;
            this.dISPGROUPLabel1.Text = "Kategoriegruppe";
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnOK);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1098, 64);
            this.panelTitle.TabIndex = 297;
            // 
            // pbTitle
            // 
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_SNMP;
            this.pbTitle.Location = new System.Drawing.Point(16, 0);
            this.pbTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(67, 62);
            this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTitle.TabIndex = 260;
            this.pbTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(91, 15);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(274, 31);
            this.lblTitle.TabIndex = 259;
            this.lblTitle.Text = "SNMP Objekt Editor";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.LightGreen;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.btnOK.FlatAppearance.BorderSize = 2;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(895, 10);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(187, 43);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.BackColor = System.Drawing.SystemColors.Window;
            this.panelBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBody.Controls.Add(this.panel8);
            this.panelBody.Controls.Add(this.panel7);
            this.panelBody.Controls.Add(this.panel11);
            this.panelBody.Controls.Add(this.panel6);
            this.panelBody.Controls.Add(this.panel5);
            this.panelBody.Controls.Add(this.gbBerechnung);
            this.panelBody.Controls.Add(this.panel2);
            this.panelBody.Controls.Add(this.panel1);
            this.panelBody.Controls.Add(this.panelState);
            this.panelBody.Controls.Add(this.lblAsColumnCheckBox);
            this.panelBody.Controls.Add(this.lblInfoCheckBox);
            this.panelBody.Controls.Add(this.lblActiveCheckBox);
            this.panelBody.Controls.Add(this.panelRange);
            this.panelBody.Controls.Add(this.dISPGROUPLabel1);
            this.panelBody.Controls.Add(this.dISPGROUPTextBox);
            this.panelBody.Controls.Add(this.dSORTNumericUpDown);
            this.panelBody.Controls.Add(this.aREALabel);
            this.panelBody.Controls.Add(this.aREATextBox);
            this.panelBody.Controls.Add(this.oIDLabel);
            this.panelBody.Controls.Add(this.oIDTextBox);
            this.panelBody.Controls.Add(this.dynamicLabel);
            this.panelBody.Controls.Add(this.sTATELabel);
            this.panelBody.Controls.Add(this.oID2Label);
            this.panelBody.Controls.Add(this.oID2TextBox);
            this.panelBody.Controls.Add(this.lblInfo2);
            this.panelBody.Controls.Add(this.lblinfo1);
            this.panelBody.Controls.Add(this.uNITLabel);
            this.panelBody.Controls.Add(this.uNITTextBox);
            this.panelBody.Controls.Add(this.cOMMENTLabel);
            this.panelBody.Controls.Add(this.cOMMENTTextBox);
            this.panelBody.Controls.Add(this.typeValLabel);
            this.panelBody.Controls.Add(this.typeValTextBox);
            this.panelBody.Controls.Add(this.typeNameLabel);
            this.panelBody.Controls.Add(this.typeNameTextBox);
            this.panelBody.Controls.Add(this.lblValueTitle);
            this.panelBody.Controls.Add(this.activelbl);
            this.panelBody.Controls.Add(this.sINFOlbl);
            this.panelBody.Controls.Add(this.dSORTLabel);
            this.panelBody.Controls.Add(this.lblFieldUpdate);
            this.panelBody.Controls.Add(this.qGROUPLabel);
            this.panelBody.Controls.Add(this.tEMPLATELabel);
            this.panelBody.Controls.Add(this.aSCOLUMNlbl);
            this.panelBody.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelBody.Location = new System.Drawing.Point(0, 64);
            this.panelBody.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1098, 947);
            this.panelBody.TabIndex = 298;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.cbSTATE);
            this.panel8.Location = new System.Drawing.Point(173, 569);
            this.panel8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(258, 29);
            this.panel8.TabIndex = 103;
            // 
            // cbSTATE
            // 
            this.cbSTATE.BackColor = System.Drawing.SystemColors.Info;
            this.cbSTATE.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "STATE", true));
            this.cbSTATE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSTATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSTATE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSTATE.FormattingEnabled = true;
            this.cbSTATE.Location = new System.Drawing.Point(0, 0);
            this.cbSTATE.Margin = new System.Windows.Forms.Padding(0);
            this.cbSTATE.Name = "cbSTATE";
            this.cbSTATE.Size = new System.Drawing.Size(256, 28);
            this.cbSTATE.TabIndex = 19;
            this.cbSTATE.SelectedIndexChanged += new System.EventHandler(this.cbSTATE_SelectedIndexChanged);
            // 
            // tbl_SNMP_TemplateBindingSource
            // 
            this.tbl_SNMP_TemplateBindingSource.DataMember = "tbl_SNMP_Template";
            this.tbl_SNMP_TemplateBindingSource.DataSource = this.sNMPDataSet;
            // 
            // sNMPDataSet
            // 
            this.sNMPDataSet.DataSetName = "SNMPDataSet";
            this.sNMPDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.dgTEMPLATE);
            this.panel7.Location = new System.Drawing.Point(829, 52);
            this.panel7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(251, 29);
            this.panel7.TabIndex = 11;
            // 
            // dgTEMPLATE
            // 
            this.dgTEMPLATE.BackColor = System.Drawing.SystemColors.Info;
            this.dgTEMPLATE.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "TEMPLATE", true));
            this.dgTEMPLATE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTEMPLATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dgTEMPLATE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dgTEMPLATE.FormattingEnabled = true;
            this.dgTEMPLATE.Location = new System.Drawing.Point(0, 0);
            this.dgTEMPLATE.Margin = new System.Windows.Forms.Padding(0);
            this.dgTEMPLATE.Name = "dgTEMPLATE";
            this.dgTEMPLATE.Size = new System.Drawing.Size(249, 28);
            this.dgTEMPLATE.TabIndex = 57;
            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.cbUpdateField);
            this.panel11.Location = new System.Drawing.Point(828, 570);
            this.panel11.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(251, 29);
            this.panel11.TabIndex = 11;
            // 
            // cbUpdateField
            // 
            this.cbUpdateField.BackColor = System.Drawing.SystemColors.Info;
            this.cbUpdateField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbUpdateField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUpdateField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUpdateField.FormattingEnabled = true;
            this.cbUpdateField.Location = new System.Drawing.Point(0, 0);
            this.cbUpdateField.Margin = new System.Windows.Forms.Padding(0);
            this.cbUpdateField.Name = "cbUpdateField";
            this.cbUpdateField.Size = new System.Drawing.Size(249, 28);
            this.cbUpdateField.TabIndex = 45;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.dgQGROUP);
            this.panel6.Location = new System.Drawing.Point(829, 15);
            this.panel6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(251, 29);
            this.panel6.TabIndex = 11;
            // 
            // dgQGROUP
            // 
            this.dgQGROUP.BackColor = System.Drawing.SystemColors.Info;
            this.dgQGROUP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "QGROUP", true));
            this.dgQGROUP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgQGROUP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dgQGROUP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dgQGROUP.FormattingEnabled = true;
            this.dgQGROUP.Location = new System.Drawing.Point(0, 0);
            this.dgQGROUP.Margin = new System.Windows.Forms.Padding(0);
            this.dgQGROUP.Name = "dgQGROUP";
            this.dgQGROUP.Size = new System.Drawing.Size(249, 28);
            this.dgQGROUP.TabIndex = 45;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.cbDynamic);
            this.panel5.Location = new System.Drawing.Point(173, 305);
            this.panel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(161, 29);
            this.panel5.TabIndex = 11;
            // 
            // cbDynamic
            // 
            this.cbDynamic.BackColor = System.Drawing.SystemColors.Info;
            this.cbDynamic.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "Dynamic", true));
            this.cbDynamic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDynamic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDynamic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDynamic.FormattingEnabled = true;
            this.cbDynamic.Location = new System.Drawing.Point(0, 0);
            this.cbDynamic.Margin = new System.Windows.Forms.Padding(0);
            this.cbDynamic.Name = "cbDynamic";
            this.cbDynamic.Size = new System.Drawing.Size(159, 28);
            this.cbDynamic.TabIndex = 13;
            this.cbDynamic.SelectedIndexChanged += new System.EventHandler(this.cbDynamic_SelectedIndexChanged);
            // 
            // gbBerechnung
            // 
            this.gbBerechnung.BackColor = System.Drawing.SystemColors.Window;
            this.gbBerechnung.Controls.Add(this.panel10);
            this.gbBerechnung.Controls.Add(this.panel9);
            this.gbBerechnung.Controls.Add(this.oPERATIONLabel);
            this.gbBerechnung.Controls.Add(this.oPERATION2Label);
            this.gbBerechnung.Controls.Add(this.vALUE2Label);
            this.gbBerechnung.Controls.Add(this.vALUE2TextBox);
            this.gbBerechnung.Controls.Add(this.oIDMATHLabel);
            this.gbBerechnung.Controls.Add(this.oIDMATHTextBox);
            this.gbBerechnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBerechnung.Location = new System.Drawing.Point(55, 415);
            this.gbBerechnung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbBerechnung.Name = "gbBerechnung";
            this.gbBerechnung.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbBerechnung.Size = new System.Drawing.Size(951, 103);
            this.gbBerechnung.TabIndex = 102;
            this.gbBerechnung.TabStop = false;
            this.gbBerechnung.Text = "Berechnung";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.oPERATIONComboBox);
            this.panel10.Location = new System.Drawing.Point(176, 26);
            this.panel10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(79, 29);
            this.panel10.TabIndex = 103;
            // 
            // oPERATIONComboBox
            // 
            this.oPERATIONComboBox.BackColor = System.Drawing.SystemColors.Info;
            this.oPERATIONComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "OPERATION", true));
            this.oPERATIONComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPERATIONComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oPERATIONComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oPERATIONComboBox.FormattingEnabled = true;
            this.oPERATIONComboBox.Items.AddRange(new object[] {
            "",
            "+",
            "-",
            "*",
            "/"});
            this.oPERATIONComboBox.Location = new System.Drawing.Point(0, 0);
            this.oPERATIONComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.oPERATIONComboBox.Name = "oPERATIONComboBox";
            this.oPERATIONComboBox.Size = new System.Drawing.Size(77, 28);
            this.oPERATIONComboBox.TabIndex = 21;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.oPERATION2ComboBox);
            this.panel9.Location = new System.Drawing.Point(176, 62);
            this.panel9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(79, 29);
            this.panel9.TabIndex = 103;
            // 
            // oPERATION2ComboBox
            // 
            this.oPERATION2ComboBox.BackColor = System.Drawing.SystemColors.Info;
            this.oPERATION2ComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "OPERATION2", true));
            this.oPERATION2ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPERATION2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oPERATION2ComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oPERATION2ComboBox.FormattingEnabled = true;
            this.oPERATION2ComboBox.Items.AddRange(new object[] {
            "",
            "+",
            "-",
            "*",
            "/"});
            this.oPERATION2ComboBox.Location = new System.Drawing.Point(0, 0);
            this.oPERATION2ComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.oPERATION2ComboBox.Name = "oPERATION2ComboBox";
            this.oPERATION2ComboBox.Size = new System.Drawing.Size(77, 28);
            this.oPERATION2ComboBox.TabIndex = 25;
            // 
            // oPERATIONLabel
            // 
            this.oPERATIONLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oPERATIONLabel.Location = new System.Drawing.Point(35, 30);
            this.oPERATIONLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oPERATIONLabel.Name = "oPERATIONLabel";
            this.oPERATIONLabel.Size = new System.Drawing.Size(137, 23);
            this.oPERATIONLabel.TabIndex = 20;
            this.oPERATIONLabel.Text = "Operation 1:";
            // 
            // oPERATION2Label
            // 
            this.oPERATION2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oPERATION2Label.Location = new System.Drawing.Point(35, 65);
            this.oPERATION2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oPERATION2Label.Name = "oPERATION2Label";
            this.oPERATION2Label.Size = new System.Drawing.Size(137, 23);
            this.oPERATION2Label.TabIndex = 24;
            this.oPERATION2Label.Text = "Operation 2:";
            // 
            // vALUE2Label
            // 
            this.vALUE2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vALUE2Label.Location = new System.Drawing.Point(305, 63);
            this.vALUE2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vALUE2Label.Name = "vALUE2Label";
            this.vALUE2Label.Size = new System.Drawing.Size(193, 23);
            this.vALUE2Label.TabIndex = 26;
            this.vALUE2Label.Text = "Wert";
            // 
            // vALUE2TextBox
            // 
            this.vALUE2TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.vALUE2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "VALUE2", true));
            this.vALUE2TextBox.Location = new System.Drawing.Point(500, 62);
            this.vALUE2TextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vALUE2TextBox.Name = "vALUE2TextBox";
            this.vALUE2TextBox.Size = new System.Drawing.Size(160, 26);
            this.vALUE2TextBox.TabIndex = 27;
            // 
            // oIDMATHLabel
            // 
            this.oIDMATHLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oIDMATHLabel.Location = new System.Drawing.Point(305, 30);
            this.oIDMATHLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oIDMATHLabel.Name = "oIDMATHLabel";
            this.oIDMATHLabel.Size = new System.Drawing.Size(193, 23);
            this.oIDMATHLabel.TabIndex = 52;
            this.oIDMATHLabel.Text = "Wert aus OID ermitteln";
            // 
            // oIDMATHTextBox
            // 
            this.oIDMATHTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.oIDMATHTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "OIDMATH", true));
            this.oIDMATHTextBox.Location = new System.Drawing.Point(500, 26);
            this.oIDMATHTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.oIDMATHTextBox.MaxLength = 100;
            this.oIDMATHTextBox.Name = "oIDMATHTextBox";
            this.oIDMATHTextBox.Size = new System.Drawing.Size(405, 26);
            this.oIDMATHTextBox.TabIndex = 53;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.btnDeleteValueCheck);
            this.panel2.Controls.Add(this.dgvSNMPValue);
            this.panel2.Location = new System.Drawing.Point(16, 742);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1065, 203);
            this.panel2.TabIndex = 101;
            // 
            // btnDeleteValueCheck
            // 
            this.btnDeleteValueCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteValueCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnDeleteValueCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteValueCheck.Location = new System.Drawing.Point(-1, 162);
            this.btnDeleteValueCheck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDeleteValueCheck.Name = "btnDeleteValueCheck";
            this.btnDeleteValueCheck.Size = new System.Drawing.Size(133, 37);
            this.btnDeleteValueCheck.TabIndex = 281;
            this.btnDeleteValueCheck.Text = "Löschen";
            this.btnDeleteValueCheck.UseVisualStyleBackColor = false;
            this.btnDeleteValueCheck.Click += new System.EventHandler(this.btnDeleteValueCheck_Click);
            // 
            // dgvSNMPValue
            // 
            this.dgvSNMPValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSNMPValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSNMPValue.Location = new System.Drawing.Point(-3, -5);
            this.dgvSNMPValue.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dgvSNMPValue.Name = "dgvSNMPValue";
            this.dgvSNMPValue.Size = new System.Drawing.Size(1068, 162);
            this.dgvSNMPValue.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.dTIDFKLabel);
            this.panel1.Controls.Add(this.mFIDFKLabel);
            this.panel1.Controls.Add(this.mODELLLabel);
            this.panel1.Controls.Add(this.mODELLTextBox);
            this.panel1.Controls.Add(this.cbConvertRule);
            this.panel1.Controls.Add(this.convertRuleLabel);
            this.panel1.Location = new System.Drawing.Point(0, 92);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1097, 94);
            this.panel1.TabIndex = 100;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.cbManufacturer);
            this.panel4.Location = new System.Drawing.Point(175, 52);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(237, 29);
            this.panel4.TabIndex = 11;
            // 
            // cbManufacturer
            // 
            this.cbManufacturer.BackColor = System.Drawing.SystemColors.Info;
            this.cbManufacturer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "MFIDFK", true));
            this.cbManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbManufacturer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbManufacturer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbManufacturer.FormattingEnabled = true;
            this.cbManufacturer.Location = new System.Drawing.Point(0, 0);
            this.cbManufacturer.Margin = new System.Windows.Forms.Padding(0);
            this.cbManufacturer.Name = "cbManufacturer";
            this.cbManufacturer.Size = new System.Drawing.Size(235, 28);
            this.cbManufacturer.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cbDeviceType);
            this.panel3.Location = new System.Drawing.Point(175, 16);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(237, 29);
            this.panel3.TabIndex = 10;
            // 
            // cbDeviceType
            // 
            this.cbDeviceType.BackColor = System.Drawing.SystemColors.Info;
            this.cbDeviceType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "DTIDFK", true));
            this.cbDeviceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDeviceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDeviceType.FormattingEnabled = true;
            this.cbDeviceType.Location = new System.Drawing.Point(0, 0);
            this.cbDeviceType.Margin = new System.Windows.Forms.Padding(0);
            this.cbDeviceType.Name = "cbDeviceType";
            this.cbDeviceType.Size = new System.Drawing.Size(235, 28);
            this.cbDeviceType.TabIndex = 3;
            // 
            // mODELLTextBox
            // 
            this.mODELLTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.mODELLTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "MODELL", true));
            this.mODELLTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mODELLTextBox.Location = new System.Drawing.Point(663, 52);
            this.mODELLTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mODELLTextBox.MaxLength = 30;
            this.mODELLTextBox.Name = "mODELLTextBox";
            this.mODELLTextBox.Size = new System.Drawing.Size(236, 26);
            this.mODELLTextBox.TabIndex = 9;
            // 
            // cbConvertRule
            // 
            this.cbConvertRule.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "ConvertRule", true));
            this.cbConvertRule.FormattingEnabled = true;
            this.cbConvertRule.Location = new System.Drawing.Point(739, 12);
            this.cbConvertRule.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbConvertRule.Name = "cbConvertRule";
            this.cbConvertRule.Size = new System.Drawing.Size(160, 28);
            this.cbConvertRule.TabIndex = 37;
            this.cbConvertRule.Visible = false;
            // 
            // panelState
            // 
            this.panelState.Location = new System.Drawing.Point(440, 569);
            this.panelState.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelState.Name = "panelState";
            this.panelState.Size = new System.Drawing.Size(35, 30);
            this.panelState.TabIndex = 99;
            // 
            // lblAsColumnCheckBox
            // 
            this.lblAsColumnCheckBox.BackColor = System.Drawing.SystemColors.Info;
            this.lblAsColumnCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAsColumnCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblAsColumnCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAsColumnCheckBox.Location = new System.Drawing.Point(1053, 236);
            this.lblAsColumnCheckBox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAsColumnCheckBox.Name = "lblAsColumnCheckBox";
            this.lblAsColumnCheckBox.Size = new System.Drawing.Size(27, 25);
            this.lblAsColumnCheckBox.TabIndex = 98;
            this.lblAsColumnCheckBox.Text = "X";
            this.lblAsColumnCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInfoCheckBox
            // 
            this.lblInfoCheckBox.BackColor = System.Drawing.SystemColors.Info;
            this.lblInfoCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInfoCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblInfoCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCheckBox.Location = new System.Drawing.Point(16, 52);
            this.lblInfoCheckBox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfoCheckBox.Name = "lblInfoCheckBox";
            this.lblInfoCheckBox.Size = new System.Drawing.Size(27, 25);
            this.lblInfoCheckBox.TabIndex = 98;
            this.lblInfoCheckBox.Text = "X";
            this.lblInfoCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActiveCheckBox
            // 
            this.lblActiveCheckBox.BackColor = System.Drawing.SystemColors.Info;
            this.lblActiveCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblActiveCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblActiveCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveCheckBox.Location = new System.Drawing.Point(16, 15);
            this.lblActiveCheckBox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblActiveCheckBox.Name = "lblActiveCheckBox";
            this.lblActiveCheckBox.Size = new System.Drawing.Size(27, 25);
            this.lblActiveCheckBox.TabIndex = 98;
            this.lblActiveCheckBox.Text = "X";
            this.lblActiveCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelRange
            // 
            this.panelRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRange.Controls.Add(this.lFROMLabel);
            this.panelRange.Controls.Add(this.lFROMTextBox);
            this.panelRange.Controls.Add(this.lTOLabel);
            this.panelRange.Controls.Add(this.lTOTextBox);
            this.panelRange.Location = new System.Drawing.Point(587, 334);
            this.panelRange.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelRange.Name = "panelRange";
            this.panelRange.Size = new System.Drawing.Size(337, 47);
            this.panelRange.TabIndex = 59;
            // 
            // lFROMTextBox
            // 
            this.lFROMTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.lFROMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "LFROM", true));
            this.lFROMTextBox.Location = new System.Drawing.Point(56, 9);
            this.lFROMTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lFROMTextBox.MaxLength = 5;
            this.lFROMTextBox.Name = "lFROMTextBox";
            this.lFROMTextBox.Size = new System.Drawing.Size(104, 26);
            this.lFROMTextBox.TabIndex = 15;
            // 
            // lTOTextBox
            // 
            this.lTOTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.lTOTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "LTO", true));
            this.lTOTextBox.Location = new System.Drawing.Point(212, 9);
            this.lTOTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lTOTextBox.MaxLength = 5;
            this.lTOTextBox.Name = "lTOTextBox";
            this.lTOTextBox.Size = new System.Drawing.Size(104, 26);
            this.lTOTextBox.TabIndex = 17;
            // 
            // dISPGROUPTextBox
            // 
            this.dISPGROUPTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.dISPGROUPTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "DISPGROUP", true));
            this.dISPGROUPTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dISPGROUPTextBox.Location = new System.Drawing.Point(175, 202);
            this.dISPGROUPTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dISPGROUPTextBox.Name = "dISPGROUPTextBox";
            this.dISPGROUPTextBox.Size = new System.Drawing.Size(404, 26);
            this.dISPGROUPTextBox.TabIndex = 56;
            // 
            // dSORTNumericUpDown
            // 
            this.dSORTNumericUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.dSORTNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.tbl_SNMP_TemplateBindingSource, "DSORT", true));
            this.dSORTNumericUpDown.Location = new System.Drawing.Point(745, 236);
            this.dSORTNumericUpDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dSORTNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.dSORTNumericUpDown.Name = "dSORTNumericUpDown";
            this.dSORTNumericUpDown.Size = new System.Drawing.Size(80, 26);
            this.dSORTNumericUpDown.TabIndex = 55;
            this.dSORTNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // aREATextBox
            // 
            this.aREATextBox.BackColor = System.Drawing.SystemColors.Info;
            this.aREATextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "AREA", true));
            this.aREATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aREATextBox.Location = new System.Drawing.Point(175, 236);
            this.aREATextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.aREATextBox.MaxLength = 30;
            this.aREATextBox.Name = "aREATextBox";
            this.aREATextBox.Size = new System.Drawing.Size(405, 26);
            this.aREATextBox.TabIndex = 5;
            // 
            // oIDTextBox
            // 
            this.oIDTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oIDTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.oIDTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "OID", true));
            this.oIDTextBox.Location = new System.Drawing.Point(173, 342);
            this.oIDTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.oIDTextBox.MaxLength = 100;
            this.oIDTextBox.Name = "oIDTextBox";
            this.oIDTextBox.Size = new System.Drawing.Size(405, 26);
            this.oIDTextBox.TabIndex = 11;
            // 
            // oID2TextBox
            // 
            this.oID2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oID2TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.oID2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "OID2", true));
            this.oID2TextBox.Location = new System.Drawing.Point(173, 377);
            this.oID2TextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.oID2TextBox.MaxLength = 100;
            this.oID2TextBox.Name = "oID2TextBox";
            this.oID2TextBox.Size = new System.Drawing.Size(405, 26);
            this.oID2TextBox.TabIndex = 23;
            // 
            // lblInfo2
            // 
            this.lblInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo2.Location = new System.Drawing.Point(583, 380);
            this.lblInfo2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(455, 23);
            this.lblInfo2.TabIndex = 28;
            this.lblInfo2.Text = "OID mit Angaben zur Bedeutung der Werte OID";
            // 
            // lblinfo1
            // 
            this.lblinfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblinfo1.Location = new System.Drawing.Point(261, 538);
            this.lblinfo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblinfo1.Name = "lblinfo1";
            this.lblinfo1.Size = new System.Drawing.Size(455, 23);
            this.lblinfo1.TabIndex = 28;
            this.lblinfo1.Text = "Einheit des ermittelten Wertes, z.B.: %, Seiten, Mbit, ...";
            // 
            // uNITTextBox
            // 
            this.uNITTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.uNITTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "UNIT", true));
            this.uNITTextBox.Location = new System.Drawing.Point(173, 534);
            this.uNITTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.uNITTextBox.MaxLength = 5;
            this.uNITTextBox.Name = "uNITTextBox";
            this.uNITTextBox.Size = new System.Drawing.Size(79, 26);
            this.uNITTextBox.TabIndex = 29;
            // 
            // cOMMENTTextBox
            // 
            this.cOMMENTTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cOMMENTTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.cOMMENTTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "COMMENT", true));
            this.cOMMENTTextBox.Location = new System.Drawing.Point(171, 618);
            this.cOMMENTTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cOMMENTTextBox.MaxLength = 1024;
            this.cOMMENTTextBox.Multiline = true;
            this.cOMMENTTextBox.Name = "cOMMENTTextBox";
            this.cOMMENTTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cOMMENTTextBox.Size = new System.Drawing.Size(908, 74);
            this.cOMMENTTextBox.TabIndex = 31;
            // 
            // typeValTextBox
            // 
            this.typeValTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "TypeVal", true));
            this.typeValTextBox.Location = new System.Drawing.Point(473, 18);
            this.typeValTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.typeValTextBox.Name = "typeValTextBox";
            this.typeValTextBox.Size = new System.Drawing.Size(160, 26);
            this.typeValTextBox.TabIndex = 33;
            this.typeValTextBox.Visible = false;
            // 
            // typeNameTextBox
            // 
            this.typeNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tbl_SNMP_TemplateBindingSource, "TypeName", true));
            this.typeNameTextBox.Location = new System.Drawing.Point(473, 50);
            this.typeNameTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.typeNameTextBox.Name = "typeNameTextBox";
            this.typeNameTextBox.Size = new System.Drawing.Size(160, 26);
            this.typeNameTextBox.TabIndex = 35;
            this.typeNameTextBox.Visible = false;
            // 
            // lblValueTitle
            // 
            this.lblValueTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueTitle.Location = new System.Drawing.Point(12, 711);
            this.lblValueTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValueTitle.Name = "lblValueTitle";
            this.lblValueTitle.Size = new System.Drawing.Size(229, 23);
            this.lblValueTitle.TabIndex = 38;
            this.lblValueTitle.Text = "Ergebnisbedeutung:";
            // 
            // lblFieldUpdate
            // 
            this.lblFieldUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFieldUpdate.Location = new System.Drawing.Point(665, 574);
            this.lblFieldUpdate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFieldUpdate.Name = "lblFieldUpdate";
            this.lblFieldUpdate.Size = new System.Drawing.Size(160, 23);
            this.lblFieldUpdate.TabIndex = 44;
            this.lblFieldUpdate.Text = "FeldUpdate";
            // 
            // tbl_SNMP_TemplateTableAdapter
            // 
            this.tbl_SNMP_TemplateTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.DIM_DeviceTypeTableAdapter = null;
            this.tableAdapterManager.DIM_ManufacturerTableAdapter = null;
            this.tableAdapterManager.DIM_SNMPQueryGroupTableAdapter = null;
            this.tableAdapterManager.DIM_SNMPTempGroupTableAdapter = null;
            this.tableAdapterManager.tbl_SNMP_TemplateTableAdapter = this.tbl_SNMP_TemplateTableAdapter;
            this.tableAdapterManager.tbl_SNMP_TempValTableAdapter = null;
            this.tableAdapterManager.tbl_SNMP_ValueTableAdapter = null;
            this.tableAdapterManager.tbl_SNMPTableAdapter = null;
            this.tableAdapterManager.UpdateOrder = NodeWatch.SNMPDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // FormSNMPEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 1012);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelTitle);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(1114, 1048);
            this.Name = "FormSNMPEdit";
            this.ShowInTaskbar = false;
            this.Text = "SNMP Objekt Editor";
            this.Load += new System.EventHandler(this.FormSNMPEdit_Load);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbl_SNMP_TemplateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sNMPDataSet)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.gbBerechnung.ResumeLayout(false);
            this.gbBerechnung.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSNMPValue)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelRange.ResumeLayout(false);
            this.panelRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSORTNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelBody;
        private SNMPDataSet sNMPDataSet;
        private System.Windows.Forms.BindingSource tbl_SNMP_TemplateBindingSource;
        private NodeWatch.SNMPDataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private System.Windows.Forms.NumericUpDown dSORTNumericUpDown;
        private System.Windows.Forms.ComboBox cbDeviceType;
        private System.Windows.Forms.TextBox aREATextBox;
        private System.Windows.Forms.ComboBox cbManufacturer;
        private System.Windows.Forms.TextBox mODELLTextBox;
        private System.Windows.Forms.TextBox oIDTextBox;
        private System.Windows.Forms.ComboBox cbDynamic;
        private System.Windows.Forms.TextBox lFROMTextBox;
        private System.Windows.Forms.TextBox lTOTextBox;
        private System.Windows.Forms.ComboBox cbSTATE;
        private System.Windows.Forms.TextBox oID2TextBox;
        private System.Windows.Forms.TextBox uNITTextBox;
        private System.Windows.Forms.TextBox cOMMENTTextBox;
        private System.Windows.Forms.TextBox typeValTextBox;
        private System.Windows.Forms.TextBox typeNameTextBox;
        private System.Windows.Forms.ComboBox cbConvertRule;
        private System.Windows.Forms.ComboBox dgQGROUP;
        private System.Windows.Forms.TextBox dISPGROUPTextBox;
        private System.Windows.Forms.ComboBox dgTEMPLATE;
        private System.Windows.Forms.Panel panelRange;
        private System.Windows.Forms.Label lblAsColumnCheckBox;
        private System.Windows.Forms.Label lblInfoCheckBox;
        private System.Windows.Forms.Label lblActiveCheckBox;
        private System.Windows.Forms.Panel panelState;
        private System.Windows.Forms.Label dTIDFKLabel;
        private System.Windows.Forms.Label aREALabel;
        private System.Windows.Forms.Label mFIDFKLabel;
        private System.Windows.Forms.Label mODELLLabel;
        private System.Windows.Forms.Label oIDLabel;
        private System.Windows.Forms.Label dynamicLabel;
        private System.Windows.Forms.Label lFROMLabel;
        private System.Windows.Forms.Label lTOLabel;
        private System.Windows.Forms.Label sTATELabel;
        private System.Windows.Forms.Label oID2Label;
        private System.Windows.Forms.Label uNITLabel;
        private System.Windows.Forms.Label cOMMENTLabel;
        private System.Windows.Forms.Label typeValLabel;
        private System.Windows.Forms.Label typeNameLabel;
        private System.Windows.Forms.Label convertRuleLabel;
        private System.Windows.Forms.Label activelbl;
        private System.Windows.Forms.Label sINFOlbl;
        private System.Windows.Forms.Label dSORTLabel;
        private System.Windows.Forms.Label qGROUPLabel;
        private System.Windows.Forms.Label tEMPLATELabel;
        private System.Windows.Forms.Label aSCOLUMNlbl;
        private System.Windows.Forms.Label dISPGROUPLabel1;
        private System.Windows.Forms.Label oPERATIONLabel;
        private System.Windows.Forms.ComboBox oPERATIONComboBox;
        private System.Windows.Forms.Label oPERATION2Label;
        private System.Windows.Forms.ComboBox oPERATION2ComboBox;
        private System.Windows.Forms.Label vALUE2Label;
        private System.Windows.Forms.TextBox vALUE2TextBox;
        private System.Windows.Forms.Label oIDMATHLabel;
        private System.Windows.Forms.TextBox oIDMATHTextBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbBerechnung;
        private System.Windows.Forms.DataGridView dgvSNMPValue;
        private System.Windows.Forms.Label lblInfo2;
        private System.Windows.Forms.Label lblinfo1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblValueTitle;
        private System.Windows.Forms.Button btnDeleteValueCheck;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.ComboBox cbUpdateField;
        private System.Windows.Forms.Label lblFieldUpdate;
    }
}
