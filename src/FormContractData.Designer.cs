using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormContractData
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
            this.btnClose = new Button();
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.bsContracts = new BindingSource(this.components);
            this.bsContacts = new BindingSource(this.components);
            this.vw_ContractsTableAdapter = new NodeWatchDataSetTableAdapters.vw_ContractsTableAdapter();
            this.tbl_AddressTableAdapter = new NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter();
            this.tbl_ContactTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter();
            this.lblContracts = new Label();
            this.dgvContracts = new DataGridView();
            this.dgvMatchcode = new DataGridViewTextBoxColumn();
            this.dgvContractNr = new DataGridViewTextBoxColumn();
            this.dgvContractType = new scComboBoxColumn();
            this.dgvServiceLevel = new DataGridViewTextBoxColumn();
            this.dgvEnd = new DataGridViewTextBoxColumn();
            this.dgvDisplayname = new DataGridViewTextBoxColumn();
            this.dgvTel = new DataGridViewTextBoxColumn();
            this.dgvTelDW = new DataGridViewTextBoxColumn();
            this.dgvKdNr = new DataGridViewTextBoxColumn();
            this.lblNoContract = new Label();
            this.lblContacts = new Label();
            this.dgvContacts = new DataGridView();
            this.conDisplayname = new DataGridViewTextBoxColumn();
            this.conVorname = new DataGridViewTextBoxColumn();
            this.conName = new DataGridViewTextBoxColumn();
            this.conPosition = new DataGridViewTextBoxColumn();
            this.conTel = new DataGridViewTextBoxColumn();
            this.conTelDW = new DataGridViewTextBoxColumn();
            this.conMobil = new DataGridViewTextBoxColumn();
            this.conEMail = new DataGridViewTextBoxColumn();
            this.grpPartner = new GroupBox();
            this.lblPartner = new Label();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).BeginInit();
            this.grpPartner.SuspendLayout();
            this.SuspendLayout();
            //
            // panelTitle
            //
            this.panelTitle.BackColor = SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnClose);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1000, 52);
            this.panelTitle.TabIndex = 0;
            //
            // pbTitle
            //
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn70_Contract;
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
            this.lblTitle.Text = "Notfallkontakte";
            //
            // btnClose
            //
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(850, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(140, 35);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Schließen";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // nodeWatchDataSet
            //
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            //
            // bsContracts
            //
            this.bsContracts.DataMember = "vw_Contracts";
            this.bsContracts.DataSource = this.nodeWatchDataSet;
            this.bsContracts.CurrentChanged += new EventHandler(this.bsContracts_CurrentChanged);
            //
            // bsContacts
            //
            this.bsContacts.DataMember = "tbl_Contact";
            this.bsContacts.DataSource = this.nodeWatchDataSet;
            this.bsContacts.Filter = "ADRIdFK = 0";
            //
            // lblContracts
            //
            this.lblContracts.AutoSize = true;
            this.lblContracts.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblContracts.Location = new Point(12, 62);
            this.lblContracts.Name = "lblContracts";
            this.lblContracts.Text = "Wartungsverträge";
            //
            // dgvContracts
            //
            this.dgvContracts.AllowUserToAddRows = false;
            this.dgvContracts.AllowUserToDeleteRows = false;
            this.dgvContracts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvContracts.AutoGenerateColumns = false;
            this.dgvContracts.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvMatchcode,
            this.dgvContractNr,
            this.dgvContractType,
            this.dgvServiceLevel,
            this.dgvEnd,
            this.dgvDisplayname,
            this.dgvTel,
            this.dgvTelDW,
            this.dgvKdNr});
            this.dgvContracts.DataSource = this.bsContracts;
            this.dgvContracts.Location = new Point(12, 85);
            this.dgvContracts.MultiSelect = false;
            this.dgvContracts.Name = "dgvContracts";
            this.dgvContracts.ReadOnly = true;
            this.dgvContracts.RowHeadersVisible = false;
            this.dgvContracts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvContracts.Size = new Size(976, 220);
            this.dgvContracts.TabIndex = 1;
            //
            // dgvMatchcode
            //
            this.dgvMatchcode.DataPropertyName = "Matchcode";
            this.dgvMatchcode.HeaderText = "Partner";
            this.dgvMatchcode.Name = "dgvMatchcode";
            this.dgvMatchcode.ReadOnly = true;
            this.dgvMatchcode.Width = 140;
            //
            // dgvContractNr
            //
            this.dgvContractNr.DataPropertyName = "ContractNr";
            this.dgvContractNr.HeaderText = "Vertragsnummer";
            this.dgvContractNr.Name = "dgvContractNr";
            this.dgvContractNr.ReadOnly = true;
            this.dgvContractNr.Width = 120;
            //
            // dgvContractType
            //
            this.dgvContractType.DataPropertyName = "ContractType";
            this.dgvContractType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgvContractType.HeaderText = "Vertragsart";
            this.dgvContractType.Name = "dgvContractType";
            this.dgvContractType.ReadOnly = true;
            this.dgvContractType.Width = 170;
            //
            // dgvServiceLevel
            //
            this.dgvServiceLevel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvServiceLevel.DataPropertyName = "ServiceLevel";
            this.dgvServiceLevel.HeaderText = "Service Level";
            this.dgvServiceLevel.Name = "dgvServiceLevel";
            this.dgvServiceLevel.ReadOnly = true;
            //
            // dgvEnd
            //
            this.dgvEnd.DataPropertyName = "ContractEndDate";
            this.dgvEnd.DefaultCellStyle.Format = "d";
            this.dgvEnd.HeaderText = "Vertragsende";
            this.dgvEnd.Name = "dgvEnd";
            this.dgvEnd.ReadOnly = true;
            this.dgvEnd.Width = 85;
            //
            // dgvDisplayname
            //
            this.dgvDisplayname.DataPropertyName = "Displayname";
            this.dgvDisplayname.HeaderText = "Ansprechpartner";
            this.dgvDisplayname.Name = "dgvDisplayname";
            this.dgvDisplayname.ReadOnly = true;
            this.dgvDisplayname.Width = 120;
            //
            // dgvTel
            //
            this.dgvTel.DataPropertyName = "Tel";
            this.dgvTel.HeaderText = "Telefon";
            this.dgvTel.Name = "dgvTel";
            this.dgvTel.ReadOnly = true;
            this.dgvTel.Width = 100;
            //
            // dgvTelDW
            //
            this.dgvTelDW.DataPropertyName = "TelDW";
            this.dgvTelDW.HeaderText = "Durchwahl";
            this.dgvTelDW.Name = "dgvTelDW";
            this.dgvTelDW.ReadOnly = true;
            this.dgvTelDW.Width = 80;
            //
            // dgvKdNr
            //
            this.dgvKdNr.DataPropertyName = "KdNr";
            this.dgvKdNr.HeaderText = "Kundennummer";
            this.dgvKdNr.Name = "dgvKdNr";
            this.dgvKdNr.ReadOnly = true;
            this.dgvKdNr.Width = 100;
            //
            // lblNoContract
            //
            this.lblNoContract.AutoSize = true;
            this.lblNoContract.ForeColor = Color.DarkRed;
            this.lblNoContract.Location = new Point(200, 64);
            this.lblNoContract.Name = "lblNoContract";
            this.lblNoContract.Text = "Für diese Node sind keine Wartungsverträge hinterlegt.";
            this.lblNoContract.Visible = false;
            //
            // lblContacts
            //
            this.lblContacts.AutoSize = true;
            this.lblContacts.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblContacts.Location = new Point(12, 320);
            this.lblContacts.Name = "lblContacts";
            this.lblContacts.Text = "Kontakte des Partners";
            //
            // dgvContacts
            //
            this.dgvContacts.AllowUserToAddRows = false;
            this.dgvContacts.AllowUserToDeleteRows = false;
            this.dgvContacts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvContacts.AutoGenerateColumns = false;
            this.dgvContacts.Columns.AddRange(new DataGridViewColumn[] {
            this.conDisplayname,
            this.conVorname,
            this.conName,
            this.conPosition,
            this.conTel,
            this.conTelDW,
            this.conMobil,
            this.conEMail});
            this.dgvContacts.DataSource = this.bsContacts;
            this.dgvContacts.Location = new Point(12, 343);
            this.dgvContacts.MultiSelect = false;
            this.dgvContacts.Name = "dgvContacts";
            this.dgvContacts.ReadOnly = true;
            this.dgvContacts.RowHeadersVisible = false;
            this.dgvContacts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvContacts.Size = new Size(650, 250);
            this.dgvContacts.TabIndex = 2;
            //
            // conDisplayname
            //
            this.conDisplayname.DataPropertyName = "Displayname";
            this.conDisplayname.HeaderText = "Anzeigename";
            this.conDisplayname.Name = "conDisplayname";
            this.conDisplayname.ReadOnly = true;
            this.conDisplayname.Width = 110;
            //
            // conVorname
            //
            this.conVorname.DataPropertyName = "Vorname";
            this.conVorname.HeaderText = "Vorname";
            this.conVorname.Name = "conVorname";
            this.conVorname.ReadOnly = true;
            this.conVorname.Width = 80;
            //
            // conName
            //
            this.conName.DataPropertyName = "Name";
            this.conName.HeaderText = "Name";
            this.conName.Name = "conName";
            this.conName.ReadOnly = true;
            this.conName.Width = 80;
            //
            // conPosition
            //
            this.conPosition.DataPropertyName = "Position";
            this.conPosition.HeaderText = "Position";
            this.conPosition.Name = "conPosition";
            this.conPosition.ReadOnly = true;
            this.conPosition.Width = 80;
            //
            // conTel
            //
            this.conTel.DataPropertyName = "Tel";
            this.conTel.HeaderText = "Telefon";
            this.conTel.Name = "conTel";
            this.conTel.ReadOnly = true;
            this.conTel.Width = 90;
            //
            // conTelDW
            //
            this.conTelDW.DataPropertyName = "TelDW";
            this.conTelDW.HeaderText = "Durchwahl";
            this.conTelDW.Name = "conTelDW";
            this.conTelDW.ReadOnly = true;
            this.conTelDW.Width = 70;
            //
            // conMobil
            //
            this.conMobil.DataPropertyName = "Mobil";
            this.conMobil.HeaderText = "Mobil";
            this.conMobil.Name = "conMobil";
            this.conMobil.ReadOnly = true;
            this.conMobil.Width = 90;
            //
            // conEMail
            //
            this.conEMail.DataPropertyName = "EMail";
            this.conEMail.HeaderText = "E-Mail";
            this.conEMail.Name = "conEMail";
            this.conEMail.ReadOnly = true;
            this.conEMail.Width = 130;
            //
            // grpPartner
            //
            this.grpPartner.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.grpPartner.Controls.Add(this.lblPartner);
            this.grpPartner.Location = new Point(675, 335);
            this.grpPartner.Name = "grpPartner";
            this.grpPartner.Size = new Size(313, 258);
            this.grpPartner.TabIndex = 3;
            this.grpPartner.TabStop = false;
            this.grpPartner.Text = "Partner";
            //
            // lblPartner
            //
            this.lblPartner.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPartner.Location = new Point(10, 20);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Size = new Size(293, 228);
            //
            // FormContractData
            //
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(1000, 605);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.lblContracts);
            this.Controls.Add(this.lblNoContract);
            this.Controls.Add(this.dgvContracts);
            this.Controls.Add(this.lblContacts);
            this.Controls.Add(this.dgvContacts);
            this.Controls.Add(this.grpPartner);
            this.MinimumSize = new Size(900, 500);
            this.Name = "FormContractData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Verträge und Notfallkontakte";
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).EndInit();
            this.grpPartner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panelTitle;
        private PictureBox pbTitle;
        private Label lblTitle;
        private Button btnClose;
        private NodeWatchDataSet nodeWatchDataSet;
        private BindingSource bsContracts;
        private BindingSource bsContacts;
        private NodeWatchDataSetTableAdapters.vw_ContractsTableAdapter vw_ContractsTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter tbl_AddressTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter tbl_ContactTableAdapter;
        private Label lblContracts;
        private DataGridView dgvContracts;
        private DataGridViewTextBoxColumn dgvMatchcode;
        private DataGridViewTextBoxColumn dgvContractNr;
        private DataGridViewComboBoxColumn dgvContractType;
        private DataGridViewTextBoxColumn dgvServiceLevel;
        private DataGridViewTextBoxColumn dgvEnd;
        private DataGridViewTextBoxColumn dgvDisplayname;
        private DataGridViewTextBoxColumn dgvTel;
        private DataGridViewTextBoxColumn dgvTelDW;
        private DataGridViewTextBoxColumn dgvKdNr;
        private Label lblNoContract;
        private Label lblContacts;
        private DataGridView dgvContacts;
        private DataGridViewTextBoxColumn conDisplayname;
        private DataGridViewTextBoxColumn conVorname;
        private DataGridViewTextBoxColumn conName;
        private DataGridViewTextBoxColumn conPosition;
        private DataGridViewTextBoxColumn conTel;
        private DataGridViewTextBoxColumn conTelDW;
        private DataGridViewTextBoxColumn conMobil;
        private DataGridViewTextBoxColumn conEMail;
        private GroupBox grpPartner;
        private Label lblPartner;
    }
}
