using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormAddresslist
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
            this.panelTitle = new Panel();
            this.pbTitle = new PictureBox();
            this.lblTitle = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.tbl_AddressBindingSource = new BindingSource(this.components);
            this.tbl_ContactBindingSource = new BindingSource(this.components);
            this.tbl_AddressTableAdapter = new NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter();
            this.tbl_ContactTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter();
            this.dgvAddress = new DataGridView();
            this.adrDisplayName = new DataGridViewTextBoxColumn();
            this.adrORT = new DataGridViewTextBoxColumn();
            this.btnAddAddress = new Button();
            this.btnDeleteAddress = new Button();
            this.grpAddress = new GroupBox();
            this.lblDisplayName = new Label();
            this.txtDisplayName = new TextBox();
            this.lblName1 = new Label();
            this.txtName1 = new TextBox();
            this.lblName2 = new Label();
            this.txtName2 = new TextBox();
            this.lblStrasse = new Label();
            this.txtStrasse = new TextBox();
            this.lblPLZ = new Label();
            this.txtPLZ = new TextBox();
            this.txtORT = new TextBox();
            this.lblLand = new Label();
            this.txtLand = new TextBox();
            this.lblKdNr = new Label();
            this.txtKdNr = new TextBox();
            this.lblTel = new Label();
            this.txtTel = new TextBox();
            this.lblFax = new Label();
            this.txtFax = new TextBox();
            this.lblEMail = new Label();
            this.txtEMail = new TextBox();
            this.lblInternet = new Label();
            this.txtInternet = new TextBox();
            this.lblComment = new Label();
            this.txtComment = new TextBox();
            this.lblContact = new Label();
            this.dgvContact = new DataGridView();
            this.conDisplayname = new DataGridViewTextBoxColumn();
            this.conVorname = new DataGridViewTextBoxColumn();
            this.conName = new DataGridViewTextBoxColumn();
            this.conPosition = new DataGridViewTextBoxColumn();
            this.conTel = new DataGridViewTextBoxColumn();
            this.conTelDW = new DataGridViewTextBoxColumn();
            this.conMobil = new DataGridViewTextBoxColumn();
            this.conEMail = new DataGridViewTextBoxColumn();
            this.conComment = new DataGridViewTextBoxColumn();
            this.btnAddContact = new Button();
            this.btnDeleteContact = new Button();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_AddressBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ContactBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddress)).BeginInit();
            this.grpAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContact)).BeginInit();
            this.SuspendLayout();
            //
            // panelTitle
            //
            this.panelTitle.BackColor = SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnCancel);
            this.panelTitle.Controls.Add(this.btnOK);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1100, 52);
            this.panelTitle.TabIndex = 0;
            //
            // pbTitle
            //
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn70_Contact;
            this.pbTitle.Location = new Point(12, 0);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new Size(50, 50);
            this.pbTitle.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbTitle.TabStop = false;
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(68, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Kontaktdaten";
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(800, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 35);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(950, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&Speichern";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // nodeWatchDataSet
            //
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            //
            // tbl_AddressBindingSource
            //
            this.tbl_AddressBindingSource.DataMember = "tbl_Address";
            this.tbl_AddressBindingSource.DataSource = this.nodeWatchDataSet;
            this.tbl_AddressBindingSource.CurrentChanged += new EventHandler(this.tbl_AddressBindingSource_CurrentChanged);
            //
            // tbl_ContactBindingSource
            //
            this.tbl_ContactBindingSource.DataMember = "tbl_Contact";
            this.tbl_ContactBindingSource.DataSource = this.nodeWatchDataSet;
            //
            // tbl_AddressTableAdapter
            //
            this.tbl_AddressTableAdapter.ClearBeforeFill = true;
            //
            // tbl_ContactTableAdapter
            //
            this.tbl_ContactTableAdapter.ClearBeforeFill = true;
            //
            // dgvAddress
            //
            this.dgvAddress.AllowUserToAddRows = false;
            this.dgvAddress.AllowUserToDeleteRows = false;
            this.dgvAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dgvAddress.AutoGenerateColumns = false;
            this.dgvAddress.Columns.AddRange(new DataGridViewColumn[] {
            this.adrDisplayName,
            this.adrORT});
            this.dgvAddress.DataSource = this.tbl_AddressBindingSource;
            this.dgvAddress.Location = new Point(12, 62);
            this.dgvAddress.MultiSelect = false;
            this.dgvAddress.Name = "dgvAddress";
            this.dgvAddress.ReadOnly = true;
            this.dgvAddress.RowHeadersVisible = false;
            this.dgvAddress.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAddress.Size = new Size(330, 560);
            this.dgvAddress.TabIndex = 1;
            //
            // adrDisplayName
            //
            this.adrDisplayName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.adrDisplayName.DataPropertyName = "DisplayName";
            this.adrDisplayName.HeaderText = "Partner";
            this.adrDisplayName.Name = "adrDisplayName";
            //
            // adrORT
            //
            this.adrORT.DataPropertyName = "ORT";
            this.adrORT.HeaderText = "Ort";
            this.adrORT.Name = "adrORT";
            this.adrORT.Width = 110;
            //
            // btnAddAddress
            //
            this.btnAddAddress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddAddress.Location = new Point(12, 632);
            this.btnAddAddress.Name = "btnAddAddress";
            this.btnAddAddress.Size = new Size(160, 38);
            this.btnAddAddress.TabIndex = 2;
            this.btnAddAddress.Text = "Neuer Partner";
            this.btnAddAddress.UseVisualStyleBackColor = false;
            this.btnAddAddress.Click += new EventHandler(this.btnAddAddress_Click);
            //
            // btnDeleteAddress
            //
            this.btnDeleteAddress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDeleteAddress.Location = new Point(182, 632);
            this.btnDeleteAddress.Name = "btnDeleteAddress";
            this.btnDeleteAddress.Size = new Size(160, 38);
            this.btnDeleteAddress.TabIndex = 3;
            this.btnDeleteAddress.Text = "Partner löschen";
            this.btnDeleteAddress.UseVisualStyleBackColor = false;
            this.btnDeleteAddress.Click += new EventHandler(this.btnDeleteAddress_Click);
            //
            // grpAddress
            //
            this.grpAddress.Controls.Add(this.lblDisplayName);
            this.grpAddress.Controls.Add(this.txtDisplayName);
            this.grpAddress.Controls.Add(this.lblName1);
            this.grpAddress.Controls.Add(this.txtName1);
            this.grpAddress.Controls.Add(this.lblName2);
            this.grpAddress.Controls.Add(this.txtName2);
            this.grpAddress.Controls.Add(this.lblStrasse);
            this.grpAddress.Controls.Add(this.txtStrasse);
            this.grpAddress.Controls.Add(this.lblPLZ);
            this.grpAddress.Controls.Add(this.txtPLZ);
            this.grpAddress.Controls.Add(this.txtORT);
            this.grpAddress.Controls.Add(this.lblLand);
            this.grpAddress.Controls.Add(this.txtLand);
            this.grpAddress.Controls.Add(this.lblKdNr);
            this.grpAddress.Controls.Add(this.txtKdNr);
            this.grpAddress.Controls.Add(this.lblTel);
            this.grpAddress.Controls.Add(this.txtTel);
            this.grpAddress.Controls.Add(this.lblFax);
            this.grpAddress.Controls.Add(this.txtFax);
            this.grpAddress.Controls.Add(this.lblEMail);
            this.grpAddress.Controls.Add(this.txtEMail);
            this.grpAddress.Controls.Add(this.lblInternet);
            this.grpAddress.Controls.Add(this.txtInternet);
            this.grpAddress.Controls.Add(this.lblComment);
            this.grpAddress.Controls.Add(this.txtComment);
            this.grpAddress.Location = new Point(355, 58);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new Size(733, 260);
            this.grpAddress.TabIndex = 4;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Partner";
            //
            // lblDisplayName
            //
            this.lblDisplayName.AutoSize = true;
            this.lblDisplayName.Location = new Point(10, 28);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Text = "Kurzname:";
            //
            // txtDisplayName
            //
            this.txtDisplayName.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "DisplayName", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtDisplayName.Location = new Point(110, 25);
            this.txtDisplayName.MaxLength = 100;
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new Size(250, 20);
            this.txtDisplayName.TabIndex = 0;
            //
            // lblName1
            //
            this.lblName1.AutoSize = true;
            this.lblName1.Location = new Point(10, 58);
            this.lblName1.Name = "lblName1";
            this.lblName1.Text = "Name 1:";
            //
            // txtName1
            //
            this.txtName1.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Name1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtName1.Location = new Point(110, 55);
            this.txtName1.MaxLength = 100;
            this.txtName1.Name = "txtName1";
            this.txtName1.Size = new Size(250, 20);
            this.txtName1.TabIndex = 1;
            //
            // lblName2
            //
            this.lblName2.AutoSize = true;
            this.lblName2.Location = new Point(10, 88);
            this.lblName2.Name = "lblName2";
            this.lblName2.Text = "Name 2:";
            //
            // txtName2
            //
            this.txtName2.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Name2", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtName2.Location = new Point(110, 85);
            this.txtName2.MaxLength = 100;
            this.txtName2.Name = "txtName2";
            this.txtName2.Size = new Size(250, 20);
            this.txtName2.TabIndex = 2;
            //
            // lblStrasse
            //
            this.lblStrasse.AutoSize = true;
            this.lblStrasse.Location = new Point(10, 118);
            this.lblStrasse.Name = "lblStrasse";
            this.lblStrasse.Text = "Straße:";
            //
            // txtStrasse
            //
            this.txtStrasse.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Strasse", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtStrasse.Location = new Point(110, 115);
            this.txtStrasse.MaxLength = 100;
            this.txtStrasse.Name = "txtStrasse";
            this.txtStrasse.Size = new Size(250, 20);
            this.txtStrasse.TabIndex = 3;
            //
            // lblPLZ
            //
            this.lblPLZ.AutoSize = true;
            this.lblPLZ.Location = new Point(10, 148);
            this.lblPLZ.Name = "lblPLZ";
            this.lblPLZ.Text = "PLZ / Ort:";
            //
            // txtPLZ
            //
            this.txtPLZ.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "PLZ", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtPLZ.Location = new Point(110, 145);
            this.txtPLZ.MaxLength = 10;
            this.txtPLZ.Name = "txtPLZ";
            this.txtPLZ.Size = new Size(60, 20);
            this.txtPLZ.TabIndex = 4;
            //
            // txtORT
            //
            this.txtORT.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "ORT", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtORT.Location = new Point(175, 145);
            this.txtORT.MaxLength = 100;
            this.txtORT.Name = "txtORT";
            this.txtORT.Size = new Size(185, 20);
            this.txtORT.TabIndex = 5;
            //
            // lblLand
            //
            this.lblLand.AutoSize = true;
            this.lblLand.Location = new Point(10, 178);
            this.lblLand.Name = "lblLand";
            this.lblLand.Text = "Land:";
            //
            // txtLand
            //
            this.txtLand.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Land", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtLand.Location = new Point(110, 175);
            this.txtLand.MaxLength = 50;
            this.txtLand.Name = "txtLand";
            this.txtLand.Size = new Size(250, 20);
            this.txtLand.TabIndex = 6;
            //
            // lblKdNr
            //
            this.lblKdNr.AutoSize = true;
            this.lblKdNr.Location = new Point(10, 208);
            this.lblKdNr.Name = "lblKdNr";
            this.lblKdNr.Text = "Kundennummer:";
            //
            // txtKdNr
            //
            this.txtKdNr.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "KdNr", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtKdNr.Location = new Point(110, 205);
            this.txtKdNr.MaxLength = 50;
            this.txtKdNr.Name = "txtKdNr";
            this.txtKdNr.Size = new Size(250, 20);
            this.txtKdNr.TabIndex = 7;
            //
            // lblTel
            //
            this.lblTel.AutoSize = true;
            this.lblTel.Location = new Point(380, 28);
            this.lblTel.Name = "lblTel";
            this.lblTel.Text = "Telefon:";
            //
            // txtTel
            //
            this.txtTel.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Tel", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtTel.Location = new Point(470, 25);
            this.txtTel.MaxLength = 50;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(250, 20);
            this.txtTel.TabIndex = 8;
            //
            // lblFax
            //
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new Point(380, 58);
            this.lblFax.Name = "lblFax";
            this.lblFax.Text = "Fax:";
            //
            // txtFax
            //
            this.txtFax.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Fax", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtFax.Location = new Point(470, 55);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(250, 20);
            this.txtFax.TabIndex = 9;
            //
            // lblEMail
            //
            this.lblEMail.AutoSize = true;
            this.lblEMail.Location = new Point(380, 88);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Text = "E-Mail:";
            //
            // txtEMail
            //
            this.txtEMail.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "EMail", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtEMail.Location = new Point(470, 85);
            this.txtEMail.MaxLength = 100;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new Size(250, 20);
            this.txtEMail.TabIndex = 10;
            //
            // lblInternet
            //
            this.lblInternet.AutoSize = true;
            this.lblInternet.Location = new Point(380, 118);
            this.lblInternet.Name = "lblInternet";
            this.lblInternet.Text = "Internet:";
            //
            // txtInternet
            //
            this.txtInternet.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Internet", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtInternet.Location = new Point(470, 115);
            this.txtInternet.MaxLength = 100;
            this.txtInternet.Name = "txtInternet";
            this.txtInternet.Size = new Size(250, 20);
            this.txtInternet.TabIndex = 11;
            //
            // lblComment
            //
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new Point(380, 148);
            this.lblComment.Name = "lblComment";
            this.lblComment.Text = "Bemerkung:";
            //
            // txtComment
            //
            this.txtComment.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Comment", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtComment.Location = new Point(470, 145);
            this.txtComment.MaxLength = 1000;
            this.txtComment.Multiline = true;
            this.txtComment.ScrollBars = ScrollBars.Vertical;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new Size(250, 85);
            this.txtComment.TabIndex = 12;
            //
            // lblContact
            //
            this.lblContact.AutoSize = true;
            this.lblContact.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblContact.Location = new Point(355, 328);
            this.lblContact.Name = "lblContact";
            this.lblContact.Text = "Kontakte des Partners";
            //
            // dgvContact
            //
            this.dgvContact.AllowUserToAddRows = false;
            this.dgvContact.AllowUserToDeleteRows = false;
            this.dgvContact.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvContact.AutoGenerateColumns = false;
            this.dgvContact.Columns.AddRange(new DataGridViewColumn[] {
            this.conDisplayname,
            this.conVorname,
            this.conName,
            this.conPosition,
            this.conTel,
            this.conTelDW,
            this.conMobil,
            this.conEMail,
            this.conComment});
            this.dgvContact.DataSource = this.tbl_ContactBindingSource;
            this.dgvContact.Location = new Point(355, 350);
            this.dgvContact.MultiSelect = false;
            this.dgvContact.Name = "dgvContact";
            this.dgvContact.RowHeadersVisible = false;
            this.dgvContact.Size = new Size(733, 272);
            this.dgvContact.TabIndex = 5;
            //
            // conDisplayname
            //
            this.conDisplayname.DataPropertyName = "Displayname";
            this.conDisplayname.HeaderText = "Anzeigename";
            this.conDisplayname.MaxInputLength = 100;
            this.conDisplayname.Name = "conDisplayname";
            this.conDisplayname.Width = 120;
            //
            // conVorname
            //
            this.conVorname.DataPropertyName = "Vorname";
            this.conVorname.HeaderText = "Vorname";
            this.conVorname.MaxInputLength = 100;
            this.conVorname.Name = "conVorname";
            this.conVorname.Width = 90;
            //
            // conName
            //
            this.conName.DataPropertyName = "Name";
            this.conName.HeaderText = "Name";
            this.conName.MaxInputLength = 100;
            this.conName.Name = "conName";
            this.conName.Width = 90;
            //
            // conPosition
            //
            this.conPosition.DataPropertyName = "Position";
            this.conPosition.HeaderText = "Position";
            this.conPosition.MaxInputLength = 100;
            this.conPosition.Name = "conPosition";
            this.conPosition.Width = 90;
            //
            // conTel
            //
            this.conTel.DataPropertyName = "Tel";
            this.conTel.HeaderText = "Telefon";
            this.conTel.MaxInputLength = 50;
            this.conTel.Name = "conTel";
            this.conTel.Width = 90;
            //
            // conTelDW
            //
            this.conTelDW.DataPropertyName = "TelDW";
            this.conTelDW.HeaderText = "Durchwahl";
            this.conTelDW.MaxInputLength = 50;
            this.conTelDW.Name = "conTelDW";
            this.conTelDW.Width = 70;
            //
            // conMobil
            //
            this.conMobil.DataPropertyName = "Mobil";
            this.conMobil.HeaderText = "Mobil";
            this.conMobil.MaxInputLength = 50;
            this.conMobil.Name = "conMobil";
            this.conMobil.Width = 90;
            //
            // conEMail
            //
            this.conEMail.DataPropertyName = "EMail";
            this.conEMail.HeaderText = "E-Mail";
            this.conEMail.MaxInputLength = 100;
            this.conEMail.Name = "conEMail";
            this.conEMail.Width = 130;
            //
            // conComment
            //
            this.conComment.DataPropertyName = "Comment";
            this.conComment.HeaderText = "Bemerkung";
            this.conComment.MaxInputLength = 1000;
            this.conComment.Name = "conComment";
            this.conComment.Width = 150;
            //
            // btnAddContact
            //
            this.btnAddContact.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddContact.Location = new Point(355, 632);
            this.btnAddContact.Name = "btnAddContact";
            this.btnAddContact.Size = new Size(160, 38);
            this.btnAddContact.TabIndex = 6;
            this.btnAddContact.Text = "Neuer Kontakt";
            this.btnAddContact.UseVisualStyleBackColor = false;
            this.btnAddContact.Click += new EventHandler(this.btnAddContact_Click);
            //
            // btnDeleteContact
            //
            this.btnDeleteContact.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDeleteContact.Location = new Point(525, 632);
            this.btnDeleteContact.Name = "btnDeleteContact";
            this.btnDeleteContact.Size = new Size(160, 38);
            this.btnDeleteContact.TabIndex = 7;
            this.btnDeleteContact.Text = "Kontakt löschen";
            this.btnDeleteContact.UseVisualStyleBackColor = false;
            this.btnDeleteContact.Click += new EventHandler(this.btnDeleteContact_Click);
            //
            // FormAddresslist
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(1100, 682);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.dgvAddress);
            this.Controls.Add(this.btnAddAddress);
            this.Controls.Add(this.btnDeleteAddress);
            this.Controls.Add(this.grpAddress);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.dgvContact);
            this.Controls.Add(this.btnAddContact);
            this.Controls.Add(this.btnDeleteContact);
            this.MinimumSize = new Size(1000, 500);
            this.Name = "FormAddresslist";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kontaktdaten";
            this.Load += new EventHandler(this.FormAddresslist_Load);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_AddressBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ContactBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddress)).EndInit();
            this.grpAddress.ResumeLayout(false);
            this.grpAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContact)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panelTitle;
        private PictureBox pbTitle;
        private Label lblTitle;
        private Button btnCancel;
        private Button btnOK;
        private NodeWatchDataSet nodeWatchDataSet;
        private BindingSource tbl_AddressBindingSource;
        private BindingSource tbl_ContactBindingSource;
        private NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter tbl_AddressTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter tbl_ContactTableAdapter;
        private DataGridView dgvAddress;
        private DataGridViewTextBoxColumn adrDisplayName;
        private DataGridViewTextBoxColumn adrORT;
        private Button btnAddAddress;
        private Button btnDeleteAddress;
        private GroupBox grpAddress;
        private Label lblDisplayName;
        private TextBox txtDisplayName;
        private Label lblName1;
        private TextBox txtName1;
        private Label lblName2;
        private TextBox txtName2;
        private Label lblStrasse;
        private TextBox txtStrasse;
        private Label lblPLZ;
        private TextBox txtPLZ;
        private TextBox txtORT;
        private Label lblLand;
        private TextBox txtLand;
        private Label lblKdNr;
        private TextBox txtKdNr;
        private Label lblTel;
        private TextBox txtTel;
        private Label lblFax;
        private TextBox txtFax;
        private Label lblEMail;
        private TextBox txtEMail;
        private Label lblInternet;
        private TextBox txtInternet;
        private Label lblComment;
        private TextBox txtComment;
        private Label lblContact;
        private DataGridView dgvContact;
        private DataGridViewTextBoxColumn conDisplayname;
        private DataGridViewTextBoxColumn conVorname;
        private DataGridViewTextBoxColumn conName;
        private DataGridViewTextBoxColumn conPosition;
        private DataGridViewTextBoxColumn conTel;
        private DataGridViewTextBoxColumn conTelDW;
        private DataGridViewTextBoxColumn conMobil;
        private DataGridViewTextBoxColumn conEMail;
        private DataGridViewTextBoxColumn conComment;
        private Button btnAddContact;
        private Button btnDeleteContact;
    }
}
