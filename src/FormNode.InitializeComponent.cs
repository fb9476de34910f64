/*
 * Builds the node editor's seven tabs, with grids bound to two datasets.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormNode : Form
    {
        /// <summary>
        /// Layout and initialization are suspended until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Label errorLabel;
            Label emergencyLabel;
            Label label10;
            Label lblCompare;
            Label intervalLabel;
            Label errorstateLabel;
            Label lblTyp;
            Label txtErrorstate;
            Label label11;
            Label lblConnAttempt;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNode));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            tbl_SFTPBindingSource = new BindingSource(components);
            nodeWatchDataSet = new NodeWatchDataSet();
            lblSFTPHostmane = new Label();
            lblSFTPUsername = new Label();
            lblSFTPPassword = new Label();
            lblSFTPRemotePath = new Label();
            lblSFTPLocalPath = new Label();
            lblSFTPTitle = new Label();
            lblNodeID = new Label();
            lblAnmeldeinfo = new Label();
            nodenameLabel = new Label();
            locationFKLabel = new Label();
            groupFKLabel = new Label();
            activeLabel = new Label();
            descriptionLabel = new Label();
            pageFKLabel = new Label();
            notificationLabel = new Label();
            netNameLabel = new Label();
            serviceTagLabel = new Label();
            nSortLabel = new Label();
            nodetypeLabel = new Label();
            lblOfflineTimeTable = new Label();
            lblNodeModell = new Label();
            lblManufacturer = new Label();
            lblDevType = new Label();
            lblSerial = new Label();
            locationFK = new ComboBox();
            dIMLocationBindingSource = new BindingSource(components);
            description = new TextBox();
            netName = new TextBox();
            serviceTag = new TextBox();
            error = new TextBox();
            btnOK = new Button();
            dIM_LocationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
            groupFK = new ComboBox();
            dIMGroupBindingSource = new BindingSource(components);
            dIM_GroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
            nodename = new TextBox();
            authFK = new ComboBox();
            tblAuthBindingSource = new BindingSource(components);
            tbl_AuthTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter();
            nodeID = new Label();
            tbl_NodeToEmergencyBindingSource = new BindingSource(components);
            tbl_NodeToEmergencyTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_NodeToEmergencyTableAdapter();
            tableAdapterManager = new NodeWatch.NodeWatchDataSetTableAdapters.TableAdapterManager();
            vwSLABindingSource = new BindingSource(components);
            vw_SLATableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.vw_SLATableAdapter();
            tbl_EmergencyBindingSource = new BindingSource(components);
            tbl_EmergencyTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_EmergencyTableAdapter();
            cbPingErrorState = new ComboBox();
            lblPorts = new Label();
            label3 = new Label();
            lblIPAddress = new Label();
            tbl_PortsDataGridView = new DataGridView();
            tbl_IPAddressDataGridView = new DataGridView();
            comboBox8 = new ComboBox();
            label4 = new Label();
            comboBox3 = new ComboBox();
            comboBox4 = new ComboBox();
            comboBox2 = new ComboBox();
            lblServices = new Label();
            label6 = new Label();
            label7 = new Label();
            label5 = new Label();
            lblDisks = new Label();
            btnDiskChoose = new Button();
            btnServiceChoose = new Button();
            tbl_ServicesDataGridView = new DataGridView();
            tbl_DisksDataGridView = new DataGridView();
            btnEventProtChoose = new Button();
            tbl_EventLogProtocolDataGridView = new DataGridView();
            tbl_ProcessesDataGridView = new DataGridView();
            btnProcessChoose = new Button();
            comboBox5 = new ComboBox();
            comboBox6 = new ComboBox();
            lblProcesses = new Label();
            lblEventLog = new Label();
            label9 = new Label();
            label8 = new Label();
            dIM_EventLogWatchBindingSource = new BindingSource(components);
            dIM_EventLogWatchTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_EventLogWatchTableAdapter();
            dIM_PortgroupBindingSource = new BindingSource(components);
            dIM_PortgroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter();
            tbl_EventLogBindingSource = new BindingSource(components);
            btnDeleteIPAddress = new Button();
            btnAddIPAddress = new Button();
            btnDeletePort = new Button();
            btnAddPort = new Button();
            bsIPAddress = new BindingSource(components);
            bsPorts = new BindingSource(components);
            emergency = new TextBox();
            tabControl1 = new TabControl();
            tabNode = new TabPage();
            panPingErrorState = new Panel();
            panel10 = new Panel();
            cbOfflineTimeTable = new ComboBox();
            panel9 = new Panel();
            notification = new ComboBox();
            panel8 = new Panel();
            cbNodetype = new ComboBox();
            panel6 = new Panel();
            cbManufacturer = new ComboBox();
            panel5 = new Panel();
            cbDevType = new ComboBox();
            panel4 = new Panel();
            pageFK = new ComboBox();
            panel3 = new Panel();
            panel1 = new Panel();
            numSort = new NumericUpDown();
            lblCriticlSystem = new Label();
            lblIsNew = new Label();
            lblActive = new Label();
            lblMaintenance = new Label();
            txtSerialNumber = new TextBox();
            btnRemoveManufacturer = new Button();
            btnAddManufacturer = new Button();
            btnRemoveDeviceType = new Button();
            btnAddDeviceType = new Button();
            txtDevModell = new TextBox();
            txtLocation = new TextBox();
            protocolID = new TextBox();
            lblLocation = new Label();
            label2 = new Label();
            lblZuordnung = new Label();
            lblCriticalSystemText = new Label();
            lblIsNewText = new Label();
            lblActiveText = new Label();
            lblMaintenanceText = new Label();
            tabWMI = new TabPage();
            panel7 = new Panel();
            lblWMI = new Label();
            lblWMIText = new Label();
            label1 = new Label();
            tabSNMP = new TabPage();
            panPrivacy = new Panel();
            cbPrivacy = new ComboBox();
            panel16 = new Panel();
            cbSNMPVersion = new ComboBox();
            panAuth = new Panel();
            cbAuth = new ComboBox();
            panSNMPAuthUser = new Panel();
            cbSNMPAuthUser = new ComboBox();
            lblPrivacy = new Label();
            lblAuth = new Label();
            lblUsername = new Label();
            lblSNMPVersion = new Label();
            btnDeleteSNMP = new Button();
            btnDeleteSNMPValue = new Button();
            btnLinkTempGroup = new Button();
            btnLinkTemplate = new Button();
            lblCheck = new Label();
            btnAddTemplate = new Button();
            blbResult = new Label();
            panTemplate = new Panel();
            panel12 = new Panel();
            cbDeviceType = new ComboBox();
            panel11 = new Panel();
            cbSNMPManufacturer = new ComboBox();
            btnResizeText = new Button();
            btnResize = new Button();
            lblModell = new Label();
            lblVendor = new Label();
            lblLabel = new Label();
            lblDeviceType = new Label();
            txtModell = new TextBox();
            txtLabel = new TextBox();
            dgvSNMP_Template = new DataGridView();
            dgvSPID = new DataGridViewTextBoxColumn();
            dgvActive = new DataGridViewCheckBoxColumn();
            dgvSINFO = new DataGridViewCheckBoxColumn();
            // scComboBoxColumn: Mono's combo cells show the stored id, not the name (scComboBoxColumn.cs).
            dgvMFIDFK = new scComboBoxColumn();
            dgvDTIDFK = new scComboBoxColumn();
            dgvMODELL = new DataGridViewTextBoxColumn();
            dgvAREA = new DataGridViewTextBoxColumn();
            dgvKategorie = new DataGridViewTextBoxColumn();
            dgvOID = new DataGridViewTextBoxColumn();
            dgvDynamic = new scComboBoxColumn();
            dgvLFROM = new DataGridViewTextBoxColumn();
            dgvLTO = new DataGridViewTextBoxColumn();
            dgvUNIT = new DataGridViewTextBoxColumn();
            dgvOID2 = new DataGridViewTextBoxColumn();
            dgvSTATE = new scComboBoxColumn();
            dgvOPERATION = new DataGridViewTextBoxColumn();
            dgvOIDMATH = new DataGridViewTextBoxColumn();
            dgvOPERATION2 = new DataGridViewTextBoxColumn();
            dgvVALUE2 = new DataGridViewTextBoxColumn();
            dgvCOMMENT = new DataGridViewTextBoxColumn();
            dgvTypeVal = new DataGridViewTextBoxColumn();
            dgvTypeName = new DataGridViewTextBoxColumn();
            dgvConvertRule = new DataGridViewTextBoxColumn();
            dgvDSORT = new DataGridViewTextBoxColumn();
            dgvQGROUP = new scComboBoxColumn();
            dgvTEMPLATE = new scComboBoxColumn();
            dgvUpdateField = new scComboBoxColumn();
            tbl_SNMP_TemplateBindingSource = new BindingSource(components);
            sNMPDataSet = new SNMPDataSet();
            lblSNMPPort = new Label();
            lblCommunity = new Label();
            txtPort = new TextBox();
            txtComunity = new TextBox();
            dgvSNMP_Value = new DataGridView();
            dgSVALID = new DataGridViewTextBoxColumn();
            TMPVID = new DataGridViewTextBoxColumn();
            dgSNMPIDFK = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            dgCOMPARE = new scComboBoxColumn();
            dgFROM = new DataGridViewTextBoxColumn();
            dgTO = new DataGridViewTextBoxColumn();
            dgDESC = new DataGridViewTextBoxColumn();
            dg_STATE = new scComboBoxColumn();
            fKtblSNMPtblSNMPValueBindingSource = new BindingSource(components);
            tbl_SNMPBindingSource = new BindingSource(components);
            dgvSNMP = new DataGridView();
            dgSNMPID = new DataGridViewTextBoxColumn();
            dgNodeID = new DataGridViewTextBoxColumn();
            dgActive = new DataGridViewCheckBoxColumn();
            dgSINFO = new DataGridViewCheckBoxColumn();
            dgAREA = new DataGridViewTextBoxColumn();
            DISPGROUP = new DataGridViewTextBoxColumn();
            dgOID = new DataGridViewTextBoxColumn();
            dgDynamic = new scComboBoxColumn();
            dgLFROM = new DataGridViewTextBoxColumn();
            dgLTO = new DataGridViewTextBoxColumn();
            dgUNIT = new DataGridViewTextBoxColumn();
            dgOID2 = new DataGridViewTextBoxColumn();
            dgSTATE = new scComboBoxColumn();
            dgOPERATION = new DataGridViewComboBoxColumn();
            OIDMATH = new DataGridViewTextBoxColumn();
            dgOPERATION2 = new DataGridViewComboBoxColumn();
            dgVALUE2 = new DataGridViewTextBoxColumn();
            dgTypeVal = new DataGridViewTextBoxColumn();
            dgTEMPLATE = new scComboBoxColumn();
            dgTypeName = new DataGridViewTextBoxColumn();
            dgConvertRule = new DataGridViewTextBoxColumn();
            dgUpdateField = new scComboBoxColumn();
            dgDSORT = new DataGridViewTextBoxColumn();
            dgTEMPID = new DataGridViewTextBoxColumn();
            dgQGROUP = new scComboBoxColumn();
            ASCOLUMN = new DataGridViewCheckBoxColumn();
            tabPowerScript = new TabPage();
            btnAddPowerQuery = new Button();
            btnRemovePowerQuery = new Button();
            dgvPowerScripts = new DataGridView();
            pqNodeID = new DataGridViewTextBoxColumn();
            pqActive = new DataGridViewCheckBoxColumn();
            pqQueryType = new DataGridViewTextBoxColumn();
            pqTyp = new DataGridViewTextBoxColumn();
            pqQueryTitle = new DataGridViewTextBoxColumn();
            pqIntervall = new scComboBoxColumn();
            pqAuthFK = new scComboBoxColumn();
            pqQSID = new DataGridViewTextBoxColumn();
            dgvAllPowerScripts = new DataGridView();
            apqQueryType = new DataGridViewTextBoxColumn();
            apqTyp = new DataGridViewTextBoxColumn();
            apqQueryTitle = new DataGridViewTextBoxColumn();
            tabSFTP = new TabPage();
            dataRepeater1 = new Microsoft.VisualBasic.PowerPacks.DataRepeater();
            panMarker = new Panel();
            btnDelete = new Button();
            panFixpoint = new Panel();
            txtErrorstateValue = new Label();
            panPath = new Panel();
            txtRemotePath = new TextBox();
            txtLocalPath = new TextBox();
            cbCompare = new CheckBox();
            btnEditSFTP = new Button();
            cbActive = new CheckBox();
            txtSFTPPort = new TextBox();
            hostnameTextBox = new TextBox();
            userTextBox = new TextBox();
            passwordTextBox = new TextBox();
            testTransferCheckBox = new CheckBox();
            cbDownload = new CheckBox();
            cbUpload = new CheckBox();
            txtIntervalValue = new Label();
            lblConnAttempt1 = new Label();
            txtInterval = new Label();
            btnImport = new Button();
            btnNew = new Button();
            tabContract = new TabPage();
            btnManageContract = new Button();
            vw_ContractsDataGridView = new DataGridView();
            dgvEMID = new DataGridViewTextBoxColumn();
            ContractType = new scComboBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn22 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            vw_ContractsBindingSource = new BindingSource(components);
            tabDocument = new TabPage();
            btnEdit = new Button();
            btnOpenDocument = new Button();
            btnRemoveDocument = new Button();
            btnImportDocument = new Button();
            tvDocuments = new TreeView();
            imageListDocument = new ImageList(components);
            tbl_SNMP_ValueBindingSource = new BindingSource(components);
            tbl_TimeTableBindingSource = new BindingSource(components);
            tbl_NotificationBindingSource = new BindingSource(components);
            dIM_PageBindingSource = new BindingSource(components);
            tbl_SNMP_TempValBindingSource = new BindingSource(components);
            tbl_NotificationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter();
            vw_ContractsTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.vw_ContractsTableAdapter();
            tbl_TimeTableTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter();
            lblTitle = new Label();
            tableAdapterManagerSNMP = new NodeWatch.SNMPDataSetTableAdapters.TableAdapterManager();
            tbl_SNMP_ValueTableAdapter = new NodeWatch.SNMPDataSetTableAdapters.tbl_SNMP_ValueTableAdapter();
            tbl_SNMPTableAdapter = new NodeWatch.SNMPDataSetTableAdapters.tbl_SNMPTableAdapter();
            tbl_SNMP_TempValTableAdapter = new NodeWatch.SNMPDataSetTableAdapters.tbl_SNMP_TempValTableAdapter();
            vw_DeviceTypeBindingSource = new BindingSource(components);
            vw_DeviceTypeTableAdapter = new NodeWatch.SNMPDataSetTableAdapters.vw_DeviceTypeTableAdapter();
            tbl_SNMP_TemplateTableAdapter = new NodeWatch.SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter();
            dIM_PageTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_PageTableAdapter();
            panelTitle = new Panel();
            pbTitle = new PictureBox();
            panel2 = new Panel();
            tbl_SFTPTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_SFTPTableAdapter();
            errorLabel = new Label();
            emergencyLabel = new Label();
            label10 = new Label();
            lblCompare = new Label();
            intervalLabel = new Label();
            errorstateLabel = new Label();
            lblTyp = new Label();
            txtErrorstate = new Label();
            label11 = new Label();
            lblConnAttempt = new Label();
            ((ISupportInitialize)(tbl_SFTPBindingSource)).BeginInit();
            ((ISupportInitialize)(nodeWatchDataSet)).BeginInit();
            ((ISupportInitialize)(dIMLocationBindingSource)).BeginInit();
            ((ISupportInitialize)(dIMGroupBindingSource)).BeginInit();
            ((ISupportInitialize)(tblAuthBindingSource)).BeginInit();
            ((ISupportInitialize)(tbl_NodeToEmergencyBindingSource)).BeginInit();
            ((ISupportInitialize)(vwSLABindingSource)).BeginInit();
            ((ISupportInitialize)(tbl_EmergencyBindingSource)).BeginInit();
            ((ISupportInitialize)(tbl_PortsDataGridView)).BeginInit();
            ((ISupportInitialize)(tbl_IPAddressDataGridView)).BeginInit();
            ((ISupportInitialize)(tbl_ServicesDataGridView)).BeginInit();
            ((ISupportInitialize)(tbl_DisksDataGridView)).BeginInit();
            ((ISupportInitialize)(tbl_EventLogProtocolDataGridView)).BeginInit();
            ((ISupportInitialize)(tbl_ProcessesDataGridView)).BeginInit();
            ((ISupportInitialize)(dIM_EventLogWatchBindingSource)).BeginInit();
            ((ISupportInitialize)(dIM_PortgroupBindingSource)).BeginInit();
            ((ISupportInitialize)(tbl_EventLogBindingSource)).BeginInit();
            ((ISupportInitialize)(bsIPAddress)).BeginInit();
            ((ISupportInitialize)(bsPorts)).BeginInit();
            tabControl1.SuspendLayout();
            tabNode.SuspendLayout();
            panPingErrorState.SuspendLayout();
            panel10.SuspendLayout();
            panel9.SuspendLayout();
            panel8.SuspendLayout();
            panel6.SuspendLayout();
            panel5.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(numSort)).BeginInit();
            tabWMI.SuspendLayout();
            panel7.SuspendLayout();
            tabSNMP.SuspendLayout();
            panPrivacy.SuspendLayout();
            panel16.SuspendLayout();
            panAuth.SuspendLayout();
            panSNMPAuthUser.SuspendLayout();
            panTemplate.SuspendLayout();
            panel12.SuspendLayout();
            panel11.SuspendLayout();
            ((ISupportInitialize)(dgvSNMP_Template)).BeginInit();
            ((ISupportInitialize)(tbl_SNMP_TemplateBindingSource)).BeginInit();
            ((ISupportInitialize)(sNMPDataSet)).BeginInit();
            ((ISupportInitialize)(dgvSNMP_Value)).BeginInit();
            ((ISupportInitialize)(fKtblSNMPtblSNMPValueBindingSource)).BeginInit();
            ((ISupportInitialize)(tbl_SNMPBindingSource)).BeginInit();
            ((ISupportInitialize)(dgvSNMP)).BeginInit();
            tabPowerScript.SuspendLayout();
            ((ISupportInitialize)(dgvPowerScripts)).BeginInit();
            ((ISupportInitialize)(dgvAllPowerScripts)).BeginInit();
            tabSFTP.SuspendLayout();
            dataRepeater1.ItemTemplate.SuspendLayout();
            dataRepeater1.SuspendLayout();
            panPath.SuspendLayout();
            tabContract.SuspendLayout();
            ((ISupportInitialize)(vw_ContractsDataGridView)).BeginInit();
            ((ISupportInitialize)(vw_ContractsBindingSource)).BeginInit();
            tabDocument.SuspendLayout();
            ((ISupportInitialize)(tbl_SNMP_ValueBindingSource)).BeginInit();
            ((ISupportInitialize)(tbl_TimeTableBindingSource)).BeginInit();
            ((ISupportInitialize)(tbl_NotificationBindingSource)).BeginInit();
            ((ISupportInitialize)(dIM_PageBindingSource)).BeginInit();
            ((ISupportInitialize)(tbl_SNMP_TempValBindingSource)).BeginInit();
            ((ISupportInitialize)(vw_DeviceTypeBindingSource)).BeginInit();
            panelTitle.SuspendLayout();
            ((ISupportInitialize)(pbTitle)).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // errorLabel
            // 
            errorLabel.AutoSize = true;
            errorLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            errorLabel.Location = new Point(487, 42);
            errorLabel.Name = "errorLabel";
            errorLabel.Size = new Size(44, 17);
            errorLabel.TabIndex = 43;
            errorLabel.Text = "Error:";
            errorLabel.Visible = false;
            // 
            // emergencyLabel
            // 
            emergencyLabel.AutoSize = true;
            emergencyLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            emergencyLabel.Location = new Point(22, 37);
            emergencyLabel.Name = "emergencyLabel";
            emergencyLabel.Size = new Size(174, 17);
            emergencyLabel.TabIndex = 33;
            emergencyLabel.Text = "Zugeordnete Verträge:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new Point(22, 37);
            label10.Name = "label10";
            label10.Size = new Size(94, 17);
            label10.TabIndex = 34;
            label10.Text = "Dokumente:";
            // 
            // lblCompare
            // 
            lblCompare.Location = new Point(7, 66);
            lblCompare.Name = "lblCompare";
            lblCompare.Size = new Size(100, 20);
            lblCompare.TabIndex = 26;
            lblCompare.Text = "Vergleich:";
            // 
            // intervalLabel
            // 
            intervalLabel.Location = new Point(3, 188);
            intervalLabel.Name = "intervalLabel";
            intervalLabel.Size = new Size(101, 20);
            intervalLabel.TabIndex = 30;
            intervalLabel.Text = "Interval:";
            // 
            // errorstateLabel
            // 
            errorstateLabel.Location = new Point(3, 212);
            errorstateLabel.Name = "errorstateLabel";
            errorstateLabel.Size = new Size(101, 20);
            errorstateLabel.TabIndex = 32;
            errorstateLabel.Text = "Fehlerstatus:";
            // 
            // lblTyp
            // 
            lblTyp.AutoSize = true;
            lblTyp.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTyp.Location = new Point(4, 11);
            lblTyp.Name = "lblTyp";
            lblTyp.Size = new Size(47, 17);
            lblTyp.TabIndex = 8;
            lblTyp.Text = "SFTP";
            // 
            // txtErrorstate
            // 
            txtErrorstate.BorderStyle = BorderStyle.FixedSingle;
            txtErrorstate.Location = new Point(104, 212);
            txtErrorstate.Name = "txtErrorstate";
            txtErrorstate.Size = new Size(90, 22);
            txtErrorstate.TabIndex = 32;
            txtErrorstate.Text = "Warning";
            txtErrorstate.TextAlign = ContentAlignment.TopCenter;
            // 
            // label11
            // 
            label11.Location = new Point(326, 34);
            label11.Name = "label11";
            label11.Size = new Size(45, 20);
            label11.TabIndex = 10;
            label11.Text = "Port";
            label11.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblConnAttempt
            // 
            lblConnAttempt.Location = new Point(4, 165);
            lblConnAttempt.Name = "lblConnAttempt";
            lblConnAttempt.Size = new Size(101, 20);
            lblConnAttempt.TabIndex = 30;
            lblConnAttempt.Text = "Verb.versuche:";
            // 
            // tbl_SFTPBindingSource
            // 
            tbl_SFTPBindingSource.DataMember = "tbl_SFTP";
            tbl_SFTPBindingSource.DataSource = nodeWatchDataSet;
            // 
            // nodeWatchDataSet
            // 
            nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            nodeWatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblSFTPHostmane
            // 
            lblSFTPHostmane.Location = new Point(4, 58);
            lblSFTPHostmane.Name = "lblSFTPHostmane";
            lblSFTPHostmane.Size = new Size(101, 18);
            lblSFTPHostmane.TabIndex = 10;
            lblSFTPHostmane.Text = "Hostname";
            // 
            // lblSFTPUsername
            // 
            lblSFTPUsername.Location = new Point(4, 87);
            lblSFTPUsername.Name = "lblSFTPUsername";
            lblSFTPUsername.Size = new Size(101, 18);
            lblSFTPUsername.TabIndex = 12;
            lblSFTPUsername.Text = "Username:";
            // 
            // lblSFTPPassword
            // 
            lblSFTPPassword.Location = new Point(4, 116);
            lblSFTPPassword.Name = "lblSFTPPassword";
            lblSFTPPassword.Size = new Size(101, 18);
            lblSFTPPassword.TabIndex = 14;
            lblSFTPPassword.Text = "Password:";
            // 
            // lblSFTPRemotePath
            // 
            lblSFTPRemotePath.Location = new Point(7, 12);
            lblSFTPRemotePath.Name = "lblSFTPRemotePath";
            lblSFTPRemotePath.Size = new Size(100, 18);
            lblSFTPRemotePath.TabIndex = 22;
            lblSFTPRemotePath.Text = "Remote Path:";
            // 
            // lblSFTPLocalPath
            // 
            lblSFTPLocalPath.Location = new Point(7, 39);
            lblSFTPLocalPath.Name = "lblSFTPLocalPath";
            lblSFTPLocalPath.Size = new Size(100, 18);
            lblSFTPLocalPath.TabIndex = 24;
            lblSFTPLocalPath.Text = "Local Path:";
            // 
            // lblSFTPTitle
            // 
            lblSFTPTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblSFTPTitle.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "Title", true));
            lblSFTPTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            lblSFTPTitle.Location = new Point(105, 11);
            lblSFTPTitle.Name = "lblSFTPTitle";
            lblSFTPTitle.Size = new Size(519, 21);
            lblSFTPTitle.TabIndex = 8;
            lblSFTPTitle.Text = "SFTP Title";
            lblSFTPTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblNodeID
            // 
            lblNodeID.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblNodeID.Location = new Point(20, 18);
            lblNodeID.Name = "lblNodeID";
            lblNodeID.Size = new Size(140, 19);
            lblNodeID.TabIndex = 1;
            lblNodeID.Text = "Node ID:";
            // 
            // lblAnmeldeinfo
            // 
            lblAnmeldeinfo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblAnmeldeinfo.Location = new Point(42, 64);
            lblAnmeldeinfo.Name = "lblAnmeldeinfo";
            lblAnmeldeinfo.Size = new Size(134, 21);
            lblAnmeldeinfo.TabIndex = 37;
            lblAnmeldeinfo.Text = "Anmeldeinfo:";
            // 
            // nodenameLabel
            // 
            nodenameLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            nodenameLabel.Location = new Point(20, 77);
            nodenameLabel.Name = "nodenameLabel";
            nodenameLabel.Size = new Size(140, 19);
            nodenameLabel.TabIndex = 3;
            nodenameLabel.Text = "Nodename:";
            // 
            // locationFKLabel
            // 
            locationFKLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            locationFKLabel.Location = new Point(161, 326);
            locationFKLabel.Name = "locationFKLabel";
            locationFKLabel.Size = new Size(198, 17);
            locationFKLabel.TabIndex = 5;
            locationFKLabel.Text = "Standort:";
            // 
            // groupFKLabel
            // 
            groupFKLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            groupFKLabel.Location = new Point(389, 326);
            groupFKLabel.Name = "groupFKLabel";
            groupFKLabel.Size = new Size(195, 17);
            groupFKLabel.TabIndex = 7;
            groupFKLabel.Text = "Gruppe:";
            // 
            // activeLabel
            // 
            activeLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            activeLabel.Location = new Point(20, 48);
            activeLabel.Name = "activeLabel";
            activeLabel.Size = new Size(140, 19);
            activeLabel.TabIndex = 9;
            activeLabel.Text = "Überwachung Aktiv:";
            // 
            // descriptionLabel
            // 
            descriptionLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            descriptionLabel.Location = new Point(20, 390);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Size = new Size(961, 19);
            descriptionLabel.TabIndex = 11;
            descriptionLabel.Text = "Beschreibung:";
            // 
            // pageFKLabel
            // 
            pageFKLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            pageFKLabel.Location = new Point(615, 326);
            pageFKLabel.Name = "pageFKLabel";
            pageFKLabel.Size = new Size(196, 17);
            pageFKLabel.TabIndex = 13;
            pageFKLabel.Text = "Container:";
            // 
            // notificationLabel
            // 
            notificationLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            notificationLabel.Location = new Point(20, 254);
            notificationLabel.Name = "notificationLabel";
            notificationLabel.Size = new Size(140, 20);
            notificationLabel.TabIndex = 27;
            notificationLabel.Text = "Benachrichtigung:";
            // 
            // netNameLabel
            // 
            netNameLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            netNameLabel.Location = new Point(20, 105);
            netNameLabel.Name = "netNameLabel";
            netNameLabel.Size = new Size(140, 20);
            netNameLabel.TabIndex = 29;
            netNameLabel.Text = "Computername:";
            // 
            // serviceTagLabel
            // 
            serviceTagLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            serviceTagLabel.Location = new Point(650, 192);
            serviceTagLabel.Name = "serviceTagLabel";
            serviceTagLabel.Size = new Size(105, 21);
            serviceTagLabel.TabIndex = 31;
            serviceTagLabel.Text = "Service Tag:";
            // 
            // nSortLabel
            // 
            nSortLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            nSortLabel.Location = new Point(850, 326);
            nSortLabel.Name = "nSortLabel";
            nSortLabel.Size = new Size(87, 17);
            nSortLabel.TabIndex = 35;
            nSortLabel.Text = "Position:";
            nSortLabel.Visible = false;
            // 
            // nodetypeLabel
            // 
            nodetypeLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            nodetypeLabel.Location = new Point(20, 221);
            nodetypeLabel.Name = "nodetypeLabel";
            nodetypeLabel.Size = new Size(140, 22);
            nodetypeLabel.TabIndex = 45;
            nodetypeLabel.Text = "Nodesymbol:";
            // 
            // lblOfflineTimeTable
            // 
            lblOfflineTimeTable.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblOfflineTimeTable.Location = new Point(20, 284);
            lblOfflineTimeTable.Name = "lblOfflineTimeTable";
            lblOfflineTimeTable.Size = new Size(140, 20);
            lblOfflineTimeTable.TabIndex = 27;
            lblOfflineTimeTable.Text = "Offline Zeitplan";
            // 
            // lblNodeModell
            // 
            lblNodeModell.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblNodeModell.Location = new Point(650, 134);
            lblNodeModell.Name = "lblNodeModell";
            lblNodeModell.Size = new Size(105, 21);
            lblNodeModell.TabIndex = 90;
            lblNodeModell.Text = "Modell:";
            // 
            // lblManufacturer
            // 
            lblManufacturer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblManufacturer.Location = new Point(650, 105);
            lblManufacturer.Name = "lblManufacturer";
            lblManufacturer.Size = new Size(105, 21);
            lblManufacturer.TabIndex = 89;
            lblManufacturer.Text = "Hersteller:";
            // 
            // lblDevType
            // 
            lblDevType.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDevType.Location = new Point(650, 76);
            lblDevType.Name = "lblDevType";
            lblDevType.Size = new Size(105, 21);
            lblDevType.TabIndex = 87;
            lblDevType.Text = "Gerätetyp:";
            // 
            // lblSerial
            // 
            lblSerial.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSerial.Location = new Point(650, 163);
            lblSerial.Name = "lblSerial";
            lblSerial.Size = new Size(105, 21);
            lblSerial.TabIndex = 97;
            lblSerial.Text = "Seriennr.:";
            // 
            // locationFK
            // 
            locationFK.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            locationFK.AutoCompleteSource = AutoCompleteSource.ListItems;
            locationFK.BackColor = SystemColors.Info;
            locationFK.DisplayMember = "LCId";
            locationFK.Dock = DockStyle.Fill;
            locationFK.DropDownStyle = ComboBoxStyle.DropDownList;
            locationFK.FlatStyle = FlatStyle.Flat;
            locationFK.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            locationFK.FormattingEnabled = true;
            locationFK.Location = new Point(0, 0);
            locationFK.Name = "locationFK";
            locationFK.Size = new Size(194, 24);
            locationFK.TabIndex = 10;
            locationFK.ValueMember = "LCId";
            // 
            // dIMLocationBindingSource
            // 
            dIMLocationBindingSource.DataMember = "DIM_Location";
            dIMLocationBindingSource.DataSource = nodeWatchDataSet;
            // 
            // description
            // 
            description.BackColor = SystemColors.Info;
            description.BorderStyle = BorderStyle.FixedSingle;
            description.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            description.Location = new Point(23, 413);
            description.MaxLength = 100;
            description.Multiline = true;
            description.Name = "description";
            description.Size = new Size(958, 50);
            description.TabIndex = 12;
            // 
            // netName
            // 
            netName.BackColor = SystemColors.Info;
            netName.BorderStyle = BorderStyle.FixedSingle;
            netName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            netName.Location = new Point(161, 102);
            netName.MaxLength = 15;
            netName.Name = "netName";
            netName.Size = new Size(196, 23);
            netName.TabIndex = 3;
            // 
            // serviceTag
            // 
            serviceTag.BackColor = SystemColors.Info;
            serviceTag.BorderStyle = BorderStyle.FixedSingle;
            serviceTag.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            serviceTag.Location = new Point(756, 190);
            serviceTag.MaxLength = 30;
            serviceTag.Name = "serviceTag";
            serviceTag.Size = new Size(225, 23);
            serviceTag.TabIndex = 20;
            // 
            // error
            // 
            error.BorderStyle = BorderStyle.FixedSingle;
            error.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            error.Location = new Point(490, 62);
            error.Name = "error";
            error.Size = new Size(32, 23);
            error.TabIndex = 44;
            error.Visible = false;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.BackColor = Color.LightGreen;
            btnOK.DialogResult = DialogResult.None;   // Mono: the button's OK closes the dialog before btnOK_Click can keep it open; btnOK_Click sets OK itself
            btnOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnOK.Location = new Point(872, 7);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(120, 35);
            btnOK.TabIndex = 999;
            btnOK.Text = "&Schließen";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // dIM_LocationTableAdapter
            // 
            dIM_LocationTableAdapter.ClearBeforeFill = true;
            // 
            // groupFK
            // 
            groupFK.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            groupFK.AutoCompleteSource = AutoCompleteSource.ListItems;
            groupFK.BackColor = SystemColors.Info;
            groupFK.DisplayMember = "GPId";
            groupFK.Dock = DockStyle.Fill;
            groupFK.DropDownStyle = ComboBoxStyle.DropDownList;
            groupFK.FlatStyle = FlatStyle.Flat;
            groupFK.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            groupFK.FormattingEnabled = true;
            groupFK.Location = new Point(0, 0);
            groupFK.Name = "groupFK";
            groupFK.Size = new Size(194, 24);
            groupFK.TabIndex = 11;
            groupFK.ValueMember = "GPId";
            // 
            // dIMGroupBindingSource
            // 
            dIMGroupBindingSource.DataMember = "DIM_Group";
            dIMGroupBindingSource.DataSource = nodeWatchDataSet;
            // 
            // dIM_GroupTableAdapter
            // 
            dIM_GroupTableAdapter.ClearBeforeFill = true;
            // 
            // nodename
            // 
            nodename.BackColor = SystemColors.Info;
            nodename.BorderStyle = BorderStyle.FixedSingle;
            nodename.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            nodename.Location = new Point(161, 73);
            nodename.MaxLength = 16;
            nodename.Name = "nodename";
            nodename.Size = new Size(196, 23);
            nodename.TabIndex = 2;
            nodename.TextChanged += new System.EventHandler(evtNodenameChanged);
            // 
            // authFK
            // 
            authFK.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            authFK.AutoCompleteSource = AutoCompleteSource.ListItems;
            authFK.BackColor = SystemColors.Info;
            authFK.DisplayMember = "AuthId";
            authFK.Dock = DockStyle.Fill;
            authFK.DropDownStyle = ComboBoxStyle.DropDownList;
            authFK.FlatStyle = FlatStyle.Flat;
            authFK.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            authFK.FormattingEnabled = true;
            authFK.Location = new Point(0, 0);
            authFK.Name = "authFK";
            authFK.Size = new Size(266, 24);
            authFK.TabIndex = 50;
            authFK.ValueMember = "AuthId";
            authFK.TextChanged += new System.EventHandler(evtAutentication_TextCHanged);
            // 
            // tblAuthBindingSource
            // 
            tblAuthBindingSource.DataMember = "tbl_Auth";
            tblAuthBindingSource.DataSource = nodeWatchDataSet;
            // 
            // tbl_AuthTableAdapter
            // 
            tbl_AuthTableAdapter.ClearBeforeFill = true;
            // 
            // nodeID
            // 
            nodeID.AutoSize = true;
            nodeID.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            nodeID.Location = new Point(159, 18);
            nodeID.Name = "nodeID";
            nodeID.Size = new Size(61, 17);
            nodeID.TabIndex = 51;
            nodeID.Text = "NodeID";
            // 
            // tbl_NodeToEmergencyBindingSource
            // 
            tbl_NodeToEmergencyBindingSource.DataMember = "tbl_NodeToEmergency";
            tbl_NodeToEmergencyBindingSource.DataSource = nodeWatchDataSet;
            // 
            // tbl_NodeToEmergencyTableAdapter
            // 
            tbl_NodeToEmergencyTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            tableAdapterManager.BackupDataSetBeforeUpdate = false;
            tableAdapterManager.DIM_DeviceTypeTableAdapter = null;
            tableAdapterManager.DIM_EventLogWatchTableAdapter = null;
            tableAdapterManager.DIM_GroupTableAdapter = dIM_GroupTableAdapter;
            tableAdapterManager.DIM_LocationTableAdapter = dIM_LocationTableAdapter;
            tableAdapterManager.DIM_LogonTypeTableAdapter = null;
            tableAdapterManager.DIM_MACListTableAdapter = null;
            tableAdapterManager.DIM_ManufacturerTableAdapter = null;
            tableAdapterManager.DIM_PageTableAdapter = null;
            tableAdapterManager.DIM_PortgroupTableAdapter = null;
            tableAdapterManager.DIM_SNMPDispCategoryTableAdapter = null;
            tableAdapterManager.DIM_SNMPQueryGroupTableAdapter = null;
            tableAdapterManager.DIM_SNMPTempGroupTableAdapter = null;
            tableAdapterManager.DIM_WatchGroupTableAdapter = null;
            tableAdapterManager.tbl_ADActiveSyncDeviceTableAdapter = null;
            tableAdapterManager.tbl_AddressTableAdapter = null;
            tableAdapterManager.tbl_ADEclObjectTableAdapter = null;
            tableAdapterManager.tbl_ADGroupsTableAdapter = null;
            tableAdapterManager.tbl_ADObjectTableAdapter = null;
            tableAdapterManager.tbl_ADObjectToWatchTableAdapter = null;
            tableAdapterManager.tbl_ADUsersTableAdapter = null;
            tableAdapterManager.tbl_AuthTableAdapter = tbl_AuthTableAdapter;
            tableAdapterManager.tbl_ContactTableAdapter = null;
            tableAdapterManager.tbl_DisksTableAdapter = null;
            tableAdapterManager.tbl_DocumentsTableAdapter = null;
            tableAdapterManager.tbl_DocumentVersionTableAdapter = null;
            tableAdapterManager.tbl_EmergencyTableAdapter = null;
            tableAdapterManager.tbl_EventLogProtocolTableAdapter = null;
            tableAdapterManager.tbl_EventLogTableAdapter = null;
            tableAdapterManager.tbl_IPAddressTableAdapter = null;
            tableAdapterManager.tbl_Netscan_FilterTableAdapter = null;
            tableAdapterManager.tbl_NetworksTableAdapter = null;
            tableAdapterManager.tbl_NodesTableAdapter = null;
            tableAdapterManager.tbl_NodeToDocumentTableAdapter = null;
            tableAdapterManager.tbl_NodeToEmergencyTableAdapter = tbl_NodeToEmergencyTableAdapter;
            tableAdapterManager.tbl_NodeToPowerQueryTableAdapter = null;
            tableAdapterManager.tbl_NotificationTableAdapter = null;
            tableAdapterManager.tbl_PortGroupTableAdapter = null;
            tableAdapterManager.tbl_PortsTableAdapter = null;
            tableAdapterManager.tbl_PowerQueryColumnsTableAdapter = null;
            tableAdapterManager.tbl_PowerQueryTableAdapter = null;
            tableAdapterManager.tbl_PowerQueryValuesTableAdapter = null;
            tableAdapterManager.tbl_ProcessesTableAdapter = null;
            tableAdapterManager.tbl_ServicesTableAdapter = null;
            tableAdapterManager.tbl_SettingsTableAdapter = null;
            tableAdapterManager.tbl_SFTPTableAdapter = null;
            tableAdapterManager.tbl_SNMP_TemplateTableAdapter = null;
            tableAdapterManager.tbl_SNMP_TempValTableAdapter = null;
            tableAdapterManager.tbl_SNMP_ValueTableAdapter = null;
            tableAdapterManager.tbl_SNMPTableAdapter = null;
            tableAdapterManager.tbl_SQLServerTasksTableAdapter = null;
            tableAdapterManager.tbl_TimeTable_TimespanTableAdapter = null;
            tableAdapterManager.tbl_TimeTableTableAdapter = null;
            tableAdapterManager.UpdateOrder = NodeWatch.NodeWatchDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // vwSLABindingSource
            // 
            vwSLABindingSource.DataMember = "vw_SLA";
            vwSLABindingSource.DataSource = nodeWatchDataSet;
            // 
            // vw_SLATableAdapter
            // 
            vw_SLATableAdapter.ClearBeforeFill = true;
            // 
            // tbl_EmergencyBindingSource
            // 
            tbl_EmergencyBindingSource.DataMember = "tbl_Emergency";
            tbl_EmergencyBindingSource.DataSource = nodeWatchDataSet;
            // 
            // tbl_EmergencyTableAdapter
            // 
            tbl_EmergencyTableAdapter.ClearBeforeFill = true;
            // 
            // cbPingErrorState
            // 
            cbPingErrorState.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbPingErrorState.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbPingErrorState.BackColor = SystemColors.Info;
            cbPingErrorState.DisplayMember = "Fehler";
            cbPingErrorState.Dock = DockStyle.Fill;
            cbPingErrorState.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPingErrorState.FlatStyle = FlatStyle.Flat;
            cbPingErrorState.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cbPingErrorState.FormattingEnabled = true;
            cbPingErrorState.Items.AddRange(new object[] { "Fehler", "Warnung" });
            cbPingErrorState.Location = new Point(0, 0);
            cbPingErrorState.Name = "cbPingErrorState";
            cbPingErrorState.Size = new Size(138, 24);
            cbPingErrorState.TabIndex = 24;
            // 
            // lblPorts
            // 
            lblPorts.AutoSize = true;
            lblPorts.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblPorts.Location = new Point(19, 652);
            lblPorts.Name = "lblPorts";
            lblPorts.Size = new Size(245, 17);
            lblPorts.TabIndex = 54;
            lblPorts.Text = "Zu überwachende Netzwerkports";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new Point(144, 608);
            label3.Name = "label3";
            label3.Size = new Size(239, 17);
            label3.TabIndex = 55;
            label3.Text = "Keine Antwort auf Ping anzeigen als:";
            // 
            // lblIPAddress
            // 
            lblIPAddress.AutoSize = true;
            lblIPAddress.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblIPAddress.Location = new Point(21, 469);
            lblIPAddress.Name = "lblIPAddress";
            lblIPAddress.Size = new Size(275, 17);
            lblIPAddress.TabIndex = 56;
            lblIPAddress.Text = "Zu überwachende Netzwerkadressen";
            // 
            // tbl_PortsDataGridView
            // 
            tbl_PortsDataGridView.AllowUserToAddRows = false;
            tbl_PortsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_PortsDataGridView.Location = new Point(23, 672);
            tbl_PortsDataGridView.Name = "tbl_PortsDataGridView";
            tbl_PortsDataGridView.RowHeadersWidth = 20;
            tbl_PortsDataGridView.Size = new Size(510, 112);
            tbl_PortsDataGridView.TabIndex = 35;
            // 
            // tbl_IPAddressDataGridView
            // 
            tbl_IPAddressDataGridView.AllowUserToAddRows = false;
            tbl_IPAddressDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_IPAddressDataGridView.Location = new Point(23, 488);
            tbl_IPAddressDataGridView.Name = "tbl_IPAddressDataGridView";
            tbl_IPAddressDataGridView.RowHeadersWidth = 20;
            tbl_IPAddressDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            tbl_IPAddressDataGridView.Size = new Size(510, 112);
            tbl_IPAddressDataGridView.TabIndex = 21;
            // 
            // comboBox8
            // 
            comboBox8.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comboBox8.FormattingEnabled = true;
            comboBox8.Items.AddRange(new object[] { "Fehler", "Warnung" });
            comboBox8.Location = new Point(449, 788);
            comboBox8.Name = "comboBox8";
            comboBox8.Size = new Size(84, 24);
            comboBox8.TabIndex = 59;
            comboBox8.Text = "Fehler";
            comboBox8.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new Point(213, 792);
            label4.Name = "label4";
            label4.Size = new Size(225, 17);
            label4.TabIndex = 58;
            label4.Text = "Port nicht erreichbar anzeigen als:";
            label4.Visible = false;
            // 
            // comboBox3
            // 
            comboBox3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { "Fehler", "Warnung" });
            comboBox3.Location = new Point(364, 269);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new Size(79, 24);
            comboBox3.TabIndex = 69;
            comboBox3.Text = "Warnung";
            comboBox3.Visible = false;
            // 
            // comboBox4
            // 
            comboBox4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            comboBox4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comboBox4.FormattingEnabled = true;
            comboBox4.Items.AddRange(new object[] { "Fehler", "Warnung" });
            comboBox4.Location = new Point(876, 242);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new Size(84, 24);
            comboBox4.TabIndex = 70;
            comboBox4.Text = "Fehler";
            comboBox4.Visible = false;
            // 
            // comboBox2
            // 
            comboBox2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "Fehler", "Warnung" });
            comboBox2.Location = new Point(364, 242);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(79, 24);
            comboBox2.TabIndex = 71;
            comboBox2.Text = "Fehler";
            comboBox2.Visible = false;
            // 
            // lblServices
            // 
            lblServices.AutoSize = true;
            lblServices.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblServices.Location = new Point(490, 104);
            lblServices.Name = "lblServices";
            lblServices.Size = new Size(150, 17);
            lblServices.TabIndex = 64;
            lblServices.Text = "Dienstüberwachung";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new Point(270, 272);
            label6.Name = "label6";
            label6.Size = new Size(93, 17);
            label6.TabIndex = 65;
            label6.Text = "Grenze 2 als:";
            label6.Visible = false;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new Point(713, 245);
            label7.Name = "label7";
            label7.Size = new Size(163, 17);
            label7.TabIndex = 66;
            label7.Text = "nicht aktiv, anzeigen als:";
            label7.Visible = false;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new Point(196, 245);
            label5.Name = "label5";
            label5.Size = new Size(167, 17);
            label5.TabIndex = 67;
            label5.Text = "< Grenze 1 anzeigen als:";
            label5.Visible = false;
            // 
            // lblDisks
            // 
            lblDisks.AutoSize = true;
            lblDisks.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblDisks.Location = new Point(42, 104);
            lblDisks.Name = "lblDisks";
            lblDisks.Size = new Size(177, 17);
            lblDisks.TabIndex = 68;
            lblDisks.Text = "Laufwerksüberwachung";
            // 
            // btnDiskChoose
            // 
            btnDiskChoose.BackColor = Color.LightSkyBlue;
            btnDiskChoose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnDiskChoose.Location = new Point(43, 238);
            btnDiskChoose.Name = "btnDiskChoose";
            btnDiskChoose.Size = new Size(80, 30);
            btnDiskChoose.TabIndex = 63;
            btnDiskChoose.Text = "Select";
            btnDiskChoose.UseVisualStyleBackColor = false;
            btnDiskChoose.Click += new System.EventHandler(btnDiskChoose_Click);
            // 
            // btnServiceChoose
            // 
            btnServiceChoose.BackColor = Color.LightSkyBlue;
            btnServiceChoose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnServiceChoose.Location = new Point(492, 238);
            btnServiceChoose.Name = "btnServiceChoose";
            btnServiceChoose.Size = new Size(80, 30);
            btnServiceChoose.TabIndex = 62;
            btnServiceChoose.Text = "Select";
            btnServiceChoose.UseVisualStyleBackColor = false;
            btnServiceChoose.Click += new System.EventHandler(btnServiceChoose_Click);
            // 
            // tbl_ServicesDataGridView
            // 
            tbl_ServicesDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbl_ServicesDataGridView.BackgroundColor = SystemColors.Info;
            tbl_ServicesDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_ServicesDataGridView.Location = new Point(492, 124);
            tbl_ServicesDataGridView.Name = "tbl_ServicesDataGridView";
            tbl_ServicesDataGridView.RowHeadersWidth = 20;
            tbl_ServicesDataGridView.Size = new Size(468, 112);
            tbl_ServicesDataGridView.TabIndex = 61;
            // 
            // tbl_DisksDataGridView
            // 
            tbl_DisksDataGridView.AllowUserToAddRows = false;
            tbl_DisksDataGridView.BackgroundColor = SystemColors.Info;
            tbl_DisksDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_DisksDataGridView.Location = new Point(44, 124);
            tbl_DisksDataGridView.Name = "tbl_DisksDataGridView";
            tbl_DisksDataGridView.RowHeadersWidth = 20;
            tbl_DisksDataGridView.Size = new Size(400, 112);
            tbl_DisksDataGridView.TabIndex = 60;
            tbl_DisksDataGridView.CellClick += new DataGridViewCellEventHandler(evt_dgvDisksCellClick);
            // 
            // btnEventProtChoose
            // 
            btnEventProtChoose.BackColor = Color.LightSkyBlue;
            btnEventProtChoose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnEventProtChoose.Location = new Point(43, 439);
            btnEventProtChoose.Name = "btnEventProtChoose";
            btnEventProtChoose.Size = new Size(80, 30);
            btnEventProtChoose.TabIndex = 81;
            btnEventProtChoose.Text = "Select";
            btnEventProtChoose.UseVisualStyleBackColor = false;
            btnEventProtChoose.Click += new System.EventHandler(btnEventProtocolInputHelp);
            // 
            // tbl_EventLogProtocolDataGridView
            // 
            tbl_EventLogProtocolDataGridView.AllowUserToAddRows = false;
            tbl_EventLogProtocolDataGridView.BackgroundColor = SystemColors.Info;
            tbl_EventLogProtocolDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_EventLogProtocolDataGridView.Location = new Point(43, 325);
            tbl_EventLogProtocolDataGridView.Name = "tbl_EventLogProtocolDataGridView";
            tbl_EventLogProtocolDataGridView.RowHeadersWidth = 20;
            tbl_EventLogProtocolDataGridView.Size = new Size(400, 112);
            tbl_EventLogProtocolDataGridView.TabIndex = 80;
            // 
            // tbl_ProcessesDataGridView
            // 
            tbl_ProcessesDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbl_ProcessesDataGridView.BackgroundColor = SystemColors.Info;
            tbl_ProcessesDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_ProcessesDataGridView.Location = new Point(492, 325);
            tbl_ProcessesDataGridView.Name = "tbl_ProcessesDataGridView";
            tbl_ProcessesDataGridView.RowHeadersWidth = 20;
            tbl_ProcessesDataGridView.Size = new Size(468, 112);
            tbl_ProcessesDataGridView.TabIndex = 79;
            tbl_ProcessesDataGridView.DefaultValuesNeeded += new DataGridViewRowEventHandler(tbl_ProcessesDataGridView_DefaultValuesNeeded);
            // 
            // btnProcessChoose
            // 
            btnProcessChoose.BackColor = Color.LightSkyBlue;
            btnProcessChoose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnProcessChoose.Location = new Point(492, 439);
            btnProcessChoose.Name = "btnProcessChoose";
            btnProcessChoose.Size = new Size(80, 30);
            btnProcessChoose.TabIndex = 78;
            btnProcessChoose.Text = "Select";
            btnProcessChoose.UseVisualStyleBackColor = false;
            btnProcessChoose.Click += new System.EventHandler(btnProcessChoose_Click);
            // 
            // comboBox5
            // 
            comboBox5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comboBox5.FormattingEnabled = true;
            comboBox5.Items.AddRange(new object[] { "Fehler", "Warnung" });
            comboBox5.Location = new Point(359, 443);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new Size(84, 24);
            comboBox5.TabIndex = 76;
            comboBox5.Text = "Warnung";
            comboBox5.Visible = false;
            // 
            // comboBox6
            // 
            comboBox6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            comboBox6.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comboBox6.FormattingEnabled = true;
            comboBox6.Items.AddRange(new object[] { "Fehler", "Warnung" });
            comboBox6.Location = new Point(877, 439);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new Size(84, 24);
            comboBox6.TabIndex = 77;
            comboBox6.Text = "Fehler";
            comboBox6.Visible = false;
            // 
            // lblProcesses
            // 
            lblProcesses.AutoSize = true;
            lblProcesses.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblProcesses.Location = new Point(490, 305);
            lblProcesses.Name = "lblProcesses";
            lblProcesses.Size = new Size(216, 17);
            lblProcesses.TabIndex = 72;
            lblProcesses.Text = "Aktive Prozesse überwachen";
            // 
            // lblEventLog
            // 
            lblEventLog.AutoSize = true;
            lblEventLog.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblEventLog.Location = new Point(41, 305);
            lblEventLog.Name = "lblEventLog";
            lblEventLog.Size = new Size(219, 17);
            lblEventLog.TabIndex = 73;
            lblEventLog.Text = "EventLog Fehler überwachen";
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new Point(706, 442);
            label9.Name = "label9";
            label9.Size = new Size(165, 17);
            label9.TabIndex = 74;
            label9.Text = "Nicht aktiv, anzeigen als:";
            label9.Visible = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new Point(150, 446);
            label8.Name = "label8";
            label8.Size = new Size(209, 17);
            label8.TabIndex = 75;
            label8.Text = "Eintrag gefunden, anzeigen als:";
            label8.Visible = false;
            // 
            // dIM_EventLogWatchBindingSource
            // 
            dIM_EventLogWatchBindingSource.AllowNew = false;
            dIM_EventLogWatchBindingSource.DataMember = "DIM_EventLogWatch";
            dIM_EventLogWatchBindingSource.DataSource = nodeWatchDataSet;
            // 
            // dIM_EventLogWatchTableAdapter
            // 
            dIM_EventLogWatchTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_PortgroupBindingSource
            // 
            dIM_PortgroupBindingSource.DataMember = "DIM_Portgroup";
            dIM_PortgroupBindingSource.DataSource = nodeWatchDataSet;
            // 
            // dIM_PortgroupTableAdapter
            // 
            dIM_PortgroupTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_EventLogBindingSource
            // 
            tbl_EventLogBindingSource.DataMember = "FK_tbl_EventLogProtocol_tbl_EventLog";
            // 
            // btnDeleteIPAddress
            // 
            btnDeleteIPAddress.BackColor = Color.FromArgb(255, 192, 192);
            btnDeleteIPAddress.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnDeleteIPAddress.Location = new Point(55, 601);
            btnDeleteIPAddress.Name = "btnDeleteIPAddress";
            btnDeleteIPAddress.Size = new Size(30, 29);
            btnDeleteIPAddress.TabIndex = 23;
            btnDeleteIPAddress.Text = "-";
            btnDeleteIPAddress.UseVisualStyleBackColor = false;
            btnDeleteIPAddress.Click += new System.EventHandler(btnDeleteIPAddress_Click);
            // 
            // btnAddIPAddress
            // 
            btnAddIPAddress.BackColor = Color.LightSkyBlue;
            btnAddIPAddress.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnAddIPAddress.Location = new Point(23, 601);
            btnAddIPAddress.Name = "btnAddIPAddress";
            btnAddIPAddress.Size = new Size(31, 29);
            btnAddIPAddress.TabIndex = 22;
            btnAddIPAddress.Text = "+";
            btnAddIPAddress.UseVisualStyleBackColor = false;
            btnAddIPAddress.Click += new System.EventHandler(btnAddIPAddress_Click);
            // 
            // btnDeletePort
            // 
            btnDeletePort.BackColor = Color.FromArgb(255, 192, 192);
            btnDeletePort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnDeletePort.Location = new Point(54, 785);
            btnDeletePort.Name = "btnDeletePort";
            btnDeletePort.Size = new Size(30, 29);
            btnDeletePort.TabIndex = 27;
            btnDeletePort.Text = "-";
            btnDeletePort.UseVisualStyleBackColor = false;
            btnDeletePort.Click += new System.EventHandler(btnDeletePort_Click);
            // 
            // btnAddPort
            // 
            btnAddPort.BackColor = Color.LightSkyBlue;
            btnAddPort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnAddPort.Location = new Point(22, 785);
            btnAddPort.Name = "btnAddPort";
            btnAddPort.Size = new Size(31, 29);
            btnAddPort.TabIndex = 36;
            btnAddPort.Text = "+";
            btnAddPort.UseVisualStyleBackColor = false;
            btnAddPort.Click += new System.EventHandler(btnAddPort_Click);
            // 
            // emergency
            // 
            emergency.BorderStyle = BorderStyle.FixedSingle;
            emergency.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            emergency.Location = new Point(876, 28);
            emergency.Name = "emergency";
            emergency.Size = new Size(80, 23);
            emergency.TabIndex = 34;
            emergency.Visible = false;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(tabNode);
            tabControl1.Controls.Add(tabWMI);
            tabControl1.Controls.Add(tabSNMP);
            tabControl1.Controls.Add(tabPowerScript);
            tabControl1.Controls.Add(tabSFTP);
            tabControl1.Controls.Add(tabContract);
            tabControl1.Controls.Add(tabDocument);
            tabControl1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tabControl1.Location = new Point(0, 0);
            tabControl1.Margin = new Padding(0);
            tabControl1.Name = "tabControl1";
            tabControl1.Padding = new Point(12, 3);
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1005, 858);
            tabControl1.TabIndex = 86;
            tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tabNode
            // 
            tabNode.Controls.Add(panPingErrorState);
            tabNode.Controls.Add(panel10);
            tabNode.Controls.Add(panel9);
            tabNode.Controls.Add(panel8);
            tabNode.Controls.Add(panel6);
            tabNode.Controls.Add(panel5);
            tabNode.Controls.Add(panel4);
            tabNode.Controls.Add(panel3);
            tabNode.Controls.Add(panel1);
            tabNode.Controls.Add(numSort);
            tabNode.Controls.Add(lblCriticlSystem);
            tabNode.Controls.Add(lblIsNew);
            tabNode.Controls.Add(lblActive);
            tabNode.Controls.Add(lblMaintenance);
            tabNode.Controls.Add(txtSerialNumber);
            tabNode.Controls.Add(lblSerial);
            tabNode.Controls.Add(btnRemoveManufacturer);
            tabNode.Controls.Add(btnAddManufacturer);
            tabNode.Controls.Add(btnRemoveDeviceType);
            tabNode.Controls.Add(btnAddDeviceType);
            tabNode.Controls.Add(txtDevModell);
            tabNode.Controls.Add(lblNodeModell);
            tabNode.Controls.Add(lblManufacturer);
            tabNode.Controls.Add(lblDevType);
            tabNode.Controls.Add(lblNodeID);
            tabNode.Controls.Add(btnDeletePort);
            tabNode.Controls.Add(btnAddPort);
            tabNode.Controls.Add(nodetypeLabel);
            tabNode.Controls.Add(btnDeleteIPAddress);
            tabNode.Controls.Add(btnAddIPAddress);
            tabNode.Controls.Add(comboBox8);
            tabNode.Controls.Add(nSortLabel);
            tabNode.Controls.Add(label4);
            tabNode.Controls.Add(serviceTag);
            tabNode.Controls.Add(serviceTagLabel);
            tabNode.Controls.Add(lblPorts);
            tabNode.Controls.Add(txtLocation);
            tabNode.Controls.Add(protocolID);
            tabNode.Controls.Add(netName);
            tabNode.Controls.Add(lblLocation);
            tabNode.Controls.Add(label2);
            tabNode.Controls.Add(label3);
            tabNode.Controls.Add(netNameLabel);
            tabNode.Controls.Add(lblIPAddress);
            tabNode.Controls.Add(lblOfflineTimeTable);
            tabNode.Controls.Add(tbl_PortsDataGridView);
            tabNode.Controls.Add(notificationLabel);
            tabNode.Controls.Add(tbl_IPAddressDataGridView);
            tabNode.Controls.Add(pageFKLabel);
            tabNode.Controls.Add(description);
            tabNode.Controls.Add(descriptionLabel);
            tabNode.Controls.Add(lblZuordnung);
            tabNode.Controls.Add(lblCriticalSystemText);
            tabNode.Controls.Add(lblIsNewText);
            tabNode.Controls.Add(lblActiveText);
            tabNode.Controls.Add(lblMaintenanceText);
            tabNode.Controls.Add(activeLabel);
            tabNode.Controls.Add(groupFKLabel);
            tabNode.Controls.Add(locationFKLabel);
            tabNode.Controls.Add(nodenameLabel);
            tabNode.Controls.Add(nodename);
            tabNode.Controls.Add(nodeID);
            tabNode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tabNode.Location = new Point(4, 29);
            tabNode.Name = "tabNode";
            tabNode.Padding = new Padding(3);
            tabNode.Size = new Size(997, 825);
            tabNode.TabIndex = 0;
            tabNode.Text = "NodeInfo";
            tabNode.UseVisualStyleBackColor = true;
            tabNode.Click += new System.EventHandler(tabNode_Click);
            // 
            // panPingErrorState
            // 
            panPingErrorState.BorderStyle = BorderStyle.FixedSingle;
            panPingErrorState.Controls.Add(cbPingErrorState);
            panPingErrorState.Location = new Point(393, 606);
            panPingErrorState.Name = "panPingErrorState";
            panPingErrorState.Size = new Size(140, 24);
            panPingErrorState.TabIndex = 103;
            // 
            // panel10
            // 
            panel10.BorderStyle = BorderStyle.FixedSingle;
            panel10.Controls.Add(cbOfflineTimeTable);
            panel10.Location = new Point(161, 280);
            panel10.Name = "panel10";
            panel10.Size = new Size(370, 24);
            panel10.TabIndex = 102;
            // 
            // cbOfflineTimeTable
            // 
            cbOfflineTimeTable.BackColor = SystemColors.Info;
            cbOfflineTimeTable.DisplayMember = "TTID";
            cbOfflineTimeTable.Dock = DockStyle.Fill;
            cbOfflineTimeTable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOfflineTimeTable.FlatStyle = FlatStyle.Flat;
            cbOfflineTimeTable.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cbOfflineTimeTable.FormattingEnabled = true;
            cbOfflineTimeTable.Location = new Point(0, 0);
            cbOfflineTimeTable.Name = "cbOfflineTimeTable";
            cbOfflineTimeTable.Size = new Size(368, 24);
            cbOfflineTimeTable.TabIndex = 9;
            cbOfflineTimeTable.ValueMember = "TTID";
            // 
            // panel9
            // 
            panel9.BorderStyle = BorderStyle.FixedSingle;
            panel9.Controls.Add(notification);
            panel9.Location = new Point(161, 250);
            panel9.Name = "panel9";
            panel9.Size = new Size(370, 24);
            panel9.TabIndex = 102;
            // 
            // notification
            // 
            notification.BackColor = SystemColors.Info;
            notification.DisplayMember = "NoID";
            notification.Dock = DockStyle.Fill;
            notification.DropDownStyle = ComboBoxStyle.DropDownList;
            notification.FlatStyle = FlatStyle.Flat;
            notification.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            notification.FormattingEnabled = true;
            notification.Location = new Point(0, 0);
            notification.Name = "notification";
            notification.Size = new Size(368, 24);
            notification.TabIndex = 8;
            notification.ValueMember = "NoID";
            // 
            // panel8
            // 
            panel8.BorderStyle = BorderStyle.FixedSingle;
            panel8.Controls.Add(cbNodetype);
            panel8.Location = new Point(161, 216);
            panel8.Name = "panel8";
            panel8.Size = new Size(265, 28);
            panel8.TabIndex = 102;
            // 
            // cbNodetype
            // 
            cbNodetype.BackColor = SystemColors.Info;
            cbNodetype.Dock = DockStyle.Fill;
            cbNodetype.DropDownStyle = ComboBoxStyle.DropDownList;
            cbNodetype.FlatStyle = FlatStyle.Flat;
            cbNodetype.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cbNodetype.FormattingEnabled = true;
            cbNodetype.Location = new Point(0, 0);
            cbNodetype.Name = "cbNodetype";
            cbNodetype.Size = new Size(263, 28);
            cbNodetype.TabIndex = 7;
            // 
            // panel6
            // 
            panel6.BorderStyle = BorderStyle.FixedSingle;
            panel6.Controls.Add(cbManufacturer);
            panel6.Location = new Point(756, 102);
            panel6.Name = "panel6";
            panel6.Size = new Size(225, 24);
            panel6.TabIndex = 101;
            // 
            // cbManufacturer
            // 
            cbManufacturer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbManufacturer.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbManufacturer.BackColor = SystemColors.Info;
            cbManufacturer.DisplayMember = "GPId";
            cbManufacturer.Dock = DockStyle.Fill;
            cbManufacturer.DropDownStyle = ComboBoxStyle.DropDownList;
            cbManufacturer.FlatStyle = FlatStyle.Flat;
            cbManufacturer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cbManufacturer.FormattingEnabled = true;
            cbManufacturer.Location = new Point(0, 0);
            cbManufacturer.Name = "cbManufacturer";
            cbManufacturer.Size = new Size(223, 24);
            cbManufacturer.TabIndex = 17;
            cbManufacturer.ValueMember = "GPId";
            // 
            // panel5
            // 
            panel5.BorderStyle = BorderStyle.FixedSingle;
            panel5.Controls.Add(cbDevType);
            panel5.Location = new Point(756, 73);
            panel5.Name = "panel5";
            panel5.Size = new Size(225, 24);
            panel5.TabIndex = 101;
            // 
            // cbDevType
            // 
            cbDevType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbDevType.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbDevType.BackColor = SystemColors.Info;
            cbDevType.DisplayMember = "LCId";
            cbDevType.Dock = DockStyle.Fill;
            cbDevType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDevType.FlatStyle = FlatStyle.Flat;
            cbDevType.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cbDevType.FormattingEnabled = true;
            cbDevType.Location = new Point(0, 0);
            cbDevType.Name = "cbDevType";
            cbDevType.Size = new Size(223, 24);
            cbDevType.TabIndex = 16;
            cbDevType.ValueMember = "LCId";
            // 
            // panel4
            // 
            panel4.BorderStyle = BorderStyle.FixedSingle;
            panel4.Controls.Add(pageFK);
            panel4.Location = new Point(615, 346);
            panel4.Name = "panel4";
            panel4.Size = new Size(196, 24);
            panel4.TabIndex = 101;
            // 
            // pageFK
            // 
            pageFK.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            pageFK.AutoCompleteSource = AutoCompleteSource.ListItems;
            pageFK.BackColor = SystemColors.Info;
            pageFK.DisplayMember = "PGId";
            pageFK.Dock = DockStyle.Fill;
            pageFK.DropDownStyle = ComboBoxStyle.DropDownList;
            pageFK.FlatStyle = FlatStyle.Flat;
            pageFK.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            pageFK.FormattingEnabled = true;
            pageFK.Location = new Point(0, 0);
            pageFK.Name = "pageFK";
            pageFK.Size = new Size(194, 24);
            pageFK.TabIndex = 12;
            pageFK.ValueMember = "PGId";
            // 
            // panel3
            // 
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(groupFK);
            panel3.Location = new Point(389, 346);
            panel3.Name = "panel3";
            panel3.Size = new Size(196, 24);
            panel3.TabIndex = 101;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(locationFK);
            panel1.Location = new Point(162, 346);
            panel1.Name = "panel1";
            panel1.Size = new Size(196, 24);
            panel1.TabIndex = 101;
            // 
            // numSort
            // 
            numSort.BackColor = SystemColors.Info;
            numSort.BorderStyle = BorderStyle.FixedSingle;
            numSort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            numSort.Location = new Point(850, 346);
            numSort.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            numSort.Name = "numSort";
            numSort.Size = new Size(87, 23);
            numSort.TabIndex = 13;
            numSort.Visible = false;
            // 
            // lblCriticlSystem
            // 
            lblCriticlSystem.BackColor = SystemColors.Info;
            lblCriticlSystem.BorderStyle = BorderStyle.FixedSingle;
            lblCriticlSystem.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCriticlSystem.Location = new Point(161, 189);
            lblCriticlSystem.Name = "lblCriticlSystem";
            lblCriticlSystem.Padding = new Padding(1, 0, 0, 0);
            lblCriticlSystem.Size = new Size(20, 20);
            lblCriticlSystem.TabIndex = 6;
            lblCriticlSystem.Text = "X";
            lblCriticlSystem.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblIsNew
            // 
            lblIsNew.BackColor = SystemColors.Info;
            lblIsNew.BorderStyle = BorderStyle.FixedSingle;
            lblIsNew.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblIsNew.Location = new Point(790, 16);
            lblIsNew.Name = "lblIsNew";
            lblIsNew.Padding = new Padding(1, 0, 0, 0);
            lblIsNew.Size = new Size(20, 20);
            lblIsNew.TabIndex = 14;
            lblIsNew.Text = "X";
            lblIsNew.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblActive
            // 
            lblActive.BackColor = SystemColors.Info;
            lblActive.BorderStyle = BorderStyle.FixedSingle;
            lblActive.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblActive.Location = new Point(161, 47);
            lblActive.Name = "lblActive";
            lblActive.Padding = new Padding(1, 0, 0, 0);
            lblActive.Size = new Size(20, 20);
            lblActive.TabIndex = 1;
            lblActive.Text = "X";
            lblActive.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMaintenance
            // 
            lblMaintenance.BackColor = SystemColors.Info;
            lblMaintenance.BorderStyle = BorderStyle.FixedSingle;
            lblMaintenance.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblMaintenance.Location = new Point(790, 45);
            lblMaintenance.Name = "lblMaintenance";
            lblMaintenance.Padding = new Padding(1, 0, 0, 0);
            lblMaintenance.Size = new Size(20, 20);
            lblMaintenance.TabIndex = 15;
            lblMaintenance.Text = "X";
            lblMaintenance.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtSerialNumber
            // 
            txtSerialNumber.BackColor = SystemColors.Info;
            txtSerialNumber.BorderStyle = BorderStyle.FixedSingle;
            txtSerialNumber.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtSerialNumber.Location = new Point(756, 161);
            txtSerialNumber.MaxLength = 30;
            txtSerialNumber.Name = "txtSerialNumber";
            txtSerialNumber.Size = new Size(225, 23);
            txtSerialNumber.TabIndex = 19;
            // 
            // btnRemoveManufacturer
            // 
            btnRemoveManufacturer.BackColor = Color.FromArgb(255, 192, 192);
            btnRemoveManufacturer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnRemoveManufacturer.Location = new Point(615, 102);
            btnRemoveManufacturer.Name = "btnRemoveManufacturer";
            btnRemoveManufacturer.Size = new Size(24, 24);
            btnRemoveManufacturer.TabIndex = 96;
            btnRemoveManufacturer.Text = "-";
            btnRemoveManufacturer.UseVisualStyleBackColor = false;
            btnRemoveManufacturer.Visible = false;
            // 
            // btnAddManufacturer
            // 
            btnAddManufacturer.BackColor = Color.LightSkyBlue;
            btnAddManufacturer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnAddManufacturer.Location = new Point(591, 102);
            btnAddManufacturer.Name = "btnAddManufacturer";
            btnAddManufacturer.Size = new Size(25, 24);
            btnAddManufacturer.TabIndex = 95;
            btnAddManufacturer.Text = "+";
            btnAddManufacturer.UseVisualStyleBackColor = false;
            btnAddManufacturer.Visible = false;
            // 
            // btnRemoveDeviceType
            // 
            btnRemoveDeviceType.BackColor = Color.FromArgb(255, 192, 192);
            btnRemoveDeviceType.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnRemoveDeviceType.Location = new Point(615, 73);
            btnRemoveDeviceType.Name = "btnRemoveDeviceType";
            btnRemoveDeviceType.Size = new Size(24, 24);
            btnRemoveDeviceType.TabIndex = 94;
            btnRemoveDeviceType.Text = "-";
            btnRemoveDeviceType.UseVisualStyleBackColor = false;
            btnRemoveDeviceType.Visible = false;
            // 
            // btnAddDeviceType
            // 
            btnAddDeviceType.BackColor = Color.LightSkyBlue;
            btnAddDeviceType.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnAddDeviceType.Location = new Point(591, 73);
            btnAddDeviceType.Name = "btnAddDeviceType";
            btnAddDeviceType.Size = new Size(25, 24);
            btnAddDeviceType.TabIndex = 93;
            btnAddDeviceType.Text = "+";
            btnAddDeviceType.UseVisualStyleBackColor = false;
            btnAddDeviceType.Visible = false;
            // 
            // txtDevModell
            // 
            txtDevModell.BackColor = SystemColors.Info;
            txtDevModell.BorderStyle = BorderStyle.FixedSingle;
            txtDevModell.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDevModell.Location = new Point(756, 132);
            txtDevModell.MaxLength = 30;
            txtDevModell.Name = "txtDevModell";
            txtDevModell.Size = new Size(225, 23);
            txtDevModell.TabIndex = 18;
            // 
            // txtLocation
            // 
            txtLocation.BackColor = SystemColors.Info;
            txtLocation.BorderStyle = BorderStyle.FixedSingle;
            txtLocation.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtLocation.Location = new Point(161, 160);
            txtLocation.MaxLength = 100;
            txtLocation.Name = "txtLocation";
            txtLocation.Size = new Size(372, 23);
            txtLocation.TabIndex = 5;
            // 
            // protocolID
            // 
            protocolID.BackColor = SystemColors.Info;
            protocolID.BorderStyle = BorderStyle.FixedSingle;
            protocolID.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            protocolID.Location = new Point(160, 131);
            protocolID.MaxLength = 16;
            protocolID.Name = "protocolID";
            protocolID.Size = new Size(196, 23);
            protocolID.TabIndex = 4;
            // 
            // lblLocation
            // 
            lblLocation.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLocation.Location = new Point(20, 163);
            lblLocation.Name = "lblLocation";
            lblLocation.Size = new Size(140, 20);
            lblLocation.TabIndex = 29;
            lblLocation.Text = "Standort";
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new Point(19, 134);
            label2.Name = "label2";
            label2.Size = new Size(140, 20);
            label2.TabIndex = 29;
            label2.Text = "Log Protokollname:";
            // 
            // lblZuordnung
            // 
            lblZuordnung.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblZuordnung.Location = new Point(20, 350);
            lblZuordnung.Name = "lblZuordnung";
            lblZuordnung.Size = new Size(140, 19);
            lblZuordnung.TabIndex = 9;
            lblZuordnung.Text = "Zuordnung:";
            // 
            // lblCriticalSystemText
            // 
            lblCriticalSystemText.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCriticalSystemText.Location = new Point(20, 190);
            lblCriticalSystemText.Name = "lblCriticalSystemText";
            lblCriticalSystemText.Size = new Size(140, 19);
            lblCriticalSystemText.TabIndex = 9;
            lblCriticalSystemText.Text = "Kritisches System:";
            // 
            // lblIsNewText
            // 
            lblIsNewText.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblIsNewText.Location = new Point(816, 18);
            lblIsNewText.Name = "lblIsNewText";
            lblIsNewText.Size = new Size(138, 17);
            lblIsNewText.TabIndex = 9;
            lblIsNewText.Text = "Neu eingefügt";
            lblIsNewText.Click += new System.EventHandler(lblIsNewText_Click);
            // 
            // lblActiveText
            // 
            lblActiveText.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblActiveText.Location = new Point(187, 47);
            lblActiveText.Name = "lblActiveText";
            lblActiveText.Size = new Size(171, 17);
            lblActiveText.TabIndex = 9;
            lblActiveText.Text = "(System überwachen)";
            lblActiveText.Click += new System.EventHandler(lblActiveText_Click);
            // 
            // lblMaintenanceText
            // 
            lblMaintenanceText.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblMaintenanceText.Location = new Point(816, 47);
            lblMaintenanceText.Name = "lblMaintenanceText";
            lblMaintenanceText.Size = new Size(165, 17);
            lblMaintenanceText.TabIndex = 9;
            lblMaintenanceText.Text = "Wartungsmodus aktiv";
            lblMaintenanceText.Click += new System.EventHandler(lblMaintenanceText_Click);
            // 
            // tabWMI
            // 
            tabWMI.Controls.Add(panel7);
            tabWMI.Controls.Add(lblWMI);
            tabWMI.Controls.Add(lblWMIText);
            tabWMI.Controls.Add(label1);
            tabWMI.Controls.Add(tbl_DisksDataGridView);
            tabWMI.Controls.Add(error);
            tabWMI.Controls.Add(errorLabel);
            tabWMI.Controls.Add(lblAnmeldeinfo);
            tabWMI.Controls.Add(btnEventProtChoose);
            tabWMI.Controls.Add(tbl_EventLogProtocolDataGridView);
            tabWMI.Controls.Add(tbl_ServicesDataGridView);
            tabWMI.Controls.Add(tbl_ProcessesDataGridView);
            tabWMI.Controls.Add(btnServiceChoose);
            tabWMI.Controls.Add(btnProcessChoose);
            tabWMI.Controls.Add(btnDiskChoose);
            tabWMI.Controls.Add(comboBox5);
            tabWMI.Controls.Add(lblDisks);
            tabWMI.Controls.Add(comboBox6);
            tabWMI.Controls.Add(label5);
            tabWMI.Controls.Add(lblProcesses);
            tabWMI.Controls.Add(label7);
            tabWMI.Controls.Add(lblEventLog);
            tabWMI.Controls.Add(label6);
            tabWMI.Controls.Add(label9);
            tabWMI.Controls.Add(lblServices);
            tabWMI.Controls.Add(label8);
            tabWMI.Controls.Add(comboBox2);
            tabWMI.Controls.Add(comboBox3);
            tabWMI.Controls.Add(comboBox4);
            tabWMI.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tabWMI.Location = new Point(4, 29);
            tabWMI.Margin = new Padding(0);
            tabWMI.Name = "tabWMI";
            tabWMI.Padding = new Padding(3);
            tabWMI.Size = new Size(997, 825);
            tabWMI.TabIndex = 1;
            tabWMI.Text = "WMI Settings";
            tabWMI.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            panel7.BorderStyle = BorderStyle.FixedSingle;
            panel7.Controls.Add(authFK);
            panel7.Location = new Point(176, 61);
            panel7.Name = "panel7";
            panel7.Size = new Size(268, 24);
            panel7.TabIndex = 263;
            // 
            // lblWMI
            // 
            lblWMI.BackColor = SystemColors.Info;
            lblWMI.BorderStyle = BorderStyle.FixedSingle;
            lblWMI.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblWMI.Location = new Point(25, 22);
            lblWMI.Name = "lblWMI";
            lblWMI.Padding = new Padding(1, 0, 0, 0);
            lblWMI.Size = new Size(20, 20);
            lblWMI.TabIndex = 262;
            lblWMI.Text = "X";
            lblWMI.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblWMIText
            // 
            lblWMIText.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblWMIText.Location = new Point(51, 23);
            lblWMIText.Name = "lblWMIText";
            lblWMIText.Size = new Size(171, 19);
            lblWMIText.TabIndex = 261;
            lblWMIText.Text = "WMI Unterstützung";
            lblWMIText.Click += new System.EventHandler(lblWMIText_Click);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label1.BackColor = Color.LemonChiffon;
            label1.BorderStyle = BorderStyle.FixedSingle;
            label1.FlatStyle = FlatStyle.Flat;
            label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(43, 477);
            label1.Margin = new Padding(5);
            label1.Name = "label1";
            label1.Padding = new Padding(5);
            label1.Size = new Size(915, 347);
            label1.TabIndex = 260;
            label1.Text = resources.GetString("label1.Text");
            // 
            // tabSNMP
            // 
            tabSNMP.BackColor = SystemColors.Window;
            tabSNMP.Controls.Add(panPrivacy);
            tabSNMP.Controls.Add(panel16);
            tabSNMP.Controls.Add(panAuth);
            tabSNMP.Controls.Add(panSNMPAuthUser);
            tabSNMP.Controls.Add(lblPrivacy);
            tabSNMP.Controls.Add(lblAuth);
            tabSNMP.Controls.Add(lblUsername);
            tabSNMP.Controls.Add(lblSNMPVersion);
            tabSNMP.Controls.Add(btnDeleteSNMP);
            tabSNMP.Controls.Add(btnDeleteSNMPValue);
            tabSNMP.Controls.Add(btnLinkTempGroup);
            tabSNMP.Controls.Add(btnLinkTemplate);
            tabSNMP.Controls.Add(lblCheck);
            tabSNMP.Controls.Add(btnAddTemplate);
            tabSNMP.Controls.Add(blbResult);
            tabSNMP.Controls.Add(panTemplate);
            tabSNMP.Controls.Add(lblSNMPPort);
            tabSNMP.Controls.Add(lblCommunity);
            tabSNMP.Controls.Add(txtPort);
            tabSNMP.Controls.Add(txtComunity);
            tabSNMP.Controls.Add(dgvSNMP_Value);
            tabSNMP.Controls.Add(dgvSNMP);
            tabSNMP.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tabSNMP.Location = new Point(4, 29);
            tabSNMP.Name = "tabSNMP";
            tabSNMP.Size = new Size(997, 825);
            tabSNMP.TabIndex = 3;
            tabSNMP.Text = "SNMP";
            // 
            // panPrivacy
            // 
            panPrivacy.BorderStyle = BorderStyle.FixedSingle;
            panPrivacy.Controls.Add(cbPrivacy);
            panPrivacy.Location = new Point(402, 67);
            panPrivacy.Name = "panPrivacy";
            panPrivacy.Size = new Size(83, 24);
            panPrivacy.TabIndex = 296;
            // 
            // cbPrivacy
            // 
            cbPrivacy.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbPrivacy.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbPrivacy.BackColor = SystemColors.Info;
            cbPrivacy.Dock = DockStyle.Fill;
            cbPrivacy.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPrivacy.FlatStyle = FlatStyle.Flat;
            cbPrivacy.FormattingEnabled = true;
            cbPrivacy.Location = new Point(0, 0);
            cbPrivacy.Name = "cbPrivacy";
            cbPrivacy.Size = new Size(81, 24);
            cbPrivacy.TabIndex = 305;
            cbPrivacy.Visible = false;
            // 
            // panel16
            // 
            panel16.BorderStyle = BorderStyle.FixedSingle;
            panel16.Controls.Add(cbSNMPVersion);
            panel16.Location = new Point(110, 39);
            panel16.Name = "panel16";
            panel16.Size = new Size(83, 24);
            panel16.TabIndex = 296;
            // 
            // cbSNMPVersion
            // 
            cbSNMPVersion.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbSNMPVersion.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbSNMPVersion.BackColor = SystemColors.Info;
            cbSNMPVersion.Dock = DockStyle.Fill;
            cbSNMPVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSNMPVersion.FlatStyle = FlatStyle.Flat;
            cbSNMPVersion.FormattingEnabled = true;
            cbSNMPVersion.Location = new Point(0, 0);
            cbSNMPVersion.Name = "cbSNMPVersion";
            cbSNMPVersion.Size = new Size(81, 24);
            cbSNMPVersion.TabIndex = 301;
            cbSNMPVersion.SelectedIndexChanged += new System.EventHandler(cbSNMPVersion_SelectedIndexChanged);
            // 
            // panAuth
            // 
            panAuth.BorderStyle = BorderStyle.FixedSingle;
            panAuth.Controls.Add(cbAuth);
            panAuth.Location = new Point(402, 37);
            panAuth.Name = "panAuth";
            panAuth.Size = new Size(83, 24);
            panAuth.TabIndex = 296;
            // 
            // cbAuth
            // 
            cbAuth.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbAuth.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbAuth.BackColor = SystemColors.Info;
            cbAuth.Dock = DockStyle.Fill;
            cbAuth.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAuth.FlatStyle = FlatStyle.Flat;
            cbAuth.FormattingEnabled = true;
            cbAuth.Location = new Point(0, 0);
            cbAuth.Name = "cbAuth";
            cbAuth.Size = new Size(81, 24);
            cbAuth.TabIndex = 304;
            cbAuth.Visible = false;
            // 
            // panSNMPAuthUser
            // 
            panSNMPAuthUser.BorderStyle = BorderStyle.FixedSingle;
            panSNMPAuthUser.Controls.Add(cbSNMPAuthUser);
            panSNMPAuthUser.Location = new Point(402, 8);
            panSNMPAuthUser.Name = "panSNMPAuthUser";
            panSNMPAuthUser.Size = new Size(200, 24);
            panSNMPAuthUser.TabIndex = 296;
            // 
            // cbSNMPAuthUser
            // 
            cbSNMPAuthUser.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbSNMPAuthUser.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbSNMPAuthUser.BackColor = SystemColors.Info;
            cbSNMPAuthUser.Dock = DockStyle.Fill;
            cbSNMPAuthUser.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSNMPAuthUser.FlatStyle = FlatStyle.Flat;
            cbSNMPAuthUser.FormattingEnabled = true;
            cbSNMPAuthUser.Location = new Point(0, 0);
            cbSNMPAuthUser.Name = "cbSNMPAuthUser";
            cbSNMPAuthUser.Size = new Size(198, 24);
            cbSNMPAuthUser.TabIndex = 303;
            cbSNMPAuthUser.Visible = false;
            // 
            // lblPrivacy
            // 
            lblPrivacy.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblPrivacy.Location = new Point(283, 69);
            lblPrivacy.Margin = new Padding(4, 0, 4, 0);
            lblPrivacy.Name = "lblPrivacy";
            lblPrivacy.Size = new Size(117, 21);
            lblPrivacy.TabIndex = 294;
            lblPrivacy.Text = "Security";
            lblPrivacy.Visible = false;
            // 
            // lblAuth
            // 
            lblAuth.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblAuth.Location = new Point(283, 42);
            lblAuth.Margin = new Padding(4, 0, 4, 0);
            lblAuth.Name = "lblAuth";
            lblAuth.Size = new Size(117, 19);
            lblAuth.TabIndex = 295;
            lblAuth.Text = "Authentication";
            lblAuth.Visible = false;
            // 
            // lblUsername
            // 
            lblUsername.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblUsername.Location = new Point(283, 13);
            lblUsername.Margin = new Padding(4, 0, 4, 0);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(117, 19);
            lblUsername.TabIndex = 291;
            lblUsername.Text = "Username";
            lblUsername.Visible = false;
            // 
            // lblSNMPVersion
            // 
            lblSNMPVersion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSNMPVersion.Location = new Point(11, 43);
            lblSNMPVersion.Margin = new Padding(4, 0, 4, 0);
            lblSNMPVersion.Name = "lblSNMPVersion";
            lblSNMPVersion.Size = new Size(97, 19);
            lblSNMPVersion.TabIndex = 285;
            lblSNMPVersion.Text = "Version";
            // 
            // btnDeleteSNMP
            // 
            btnDeleteSNMP.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDeleteSNMP.BackColor = Color.FromArgb(255, 192, 192);
            btnDeleteSNMP.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnDeleteSNMP.Location = new Point(387, 671);
            btnDeleteSNMP.Name = "btnDeleteSNMP";
            btnDeleteSNMP.Size = new Size(100, 30);
            btnDeleteSNMP.TabIndex = 318;
            btnDeleteSNMP.Text = "Löschen";
            btnDeleteSNMP.UseVisualStyleBackColor = false;
            btnDeleteSNMP.Click += new System.EventHandler(btnDeleteSNMP_Click);
            // 
            // btnDeleteSNMPValue
            // 
            btnDeleteSNMPValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDeleteSNMPValue.BackColor = Color.FromArgb(255, 192, 192);
            btnDeleteSNMPValue.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnDeleteSNMPValue.Location = new Point(0, 878);
            btnDeleteSNMPValue.Name = "btnDeleteSNMPValue";
            btnDeleteSNMPValue.Size = new Size(100, 30);
            btnDeleteSNMPValue.TabIndex = 320;
            btnDeleteSNMPValue.Text = "Löschen";
            btnDeleteSNMPValue.UseVisualStyleBackColor = false;
            btnDeleteSNMPValue.Click += new System.EventHandler(btnDeleteSNMPValue_Click);
            // 
            // btnLinkTempGroup
            // 
            btnLinkTempGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnLinkTempGroup.BackColor = Color.FromArgb(255, 255, 192);
            btnLinkTempGroup.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnLinkTempGroup.Location = new Point(218, 671);
            btnLinkTempGroup.Margin = new Padding(4);
            btnLinkTempGroup.Name = "btnLinkTempGroup";
            btnLinkTempGroup.Size = new Size(162, 30);
            btnLinkTempGroup.TabIndex = 317;
            btnLinkTempGroup.Text = "Gruppe verknüpfen";
            btnLinkTempGroup.UseVisualStyleBackColor = false;
            btnLinkTempGroup.Click += new System.EventHandler(btnLinkTempGroup_Click);
            // 
            // btnLinkTemplate
            // 
            btnLinkTemplate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnLinkTemplate.BackColor = Color.FromArgb(224, 224, 224);
            btnLinkTemplate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnLinkTemplate.Location = new Point(110, 671);
            btnLinkTemplate.Margin = new Padding(4);
            btnLinkTemplate.Name = "btnLinkTemplate";
            btnLinkTemplate.Size = new Size(100, 30);
            btnLinkTemplate.TabIndex = 316;
            btnLinkTemplate.Text = "Verknüpfen";
            btnLinkTemplate.UseVisualStyleBackColor = false;
            btnLinkTemplate.Click += new System.EventHandler(btnLinkTemplate_Click);
            // 
            // lblCheck
            // 
            lblCheck.AutoSize = true;
            lblCheck.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCheck.Location = new Point(4, 358);
            lblCheck.Margin = new Padding(4, 0, 4, 0);
            lblCheck.Name = "lblCheck";
            lblCheck.Size = new Size(183, 17);
            lblCheck.TabIndex = 279;
            lblCheck.Text = "Prüf- und Anzeigewerte:";
            // 
            // btnAddTemplate
            // 
            btnAddTemplate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddTemplate.BackColor = Color.LightSkyBlue;
            btnAddTemplate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnAddTemplate.Location = new Point(0, 671);
            btnAddTemplate.Margin = new Padding(4);
            btnAddTemplate.Name = "btnAddTemplate";
            btnAddTemplate.Size = new Size(100, 30);
            btnAddTemplate.TabIndex = 315;
            btnAddTemplate.Text = "Importieren";
            btnAddTemplate.UseVisualStyleBackColor = false;
            btnAddTemplate.Click += new System.EventHandler(btnAddTemplate_Click);
            // 
            // blbResult
            // 
            blbResult.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            blbResult.AutoSize = true;
            blbResult.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            blbResult.Location = new Point(4, 719);
            blbResult.Margin = new Padding(4, 0, 4, 0);
            blbResult.Name = "blbResult";
            blbResult.Size = new Size(152, 17);
            blbResult.TabIndex = 278;
            blbResult.Text = "Ergebnisbewertung:";
            // 
            // panTemplate
            // 
            panTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panTemplate.Controls.Add(panel12);
            panTemplate.Controls.Add(panel11);
            panTemplate.Controls.Add(btnResizeText);
            panTemplate.Controls.Add(btnResize);
            panTemplate.Controls.Add(lblModell);
            panTemplate.Controls.Add(lblVendor);
            panTemplate.Controls.Add(lblLabel);
            panTemplate.Controls.Add(lblDeviceType);
            panTemplate.Controls.Add(txtModell);
            panTemplate.Controls.Add(txtLabel);
            panTemplate.Controls.Add(dgvSNMP_Template);
            panTemplate.Location = new Point(0, 91);
            panTemplate.Name = "panTemplate";
            panTemplate.Size = new Size(1131, 262);
            panTemplate.TabIndex = 277;
            // 
            // panel12
            // 
            panel12.BorderStyle = BorderStyle.FixedSingle;
            panel12.Controls.Add(cbDeviceType);
            panel12.Location = new Point(286, 30);
            panel12.Name = "panel12";
            panel12.Size = new Size(188, 24);
            panel12.TabIndex = 278;
            // 
            // cbDeviceType
            // 
            cbDeviceType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbDeviceType.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbDeviceType.BackColor = SystemColors.Info;
            cbDeviceType.Dock = DockStyle.Fill;
            cbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDeviceType.FlatStyle = FlatStyle.Flat;
            cbDeviceType.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cbDeviceType.FormattingEnabled = true;
            cbDeviceType.Location = new Point(0, 0);
            cbDeviceType.Name = "cbDeviceType";
            cbDeviceType.Size = new Size(186, 24);
            cbDeviceType.Sorted = true;
            cbDeviceType.TabIndex = 309;
            cbDeviceType.SelectedIndexChanged += new System.EventHandler(evtFilter);
            cbDeviceType.TextChanged += new System.EventHandler(evtFilter);
            // 
            // panel11
            // 
            panel11.BorderStyle = BorderStyle.FixedSingle;
            panel11.Controls.Add(cbSNMPManufacturer);
            panel11.Location = new Point(91, 30);
            panel11.Name = "panel11";
            panel11.Size = new Size(188, 24);
            panel11.TabIndex = 278;
            // 
            // cbSNMPManufacturer
            // 
            cbSNMPManufacturer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbSNMPManufacturer.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbSNMPManufacturer.BackColor = SystemColors.Info;
            cbSNMPManufacturer.Dock = DockStyle.Fill;
            cbSNMPManufacturer.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSNMPManufacturer.FlatStyle = FlatStyle.Flat;
            cbSNMPManufacturer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            cbSNMPManufacturer.FormattingEnabled = true;
            cbSNMPManufacturer.Location = new Point(0, 0);
            cbSNMPManufacturer.Name = "cbSNMPManufacturer";
            cbSNMPManufacturer.Size = new Size(186, 24);
            cbSNMPManufacturer.Sorted = true;
            cbSNMPManufacturer.TabIndex = 308;
            cbSNMPManufacturer.SelectedIndexChanged += new System.EventHandler(evtFilter);
            // 
            // btnResizeText
            // 
            btnResizeText.BackColor = Color.LightSkyBlue;
            btnResizeText.FlatStyle = FlatStyle.Flat;
            btnResizeText.Location = new Point(30, 30);
            btnResizeText.Name = "btnResizeText";
            btnResizeText.Size = new Size(31, 31);
            btnResizeText.TabIndex = 307;
            btnResizeText.Text = "<";
            btnResizeText.UseVisualStyleBackColor = false;
            btnResizeText.Click += new System.EventHandler(btnResizeText_Click);
            // 
            // btnResize
            // 
            btnResize.BackColor = Color.LightSkyBlue;
            btnResize.FlatStyle = FlatStyle.Flat;
            btnResize.Location = new Point(0, 30);
            btnResize.Name = "btnResize";
            btnResize.Size = new Size(31, 31);
            btnResize.TabIndex = 306;
            btnResize.Text = "▲";
            btnResize.UseVisualStyleBackColor = false;
            btnResize.Click += new System.EventHandler(btnResize_Click);
            // 
            // lblModell
            // 
            lblModell.AutoSize = true;
            lblModell.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblModell.Location = new Point(478, 9);
            lblModell.Margin = new Padding(4, 0, 4, 0);
            lblModell.Name = "lblModell";
            lblModell.Size = new Size(49, 17);
            lblModell.TabIndex = 267;
            lblModell.Text = "Modell";
            // 
            // lblVendor
            // 
            lblVendor.AutoSize = true;
            lblVendor.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblVendor.Location = new Point(88, 9);
            lblVendor.Margin = new Padding(4, 0, 4, 0);
            lblVendor.Name = "lblVendor";
            lblVendor.Size = new Size(69, 17);
            lblVendor.TabIndex = 266;
            lblVendor.Text = "Hersteller";
            // 
            // lblLabel
            // 
            lblLabel.AutoSize = true;
            lblLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLabel.Location = new Point(674, 9);
            lblLabel.Margin = new Padding(4, 0, 4, 0);
            lblLabel.Name = "lblLabel";
            lblLabel.Size = new Size(90, 17);
            lblLabel.TabIndex = 265;
            lblLabel.Text = "Bezeichnung";
            // 
            // lblDeviceType
            // 
            lblDeviceType.AutoSize = true;
            lblDeviceType.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDeviceType.Location = new Point(283, 10);
            lblDeviceType.Margin = new Padding(4, 0, 4, 0);
            lblDeviceType.Name = "lblDeviceType";
            lblDeviceType.Size = new Size(71, 17);
            lblDeviceType.TabIndex = 264;
            lblDeviceType.Text = "Gerätetyp";
            // 
            // txtModell
            // 
            txtModell.BackColor = SystemColors.Info;
            txtModell.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtModell.Location = new Point(481, 30);
            txtModell.Margin = new Padding(4);
            txtModell.MaxLength = 30;
            txtModell.Name = "txtModell";
            txtModell.Size = new Size(188, 23);
            txtModell.TabIndex = 310;
            txtModell.TextChanged += new System.EventHandler(evtFilter);
            // 
            // txtLabel
            // 
            txtLabel.BackColor = SystemColors.Info;
            txtLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtLabel.Location = new Point(677, 30);
            txtLabel.Margin = new Padding(4);
            txtLabel.MaxLength = 30;
            txtLabel.Name = "txtLabel";
            txtLabel.Size = new Size(188, 23);
            txtLabel.TabIndex = 311;
            txtLabel.TextChanged += new System.EventHandler(evtFilter);
            // 
            // dgvSNMP_Template
            // 
            dgvSNMP_Template.AllowUserToAddRows = false;
            dgvSNMP_Template.AllowUserToDeleteRows = false;
            dgvSNMP_Template.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgvSNMP_Template.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new Padding(0, 2, 0, 2);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvSNMP_Template.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvSNMP_Template.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSNMP_Template.Columns.AddRange(new DataGridViewColumn[] {
                dgvSPID, dgvActive, dgvSINFO, dgvMFIDFK, dgvDTIDFK, dgvMODELL, dgvAREA, dgvKategorie, dgvOID,
                dgvDynamic, dgvLFROM, dgvLTO, dgvUNIT, dgvOID2, dgvSTATE, dgvOPERATION, dgvOIDMATH, dgvOPERATION2,
                dgvVALUE2, dgvCOMMENT, dgvTypeVal, dgvTypeName, dgvConvertRule, dgvDSORT, dgvQGROUP, dgvTEMPLATE,
                dgvUpdateField });
            dgvSNMP_Template.DataSource = tbl_SNMP_TemplateBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvSNMP_Template.DefaultCellStyle = dataGridViewCellStyle2;
            dgvSNMP_Template.EnableHeadersVisualStyles = false;
            dgvSNMP_Template.Location = new Point(0, 60);
            dgvSNMP_Template.Name = "dgvSNMP_Template";
            dgvSNMP_Template.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgvSNMP_Template.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgvSNMP_Template.RowHeadersWidth = 30;
            dgvSNMP_Template.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSNMP_Template.Size = new Size(997, 202);
            dgvSNMP_Template.TabIndex = 313;
            // 
            // dgvSPID
            // 
            dgvSPID.DataPropertyName = "SPID";
            dgvSPID.HeaderText = "SPID";
            dgvSPID.Name = "dgvSPID";
            dgvSPID.ReadOnly = true;
            dgvSPID.Visible = false;
            dgvSPID.Width = 40;
            // 
            // dgvActive
            // 
            dgvActive.DataPropertyName = "Active";
            dgvActive.HeaderText = "Aktiv";
            dgvActive.Name = "dgvActive";
            dgvActive.ReadOnly = true;
            dgvActive.Width = 50;
            // 
            // dgvSINFO
            // 
            dgvSINFO.DataPropertyName = "SINFO";
            dgvSINFO.HeaderText = "Info";
            dgvSINFO.Name = "dgvSINFO";
            dgvSINFO.ReadOnly = true;
            dgvSINFO.Width = 50;
            // 
            // dgvMFIDFK
            // 
            dgvMFIDFK.DataPropertyName = "MFIDFK";
            dgvMFIDFK.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvMFIDFK.HeaderText = "Hersteller";
            dgvMFIDFK.Name = "dgvMFIDFK";
            dgvMFIDFK.ReadOnly = true;
            // 
            // dgvDTIDFK
            // 
            dgvDTIDFK.DataPropertyName = "DTIDFK";
            dgvDTIDFK.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvDTIDFK.HeaderText = "Gerätetyp";
            dgvDTIDFK.Name = "dgvDTIDFK";
            dgvDTIDFK.ReadOnly = true;
            // 
            // dgvMODELL
            // 
            dgvMODELL.DataPropertyName = "MODELL";
            dgvMODELL.HeaderText = "Modell";
            dgvMODELL.Name = "dgvMODELL";
            dgvMODELL.ReadOnly = true;
            // 
            // dgvAREA
            // 
            dgvAREA.DataPropertyName = "AREA";
            dgvAREA.HeaderText = "Bezeichnung";
            dgvAREA.Name = "dgvAREA";
            dgvAREA.ReadOnly = true;
            // 
            // dgvKategorie
            // 
            dgvKategorie.DataPropertyName = "DISPGROUP";
            dgvKategorie.HeaderText = "Kategorie";
            dgvKategorie.MaxInputLength = 50;
            dgvKategorie.Name = "dgvKategorie";
            dgvKategorie.ReadOnly = true;
            // 
            // dgvOID
            // 
            dgvOID.DataPropertyName = "OID";
            dgvOID.HeaderText = "OID";
            dgvOID.MaxInputLength = 100;
            dgvOID.Name = "dgvOID";
            dgvOID.ReadOnly = true;
            // 
            // dgvDynamic
            // 
            dgvDynamic.DataPropertyName = "Dynamic";
            dgvDynamic.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvDynamic.HeaderText = "Dynamic";
            dgvDynamic.Name = "dgvDynamic";
            dgvDynamic.ReadOnly = true;
            dgvDynamic.Resizable = DataGridViewTriState.True;
            dgvDynamic.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dgvLFROM
            // 
            dgvLFROM.DataPropertyName = "LFROM";
            dgvLFROM.HeaderText = "von";
            dgvLFROM.MaxInputLength = 5;
            dgvLFROM.Name = "dgvLFROM";
            dgvLFROM.ReadOnly = true;
            dgvLFROM.Width = 55;
            // 
            // dgvLTO
            // 
            dgvLTO.DataPropertyName = "LTO";
            dgvLTO.HeaderText = "bis";
            dgvLTO.MaxInputLength = 5;
            dgvLTO.Name = "dgvLTO";
            dgvLTO.ReadOnly = true;
            dgvLTO.Width = 55;
            // 
            // dgvUNIT
            // 
            dgvUNIT.DataPropertyName = "UNIT";
            dgvUNIT.HeaderText = "Einheit";
            dgvUNIT.Name = "dgvUNIT";
            dgvUNIT.ReadOnly = true;
            dgvUNIT.Width = 80;
            // 
            // dgvOID2
            // 
            dgvOID2.DataPropertyName = "OID2";
            dgvOID2.HeaderText = "Titel OID";
            dgvOID2.Name = "dgvOID2";
            dgvOID2.ReadOnly = true;
            // 
            // dgvSTATE
            // 
            dgvSTATE.DataPropertyName = "STATE";
            dgvSTATE.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvSTATE.HeaderText = "Status";
            dgvSTATE.Name = "dgvSTATE";
            dgvSTATE.ReadOnly = true;
            dgvSTATE.Resizable = DataGridViewTriState.True;
            dgvSTATE.SortMode = DataGridViewColumnSortMode.Automatic;
            dgvSTATE.Width = 80;
            // 
            // dgvOPERATION
            // 
            dgvOPERATION.DataPropertyName = "OPERATION";
            dgvOPERATION.HeaderText = "OP";
            dgvOPERATION.Name = "dgvOPERATION";
            dgvOPERATION.ReadOnly = true;
            dgvOPERATION.Width = 40;
            // 
            // dgvOIDMATH
            // 
            dgvOIDMATH.DataPropertyName = "OIDMATH";
            dgvOIDMATH.HeaderText = "OIDMATH";
            dgvOIDMATH.Name = "dgvOIDMATH";
            dgvOIDMATH.ReadOnly = true;
            // 
            // dgvOPERATION2
            // 
            dgvOPERATION2.DataPropertyName = "OPERATION2";
            dgvOPERATION2.HeaderText = "OP";
            dgvOPERATION2.Name = "dgvOPERATION2";
            dgvOPERATION2.ReadOnly = true;
            dgvOPERATION2.Width = 40;
            // 
            // dgvVALUE2
            // 
            dgvVALUE2.DataPropertyName = "VALUE2";
            dgvVALUE2.HeaderText = "Wert";
            dgvVALUE2.Name = "dgvVALUE2";
            dgvVALUE2.ReadOnly = true;
            dgvVALUE2.Width = 55;
            // 
            // dgvCOMMENT
            // 
            dgvCOMMENT.DataPropertyName = "COMMENT";
            dgvCOMMENT.HeaderText = "Kommentar";
            dgvCOMMENT.Name = "dgvCOMMENT";
            dgvCOMMENT.ReadOnly = true;
            // 
            // dgvTypeVal
            // 
            dgvTypeVal.DataPropertyName = "TypeVal";
            dgvTypeVal.HeaderText = "TypeVal";
            dgvTypeVal.Name = "dgvTypeVal";
            dgvTypeVal.ReadOnly = true;
            // 
            // dgvTypeName
            // 
            dgvTypeName.DataPropertyName = "TypeName";
            dgvTypeName.HeaderText = "TypeName";
            dgvTypeName.Name = "dgvTypeName";
            dgvTypeName.ReadOnly = true;
            // 
            // dgvConvertRule
            // 
            dgvConvertRule.DataPropertyName = "ConvertRule";
            dgvConvertRule.HeaderText = "ConvertRule";
            dgvConvertRule.Name = "dgvConvertRule";
            dgvConvertRule.ReadOnly = true;
            dgvConvertRule.Visible = false;
            // 
            // dgvDSORT
            // 
            dgvDSORT.DataPropertyName = "DSORT";
            dgvDSORT.HeaderText = "Sort";
            dgvDSORT.Name = "dgvDSORT";
            dgvDSORT.ReadOnly = true;
            dgvDSORT.Width = 60;
            // 
            // dgvQGROUP
            // 
            dgvQGROUP.DataPropertyName = "QGROUP";
            dgvQGROUP.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvQGROUP.HeaderText = "Infogruppe";
            dgvQGROUP.Name = "dgvQGROUP";
            dgvQGROUP.ReadOnly = true;
            // 
            // dgvTEMPLATE
            // 
            dgvTEMPLATE.DataPropertyName = "TEMPLATE";
            dgvTEMPLATE.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgvTEMPLATE.HeaderText = "Vorlagengruppe";
            dgvTEMPLATE.Name = "dgvTEMPLATE";
            dgvTEMPLATE.ReadOnly = true;
            // 
            // dgvUpdateField
            // 
            dgvUpdateField.DataPropertyName = "UpdateField";
            dgvUpdateField.HeaderText = "UpdateField";
            dgvUpdateField.Name = "dgvUpdateField";
            dgvUpdateField.ReadOnly = true;
            // 
            // tbl_SNMP_TemplateBindingSource
            // 
            tbl_SNMP_TemplateBindingSource.DataMember = "tbl_SNMP_Template";
            tbl_SNMP_TemplateBindingSource.DataSource = sNMPDataSet;
            // 
            // sNMPDataSet
            // 
            sNMPDataSet.DataSetName = "SNMPDataSet";
            sNMPDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblSNMPPort
            // 
            lblSNMPPort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSNMPPort.Location = new Point(11, 13);
            lblSNMPPort.Margin = new Padding(4, 0, 4, 0);
            lblSNMPPort.Name = "lblSNMPPort";
            lblSNMPPort.Size = new Size(97, 19);
            lblSNMPPort.TabIndex = 274;
            lblSNMPPort.Text = "SNMP-Port";
            // 
            // lblCommunity
            // 
            lblCommunity.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCommunity.Location = new Point(11, 71);
            lblCommunity.Margin = new Padding(4, 0, 4, 0);
            lblCommunity.Name = "lblCommunity";
            lblCommunity.Size = new Size(97, 19);
            lblCommunity.TabIndex = 272;
            lblCommunity.Text = "Community";
            // 
            // txtPort
            // 
            txtPort.BackColor = SystemColors.Info;
            txtPort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtPort.Location = new Point(110, 10);
            txtPort.Margin = new Padding(4);
            txtPort.Name = "txtPort";
            txtPort.Size = new Size(58, 23);
            txtPort.TabIndex = 300;
            txtPort.Text = "161";
            // 
            // txtComunity
            // 
            txtComunity.BackColor = SystemColors.Info;
            txtComunity.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtComunity.Location = new Point(110, 68);
            txtComunity.Margin = new Padding(4);
            txtComunity.MaxLength = 32;
            txtComunity.Name = "txtComunity";
            txtComunity.Size = new Size(132, 23);
            txtComunity.TabIndex = 302;
            txtComunity.Text = "public";
            // 
            // dgvSNMP_Value
            // 
            dgvSNMP_Value.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvSNMP_Value.AutoGenerateColumns = false;
            dgvSNMP_Value.BackgroundColor = SystemColors.Window;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.Padding = new Padding(0, 2, 0, 2);
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvSNMP_Value.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvSNMP_Value.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSNMP_Value.Columns.AddRange(new DataGridViewColumn[] {
                dgSVALID, TMPVID, dgSNMPIDFK, dataGridViewTextBoxColumn13, dgCOMPARE, dgFROM, dgTO, dgDESC, dg_STATE });
            dgvSNMP_Value.DataSource = fKtblSNMPtblSNMPValueBindingSource;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            dgvSNMP_Value.DefaultCellStyle = dataGridViewCellStyle5;
            dgvSNMP_Value.EnableHeadersVisualStyles = false;
            dgvSNMP_Value.Location = new Point(-1, 739);
            dgvSNMP_Value.Name = "dgvSNMP_Value";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            dgvSNMP_Value.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dgvSNMP_Value.Size = new Size(996, 96);
            dgvSNMP_Value.TabIndex = 319;
            // 
            // dgSVALID
            // 
            dgSVALID.DataPropertyName = "SVALID";
            dgSVALID.HeaderText = "SVALID";
            dgSVALID.Name = "dgSVALID";
            dgSVALID.ReadOnly = true;
            dgSVALID.Visible = false;
            // 
            // TMPVID
            // 
            TMPVID.DataPropertyName = "TMPVID";
            TMPVID.HeaderText = "TMPVID";
            TMPVID.Name = "TMPVID";
            TMPVID.Visible = false;
            // 
            // dgSNMPIDFK
            // 
            dgSNMPIDFK.DataPropertyName = "SNMPIDFK";
            dgSNMPIDFK.HeaderText = "SNMPIDFK";
            dgSNMPIDFK.Name = "dgSNMPIDFK";
            dgSNMPIDFK.Visible = false;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.DataPropertyName = "NodeID";
            dataGridViewTextBoxColumn13.HeaderText = "NodeID";
            dataGridViewTextBoxColumn13.MaxInputLength = 10;
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.Visible = false;
            dataGridViewTextBoxColumn13.Width = 40;
            // 
            // dgCOMPARE
            // 
            dgCOMPARE.DataPropertyName = "COMPARE";
            dataGridViewCellStyle7.BackColor = Color.FromArgb(224, 224, 224);
            dgCOMPARE.DefaultCellStyle = dataGridViewCellStyle7;
            dgCOMPARE.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dgCOMPARE.FlatStyle = FlatStyle.Flat;
            dgCOMPARE.HeaderText = "Vergleich";
            dgCOMPARE.Name = "dgCOMPARE";
            dgCOMPARE.Resizable = DataGridViewTriState.True;
            dgCOMPARE.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dgFROM
            // 
            dgFROM.DataPropertyName = "FROM";
            dgFROM.HeaderText = "von";
            dgFROM.Name = "dgFROM";
            // 
            // dgTO
            // 
            dgTO.DataPropertyName = "TO";
            dgTO.HeaderText = "bis";
            dgTO.Name = "dgTO";
            // 
            // dgDESC
            // 
            dgDESC.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgDESC.DataPropertyName = "DESC";
            dgDESC.HeaderText = "Bedeutung";
            dgDESC.Name = "dgDESC";
            // 
            // dg_STATE
            // 
            dg_STATE.DataPropertyName = "STATE";
            dataGridViewCellStyle8.BackColor = Color.FromArgb(224, 224, 224);
            dg_STATE.DefaultCellStyle = dataGridViewCellStyle8;
            dg_STATE.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dg_STATE.FlatStyle = FlatStyle.Flat;
            dg_STATE.HeaderText = "Status";
            dg_STATE.MinimumWidth = 140;
            dg_STATE.Name = "dg_STATE";
            dg_STATE.Resizable = DataGridViewTriState.True;
            dg_STATE.SortMode = DataGridViewColumnSortMode.Automatic;
            dg_STATE.Width = 140;
            // 
            // fKtblSNMPtblSNMPValueBindingSource
            // 
            // Mono drops the relation of a source bound to a source that has no list yet (tbl_SNMPBindingSource is bound
            // below), and the value grid showed the checks themselves; so the values are the current check's child view.
            tbl_SNMPBindingSource.CurrentChanged += (s, e) => fKtblSNMPtblSNMPValueBindingSource.DataSource = (tbl_SNMPBindingSource.Current as System.Data.DataRowView)?.CreateChildView("FK_tbl_SNMP_tbl_SNMP_Value");
            // 
            // tbl_SNMPBindingSource
            // 
            tbl_SNMPBindingSource.DataMember = "tbl_SNMP";
            tbl_SNMPBindingSource.DataSource = sNMPDataSet;
            // 
            // dgvSNMP
            // 
            dgvSNMP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvSNMP.AutoGenerateColumns = false;
            dgvSNMP.BackgroundColor = SystemColors.Window;
            dgvSNMP.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.Padding = new Padding(0, 2, 0, 2);
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dgvSNMP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgvSNMP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSNMP.Columns.AddRange(new DataGridViewColumn[] {
                dgSNMPID, dgNodeID, dgActive, dgSINFO, dgAREA, DISPGROUP, dgOID, dgDynamic, dgLFROM, dgLTO,
                dgUNIT, dgOID2, dgSTATE, dgOPERATION, OIDMATH, dgOPERATION2, dgVALUE2, dgTypeVal, dgTEMPLATE,
                dgTypeName, dgConvertRule, dgUpdateField, dgDSORT, dgTEMPID, dgQGROUP, ASCOLUMN });
            dgvSNMP.DataSource = tbl_SNMPBindingSource;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Window;
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.GradientActiveCaption;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            dgvSNMP.DefaultCellStyle = dataGridViewCellStyle10;
            dgvSNMP.EnableHeadersVisualStyles = false;
            dgvSNMP.Location = new Point(0, 378);
            dgvSNMP.MultiSelect = false;
            dgvSNMP.Name = "dgvSNMP";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle11.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            dgvSNMP.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            dgvSNMP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSNMP.Size = new Size(996, 286);
            dgvSNMP.TabIndex = 314;
            dgvSNMP.CurrentCellChanged += new System.EventHandler(evtDgvSNMPCurrentCellChanged);
            dgvSNMP.DefaultValuesNeeded += new DataGridViewRowEventHandler(evt_dgvSNMPDefaultValuesNeeded);
            // 
            // dgSNMPID
            // 
            dgSNMPID.DataPropertyName = "SNMPID";
            dgSNMPID.HeaderText = "SNMPID";
            dgSNMPID.Name = "dgSNMPID";
            dgSNMPID.ReadOnly = true;
            dgSNMPID.Visible = false;
            // 
            // dgNodeID
            // 
            dgNodeID.DataPropertyName = "NodeID";
            dgNodeID.HeaderText = "NodeID";
            dgNodeID.Name = "dgNodeID";
            dgNodeID.Visible = false;
            dgNodeID.Width = 40;
            // 
            // dgActive
            // 
            dgActive.DataPropertyName = "Active";
            dgActive.HeaderText = "Aktiv";
            dgActive.MinimumWidth = 45;
            dgActive.Name = "dgActive";
            dgActive.Width = 45;
            // 
            // dgSINFO
            // 
            dgSINFO.DataPropertyName = "SINFO";
            dgSINFO.HeaderText = "Info";
            dgSINFO.MinimumWidth = 45;
            dgSINFO.Name = "dgSINFO";
            dgSINFO.Width = 45;
            // 
            // dgAREA
            // 
            dgAREA.DataPropertyName = "AREA";
            dgAREA.HeaderText = "Bezeichnung";
            dgAREA.MaxInputLength = 50;
            dgAREA.Name = "dgAREA";
            dgAREA.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DISPGROUP
            // 
            DISPGROUP.DataPropertyName = "DISPGROUP";
            DISPGROUP.HeaderText = "Kategorie";
            DISPGROUP.MaxInputLength = 30;
            DISPGROUP.Name = "DISPGROUP";
            // 
            // dgOID
            // 
            dgOID.DataPropertyName = "OID";
            dgOID.HeaderText = "OID";
            dgOID.MaxInputLength = 100;
            dgOID.Name = "dgOID";
            dgOID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dgDynamic
            // 
            dgDynamic.DataPropertyName = "Dynamic";
            dataGridViewCellStyle12.BackColor = Color.FromArgb(224, 224, 224);
            dgDynamic.DefaultCellStyle = dataGridViewCellStyle12;
            dgDynamic.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dgDynamic.FlatStyle = FlatStyle.Flat;
            dgDynamic.HeaderText = "Dynamic";
            dgDynamic.Items.AddRange(new object[] { "[OFF]", ".[RANGE]", ".[MAC]", ".[MATH]", ".[X]" });
            dgDynamic.Name = "dgDynamic";
            dgDynamic.Resizable = DataGridViewTriState.True;
            // 
            // dgLFROM
            // 
            dgLFROM.DataPropertyName = "LFROM";
            dgLFROM.HeaderText = "von";
            dgLFROM.MaxInputLength = 5;
            dgLFROM.Name = "dgLFROM";
            dgLFROM.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgLFROM.Width = 55;
            // 
            // dgLTO
            // 
            dgLTO.DataPropertyName = "LTO";
            dgLTO.HeaderText = "bis";
            dgLTO.MaxInputLength = 5;
            dgLTO.Name = "dgLTO";
            dgLTO.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgLTO.Width = 55;
            // 
            // dgUNIT
            // 
            dgUNIT.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgUNIT.DataPropertyName = "UNIT";
            dgUNIT.HeaderText = "Einheit";
            dgUNIT.MaxInputLength = 10;
            dgUNIT.Name = "dgUNIT";
            dgUNIT.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgUNIT.Width = 60;
            // 
            // dgOID2
            // 
            dgOID2.DataPropertyName = "OID2";
            dgOID2.HeaderText = "Titel OID";
            dgOID2.MaxInputLength = 100;
            dgOID2.Name = "dgOID2";
            dgOID2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dgSTATE
            // 
            dgSTATE.DataPropertyName = "STATE";
            dataGridViewCellStyle13.BackColor = Color.FromArgb(224, 224, 224);
            dgSTATE.DefaultCellStyle = dataGridViewCellStyle13;
            dgSTATE.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dgSTATE.FlatStyle = FlatStyle.Flat;
            dgSTATE.HeaderText = "STATE";
            dgSTATE.Name = "dgSTATE";
            dgSTATE.Resizable = DataGridViewTriState.True;
            // 
            // dgOPERATION
            // 
            dgOPERATION.DataPropertyName = "OPERATION";
            dataGridViewCellStyle14.BackColor = Color.FromArgb(224, 224, 224);
            dgOPERATION.DefaultCellStyle = dataGridViewCellStyle14;
            dgOPERATION.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dgOPERATION.FlatStyle = FlatStyle.Flat;
            dgOPERATION.HeaderText = "OP";
            dgOPERATION.Items.AddRange(new object[] { "", "+", "-", "*", "/" });
            dgOPERATION.Name = "dgOPERATION";
            dgOPERATION.Resizable = DataGridViewTriState.True;
            dgOPERATION.Width = 40;
            // 
            // OIDMATH
            // 
            OIDMATH.DataPropertyName = "OIDMATH";
            OIDMATH.HeaderText = "OIDMATH";
            OIDMATH.MaxInputLength = 100;
            OIDMATH.Name = "OIDMATH";
            // 
            // dgOPERATION2
            // 
            dgOPERATION2.DataPropertyName = "OPERATION2";
            dataGridViewCellStyle15.BackColor = Color.FromArgb(224, 224, 224);
            dgOPERATION2.DefaultCellStyle = dataGridViewCellStyle15;
            dgOPERATION2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dgOPERATION2.FlatStyle = FlatStyle.Flat;
            dgOPERATION2.HeaderText = "OP";
            dgOPERATION2.Items.AddRange(new object[] { "", "+", "-", "*", "/" });
            dgOPERATION2.Name = "dgOPERATION2";
            dgOPERATION2.Resizable = DataGridViewTriState.True;
            dgOPERATION2.Width = 40;
            // 
            // dgVALUE2
            // 
            dgVALUE2.DataPropertyName = "VALUE2";
            dgVALUE2.HeaderText = "Wert";
            dgVALUE2.MaxInputLength = 20;
            dgVALUE2.Name = "dgVALUE2";
            dgVALUE2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgVALUE2.Width = 55;
            // 
            // dgTypeVal
            // 
            dgTypeVal.DataPropertyName = "TypeVal";
            dgTypeVal.HeaderText = "TypeVal";
            dgTypeVal.Name = "dgTypeVal";
            dgTypeVal.ReadOnly = true;
            dgTypeVal.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgTypeVal.Visible = false;
            // 
            // dgTEMPLATE
            // 
            dgTEMPLATE.DataPropertyName = "TEMPLATE";
            dgTEMPLATE.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            dgTEMPLATE.FlatStyle = FlatStyle.Flat;
            dgTEMPLATE.HeaderText = "Vorlagengruppe";
            dgTEMPLATE.Name = "dgTEMPLATE";
            dgTEMPLATE.ReadOnly = true;
            // 
            // dgTypeName
            // 
            dgTypeName.DataPropertyName = "TypeName";
            dgTypeName.HeaderText = "TypeName";
            dgTypeName.MaxInputLength = 15;
            dgTypeName.Name = "dgTypeName";
            dgTypeName.ReadOnly = true;
            dgTypeName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dgConvertRule
            // 
            dgConvertRule.DataPropertyName = "ConvertRule";
            dgConvertRule.HeaderText = "ConvertRule";
            dgConvertRule.MaxInputLength = 10;
            dgConvertRule.Name = "dgConvertRule";
            dgConvertRule.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgConvertRule.Visible = false;
            dgConvertRule.Width = 80;
            // 
            // dgUpdateField
            // 
            dgUpdateField.DataPropertyName = "UpdateField";
            dgUpdateField.HeaderText = "UpdateField";
            dgUpdateField.Name = "dgUpdateField";
            // 
            // dgDSORT
            // 
            dgDSORT.DataPropertyName = "DSORT";
            dgDSORT.HeaderText = "Sort";
            dgDSORT.MaxInputLength = 5;
            dgDSORT.Name = "dgDSORT";
            dgDSORT.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgDSORT.Width = 50;
            // 
            // dgTEMPID
            // 
            dgTEMPID.DataPropertyName = "TEMPID";
            dgTEMPID.HeaderText = "TEMPID";
            dgTEMPID.Name = "dgTEMPID";
            dgTEMPID.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgTEMPID.Visible = false;
            // 
            // dgQGROUP
            // 
            dgQGROUP.DataPropertyName = "QGROUP";
            dgQGROUP.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dgQGROUP.FlatStyle = FlatStyle.Flat;
            dgQGROUP.HeaderText = "Infogruppe";
            dgQGROUP.Name = "dgQGROUP";
            // 
            // ASCOLUMN
            // 
            ASCOLUMN.DataPropertyName = "ASCOLUMN";
            ASCOLUMN.HeaderText = "Als Spalte";
            ASCOLUMN.Name = "ASCOLUMN";
            ASCOLUMN.ToolTipText = "In Systeminfo als eigene Spalte im DataGridView anzeigen";
            // 
            // tabPowerScript
            // 
            tabPowerScript.Controls.Add(btnAddPowerQuery);
            tabPowerScript.Controls.Add(btnRemovePowerQuery);
            tabPowerScript.Controls.Add(dgvPowerScripts);
            tabPowerScript.Controls.Add(dgvAllPowerScripts);
            tabPowerScript.Location = new Point(4, 29);
            tabPowerScript.Name = "tabPowerScript";
            tabPowerScript.Padding = new Padding(3);
            tabPowerScript.Size = new Size(997, 825);
            tabPowerScript.TabIndex = 5;
            tabPowerScript.Text = "PowerScript";
            tabPowerScript.UseVisualStyleBackColor = true;
            // 
            // btnAddPowerQuery
            // 
            btnAddPowerQuery.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddPowerQuery.BackColor = SystemColors.ButtonFace;
            btnAddPowerQuery.BackgroundImage = NodeWatch.Properties.Resources.Arrow_Left;
            btnAddPowerQuery.BackgroundImageLayout = ImageLayout.Zoom;
            btnAddPowerQuery.FlatAppearance.BorderSize = 2;
            btnAddPowerQuery.FlatStyle = FlatStyle.Popup;
            btnAddPowerQuery.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnAddPowerQuery.Location = new Point(525, 435);
            btnAddPowerQuery.Name = "btnAddPowerQuery";
            btnAddPowerQuery.Size = new Size(30, 30);
            btnAddPowerQuery.TabIndex = 5;
            btnAddPowerQuery.UseVisualStyleBackColor = false;
            btnAddPowerQuery.Click += new System.EventHandler(btnAddPowerQuery_Click);
            // 
            // btnRemovePowerQuery
            // 
            btnRemovePowerQuery.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRemovePowerQuery.BackColor = SystemColors.ButtonFace;
            btnRemovePowerQuery.BackgroundImage = NodeWatch.Properties.Resources.Arrow_Right;
            btnRemovePowerQuery.BackgroundImageLayout = ImageLayout.Zoom;
            btnRemovePowerQuery.FlatAppearance.BorderSize = 2;
            btnRemovePowerQuery.FlatStyle = FlatStyle.Popup;
            btnRemovePowerQuery.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnRemovePowerQuery.Location = new Point(525, 464);
            btnRemovePowerQuery.Name = "btnRemovePowerQuery";
            btnRemovePowerQuery.Size = new Size(30, 30);
            btnRemovePowerQuery.TabIndex = 6;
            btnRemovePowerQuery.UseVisualStyleBackColor = false;
            btnRemovePowerQuery.Click += new System.EventHandler(btnRemovePowerQuery_Click);
            // 
            // dgvPowerScripts
            // 
            dgvPowerScripts.AllowUserToAddRows = false;
            dgvPowerScripts.AllowUserToDeleteRows = false;
            dgvPowerScripts.AllowUserToResizeColumns = false;
            dgvPowerScripts.AllowUserToResizeRows = false;
            dgvPowerScripts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPowerScripts.Columns.AddRange(new DataGridViewColumn[] {
                pqNodeID, pqActive, pqQueryType, pqTyp, pqQueryTitle, pqIntervall, pqAuthFK, pqQSID });
            dgvPowerScripts.Location = new Point(8, 19);
            dgvPowerScripts.Name = "dgvPowerScripts";
            dgvPowerScripts.Size = new Size(511, 758);
            dgvPowerScripts.TabIndex = 1;
            dgvPowerScripts.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvPowerScripts_CellFormatting);
            // 
            // pqNodeID
            // 
            pqNodeID.DataPropertyName = "NodeID";
            pqNodeID.HeaderText = "NodeID";
            pqNodeID.Name = "pqNodeID";
            pqNodeID.ReadOnly = true;
            pqNodeID.Visible = false;
            // 
            // pqActive
            // 
            pqActive.DataPropertyName = "Active";
            pqActive.HeaderText = "Active";
            pqActive.Name = "pqActive";
            pqActive.Width = 60;
            // 
            // pqQueryType
            // 
            pqQueryType.DataPropertyName = "QueryType";
            pqQueryType.FillWeight = 60F;
            pqQueryType.HeaderText = "Type";
            pqQueryType.Name = "pqQueryType";
            pqQueryType.ReadOnly = true;
            pqQueryType.Visible = false;
            pqQueryType.Width = 60;
            // 
            // pqTyp
            // 
            pqTyp.HeaderText = "Typ";
            pqTyp.Name = "pqTyp";
            pqTyp.ReadOnly = true;
            pqTyp.Width = 60;
            // 
            // pqQueryTitle
            // 
            pqQueryTitle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            pqQueryTitle.HeaderText = "QueryTitle";
            pqQueryTitle.Name = "pqQueryTitle";
            pqQueryTitle.ReadOnly = true;
            // 
            // pqIntervall
            // 
            pqIntervall.DataPropertyName = "Interval";
            pqIntervall.FlatStyle = FlatStyle.Flat;
            pqIntervall.HeaderText = "Intervall";
            pqIntervall.Name = "pqIntervall";
            // 
            // pqAuthFK
            // 
            pqAuthFK.DataPropertyName = "User";
            pqAuthFK.FlatStyle = FlatStyle.Flat;
            pqAuthFK.HeaderText = "User";
            pqAuthFK.Name = "pqAuthFK";
            // 
            // pqQSID
            // 
            pqQSID.DataPropertyName = "QSID";
            pqQSID.HeaderText = "QSID";
            pqQSID.Name = "pqQSID";
            pqQSID.ReadOnly = true;
            pqQSID.Visible = false;
            // 
            // dgvAllPowerScripts
            // 
            dgvAllPowerScripts.AllowUserToAddRows = false;
            dgvAllPowerScripts.AllowUserToDeleteRows = false;
            dgvAllPowerScripts.AllowUserToResizeColumns = false;
            dgvAllPowerScripts.AllowUserToResizeRows = false;
            dgvAllPowerScripts.AutoGenerateColumns = false;
            dgvAllPowerScripts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvAllPowerScripts.Columns.AddRange(new DataGridViewColumn[] { apqQueryType, apqTyp, apqQueryTitle });
            dgvAllPowerScripts.Location = new Point(561, 19);
            dgvAllPowerScripts.Name = "dgvAllPowerScripts";
            dgvAllPowerScripts.Size = new Size(390, 758);
            dgvAllPowerScripts.TabIndex = 0;
            dgvAllPowerScripts.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvAllPowerScripts_CellFormatting);
            // 
            // apqQueryType
            // 
            apqQueryType.DataPropertyName = "QueryType";
            apqQueryType.HeaderText = "Typ";
            apqQueryType.Name = "apqQueryType";
            apqQueryType.ReadOnly = true;
            apqQueryType.Resizable = DataGridViewTriState.False;
            apqQueryType.Visible = false;
            apqQueryType.Width = 60;
            // 
            // apqTyp
            // 
            apqTyp.HeaderText = "Typ";
            apqTyp.Name = "apqTyp";
            apqTyp.ReadOnly = true;
            apqTyp.Width = 60;
            // 
            // apqQueryTitle
            // 
            apqQueryTitle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            apqQueryTitle.DataPropertyName = "QueryTitle";
            apqQueryTitle.HeaderText = "Title";
            apqQueryTitle.Name = "apqQueryTitle";
            apqQueryTitle.ReadOnly = true;
            // 
            // tabSFTP
            // 
            tabSFTP.Controls.Add(dataRepeater1);
            tabSFTP.Controls.Add(btnImport);
            tabSFTP.Controls.Add(btnNew);
            tabSFTP.Location = new Point(4, 29);
            tabSFTP.Name = "tabSFTP";
            tabSFTP.Padding = new Padding(3);
            tabSFTP.Size = new Size(997, 825);
            tabSFTP.TabIndex = 6;
            tabSFTP.Text = "SFTP";
            tabSFTP.UseVisualStyleBackColor = true;
            // 
            // dataRepeater1
            // 
            dataRepeater1.AllowUserToAddItems = false;
            dataRepeater1.AllowUserToDeleteItems = false;
            dataRepeater1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataRepeater1.DataSource = tbl_SFTPBindingSource;
            dataRepeater1.ItemHeaderSize = 20;
            // 
            // dataRepeater1.ItemTemplate
            // 
            dataRepeater1.ItemTemplate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dataRepeater1.ItemTemplate.BackColor = SystemColors.Window;
            dataRepeater1.ItemTemplate.BorderStyle = BorderStyle.FixedSingle;
            dataRepeater1.ItemTemplate.Controls.Add(panMarker);
            dataRepeater1.ItemTemplate.Controls.Add(btnDelete);
            dataRepeater1.ItemTemplate.Controls.Add(panFixpoint);
            dataRepeater1.ItemTemplate.Controls.Add(txtErrorstateValue);
            dataRepeater1.ItemTemplate.Controls.Add(txtErrorstate);
            dataRepeater1.ItemTemplate.Controls.Add(errorstateLabel);
            dataRepeater1.ItemTemplate.Controls.Add(panPath);
            dataRepeater1.ItemTemplate.Controls.Add(btnEditSFTP);
            dataRepeater1.ItemTemplate.Controls.Add(cbActive);
            dataRepeater1.ItemTemplate.Controls.Add(lblSFTPTitle);
            dataRepeater1.ItemTemplate.Controls.Add(lblTyp);
            dataRepeater1.ItemTemplate.Controls.Add(label11);
            dataRepeater1.ItemTemplate.Controls.Add(lblSFTPHostmane);
            dataRepeater1.ItemTemplate.Controls.Add(txtSFTPPort);
            dataRepeater1.ItemTemplate.Controls.Add(hostnameTextBox);
            dataRepeater1.ItemTemplate.Controls.Add(lblSFTPUsername);
            dataRepeater1.ItemTemplate.Controls.Add(userTextBox);
            dataRepeater1.ItemTemplate.Controls.Add(lblSFTPPassword);
            dataRepeater1.ItemTemplate.Controls.Add(passwordTextBox);
            dataRepeater1.ItemTemplate.Controls.Add(testTransferCheckBox);
            dataRepeater1.ItemTemplate.Controls.Add(cbDownload);
            dataRepeater1.ItemTemplate.Controls.Add(cbUpload);
            dataRepeater1.ItemTemplate.Controls.Add(txtIntervalValue);
            dataRepeater1.ItemTemplate.Controls.Add(lblConnAttempt1);
            dataRepeater1.ItemTemplate.Controls.Add(txtInterval);
            dataRepeater1.ItemTemplate.Controls.Add(lblConnAttempt);
            dataRepeater1.ItemTemplate.Controls.Add(intervalLabel);
            dataRepeater1.ItemTemplate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataRepeater1.ItemTemplate.Size = new Size(996, 246);
            dataRepeater1.ItemTemplate.SizeChanged += new System.EventHandler(dataRepeater1_ItemTemplate_SizeChanged);
            dataRepeater1.Location = new Point(1, 38);
            dataRepeater1.Name = "dataRepeater1";
            dataRepeater1.Padding = new Padding(0);
            dataRepeater1.Size = new Size(998, 798);
            dataRepeater1.TabIndex = 0;
            dataRepeater1.Text = "dataRepeater1";
            // 
            // panMarker
            // 
            panMarker.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panMarker.BackColor = Color.LightGreen;
            panMarker.BorderStyle = BorderStyle.FixedSingle;
            panMarker.Location = new Point(919, 0);
            panMarker.Margin = new Padding(2);
            panMarker.Name = "panMarker";
            panMarker.Size = new Size(16, 242);
            panMarker.TabIndex = 1001;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDelete.BackColor = Color.FromArgb(255, 192, 192);
            btnDelete.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnDelete.Location = new Point(711, 212);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(98, 28);
            btnDelete.TabIndex = 999;
            btnDelete.Text = "&Löschen";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            // 
            // panFixpoint
            // 
            panFixpoint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panFixpoint.Location = new Point(884, 2);
            panFixpoint.Margin = new Padding(2);
            panFixpoint.Name = "panFixpoint";
            panFixpoint.Size = new Size(30, 18);
            panFixpoint.TabIndex = 1002;
            // 
            // txtErrorstateValue
            // 
            txtErrorstateValue.AutoSize = true;
            txtErrorstateValue.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "Errorstate", true));
            txtErrorstateValue.Location = new Point(212, 212);
            txtErrorstateValue.Name = "txtErrorstateValue";
            txtErrorstateValue.Size = new Size(16, 17);
            txtErrorstateValue.TabIndex = 30;
            txtErrorstateValue.Text = "0";
            txtErrorstateValue.Visible = false;
            txtErrorstateValue.TextChanged += new System.EventHandler(txtInterval_TextChanged);
            // 
            // panPath
            // 
            panPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panPath.BackColor = SystemColors.Window;
            panPath.Controls.Add(lblSFTPRemotePath);
            panPath.Controls.Add(txtRemotePath);
            panPath.Controls.Add(lblSFTPLocalPath);
            panPath.Controls.Add(txtLocalPath);
            panPath.Controls.Add(lblCompare);
            panPath.Controls.Add(cbCompare);
            panPath.Location = new Point(386, 75);
            panPath.Margin = new Padding(2);
            panPath.MinimumSize = new Size(300, 107);
            panPath.Name = "panPath";
            panPath.Size = new Size(529, 107);
            panPath.TabIndex = 1000;
            // 
            // txtRemotePath
            // 
            txtRemotePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtRemotePath.BackColor = SystemColors.Window;
            txtRemotePath.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "RemotePath", true));
            txtRemotePath.Location = new Point(107, 9);
            txtRemotePath.MaxLength = 255;
            txtRemotePath.Name = "txtRemotePath";
            txtRemotePath.ReadOnly = true;
            txtRemotePath.Size = new Size(420, 23);
            txtRemotePath.TabIndex = 23;
            // 
            // txtLocalPath
            // 
            txtLocalPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtLocalPath.BackColor = SystemColors.Window;
            txtLocalPath.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "LocalPath", true));
            txtLocalPath.Location = new Point(107, 37);
            txtLocalPath.MaxLength = 255;
            txtLocalPath.Name = "txtLocalPath";
            txtLocalPath.ReadOnly = true;
            txtLocalPath.Size = new Size(420, 23);
            txtLocalPath.TabIndex = 25;
            // 
            // cbCompare
            // 
            cbCompare.DataBindings.Add(new Binding("CheckState", tbl_SFTPBindingSource, "CompareMode", true));
            cbCompare.Location = new Point(107, 63);
            cbCompare.Name = "cbCompare";
            cbCompare.Size = new Size(447, 24);
            cbCompare.TabIndex = 21;
            cbCompare.Text = "Wenn unterschiedlich, dann alte Datei umbenennen, ansonsten verwerfen.";
            cbCompare.UseVisualStyleBackColor = true;
            cbCompare.CheckedChanged += new System.EventHandler(uploadCheckBox_CheckedChanged);
            // 
            // btnEditSFTP
            // 
            btnEditSFTP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnEditSFTP.BackColor = Color.LightGray;
            btnEditSFTP.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnEditSFTP.Location = new Point(815, 212);
            btnEditSFTP.Name = "btnEditSFTP";
            btnEditSFTP.Size = new Size(98, 28);
            btnEditSFTP.TabIndex = 999;
            btnEditSFTP.Text = "Ändern";
            btnEditSFTP.UseVisualStyleBackColor = false;
            btnEditSFTP.Click += new System.EventHandler(btnEditSFTP_Click);
            // 
            // cbActive
            // 
            cbActive.DataBindings.Add(new Binding("CheckState", tbl_SFTPBindingSource, "Active", true));
            cbActive.Location = new Point(7, 31);
            cbActive.Name = "cbActive";
            cbActive.Size = new Size(82, 24);
            cbActive.TabIndex = 5;
            cbActive.Text = "Aktiv";
            cbActive.UseVisualStyleBackColor = true;
            // 
            // txtSFTPPort
            // 
            txtSFTPPort.BackColor = SystemColors.Window;
            txtSFTPPort.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "Port", true));
            txtSFTPPort.Location = new Point(329, 55);
            txtSFTPPort.MaxLength = 255;
            txtSFTPPort.Name = "txtSFTPPort";
            txtSFTPPort.ReadOnly = true;
            txtSFTPPort.Size = new Size(43, 23);
            txtSFTPPort.TabIndex = 11;
            txtSFTPPort.Text = "22";
            txtSFTPPort.TextAlign = HorizontalAlignment.Center;
            // 
            // hostnameTextBox
            // 
            hostnameTextBox.BackColor = SystemColors.Window;
            hostnameTextBox.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "Hostname", true));
            hostnameTextBox.Location = new Point(105, 55);
            hostnameTextBox.MaxLength = 255;
            hostnameTextBox.Name = "hostnameTextBox";
            hostnameTextBox.ReadOnly = true;
            hostnameTextBox.Size = new Size(219, 23);
            hostnameTextBox.TabIndex = 11;
            hostnameTextBox.Text = ".";
            // 
            // userTextBox
            // 
            userTextBox.BackColor = SystemColors.Window;
            userTextBox.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "Username", true));
            userTextBox.Location = new Point(105, 84);
            userTextBox.MaxLength = 100;
            userTextBox.Name = "userTextBox";
            userTextBox.ReadOnly = true;
            userTextBox.Size = new Size(219, 23);
            userTextBox.TabIndex = 13;
            // 
            // passwordTextBox
            // 
            passwordTextBox.BackColor = SystemColors.Window;
            passwordTextBox.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "Password", true));
            passwordTextBox.Location = new Point(105, 113);
            passwordTextBox.MaxLength = 100;
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.ReadOnly = true;
            passwordTextBox.Size = new Size(219, 23);
            passwordTextBox.TabIndex = 15;
            passwordTextBox.UseSystemPasswordChar = true;
            // 
            // testTransferCheckBox
            // 
            testTransferCheckBox.DataBindings.Add(new Binding("CheckState", tbl_SFTPBindingSource, "TestTransfer", true));
            testTransferCheckBox.Enabled = false;
            testTransferCheckBox.Location = new Point(105, 137);
            testTransferCheckBox.Name = "testTransferCheckBox";
            testTransferCheckBox.Size = new Size(143, 24);
            testTransferCheckBox.TabIndex = 17;
            testTransferCheckBox.Text = "Test File Transfer";
            testTransferCheckBox.UseVisualStyleBackColor = true;
            // 
            // cbDownload
            // 
            cbDownload.DataBindings.Add(new Binding("Checked", tbl_SFTPBindingSource, "Download", true));
            cbDownload.Enabled = false;
            cbDownload.Location = new Point(396, 54);
            cbDownload.Name = "cbDownload";
            cbDownload.Size = new Size(143, 24);
            cbDownload.TabIndex = 19;
            cbDownload.Text = "Download File";
            cbDownload.UseVisualStyleBackColor = true;
            cbDownload.CheckedChanged += new System.EventHandler(downloadCheckBox_CheckedChanged);
            // 
            // cbUpload
            // 
            cbUpload.DataBindings.Add(new Binding("CheckState", tbl_SFTPBindingSource, "Upload", true));
            cbUpload.Enabled = false;
            cbUpload.Location = new Point(544, 54);
            cbUpload.Name = "cbUpload";
            cbUpload.Size = new Size(143, 24);
            cbUpload.TabIndex = 21;
            cbUpload.Text = "Upload File";
            cbUpload.UseVisualStyleBackColor = true;
            cbUpload.CheckedChanged += new System.EventHandler(uploadCheckBox_CheckedChanged);
            // 
            // txtIntervalValue
            // 
            txtIntervalValue.AutoSize = true;
            txtIntervalValue.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "Interval", true));
            txtIntervalValue.Location = new Point(253, 188);
            txtIntervalValue.Name = "txtIntervalValue";
            txtIntervalValue.Size = new Size(48, 17);
            txtIntervalValue.TabIndex = 30;
            txtIntervalValue.Text = "86400";
            txtIntervalValue.Visible = false;
            txtIntervalValue.TextChanged += new System.EventHandler(txtInterval_TextChanged);
            // 
            // lblConnAttempt1
            // 
            lblConnAttempt1.DataBindings.Add(new Binding("Text", tbl_SFTPBindingSource, "ConnAttempt", true));
            lblConnAttempt1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblConnAttempt1.Location = new Point(105, 165);
            lblConnAttempt1.Name = "lblConnAttempt1";
            lblConnAttempt1.Size = new Size(100, 20);
            lblConnAttempt1.TabIndex = 30;
            lblConnAttempt1.Text = "3";
            // 
            // txtInterval
            // 
            txtInterval.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtInterval.Location = new Point(104, 188);
            txtInterval.Name = "txtInterval";
            txtInterval.Size = new Size(100, 20);
            txtInterval.TabIndex = 30;
            txtInterval.Text = "1 Tag";
            // 
            // btnImport
            // 
            btnImport.BackColor = Color.LightSkyBlue;
            btnImport.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnImport.Location = new Point(128, 6);
            btnImport.Name = "btnImport";
            btnImport.Size = new Size(98, 28);
            btnImport.TabIndex = 999;
            btnImport.Text = "&Import";
            btnImport.UseVisualStyleBackColor = false;
            btnImport.Click += new System.EventHandler(btnImport_Click);
            // 
            // btnNew
            // 
            btnNew.BackColor = Color.LightSkyBlue;
            btnNew.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnNew.Location = new Point(24, 6);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(98, 28);
            btnNew.TabIndex = 999;
            btnNew.Text = "&Neu";
            btnNew.UseVisualStyleBackColor = false;
            btnNew.Click += new System.EventHandler(btnNew_Click);
            // 
            // tabContract
            // 
            tabContract.Controls.Add(btnManageContract);
            tabContract.Controls.Add(vw_ContractsDataGridView);
            tabContract.Controls.Add(emergency);
            tabContract.Controls.Add(emergencyLabel);
            tabContract.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tabContract.Location = new Point(4, 29);
            tabContract.Name = "tabContract";
            tabContract.Padding = new Padding(3);
            tabContract.Size = new Size(997, 825);
            tabContract.TabIndex = 2;
            tabContract.Text = "Verträge";
            tabContract.UseVisualStyleBackColor = true;
            // 
            // btnManageContract
            // 
            btnManageContract.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnManageContract.BackColor = Color.LightGreen;
            btnManageContract.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnManageContract.Location = new Point(25, 853);
            btnManageContract.Name = "btnManageContract";
            btnManageContract.Size = new Size(120, 35);
            btnManageContract.TabIndex = 87;
            btnManageContract.Text = "Verwalten";
            btnManageContract.UseVisualStyleBackColor = false;
            btnManageContract.Click += new System.EventHandler(btnManageContract_Click);
            // 
            // vw_ContractsDataGridView
            // 
            vw_ContractsDataGridView.AllowUserToAddRows = false;
            vw_ContractsDataGridView.AllowUserToDeleteRows = false;
            vw_ContractsDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            vw_ContractsDataGridView.AutoGenerateColumns = false;
            vw_ContractsDataGridView.BackgroundColor = Color.White;
            vw_ContractsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            vw_ContractsDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                dgvEMID, ContractType, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn22,
                dataGridViewTextBoxColumn7, dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn6 });
            vw_ContractsDataGridView.DataSource = vw_ContractsBindingSource;
            vw_ContractsDataGridView.Location = new Point(25, 57);
            vw_ContractsDataGridView.Name = "vw_ContractsDataGridView";
            vw_ContractsDataGridView.ReadOnly = true;
            vw_ContractsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            vw_ContractsDataGridView.Size = new Size(951, 759);
            vw_ContractsDataGridView.TabIndex = 51;
            // 
            // dgvEMID
            // 
            dgvEMID.DataPropertyName = "EMId";
            dgvEMID.HeaderText = "EMId";
            dgvEMID.Name = "dgvEMID";
            dgvEMID.ReadOnly = true;
            dgvEMID.Visible = false;
            // 
            // ContractType
            // 
            ContractType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            ContractType.DataPropertyName = "ContractType";
            ContractType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ContractType.FlatStyle = FlatStyle.Flat;
            ContractType.HeaderText = "Vertragstyp";
            ContractType.Name = "ContractType";
            ContractType.ReadOnly = true;
            ContractType.Width = 83;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTextBoxColumn3.DataPropertyName = "ContractNr";
            dataGridViewTextBoxColumn3.HeaderText = "Vertragsnummer";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 132;
            // 
            // dataGridViewTextBoxColumn22
            // 
            dataGridViewTextBoxColumn22.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTextBoxColumn22.DataPropertyName = "Matchcode";
            dataGridViewTextBoxColumn22.HeaderText = "Anzeigename";
            dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            dataGridViewTextBoxColumn22.ReadOnly = true;
            dataGridViewTextBoxColumn22.Width = 116;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn7.DataPropertyName = "ServiceLevel";
            dataGridViewTextBoxColumn7.HeaderText = "ServiceLevel";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTextBoxColumn5.DataPropertyName = "ContractStartDate";
            dataGridViewTextBoxColumn5.HeaderText = "Startdatum";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Width = 97;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTextBoxColumn6.DataPropertyName = "ContractEndDate";
            dataGridViewTextBoxColumn6.HeaderText = "Enddatum";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.Width = 94;
            // 
            // vw_ContractsBindingSource
            // 
            vw_ContractsBindingSource.DataMember = "vw_Contracts";
            vw_ContractsBindingSource.DataSource = nodeWatchDataSet;
            // 
            // tabDocument
            // 
            tabDocument.Controls.Add(label10);
            tabDocument.Controls.Add(btnEdit);
            tabDocument.Controls.Add(btnOpenDocument);
            tabDocument.Controls.Add(btnRemoveDocument);
            tabDocument.Controls.Add(btnImportDocument);
            tabDocument.Controls.Add(tvDocuments);
            tabDocument.Location = new Point(4, 29);
            tabDocument.Name = "tabDocument";
            tabDocument.Padding = new Padding(3);
            tabDocument.Size = new Size(997, 825);
            tabDocument.TabIndex = 4;
            tabDocument.Text = "Dokumente";
            tabDocument.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnEdit.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnEdit.Location = new Point(341, 839);
            btnEdit.Margin = new Padding(4);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(150, 45);
            btnEdit.TabIndex = 2;
            btnEdit.Text = "Versionen Verwalten";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += new System.EventHandler(btnEdit_Click);
            // 
            // btnOpenDocument
            // 
            btnOpenDocument.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOpenDocument.BackColor = SystemColors.Info;
            btnOpenDocument.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnOpenDocument.Location = new Point(499, 839);
            btnOpenDocument.Margin = new Padding(4);
            btnOpenDocument.Name = "btnOpenDocument";
            btnOpenDocument.Size = new Size(150, 45);
            btnOpenDocument.TabIndex = 3;
            btnOpenDocument.Text = "Dokument Öffnen";
            btnOpenDocument.UseVisualStyleBackColor = false;
            btnOpenDocument.Click += new System.EventHandler(btnOpenDocument_Click);
            // 
            // btnRemoveDocument
            // 
            btnRemoveDocument.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRemoveDocument.BackColor = Color.FromArgb(255, 192, 192);
            btnRemoveDocument.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnRemoveDocument.Location = new Point(183, 839);
            btnRemoveDocument.Margin = new Padding(4);
            btnRemoveDocument.Name = "btnRemoveDocument";
            btnRemoveDocument.Size = new Size(150, 45);
            btnRemoveDocument.TabIndex = 4;
            btnRemoveDocument.Text = "Dokument entfernen";
            btnRemoveDocument.UseVisualStyleBackColor = false;
            btnRemoveDocument.Click += new System.EventHandler(btnRemoveDocument_Click);
            // 
            // btnImportDocument
            // 
            btnImportDocument.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnImportDocument.BackColor = Color.LightSkyBlue;
            btnImportDocument.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnImportDocument.Location = new Point(25, 841);
            btnImportDocument.Margin = new Padding(4);
            btnImportDocument.Name = "btnImportDocument";
            btnImportDocument.Size = new Size(150, 45);
            btnImportDocument.TabIndex = 5;
            btnImportDocument.Text = "Dokument zuordnen";
            btnImportDocument.UseVisualStyleBackColor = false;
            btnImportDocument.Click += new System.EventHandler(btnImportDocument_Click);
            // 
            // tvDocuments
            // 
            tvDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tvDocuments.BorderStyle = BorderStyle.FixedSingle;
            tvDocuments.FullRowSelect = true;
            tvDocuments.HideSelection = false;
            tvDocuments.ImageIndex = 2;
            tvDocuments.ImageList = imageListDocument;
            tvDocuments.Location = new Point(25, 57);
            tvDocuments.Name = "tvDocuments";
            tvDocuments.SelectedImageIndex = 2;
            tvDocuments.ShowRootLines = false;
            tvDocuments.Size = new Size(951, 764);
            tvDocuments.TabIndex = 0;
            tvDocuments.AfterCollapse += new TreeViewEventHandler(tvDocuments_AfterCollapse);
            tvDocuments.AfterExpand += new TreeViewEventHandler(tvDocuments_AfterExpand);
            tvDocuments.DoubleClick += new System.EventHandler(tvDocuments_DoubleClick);
            // 
            // imageListDocument
            // 
            imageListDocument.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListDocument.ImageStream")));
            imageListDocument.TransparentColor = Color.Transparent;
            imageListDocument.Images.SetKeyName(0, "chkBlank.png");
            imageListDocument.Images.SetKeyName(1, "btn70_FolderClosed.png");
            imageListDocument.Images.SetKeyName(2, "btn70_FolderOpen.png");
            imageListDocument.Images.SetKeyName(3, "btn512_SNMP.png");
            imageListDocument.Images.SetKeyName(4, "btn512_Pen_Sign.png");
            imageListDocument.Images.SetKeyName(5, "btn70_Konfiguration.png");
            imageListDocument.Images.SetKeyName(6, "btn512_Dokumentation.png");
            imageListDocument.Images.SetKeyName(7, "btn70_Folder.png");
            imageListDocument.Images.SetKeyName(8, "btn70_Contract.png");
            // 
            // tbl_SNMP_ValueBindingSource
            // 
            tbl_SNMP_ValueBindingSource.AllowNew = true;
            tbl_SNMP_ValueBindingSource.DataSource = fKtblSNMPtblSNMPValueBindingSource;
            // 
            // tbl_TimeTableBindingSource
            // 
            tbl_TimeTableBindingSource.DataMember = "tbl_TimeTable";
            tbl_TimeTableBindingSource.DataSource = nodeWatchDataSet;
            // 
            // tbl_NotificationBindingSource
            // 
            tbl_NotificationBindingSource.DataMember = "tbl_Notification";
            tbl_NotificationBindingSource.DataSource = nodeWatchDataSet;
            // 
            // dIM_PageBindingSource
            // 
            dIM_PageBindingSource.DataMember = "DIM_Page";
            dIM_PageBindingSource.DataSource = nodeWatchDataSet;
            // 
            // tbl_SNMP_TempValBindingSource
            // 
            tbl_SNMP_TempValBindingSource.DataMember = "FK_tbl_SNMP_Template_tbl_SNMP_TempVal";
            tbl_SNMP_TempValBindingSource.DataSource = tbl_SNMP_TemplateBindingSource;
            // 
            // tbl_NotificationTableAdapter
            // 
            tbl_NotificationTableAdapter.ClearBeforeFill = true;
            // 
            // vw_ContractsTableAdapter
            // 
            vw_ContractsTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_TimeTableTableAdapter
            // 
            tbl_TimeTableTableAdapter.ClearBeforeFill = true;
            // 
            // lblTitle
            // 
            lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTitle.Location = new Point(68, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(802, 30);
            lblTitle.TabIndex = 87;
            lblTitle.Text = "NodeName";
            // 
            // tableAdapterManagerSNMP
            // 
            tableAdapterManagerSNMP.BackupDataSetBeforeUpdate = false;
            tableAdapterManagerSNMP.DIM_DeviceTypeTableAdapter = null;
            tableAdapterManagerSNMP.DIM_ManufacturerTableAdapter = null;
            tableAdapterManagerSNMP.DIM_SNMPQueryGroupTableAdapter = null;
            tableAdapterManagerSNMP.DIM_SNMPTempGroupTableAdapter = null;
            tableAdapterManagerSNMP.tbl_SNMP_TemplateTableAdapter = null;
            tableAdapterManagerSNMP.tbl_SNMP_TempValTableAdapter = null;
            tableAdapterManagerSNMP.tbl_SNMP_ValueTableAdapter = tbl_SNMP_ValueTableAdapter;
            tableAdapterManagerSNMP.tbl_SNMPTableAdapter = tbl_SNMPTableAdapter;
            tableAdapterManagerSNMP.UpdateOrder = NodeWatch.SNMPDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // tbl_SNMP_ValueTableAdapter
            // 
            tbl_SNMP_ValueTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_SNMPTableAdapter
            // 
            tbl_SNMPTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_SNMP_TempValTableAdapter
            // 
            tbl_SNMP_TempValTableAdapter.ClearBeforeFill = true;
            // 
            // vw_DeviceTypeBindingSource
            // 
            vw_DeviceTypeBindingSource.DataMember = "vw_DeviceType";
            vw_DeviceTypeBindingSource.DataSource = sNMPDataSet;
            // 
            // vw_DeviceTypeTableAdapter
            // 
            vw_DeviceTypeTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_SNMP_TemplateTableAdapter
            // 
            tbl_SNMP_TemplateTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_PageTableAdapter
            // 
            dIM_PageTableAdapter.ClearBeforeFill = true;
            // 
            // panelTitle
            // 
            panelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelTitle.BackColor = SystemColors.InactiveCaption;
            panelTitle.BorderStyle = BorderStyle.FixedSingle;
            panelTitle.Controls.Add(pbTitle);
            panelTitle.Controls.Add(btnOK);
            panelTitle.Controls.Add(lblTitle);
            panelTitle.Location = new Point(0, 0);
            panelTitle.Name = "panelTitle";
            panelTitle.Size = new Size(1005, 52);
            panelTitle.TabIndex = 88;
            // 
            // pbTitle
            // 
            pbTitle.Image = ((Image)(resources.GetObject("pbTitle.Image")));
            pbTitle.Location = new Point(12, 0);
            pbTitle.Name = "pbTitle";
            pbTitle.Size = new Size(50, 50);
            pbTitle.SizeMode = PictureBoxSizeMode.Zoom;
            pbTitle.TabIndex = 254;
            pbTitle.TabStop = false;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(tabControl1);
            panel2.Location = new Point(0, 52);
            panel2.Name = "panel2";
            panel2.Size = new Size(1005, 858);
            panel2.TabIndex = 89;
            // 
            // tbl_SFTPTableAdapter
            // 
            tbl_SFTPTableAdapter.ClearBeforeFill = true;
            // 
            // FormNode
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(1006, 910);
            Controls.Add(panel2);
            Controls.Add(panelTitle);
            MinimumSize = new Size(1022, 45);
            Name = "FormNode";
            Text = "Node bearbeiten";
            FormClosed += new FormClosedEventHandler(FormNode_FormClosed);
            Load += new System.EventHandler(FormNode_Load);
            ((ISupportInitialize)(tbl_SFTPBindingSource)).EndInit();
            ((ISupportInitialize)(nodeWatchDataSet)).EndInit();
            ((ISupportInitialize)(dIMLocationBindingSource)).EndInit();
            ((ISupportInitialize)(dIMGroupBindingSource)).EndInit();
            ((ISupportInitialize)(tblAuthBindingSource)).EndInit();
            ((ISupportInitialize)(tbl_NodeToEmergencyBindingSource)).EndInit();
            ((ISupportInitialize)(vwSLABindingSource)).EndInit();
            ((ISupportInitialize)(tbl_EmergencyBindingSource)).EndInit();
            ((ISupportInitialize)(tbl_PortsDataGridView)).EndInit();
            ((ISupportInitialize)(tbl_IPAddressDataGridView)).EndInit();
            ((ISupportInitialize)(tbl_ServicesDataGridView)).EndInit();
            ((ISupportInitialize)(tbl_DisksDataGridView)).EndInit();
            ((ISupportInitialize)(tbl_EventLogProtocolDataGridView)).EndInit();
            ((ISupportInitialize)(tbl_ProcessesDataGridView)).EndInit();
            ((ISupportInitialize)(dIM_EventLogWatchBindingSource)).EndInit();
            ((ISupportInitialize)(dIM_PortgroupBindingSource)).EndInit();
            ((ISupportInitialize)(tbl_EventLogBindingSource)).EndInit();
            ((ISupportInitialize)(bsIPAddress)).EndInit();
            ((ISupportInitialize)(bsPorts)).EndInit();
            tabControl1.ResumeLayout(false);
            tabNode.ResumeLayout(false);
            tabNode.PerformLayout();
            panPingErrorState.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)(numSort)).EndInit();
            tabWMI.ResumeLayout(false);
            tabWMI.PerformLayout();
            panel7.ResumeLayout(false);
            tabSNMP.ResumeLayout(false);
            tabSNMP.PerformLayout();
            panPrivacy.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panAuth.ResumeLayout(false);
            panSNMPAuthUser.ResumeLayout(false);
            panTemplate.ResumeLayout(false);
            panTemplate.PerformLayout();
            panel12.ResumeLayout(false);
            panel11.ResumeLayout(false);
            ((ISupportInitialize)(dgvSNMP_Template)).EndInit();
            ((ISupportInitialize)(tbl_SNMP_TemplateBindingSource)).EndInit();
            ((ISupportInitialize)(sNMPDataSet)).EndInit();
            ((ISupportInitialize)(dgvSNMP_Value)).EndInit();
            ((ISupportInitialize)(fKtblSNMPtblSNMPValueBindingSource)).EndInit();
            ((ISupportInitialize)(tbl_SNMPBindingSource)).EndInit();
            ((ISupportInitialize)(dgvSNMP)).EndInit();
            tabPowerScript.ResumeLayout(false);
            ((ISupportInitialize)(dgvPowerScripts)).EndInit();
            ((ISupportInitialize)(dgvAllPowerScripts)).EndInit();
            tabSFTP.ResumeLayout(false);
            dataRepeater1.ItemTemplate.ResumeLayout(false);
            dataRepeater1.ItemTemplate.PerformLayout();
            dataRepeater1.ResumeLayout(false);
            panPath.ResumeLayout(false);
            panPath.PerformLayout();
            tabContract.ResumeLayout(false);
            tabContract.PerformLayout();
            ((ISupportInitialize)(vw_ContractsDataGridView)).EndInit();
            ((ISupportInitialize)(vw_ContractsBindingSource)).EndInit();
            tabDocument.ResumeLayout(false);
            tabDocument.PerformLayout();
            ((ISupportInitialize)(tbl_SNMP_ValueBindingSource)).EndInit();
            ((ISupportInitialize)(tbl_TimeTableBindingSource)).EndInit();
            ((ISupportInitialize)(tbl_NotificationBindingSource)).EndInit();
            ((ISupportInitialize)(dIM_PageBindingSource)).EndInit();
            ((ISupportInitialize)(tbl_SNMP_TempValBindingSource)).EndInit();
            ((ISupportInitialize)(vw_DeviceTypeBindingSource)).EndInit();
            panelTitle.ResumeLayout(false);
            ((ISupportInitialize)(pbTitle)).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
