using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormContractSelect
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
            this.bsContracts = new BindingSource(this.components);
            this.vw_ContractsTableAdapter = new NodeWatchDataSetTableAdapters.vw_ContractsTableAdapter();
            this.tbl_EmergencyTableAdapter = new NodeWatchDataSetTableAdapters.tbl_EmergencyTableAdapter();
            this.tbl_AddressTableAdapter = new NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter();
            this.tbl_ContactTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter();
            this.tbl_NodeToEmergencyTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NodeToEmergencyTableAdapter();
            this.dgvContracts = new DataGridView();
            this.dgvAssigned = new DataGridViewCheckBoxColumn();
            this.dgvEMId = new DataGridViewTextBoxColumn();
            this.dgvMatchcode = new DataGridViewTextBoxColumn();
            this.dgvContractNr = new DataGridViewTextBoxColumn();
            this.dgvContractType = new scComboBoxColumn();
            this.dgvServiceLevel = new DataGridViewTextBoxColumn();
            this.dgvStart = new DataGridViewTextBoxColumn();
            this.dgvEnd = new DataGridViewTextBoxColumn();
            this.dgvDisplayname = new DataGridViewTextBoxColumn();
            this.dgvTel = new DataGridViewTextBoxColumn();
            this.panelButtons = new Panel();
            this.lblCount = new Label();
            this.btnNewContract = new Button();
            this.btnSaveContract = new Button();
            this.btnDeleteContract = new Button();
            this.btnNodes = new Button();
            this.grpContract = new GroupBox();
            this.lblPartner = new Label();
            this.cbPartner = new ComboBox();
            this.lblContact = new Label();
            this.cbContact = new ComboBox();
            this.lblContractType = new Label();
            this.cbContractType = new ComboBox();
            this.lblContractNr = new Label();
            this.txtContractNr = new TextBox();
            this.lblServiceLevel = new Label();
            this.txtServiceLevel = new TextBox();
            this.lblPortalUser = new Label();
            this.txtPortalUser = new TextBox();
            this.lblStart = new Label();
            this.dtpStart = new DateTimePicker();
            this.lblEnd = new Label();
            this.dtpEnd = new DateTimePicker();
            this.lblTerm = new Label();
            this.cbTerm = new ComboBox();
            this.lblNoticePeriod = new Label();
            this.cbNoticePeriod = new ComboBox();
            this.lblExtension = new Label();
            this.cbExtension = new ComboBox();
            this.lblExtensionPeriod = new Label();
            this.cbExtensionPeriod = new ComboBox();
            this.chkCancelled = new CheckBox();
            this.lblCancelled = new Label();
            this.dtpCancelled = new DateTimePicker();
            this.lblComment = new Label();
            this.txtComment = new TextBox();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContracts)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.grpContract.SuspendLayout();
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
            this.lblTitle.Text = "Wartungsverträge";
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(800, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 35);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(950, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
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
            // dgvContracts
            //
            this.dgvContracts.AllowUserToAddRows = false;
            this.dgvContracts.AllowUserToDeleteRows = false;
            this.dgvContracts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvContracts.AutoGenerateColumns = false;
            this.dgvContracts.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvAssigned,
            this.dgvEMId,
            this.dgvMatchcode,
            this.dgvContractNr,
            this.dgvContractType,
            this.dgvServiceLevel,
            this.dgvStart,
            this.dgvEnd,
            this.dgvDisplayname,
            this.dgvTel});
            this.dgvContracts.DataSource = this.bsContracts;
            this.dgvContracts.Location = new Point(0, 52);
            this.dgvContracts.MultiSelect = false;
            this.dgvContracts.Name = "dgvContracts";
            this.dgvContracts.RowHeadersVisible = false;
            this.dgvContracts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvContracts.Size = new Size(1100, 330);
            this.dgvContracts.TabIndex = 1;
            this.dgvContracts.CurrentCellDirtyStateChanged += new EventHandler(this.dgvContracts_CurrentCellDirtyStateChanged);
            //
            // dgvAssigned
            //
            this.dgvAssigned.DataPropertyName = "Assigned";
            this.dgvAssigned.HeaderText = "Zugeordnet";
            this.dgvAssigned.Name = "dgvAssigned";
            this.dgvAssigned.Width = 75;
            //
            // dgvEMId
            //
            this.dgvEMId.DataPropertyName = "EMId";
            this.dgvEMId.HeaderText = "EMId";
            this.dgvEMId.Name = "dgvEMId";
            this.dgvEMId.ReadOnly = true;
            this.dgvEMId.Visible = false;
            this.dgvEMId.Width = 50;
            //
            // dgvMatchcode
            //
            this.dgvMatchcode.DataPropertyName = "Matchcode";
            this.dgvMatchcode.HeaderText = "Partner";
            this.dgvMatchcode.Name = "dgvMatchcode";
            this.dgvMatchcode.ReadOnly = true;
            this.dgvMatchcode.Width = 150;
            //
            // dgvContractNr
            //
            this.dgvContractNr.DataPropertyName = "ContractNr";
            this.dgvContractNr.HeaderText = "Vertragsnummer";
            this.dgvContractNr.Name = "dgvContractNr";
            this.dgvContractNr.ReadOnly = true;
            this.dgvContractNr.Width = 130;
            //
            // dgvContractType
            //
            this.dgvContractType.DataPropertyName = "ContractType";
            this.dgvContractType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgvContractType.HeaderText = "Vertragsart";
            this.dgvContractType.Name = "dgvContractType";
            this.dgvContractType.ReadOnly = true;
            this.dgvContractType.Width = 180;
            //
            // dgvServiceLevel
            //
            this.dgvServiceLevel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvServiceLevel.DataPropertyName = "ServiceLevel";
            this.dgvServiceLevel.HeaderText = "Service Level";
            this.dgvServiceLevel.Name = "dgvServiceLevel";
            this.dgvServiceLevel.ReadOnly = true;
            //
            // dgvStart
            //
            this.dgvStart.DataPropertyName = "ContractStartDate";
            this.dgvStart.DefaultCellStyle.Format = "d";
            this.dgvStart.HeaderText = "Beginn";
            this.dgvStart.Name = "dgvStart";
            this.dgvStart.ReadOnly = true;
            this.dgvStart.Width = 85;
            //
            // dgvEnd
            //
            this.dgvEnd.DataPropertyName = "ContractEndDate";
            this.dgvEnd.DefaultCellStyle.Format = "d";
            this.dgvEnd.HeaderText = "Ende";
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
            this.dgvDisplayname.Width = 130;
            //
            // dgvTel
            //
            this.dgvTel.DataPropertyName = "Tel";
            this.dgvTel.HeaderText = "Telefon";
            this.dgvTel.Name = "dgvTel";
            this.dgvTel.ReadOnly = true;
            this.dgvTel.Width = 110;
            //
            // panelButtons
            //
            this.panelButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelButtons.BackColor = SystemColors.ControlLight;
            this.panelButtons.BorderStyle = BorderStyle.FixedSingle;
            this.panelButtons.Controls.Add(this.lblCount);
            this.panelButtons.Controls.Add(this.btnNewContract);
            this.panelButtons.Controls.Add(this.btnSaveContract);
            this.panelButtons.Controls.Add(this.btnDeleteContract);
            this.panelButtons.Controls.Add(this.btnNodes);
            this.panelButtons.Location = new Point(0, 382);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(1100, 50);
            this.panelButtons.TabIndex = 2;
            //
            // lblCount
            //
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(12, 17);
            this.lblCount.Name = "lblCount";
            //
            // btnNewContract
            //
            this.btnNewContract.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNewContract.Location = new Point(380, 5);
            this.btnNewContract.Name = "btnNewContract";
            this.btnNewContract.Size = new Size(170, 38);
            this.btnNewContract.TabIndex = 0;
            this.btnNewContract.Text = "Neuer Vertrag";
            this.btnNewContract.UseVisualStyleBackColor = false;
            this.btnNewContract.Click += new EventHandler(this.btnNewContract_Click);
            //
            // btnSaveContract
            //
            this.btnSaveContract.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSaveContract.Location = new Point(560, 5);
            this.btnSaveContract.Name = "btnSaveContract";
            this.btnSaveContract.Size = new Size(170, 38);
            this.btnSaveContract.TabIndex = 1;
            this.btnSaveContract.Text = "Vertrag speichern";
            this.btnSaveContract.UseVisualStyleBackColor = false;
            this.btnSaveContract.Click += new EventHandler(this.btnSaveContract_Click);
            //
            // btnDeleteContract
            //
            this.btnDeleteContract.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDeleteContract.Location = new Point(740, 5);
            this.btnDeleteContract.Name = "btnDeleteContract";
            this.btnDeleteContract.Size = new Size(170, 38);
            this.btnDeleteContract.TabIndex = 2;
            this.btnDeleteContract.Text = "Vertrag löschen";
            this.btnDeleteContract.UseVisualStyleBackColor = false;
            this.btnDeleteContract.Click += new EventHandler(this.btnDeleteContract_Click);
            //
            // btnNodes
            //
            this.btnNodes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNodes.Location = new Point(920, 5);
            this.btnNodes.Name = "btnNodes";
            this.btnNodes.Size = new Size(170, 38);
            this.btnNodes.TabIndex = 3;
            this.btnNodes.Text = "Nodes des Vertrags";
            this.btnNodes.UseVisualStyleBackColor = false;
            this.btnNodes.Click += new EventHandler(this.btnNodes_Click);
            //
            // grpContract
            //
            this.grpContract.Controls.Add(this.lblPartner);
            this.grpContract.Controls.Add(this.cbPartner);
            this.grpContract.Controls.Add(this.lblContact);
            this.grpContract.Controls.Add(this.cbContact);
            this.grpContract.Controls.Add(this.lblContractType);
            this.grpContract.Controls.Add(this.cbContractType);
            this.grpContract.Controls.Add(this.lblContractNr);
            this.grpContract.Controls.Add(this.txtContractNr);
            this.grpContract.Controls.Add(this.lblServiceLevel);
            this.grpContract.Controls.Add(this.txtServiceLevel);
            this.grpContract.Controls.Add(this.lblPortalUser);
            this.grpContract.Controls.Add(this.txtPortalUser);
            this.grpContract.Controls.Add(this.lblStart);
            this.grpContract.Controls.Add(this.dtpStart);
            this.grpContract.Controls.Add(this.lblEnd);
            this.grpContract.Controls.Add(this.dtpEnd);
            this.grpContract.Controls.Add(this.lblTerm);
            this.grpContract.Controls.Add(this.cbTerm);
            this.grpContract.Controls.Add(this.lblNoticePeriod);
            this.grpContract.Controls.Add(this.cbNoticePeriod);
            this.grpContract.Controls.Add(this.lblExtension);
            this.grpContract.Controls.Add(this.cbExtension);
            this.grpContract.Controls.Add(this.lblExtensionPeriod);
            this.grpContract.Controls.Add(this.cbExtensionPeriod);
            this.grpContract.Controls.Add(this.chkCancelled);
            this.grpContract.Controls.Add(this.lblCancelled);
            this.grpContract.Controls.Add(this.dtpCancelled);
            this.grpContract.Controls.Add(this.lblComment);
            this.grpContract.Controls.Add(this.txtComment);
            this.grpContract.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpContract.Location = new Point(12, 440);
            this.grpContract.Name = "grpContract";
            this.grpContract.Size = new Size(1076, 250);
            this.grpContract.TabIndex = 3;
            this.grpContract.TabStop = false;
            this.grpContract.Text = "Vertragsdaten";
            //
            // lblPartner
            //
            this.lblPartner.AutoSize = true;
            this.lblPartner.Location = new Point(10, 28);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Text = "Partner:";
            //
            // cbPartner
            //
            this.cbPartner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPartner.Location = new Point(130, 25);
            this.cbPartner.Name = "cbPartner";
            this.cbPartner.Size = new Size(300, 20);
            this.cbPartner.TabIndex = 0;
            this.cbPartner.SelectedIndexChanged += new EventHandler(this.cbPartner_SelectedIndexChanged);
            //
            // lblContact
            //
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new Point(10, 58);
            this.lblContact.Name = "lblContact";
            this.lblContact.Text = "Ansprechpartner:";
            //
            // cbContact
            //
            this.cbContact.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbContact.Location = new Point(130, 55);
            this.cbContact.Name = "cbContact";
            this.cbContact.Size = new Size(300, 20);
            this.cbContact.TabIndex = 1;
            //
            // lblContractType
            //
            this.lblContractType.AutoSize = true;
            this.lblContractType.Location = new Point(10, 88);
            this.lblContractType.Name = "lblContractType";
            this.lblContractType.Text = "Vertragsart:";
            //
            // cbContractType
            //
            this.cbContractType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbContractType.Location = new Point(130, 85);
            this.cbContractType.Name = "cbContractType";
            this.cbContractType.Size = new Size(300, 20);
            this.cbContractType.TabIndex = 2;
            //
            // lblContractNr
            //
            this.lblContractNr.AutoSize = true;
            this.lblContractNr.Location = new Point(10, 118);
            this.lblContractNr.Name = "lblContractNr";
            this.lblContractNr.Text = "Vertragsnummer:";
            //
            // txtContractNr
            //
            this.txtContractNr.MaxLength = 50;
            this.txtContractNr.Location = new Point(130, 115);
            this.txtContractNr.Name = "txtContractNr";
            this.txtContractNr.Size = new Size(300, 20);
            this.txtContractNr.TabIndex = 3;
            //
            // lblServiceLevel
            //
            this.lblServiceLevel.AutoSize = true;
            this.lblServiceLevel.Location = new Point(10, 148);
            this.lblServiceLevel.Name = "lblServiceLevel";
            this.lblServiceLevel.Text = "Service Level:";
            //
            // txtServiceLevel
            //
            this.txtServiceLevel.MaxLength = 255;
            this.txtServiceLevel.Location = new Point(130, 145);
            this.txtServiceLevel.Name = "txtServiceLevel";
            this.txtServiceLevel.Size = new Size(300, 20);
            this.txtServiceLevel.TabIndex = 4;
            //
            // lblPortalUser
            //
            this.lblPortalUser.AutoSize = true;
            this.lblPortalUser.Location = new Point(10, 178);
            this.lblPortalUser.Name = "lblPortalUser";
            this.lblPortalUser.Text = "Portal-Benutzer:";
            //
            // txtPortalUser
            //
            this.txtPortalUser.MaxLength = 100;
            this.txtPortalUser.Location = new Point(130, 175);
            this.txtPortalUser.Name = "txtPortalUser";
            this.txtPortalUser.Size = new Size(300, 20);
            this.txtPortalUser.TabIndex = 5;
            //
            // lblStart
            //
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new Point(460, 28);
            this.lblStart.Name = "lblStart";
            this.lblStart.Text = "Vertragsbeginn:";
            //
            // dtpStart
            //
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpStart.ShowCheckBox = true;
            this.dtpStart.Location = new Point(600, 25);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(200, 20);
            this.dtpStart.TabIndex = 6;
            //
            // lblEnd
            //
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new Point(460, 58);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Text = "Vertragsende:";
            //
            // dtpEnd
            //
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.Location = new Point(600, 55);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(200, 20);
            this.dtpEnd.TabIndex = 7;
            //
            // lblTerm
            //
            this.lblTerm.AutoSize = true;
            this.lblTerm.Location = new Point(460, 88);
            this.lblTerm.Name = "lblTerm";
            this.lblTerm.Text = "Laufzeit:";
            //
            // cbTerm
            //
            this.cbTerm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTerm.Location = new Point(600, 85);
            this.cbTerm.Name = "cbTerm";
            this.cbTerm.Size = new Size(200, 20);
            this.cbTerm.TabIndex = 8;
            //
            // lblNoticePeriod
            //
            this.lblNoticePeriod.AutoSize = true;
            this.lblNoticePeriod.Location = new Point(460, 118);
            this.lblNoticePeriod.Name = "lblNoticePeriod";
            this.lblNoticePeriod.Text = "Kündigungsfrist:";
            //
            // cbNoticePeriod
            //
            this.cbNoticePeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNoticePeriod.Location = new Point(600, 115);
            this.cbNoticePeriod.Name = "cbNoticePeriod";
            this.cbNoticePeriod.Size = new Size(200, 20);
            this.cbNoticePeriod.TabIndex = 9;
            //
            // lblExtension
            //
            this.lblExtension.AutoSize = true;
            this.lblExtension.Location = new Point(460, 148);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Text = "Verlängerung:";
            //
            // cbExtension
            //
            this.cbExtension.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbExtension.Location = new Point(600, 145);
            this.cbExtension.Name = "cbExtension";
            this.cbExtension.Size = new Size(200, 20);
            this.cbExtension.TabIndex = 10;
            //
            // lblExtensionPeriod
            //
            this.lblExtensionPeriod.AutoSize = true;
            this.lblExtensionPeriod.Location = new Point(460, 178);
            this.lblExtensionPeriod.Name = "lblExtensionPeriod";
            this.lblExtensionPeriod.Text = "Verlängerungszeitraum:";
            //
            // cbExtensionPeriod
            //
            this.cbExtensionPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbExtensionPeriod.Location = new Point(600, 175);
            this.cbExtensionPeriod.Name = "cbExtensionPeriod";
            this.cbExtensionPeriod.Size = new Size(200, 20);
            this.cbExtensionPeriod.TabIndex = 11;
            //
            // chkCancelled
            //
            this.chkCancelled.AutoSize = true;
            this.chkCancelled.Text = "Vertrag gekündigt";
            this.chkCancelled.Location = new Point(830, 25);
            this.chkCancelled.Name = "chkCancelled";
            this.chkCancelled.TabIndex = 12;
            //
            // lblCancelled
            //
            this.lblCancelled.AutoSize = true;
            this.lblCancelled.Location = new Point(830, 53);
            this.lblCancelled.Name = "lblCancelled";
            this.lblCancelled.Text = "Gekündigt am:";
            //
            // dtpCancelled
            //
            this.dtpCancelled.Format = DateTimePickerFormat.Short;
            this.dtpCancelled.ShowCheckBox = true;
            this.dtpCancelled.Location = new Point(830, 70);
            this.dtpCancelled.Name = "dtpCancelled";
            this.dtpCancelled.Size = new Size(200, 20);
            this.dtpCancelled.TabIndex = 13;
            //
            // lblComment
            //
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new Point(830, 103);
            this.lblComment.Name = "lblComment";
            this.lblComment.Text = "Bemerkung:";
            //
            // txtComment
            //
            this.txtComment.MaxLength = 1000;
            this.txtComment.Multiline = true;
            this.txtComment.ScrollBars = ScrollBars.Vertical;
            this.txtComment.Location = new Point(830, 120);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new Size(235, 110);
            this.txtComment.TabIndex = 14;
            //
            // FormContractSelect
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(1100, 700);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.dgvContracts);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.grpContract);
            this.MinimumSize = new Size(1000, 600);
            this.Name = "FormContractSelect";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wartungsverträge";
            this.Load += new EventHandler(this.FormContractSelect_Load);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContracts)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.grpContract.ResumeLayout(false);
            this.grpContract.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panelTitle;
        private PictureBox pbTitle;
        private Label lblTitle;
        private Button btnCancel;
        private Button btnOK;
        private NodeWatchDataSet nodeWatchDataSet;
        private BindingSource bsContracts;
        private NodeWatchDataSetTableAdapters.vw_ContractsTableAdapter vw_ContractsTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_EmergencyTableAdapter tbl_EmergencyTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter tbl_AddressTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter tbl_ContactTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_NodeToEmergencyTableAdapter tbl_NodeToEmergencyTableAdapter;
        private DataGridView dgvContracts;
        private DataGridViewCheckBoxColumn dgvAssigned;
        private DataGridViewTextBoxColumn dgvEMId;
        private DataGridViewTextBoxColumn dgvMatchcode;
        private DataGridViewTextBoxColumn dgvContractNr;
        private DataGridViewComboBoxColumn dgvContractType;
        private DataGridViewTextBoxColumn dgvServiceLevel;
        private DataGridViewTextBoxColumn dgvStart;
        private DataGridViewTextBoxColumn dgvEnd;
        private DataGridViewTextBoxColumn dgvDisplayname;
        private DataGridViewTextBoxColumn dgvTel;
        private Panel panelButtons;
        private Label lblCount;
        private Button btnNewContract;
        private Button btnSaveContract;
        private Button btnDeleteContract;
        private Button btnNodes;
        private GroupBox grpContract;
        private Label lblPartner;
        private ComboBox cbPartner;
        private Label lblContact;
        private ComboBox cbContact;
        private Label lblContractType;
        private ComboBox cbContractType;
        private Label lblContractNr;
        private TextBox txtContractNr;
        private Label lblServiceLevel;
        private TextBox txtServiceLevel;
        private Label lblPortalUser;
        private TextBox txtPortalUser;
        private Label lblStart;
        private DateTimePicker dtpStart;
        private Label lblEnd;
        private DateTimePicker dtpEnd;
        private Label lblTerm;
        private ComboBox cbTerm;
        private Label lblNoticePeriod;
        private ComboBox cbNoticePeriod;
        private Label lblExtension;
        private ComboBox cbExtension;
        private Label lblExtensionPeriod;
        private ComboBox cbExtensionPeriod;
        private CheckBox chkCancelled;
        private Label lblCancelled;
        private DateTimePicker dtpCancelled;
        private Label lblComment;
        private TextBox txtComment;
    }
}
