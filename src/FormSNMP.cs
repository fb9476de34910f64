/*
 * Sets up a window with grids for SNMP templates and their values, plus a result grid. The
 * constructor binds the list-driven grid columns to static lookup tables and routes the completion
 * and progress events of the worker inside getSNMP to this form. FormSNMP_Load then fills the
 * template and value tables and the lookup lists, adding a '-' row with id 0 to the manufacturer
 * and device type lists. It preselects the SNMP version, digest, privacy protocol, credentials and
 * target from scSettings. Load also builds the columns of tblSNMPContainer, which reaches
 * dgvResult through bsSNMPContainer, and ends by calling four button click handlers directly.
 */
using System;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormSNMP : Form
    {
        /// <summary>
        /// Starts false when the form is created; neither the constructor nor Load changes it.
        /// </summary>
        bool blCatchSNMPTrap = false;

        clAgent SNMPTrapAgent = new clAgent();
        /// <summary>
        /// getSNMP owns the BackgroundWorker whose completion and progress events the constructor
        /// routes to WorkerEnde and UpdateProgressBar; the form's own bw field below is a separate
        /// worker and gets no handlers here.
        /// </summary>
        clSNMP getSNMP = new clSNMP();

        /// <summary>
        /// Created with no columns; FormSNMP_Load adds the seven columns, so rows can only hold
        /// values once Load has run.
        /// </summary>
        System.Data.DataTable tblSNMPContainer = new System.Data.DataTable("tblSNMPContainer");
        /// <summary>
        /// Sits between tblSNMPContainer and dgvResult; Load first sets its DataSource to the table
        /// and then makes it the grid's source.
        /// </summary>
        BindingSource bsSNMPContainer = new BindingSource();
        /// <summary>
        /// These lookup adapters are public and built with the form. Load turns ClearBeforeFill off
        /// for the device type and manufacturer adapters, so a '-' row added first survives their
        /// fills. It turns it on for the template group, query group and category adapters, so
        /// those tables hold only the latest fill.
        /// </summary>
        public SNMPDataSetTableAdapters.DIM_DeviceTypeTableAdapter DIM_DeviceTypeTableAdapter = new SNMPDataSetTableAdapters.DIM_DeviceTypeTableAdapter();
        public SNMPDataSetTableAdapters.DIM_ManufacturerTableAdapter DIM_ManufacturerTableAdapter = new SNMPDataSetTableAdapters.DIM_ManufacturerTableAdapter();
        public SNMPDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter DIM_SNMPTempGroupTableAdapter = new SNMPDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter();
        public SNMPDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter DIM_SNMPQueryGroupTableAdapter = new SNMPDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter();
        public NodeWatchDataSetTableAdapters.DIM_SNMPDispCategoryTableAdapter DIM_SNMPDispCategoryTableAdapter = new NodeWatchDataSetTableAdapters.DIM_SNMPDispCategoryTableAdapter();
        private System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// A second dataset, apart from sNMPDataSet; Load fills only its category table, which
        /// feeds cbCategory.
        /// </summary>
        NodeWatchDataSet nodeWatchDataSet = new NodeWatchDataSet();

        private string type = "";
        /// <summary>
        /// Public and empty at start; neither the constructor nor Load sets it.
        /// </summary>
        public string lastOID = string.Empty;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbOID;
        private System.Windows.Forms.Label lblRowCount;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Button btnGtNextLoop;
        private System.Windows.Forms.Button btnGetNext;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button btnGetBulk;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblZielsystem;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblComunity;
        private System.Windows.Forms.TextBox txtMAC;
        private System.Windows.Forms.TextBox txtTarget;
        private System.Windows.Forms.TextBox txtCommunity;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDIFF;
        private System.Windows.Forms.Button btnSNAP;
        private SNMPDataSet sNMPDataSet;
        private System.Windows.Forms.BindingSource tbl_SNMP_TemplateBindingSource;
        private SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter tbl_SNMP_TemplateTableAdapter;
        private SNMPDataSetTableAdapters.TableAdapterManager tableAdapterManager1;
        private System.Windows.Forms.DataGridView dgvSNMPTemp;
        private System.Windows.Forms.BindingSource tbl_SNMP_TempValBindingSource;
        private System.Windows.Forms.BindingSource fKtblSNMPTemplatetblSNMPTempValBindingSource;
        private System.Windows.Forms.DataGridView dgvSNMPTempVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvLID;
        private System.Windows.Forms.Button btnAddTemplate;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.TextBox txtModell;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.Label lblModell;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cbDeviceType;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.Button btnOK;
        private SNMPDataSetTableAdapters.tbl_SNMP_TempValTableAdapter tbl_SNMP_TempValTableAdapter;
        private System.Windows.Forms.Button btnGetRange;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Label lblVal;
        private System.Windows.Forms.Button btnDeleteValueCheck;
        private System.Windows.Forms.Button btnDeleteTemplate;
        private System.Windows.Forms.Label lblSNMPVersion;
        private System.Windows.Forms.ComboBox cbSNMPVersion;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.NumericUpDown numNextLoop;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Button btnExportValues;
        private System.Windows.Forms.Button btnImportValues;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ComboBox cbManufacturer;
        private System.Windows.Forms.Button btnSubRange;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.Label lblAuth;
        private System.Windows.Forms.ComboBox cbAuth;
        private System.Windows.Forms.Label lblPrivacy;
        private System.Windows.Forms.ComboBox cbPrivacy;
        private System.Windows.Forms.Button btnDevice;
        private System.Windows.Forms.Button btnTitle;
        private System.Windows.Forms.Button btnMath;
        private System.Windows.Forms.Button btnDynamic;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgDevType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgVENDOR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Button btnChangeSize;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dTIDFKDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn aREADataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFIDFKDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn mODELLDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn oIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dynamicDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn lFROMDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn lTODataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTATEDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn oPERATIONDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn oID2DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn oPERATION2DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn vALUE2DataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn uNITDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOMMENTDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeValDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn convertRuleDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sINFODataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSORTDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn qGROUPDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tEMPLATEDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dISPGROUPDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn aSCOLUMNDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn oIDMATHDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dTIDFKDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aREADataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFIDFKDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mODELLDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dynamicDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lFROMDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lTODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oPERATIONDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oID2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oPERATION2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vALUE2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uNITDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOMMENTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeValDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn convertRuleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sINFODataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSORTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qGROUPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tEMPLATEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dISPGROUPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn aSCOLUMNDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oIDMATHDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel panelBody2;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSVID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgCOMPARE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgFROM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgVStateColor;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvVSTATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgDESC;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Panel panPrivacy;
        private System.Windows.Forms.Panel panAuth;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvOID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn OctettString;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTypeVal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvHexString;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgSPID;
        private System.Windows.Forms.DataGridViewButtonColumn Test;
        private System.Windows.Forms.DataGridViewButtonColumn Edit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SINFO;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgMFIDFK;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgDTIDFK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgMODELL;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISPGROUP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgAREA;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgOID;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgDynamic;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgLFROM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgLTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgOID2S;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgOID2;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgOPERATION;
        private System.Windows.Forms.DataGridViewTextBoxColumn OIDMATH;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgOPERATION2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgVALUE2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgUNIT;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvSTATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgTypeName;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgConvertRul;
        private System.Windows.Forms.DataGridViewTextBoxColumn COMMENT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgDSORT;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgUpdateField;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgTEMPLATE;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgQGROUP;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ASCOLUMN;
        private System.Windows.Forms.Button btnStopScan;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.Button btnImportTrap;
        private System.Windows.Forms.Button btnChangeWorkSize;

        #region FormSNMP
        /// <summary>
        /// Runs before Load. It creates the controls, binds the list columns of the template grids
        /// to their lookup tables and prepares the worker's events. No database table is filled
        /// here.
        /// </summary>
        public FormSNMP()
        {
            // Must run first: it creates dgvSTATE, dgDynamic and the other controls used below,
            // which are null until it has run.
            InitializeComponent();

            // Display and value members are set before DataSource, so the column has both when the
            // list is attached. A cell whose value is an STID of the list then shows that row's
            // Status text.
            this.dgvSTATE.DisplayMember = "Status";
            this.dgvSTATE.ValueMember = "STID";
            this.dgvSTATE.DataSource = ProtocolStatus.getProtocolID;

            // dgvVSTATE uses the same ProtocolStatus list as dgvSTATE, so both grids show the same
            // text for the same STID.
            this.dgvVSTATE.DisplayMember = "Status";
            this.dgvVSTATE.ValueMember = "STID";
            this.dgvVSTATE.DataSource = ProtocolStatus.getProtocolID;

            // dgDynamic, dgCOMPARE and dgConvertRul follow one pattern: the cell stores the list's
            // ID and shows its Display text.
            this.dgDynamic.DisplayMember = "Display";
            this.dgDynamic.ValueMember = "ID";
            this.dgDynamic.DataSource = scDynamic.getTable;
            // The Info background marks columns whose cells are picked from a list; dgvSTATE,
            // dgOPERATION and dgOPERATION2 get the same colour below.
            this.dgDynamic.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;

            this.dgCOMPARE.DisplayMember = "Display";
            this.dgCOMPARE.ValueMember = "ID";
            this.dgCOMPARE.DataSource = scCompare.getTable;
            this.dgCOMPARE.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;

            this.dgvSTATE.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgOPERATION.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgOPERATION2.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;

            this.dgConvertRul.DisplayMember = "Display";
            this.dgConvertRul.ValueMember = "ID";
            this.dgConvertRul.DataSource = scConvert.getTable;
            this.dgConvertRul.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;

            // dgTypeName is grey and read-only, so its cells change only through the bound data,
            // not by typing in the grid.
            this.dgTypeName.DefaultCellStyle.BackColor = NodeBackColor.LightGray;
            this.dgTypeName.ReadOnly = true;

            // Must be true before the worker calls ReportProgress; BackgroundWorker throws
            // InvalidOperationException otherwise, and UpdateProgressBar would never be reached.
            getSNMP.bw.WorkerReportsProgress = true;
            // The handlers are attached once per form instance, here; attaching them again
            // elsewhere would make WorkerEnde and UpdateProgressBar run twice for each event.
            getSNMP.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WorkerEnde);
            getSNMP.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.UpdateProgressBar);
        }

        /// <summary>
        /// Fills and binds the data when the form loads: templates and their values first, then the
        /// lookup lists and preselections, then the result table, and last four button handlers. It
        /// adds columns to tblSNMPContainer, so it must run only once per form; a second run would
        /// throw DuplicateNameException at the first column add.
        /// </summary>
        private void FormSNMP_Load(object sender, EventArgs e)
        {
            scStyle.SetTitle(this, true);

            // The sort is set before the fill, so the template grid comes up ordered by
            // manufacturer id, then device type id, model, display group and sort number. Two
            // templates with the same manufacturer and device type thus appear in MODELL order.
            this.tbl_SNMP_TemplateBindingSource.Sort = "MFIDFK asc, DTIDFK asc, MODELL asc, DISPGROUP asc, DSORT asc";
            // Both tables are filled while the dataset still enforces its constraints; they are
            // switched off only a few lines below.
            this.tbl_SNMP_TemplateTableAdapter.Fill(this.sNMPDataSet.tbl_SNMP_Template);
            this.tbl_SNMP_TempValTableAdapter.Fill(this.sNMPDataSet.tbl_SNMP_TempVal);
            // Mono bound the value grid's columns when its handle was made, before the fill: with no
            // template the relation's list had no columns then. Bound again, the grid shows the values.
            this.dgvSNMPTempVal.DataSource = null;
            this.dgvSNMPTempVal.DataSource = this.tbl_SNMP_TempValBindingSource;
            // From here on the dataset no longer checks unique or foreign-key constraints, so rows
            // added or edited later do not throw constraint exceptions.
            this.sNMPDataSet.EnforceConstraints = false;

            // Fourteen labels get the same light grey underline; a label added to these panels
            // needs its own call to match.
            clExtensions.Underline(this.lblZielsystem, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblSNMPVersion, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblPort, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblComunity, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblUsername, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblAuth, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblPassword, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblPrivacy, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblKey, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblDeviceType, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblLabel, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblVendor, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblModell, System.Drawing.Color.LightGray);
            clExtensions.Underline(this.lblCount, System.Drawing.Color.LightGray);

            // SNMP-Version
            this.cbSNMPVersion.DisplayMember = "Display";
            this.cbSNMPVersion.ValueMember = "ID";
            this.cbSNMPVersion.DataSource = scSNMPVersion.getTable;
            // Index 0 is only a starting choice; the stored SNMPVersion replaces it further down,
            // once the other lists and credentials are set.
            this.cbSNMPVersion.SelectedIndex = 0;

            // Prüfung
            this.cbAuth.DisplayMember = "Display";
            this.cbAuth.ValueMember = "ID";
            this.cbAuth.DataSource = scAuthenticationDigests.getTable;
            // A null setting becomes 0. If no entry has that ID, the box ends with no selection
            // and SelectedValue is null, which the next line catches. For example, a stored 7 with
            // no ID 7 in the list leaves SelectedValue null, so the first entry is chosen.
            this.cbAuth.SelectedValue = (int?)scSettings.SNMPPWDSec ?? 0; // Vorauswahl
            if (this.cbAuth.SelectedValue == null) { this.cbAuth.SelectedIndex = 0; }

            // Verschlüsselung
            this.cbPrivacy.DisplayMember = "Display";
            this.cbPrivacy.ValueMember = "ID";
            this.cbPrivacy.DataSource = scPrivacyProtocols.getTable;
            // Index 0 gives the box a choice before the stored setting is tried; the null check
            // below restores the first entry when the setting matches no ID.
            this.cbPrivacy.SelectedIndex = 0;
            this.cbPrivacy.SelectedValue = (int?)scSettings.SNMPSecProtocol ?? 0; // Vorauswahl
            if (this.cbPrivacy.SelectedValue == null) { this.cbPrivacy.SelectedIndex = 0; }

            // A null profile setting counts as 0, and so does an ID that Authority.CheckAuthID
            // rejects.
            int iAuthID = (int?)scSettings.SNMPAuthentication ?? 0; // Vorauswahl des SNMP-Profil
            if (!NodeWatch.Authority.CheckAuthID(iAuthID))
            {
                iAuthID = 0;
            }
            // With ID 0 the username, password and key boxes keep their current text; only a
            // profile that passed the check overwrites all three.
            if (iAuthID != 0)
            {
                this.txtUsername.Text = Authority.getUsername(iAuthID);
                this.txtPassword.Text = Authority.getPassword(iAuthID);
                this.txtKey.Text = Authority.getPrivacyKey(iAuthID);
            }

            // Standard-IP
            if ((scSettings.SNMPIP ?? "") != "")
            {
                // Text-Feld-Wert setzen
                this.txtTarget.Text = scSettings.SNMPIP;
            }

            // Replaces the index 0 choice made above when the stored version matches an ID of the
            // scSNMPVersion list.
            this.cbSNMPVersion.SelectedValue = scSettings.SNMPVersion;

            // The update field column stores the ID of the scUpdateField list and shows its
            // Display text.
            this.dgUpdateField.DisplayMember = "Display";
            this.dgUpdateField.ValueMember = "ID";
            this.dgUpdateField.DataSource = scUpdateField.getTable;


            // Geräte ComboBox:
            sNMPDataSet.DIM_DeviceType.Clear();
            // Clear runs first, so when the fill starts the table holds only the '-' row added
            // next.
            DIM_DeviceTypeTableAdapter.ClearBeforeFill = false;
            // This placeholder row is added by hand before the fill. With ClearBeforeFill off it
            // stays in the table and comes first, so id 0 shows as '-' for "no device type"
            // instead of a blank or an unmatched value.
            // Accepted: else btnAddTemplate's Update stores the placeholder as an entry '-' of its own.
            sNMPDataSet.DIM_DeviceType.Rows.Add(new object[] { 0, '-' }).AcceptChanges();
            // With ClearBeforeFill off, the fill appends the stored device types after the '-' row
            // instead of replacing it.
            DIM_DeviceTypeTableAdapter.Fill(sNMPDataSet.DIM_DeviceType);
            this.cbDeviceType.DisplayMember = "DeviceType";
            this.cbDeviceType.ValueMember = "DTID";
            // cbDeviceType is bound to the table itself; the grid column further down gets a
            // separate DataView.
            this.cbDeviceType.DataSource = sNMPDataSet.DIM_DeviceType;

            // Hersteller ComboBox:
            sNMPDataSet.DIM_Manufacturer.Clear();
            // Same order as for device types: clear the table, keep ClearBeforeFill off, add the
            // '-' row, then fill.
            DIM_ManufacturerTableAdapter.ClearBeforeFill = false;
            // This works the same way as the device type list: the '-' row with id 0 must be added
            // before the fill and survive it. Template rows with manufacturer 0 then still resolve
            // to a display text.
            // Accepted: else btnAddTemplate's Update stores the placeholder as an entry '-' of its own.
            sNMPDataSet.DIM_Manufacturer.Rows.Add(new object[] { 0, '-' }).AcceptChanges();
            DIM_ManufacturerTableAdapter.Fill(sNMPDataSet.DIM_Manufacturer);
            this.cbManufacturer.DisplayMember = "Manufacturer";
            this.cbManufacturer.ValueMember = "MFID";
            this.cbManufacturer.DataSource = sNMPDataSet.DIM_Manufacturer;


            //DataGridView
            DIM_SNMPTempGroupTableAdapter.ClearBeforeFill = true;
            // With ClearBeforeFill on, FillForSelect empties the table before filling it;
            // dgTEMPLATE then shows the Template text for each stored TGID.
            DIM_SNMPTempGroupTableAdapter.FillForSelect(this.sNMPDataSet.DIM_SNMPTempGroup);
            this.dgTEMPLATE.DisplayMember = "Template";
            this.dgTEMPLATE.ValueMember = "TGID";
            this.dgTEMPLATE.DataSource = this.sNMPDataSet.DIM_SNMPTempGroup;
            DIM_SNMPQueryGroupTableAdapter.ClearBeforeFill = true;
            // The query group column works the same way: the cell stores a QGID and shows its
            // QueryGroup text.
            DIM_SNMPQueryGroupTableAdapter.FillForSelect(this.sNMPDataSet.DIM_SNMPQueryGroup);
            this.dgQGROUP.DisplayMember = "QueryGroup";
            this.dgQGROUP.ValueMember = "QGID";
            this.dgQGROUP.DataSource = this.sNMPDataSet.DIM_SNMPQueryGroup;

            // The grid column gets its own view of the table, so it does not share the binding
            // position with cbManufacturer. If both were bound to one list, moving through one
            // would also move the other. The view includes the '-' row, so grid cells with id 0
            // still display, and the entries btnAddTemplate adds (a copy would lack them).
            System.Data.DataView tblMfr = new System.Data.DataView(this.sNMPDataSet.DIM_Manufacturer);
            this.dgMFIDFK.DisplayMember = "Manufacturer";
            this.dgMFIDFK.ValueMember = "MFID";
            this.dgMFIDFK.DataSource = tblMfr;

            // This view works like the manufacturer view. The device type column in the grid stays
            // apart from cbDeviceType and keeps the '-' row for id 0.
            System.Data.DataView tblDt = new System.Data.DataView(this.sNMPDataSet.DIM_DeviceType);
            this.dgDTIDFK.DisplayMember = "DeviceType";
            this.dgDTIDFK.ValueMember = "DTID";
            this.dgDTIDFK.DataSource = tblDt;

            // Kategorie
            this.DIM_SNMPDispCategoryTableAdapter.ClearBeforeFill = true;
            // The category list comes from nodeWatchDataSet, not sNMPDataSet, and cbCategory shows
            // the Category text for each KTID.
            this.DIM_SNMPDispCategoryTableAdapter.FillForSelect(this.nodeWatchDataSet.DIM_SNMPDispCategory);
            this.cbCategory.DisplayMember = "Category";
            this.cbCategory.ValueMember = "KTID";
            this.cbCategory.DataSource = this.nodeWatchDataSet.DIM_SNMPDispCategory;

            // Builds the result table's schema by hand: six string columns and one boolean. Every
            // column is writable and not unique, so several rows may hold the same OID, MAC or
            // value.
            System.Data.DataColumn column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "OID";
            column.AutoIncrement = false;
            column.Caption = "OID";
            column.ReadOnly = false;
            column.Unique = false;
            tblSNMPContainer.Columns.Add(column);

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "MAC";
            column.AutoIncrement = false;
            column.Caption = "MAC";
            column.ReadOnly = false;
            column.Unique = false;
            tblSNMPContainer.Columns.Add(column);

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Value";
            column.AutoIncrement = false;
            column.Caption = "Value";
            column.ReadOnly = false;
            column.Unique = false;
            tblSNMPContainer.Columns.Add(column);

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            // The column name OctettString differs from its caption String; code that reads the
            // column must use the name.
            column.ColumnName = "OctettString";
            column.AutoIncrement = false;
            column.Caption = "String";
            column.ReadOnly = false;
            column.Unique = false;
            tblSNMPContainer.Columns.Add(column);

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Type";
            column.AutoIncrement = false;
            column.Caption = "Type";
            column.ReadOnly = false;
            column.Unique = false;
            tblSNMPContainer.Columns.Add(column);

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "TypeVal";
            column.AutoIncrement = false;
            column.Caption = "TypeVal";
            column.ReadOnly = false;
            column.Unique = false;
            tblSNMPContainer.Columns.Add(column);

            // IsHexString is the only non-string column, and its caption is HexString.
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.Boolean");
            column.ColumnName = "IsHexString";
            column.AutoIncrement = false;
            column.Caption = "HexString";
            column.ReadOnly = false;
            column.Unique = false;
            tblSNMPContainer.Columns.Add(column);

            // Each grid column finds its table column by this name, so the strings must match the
            // ColumnName values above exactly; a grid column whose name matches no table column
            // stays empty.
            dgvOID.DataPropertyName = "OID";
            dgvMAC.DataPropertyName = "MAC";
            dgvValue.DataPropertyName = "Value";
            dgvType.DataPropertyName = "Type";
            dgvTypeVal.DataPropertyName = "TypeVal";
            dgvHexString.DataPropertyName = "IsHexString";

            // The table gets all its columns before it is bound, so dgvResult sees the full schema
            // when it is bound.
            bsSNMPContainer.DataSource = tblSNMPContainer;
            dgvResult.DataSource = bsSNMPContainer;
            // Value cells are formatted by the static clSNMPFormat handler, template cells by this
            // form's own handler. Both are attached in Load, so a further Load would attach them
            // twice.
            this.dgvSNMPTempVal.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(clSNMPFormat.dgvSNMPTempVal_CellFormatting);
            this.dgvSNMPTemp.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSNMPTemp_CellFormatting);

            // The four click handlers run directly, in this order, as the last step of Load and
            // after all data is bound. They get null EventArgs, so btnTitle_Click,
            // btnConvert_Click, btnMath_Click and btnDevice_Click must not read their event
            // argument.
            btnTitle_Click(btnTitle, null);
            btnConvert_Click(btnConvert, null);
            btnMath_Click(btnMath, null);
            btnDevice_Click(btnDevice, null);
        }
        #endregion
    }
}
