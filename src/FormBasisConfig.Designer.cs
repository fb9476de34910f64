// InitializeComponent of FormBasisConfig ("Grundeinstellungen"), missing from the first commit.
// The form's fields are declared in FormBasisConfig.cs; InitializeComponentPart3, Part4 and Part5
// (FormBasisConfig.InitializeComponentPart3.cs, Part4.cs, Part5.cs) set up most controls but create none of them.
// This part creates every declared control and component, begins their initialisation, lays out
// what the other parts leave out (tab "Allgemein", the directory and SQL options, the colour
// labels), wires the handlers no part wires and then runs Part3, Part4 and Part5, which ends the
// initialisation and the layout.
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormBasisConfig
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nodeWatchDataSet = new NodeWatch.NodeWatchDataSet();
            this.tblAuthBindingSource = new BindingSource(this.components);
            this.tbl_AuthTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblColAbort = new Label();
            this.lblColError = new Label();
            this.lblColWarning = new Label();
            this.lblColNotification = new Label();
            this.lblColGood = new Label();
            this.label1 = new Label();
            this.colorDialog1 = new ColorDialog();
            this.cbADSelectAccuracy = new CheckBox();
            this.lblNodeColor = new Label();
            this.lblColUnknown = new Label();
            this.pictureBox9 = new PictureBox();
            this.pictureBox8 = new PictureBox();
            this.pictureBox7 = new PictureBox();
            this.cbADNonWin = new CheckBox();
            this.cbADClient = new CheckBox();
            this.cbADComputer = new CheckBox();
            this.cbADServer = new CheckBox();
            this.label11 = new Label();
            this.cbCompAccountDisabled = new CheckBox();
            this.cbADUnusedComputer = new CheckBox();
            this.pictureBox6 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.cbADUser = new CheckBox();
            this.label13 = new Label();
            this.label10 = new Label();
            this.cbAccountExpired = new CheckBox();
            this.cbAccountDisabled = new CheckBox();
            this.cbUserAccountLocked = new CheckBox();
            this.cbADUnusedUser = new CheckBox();
            this.pictureBox5 = new PictureBox();
            this.cbPWDontExpire = new CheckBox();
            this.cbCantChangePW = new CheckBox();
            this.label4 = new Label();
            this.cbPWLastSet = new CheckBox();
            this.label12 = new Label();
            this.cbPasswordExpired = new CheckBox();
            this.panel1 = new Panel();
            this.pictureBox10 = new PictureBox();
            this.cbADGroupMember = new CheckBox();
            this.cbSQLServer = new CheckBox();
            this.pictureBox11 = new PictureBox();
            this.cbMobileDevice = new CheckBox();
            this.pictureBox12 = new PictureBox();
            this.lblADIntervall = new Label();
            this.cbWatchIntervallAD = new ComboBox();
            this.lblADGroupIntervall = new Label();
            this.cbWatchIntervallADGroups = new ComboBox();
            this.lblSQLIntervall = new Label();
            this.cbWatchIntervallSQLServer = new ComboBox();
            this.clWatchIntervallBindingSource = new BindingSource(this.components);
            this.lblColBackground = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage2 = new TabPage();
            this.cbAuthAD = new ComboBox();
            this.lblADUSer = new Label();
            this.lblURL3 = new TabPage();
            this.cbFirstLineOnlyGroups = new CheckBox();
            this.numNodeActivityWidth = new NumericUpDown();
            this.numNodeDistanceV = new NumericUpDown();
            this.numNodeResult = new NumericUpDown();
            this.numNodeResultWidth = new NumericUpDown();
            this.numNodeDistanceH = new NumericUpDown();
            this.numNodeHeigth = new NumericUpDown();
            this.lblVDistance = new Label();
            this.lblHDistance = new Label();
            this.lblWidthActivity = new Label();
            this.lblWidthState = new Label();
            this.lblStateCount = new Label();
            this.lblHeight = new Label();
            this.numTageUser = new NumericUpDown();
            this.numAccountExpires = new NumericUpDown();
            this.numPWLastSetDays = new NumericUpDown();
            this.numPWExpiresDays = new NumericUpDown();
            this.numTageComputer = new NumericUpDown();
            this.panNode = new Panel();
            this.lblNodeActiviy = new Label();
            this.lblNodeResult1 = new Label();
            this.lblNodeResult2 = new Label();
            this.lblNodeResult3 = new Label();
            this.lblNodeName = new Label();
            this.panNode4 = new Panel();
            this.lblNodeActiviy4 = new Label();
            this.lblNodeResult14 = new Label();
            this.lblNodeResult24 = new Label();
            this.lblNodeResult34 = new Label();
            this.lblNodeName4 = new Label();
            this.panNode2 = new Panel();
            this.lblNodeActiviy2 = new Label();
            this.lblNodeResult12 = new Label();
            this.lblNodeResult22 = new Label();
            this.lblNodeResult32 = new Label();
            this.lblNodeName2 = new Label();
            this.panNode3 = new Panel();
            this.lblNodeActiviy3 = new Label();
            this.lblNodeResult13 = new Label();
            this.lblNodeResult23 = new Label();
            this.lblNodeResult33 = new Label();
            this.lblNodeName3 = new Label();
            this.lblNodeResult44 = new Label();
            this.lblNodeResult42 = new Label();
            this.lblNodeResult43 = new Label();
            this.lblNodeResult4 = new Label();
            this.lblLocationLine = new Label();
            this.lblGroup1 = new Label();
            this.panNode5 = new Panel();
            this.lblNodeResult45 = new Label();
            this.lblNodeActiviy5 = new Label();
            this.lblNodeResult15 = new Label();
            this.lblNodeResult25 = new Label();
            this.lblNodeResult35 = new Label();
            this.lblNodeName5 = new Label();
            this.lblGroup3 = new Label();
            this.lblLocation2 = new Label();
            this.lblLocation1 = new Label();
            this.fontDialog1 = new FontDialog();
            this.lblFontSizeName = new Label();
            this.numFontSize = new NumericUpDown();
            this.lblFontSizeState = new Label();
            this.numFontSizeStat = new NumericUpDown();
            this.txtADInitialPassword = new TextBox();
            this.lblInitialPassword = new Label();
            this.tabPage4 = new TabPage();
            this.lblTitle = new Label();
            this.cbWatchIntervallADUserLocked = new ComboBox();
            this.lblFaktorUserLocked = new Label();
            this.lblADUserIntervall = new Label();
            this.lblFaktorAD = new Label();
            this.lblFaktorADGroup = new Label();
            this.numADSaveTime = new NumericUpDown();
            this.lblADSaveTime = new Label();
            this.lblSaveTime = new Label();
            this.pbTitle = new PictureBox();
            this.cbDynStateField = new CheckBox();
            this.cbStateFields = new CheckBox();
            this.lblWidthNode = new Label();
            this.numNodeWidth = new NumericUpDown();
            this.lblDynResult5 = new Label();
            this.lblDynResult4 = new Label();
            this.lblDynResult2 = new Label();
            this.lblDynResult3 = new Label();
            this.lblDynResult1 = new Label();
            this.panel4 = new Panel();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.label45 = new Label();
            this.label46 = new Label();
            this.panel3 = new Panel();
            this.label32 = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.label36 = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.label47 = new Label();
            this.label48 = new Label();
            this.lblFontSizeLocation = new Label();
            this.lblFontSizeGroup = new Label();
            this.numFontSizeLOC = new NumericUpDown();
            this.numFontSizeGRP = new NumericUpDown();
            this.lblURL5 = new Label();
            this.lblURL4 = new Label();
            this.label54 = new Label();
            this.lblURL2 = new Label();
            this.lblURL1 = new Label();
            this.lblLink5 = new Label();
            this.lblLink4 = new Label();
            this.lblLink3 = new Label();
            this.lblLink2 = new Label();
            this.lblLinks = new Label();
            this.lblLink1 = new Label();
            this.txtURL5 = new TextBox();
            this.txtButton5 = new TextBox();
            this.txtURL4 = new TextBox();
            this.txtButton4 = new TextBox();
            this.txtURL3 = new TextBox();
            this.txtButton3 = new TextBox();
            this.txtURL2 = new TextBox();
            this.txtButton2 = new TextBox();
            this.txtURL1 = new TextBox();
            this.txtButton1 = new TextBox();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.panelTitle = new Panel();
            this.imageList1 = new ImageList(this.components);
            this.tabPage1 = new TabPage();
            this.btnChangeDocumentFolder = new Button();
            this.lblPath = new Label();
            this.lblDocPath = new Label();
            this.button1 = new Button();
            this.txtConnectionString = new TextBox();
            this.lblConnection = new Label();
            this.lblDocumentPath = new Label();
            this.txtErrorSource = new TextBox();
            this.panel2 = new Panel();
            this.cbSNMPVersion = new ComboBox();
            this.lblSNMPVersion = new Label();
            this.cbWatchIntervallEventLog = new ComboBox();
            this.gbSNMPV12 = new GroupBox();
            this.lblCommunityWrite = new Label();
            this.lblCommunityRead = new Label();
            this.txtCommunityWrite = new TextBox();
            this.txtCommunityRead = new TextBox();
            this.numPort = new NumericUpDown();
            this.lblSNMPPort = new Label();
            this.gbSNMPV3 = new GroupBox();
            this.cbSNMPPrivacy = new ComboBox();
            this.cbSNMPPWSec = new ComboBox();
            this.lblPrivacy = new Label();
            this.cbSNMPAuth = new ComboBox();
            this.lblEncryption = new Label();
            this.lblUsername = new Label();
            this.lblVorschlag = new Label();
            this.lblWatchIntervall = new Label();
            this.cbWatchIntervallDisk = new ComboBox();
            this.lblPingCount = new Label();
            this.lblIntervallDisk = new Label();
            this.lblFaktorService = new Label();
            this.nbMaxPingCount = new NumericUpDown();
            this.cbWatchIntervallService = new ComboBox();
            this.lblFaktorEventLog = new Label();
            this.lblFaktorSNMP = new Label();
            this.lblFaktorPing = new Label();
            this.lblIntervallService = new Label();
            this.lblIntervallEventLog = new Label();
            this.lblFaktorPort = new Label();
            this.cbWatchIntervallProcess = new ComboBox();
            this.cbWatchIntervallSNMP = new ComboBox();
            this.cbWatchIntervallPing = new ComboBox();
            this.lblFaktorProcess = new Label();
            this.lblIntervallProcess = new Label();
            this.lblFaktorDisk = new Label();
            this.lblIntervallSNMP = new Label();
            this.lblIntervallPing = new Label();
            this.lblIntervallPort = new Label();
            this.cbWatchIntervallPort = new ComboBox();
            this.txtErrorProtocol = new TextBox();
            this.cbLogging = new CheckBox();
            this.cbAUtoStartWatchForm = new CheckBox();
            this.cbAutoStart = new CheckBox();
            this.cbAuth = new ComboBox();
            this.cbAppErrorLog = new CheckBox();
            this.lblAuth = new Label();
            this.label20 = new Label();
            this.label19 = new Label();
            this.panelBody = new Panel();
            this.label23 = new Label();
            this.label21 = new Label();
            this.label2 = new Label();
            this.tabDetect = new TabPage();
            this.txtDNS1 = new TextBox();
            this.label16 = new Label();
            this.label17 = new Label();
            this.lblLDAPFilter = new Label();
            this.lblDNS1 = new Label();
            this.label56 = new Label();
            this.lblScanNET = new Label();
            this.lblScanDNS = new Label();
            this.lblAutoDNS = new Label();
            this.lblScanAD = new Label();
            this.bsTbl_NetscanAD = new BindingSource(this.components);
            this.tbl_Netscan_FilterTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_Netscan_FilterTableAdapter();
            this.bsNetscanDNS = new BindingSource(this.components);
            this.bsNetscanNET = new BindingSource(this.components);
            this.btnAddNetfilterAD = new Button();
            this.btnAddNetfilterNET = new Button();
            this.btnAddNetfilterDNS = new Button();
            this.dIM_GroupBindingSource = new BindingSource(this.components);
            this.dIM_GroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
            this.dIM_LocationBindingSource = new BindingSource(this.components);
            this.dIM_LocationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
            this.dgvAD = new DataGridView();
            this.dgvDNS = new DataGridView();
            this.tbl_Netscan_FilterTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_Netscan_FilterTableAdapter();
            this.dgvNET = new DataGridView();
            this.dgvNETActiv = new DataGridViewCheckBoxColumn();
            this.FILL = new DataGridViewTextBoxColumn();
            this.dgvNETvonIP = new DataGridViewTextBoxColumn();
            this.dgvNETbisIP = new DataGridViewTextBoxColumn();
            this.dgvNETGPID = new scComboBoxColumn();
            this.dgvNETLCID = new scComboBoxColumn();
            this.dataGridViewButtonColumn2 = new DataGridViewButtonColumn();
            this.dgvNETScanarea = new DataGridViewTextBoxColumn();
            this.dgvNETFilter = new DataGridViewTextBoxColumn();
            this.dgvNETZone = new DataGridViewTextBoxColumn();
            this.dgvNETHostname = new DataGridViewTextBoxColumn();
            this.dgvDNSActive = new DataGridViewCheckBoxColumn();
            this.DNSFILL = new DataGridViewTextBoxColumn();
            this.dgvDNSZone = new DataGridViewTextBoxColumn();
            this.dgvDNSHostname = new DataGridViewTextBoxColumn();
            this.dgvDNSIPRange = new DataGridViewTextBoxColumn();
            this.dgvDNSIPAddress_END = new DataGridViewTextBoxColumn();
            this.dgvDNSGPID = new scComboBoxColumn();
            this.dgvDNSLCID = new scComboBoxColumn();
            this.dataGridViewButtonColumn1 = new DataGridViewButtonColumn();
            this.dgvDNSScanarea = new DataGridViewTextBoxColumn();
            this.dgvDNSFilter = new DataGridViewTextBoxColumn();
            this.dgvDNSPGID = new DataGridViewTextBoxColumn();
            this.dgvDNSIPVersion = new DataGridViewTextBoxColumn();
            this.dgvDNSDescription = new DataGridViewTextBoxColumn();
            this.dgvADNSID = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dgvADFilter = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.dgvADGPID = new scComboBoxColumn();
            this.dgvADLCID = new scComboBoxColumn();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.dgvADDelete = new DataGridViewButtonColumn();
            this.dtScanTime = new DateTimePicker();
            this.label8 = new Label();
            this.label3 = new Label();
            this.label6 = new Label();
            this.lblUpdateDescription = new Label();
            this.lblAutoScan = new Label();
            this.label5 = new Label();
            this.panel5 = new Panel();
            this.cbApplicationLogCheck = new CheckBox();
            this.DiskUnit2 = new ComboBox();
            this.DiskUnit1 = new ComboBox();
            this.cbSystemLogCheck = new CheckBox();
            this.cbDiskCheck = new CheckBox();
            this.label15 = new Label();
            this.lblWMI = new Label();
            this.lblAuthError = new Label();
            this.numDiskTreshold1 = new NumericUpDown();
            this.numDiskTreshold2 = new NumericUpDown();
            this.panel6 = new Panel();
            this.numUserMessageDays = new NumericUpDown();
            this.lblUserMessage = new Label();
            this.cbUserMessagePWE = new CheckBox();
            this.cbPasswordNotRequired = new CheckBox();
            this.label7 = new Label();
            this.cbADNotificationRecipient = new ComboBox();
            this.cbADlCommandUnlock = new CheckBox();
            this.panel7 = new Panel();
            this.cbADCommandDisable = new CheckBox();
            this.cbADCommandSetPassword = new CheckBox();
            this.gbMailCommand = new GroupBox();
            this.cbADCommandExpirerationDate = new CheckBox();
            this.lblCommandInfo = new Label();
            this.lblColContainerBackground = new Label();
            this.cbNodeContainerStyle = new CheckBox();
            this.lblFontSizeContainer = new Label();
            this.numFontSizeContainer = new NumericUpDown();
            this.panelContainer = new Panel();
            this.lblActivity = new Label();
            this.lblContainerAktiv = new Label();
            this.lblContainerCount = new Label();
            this.lblNodeCaption = new Label();
            this.lblAlignment = new Label();
            this.lblFontColor = new Label();
            this.lblAlignNodeGroup = new Label();
            this.lblFCColNodeGroup = new Label();
            this.lblAlignNodeContainer = new Label();
            this.lblFCColNodeContainer = new Label();
            this.lblAlignNodeLocation = new Label();
            this.lblFCColNodeLocation = new Label();
            this.lblAlignNodeName = new Label();
            this.lblFCColNodeName = new Label();
            this.label14 = new Label();
            this.lblUpdateLocation = new Label();
            this.cbSNMPTrapAgent = new CheckBox();
            this.txtRootDN = new TextBox();
            this.lblRootDN = new Label();
            this.btnSetRoot = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.tblAuthBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPWExpiresDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserMessageDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAccountExpires)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPWLastSetDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTageComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTageUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clWatchIntervallBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbMaxPingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numADSaveTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeActivityWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeLOC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeGRP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeDistanceV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeResultWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeDistanceH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeHeigth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiskTreshold2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiskTreshold1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNET)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_LocationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNetscanNET)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDNS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_GroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNetscanDNS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTbl_NetscanAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbMailCommand.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbSNMPV12.SuspendLayout();
            this.gbSNMPV3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.lblURL3.SuspendLayout();
            this.panNode5.SuspendLayout();
            this.panNode2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panNode.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.panNode3.SuspendLayout();
            this.panNode4.SuspendLayout();
            this.tabDetect.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // nodeWatchDataSet
            // 
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tblAuthBindingSource
            // 
            this.tblAuthBindingSource.DataMember = "tbl_Auth";
            this.tblAuthBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // tbl_AuthTableAdapter
            // 
            this.tbl_AuthTableAdapter.ClearBeforeFill = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(1193, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.Text = "Speichern";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += this.btnSave_Click;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(1033, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 35);
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += this.btnClose_Click;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.lblURL3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabDetect);
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tabControl1.Location = new Point(0, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new Size(1352, 998);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Selecting += this.tabControl1_Selecting;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblConnection);
            this.tabPage1.Controls.Add(this.txtConnectionString);
            this.tabPage1.Controls.Add(this.lblPath);
            this.tabPage1.Controls.Add(this.lblDocumentPath);
            this.tabPage1.Controls.Add(this.btnChangeDocumentFolder);
            this.tabPage1.Controls.Add(this.lblDocPath);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.lblSNMPVersion);
            this.tabPage1.Controls.Add(this.cbSNMPVersion);
            this.tabPage1.Controls.Add(this.lblSNMPPort);
            this.tabPage1.Controls.Add(this.numPort);
            this.tabPage1.Controls.Add(this.cbSNMPTrapAgent);
            this.tabPage1.Controls.Add(this.gbSNMPV12);
            this.tabPage1.Controls.Add(this.gbSNMPV3);
            this.tabPage1.Controls.Add(this.txtErrorProtocol);
            this.tabPage1.Controls.Add(this.txtErrorSource);
            this.tabPage1.Controls.Add(this.lblAuth);
            this.tabPage1.Controls.Add(this.cbAuth);
            this.tabPage1.Controls.Add(this.cbAppErrorLog);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.cbLogging);
            this.tabPage1.Controls.Add(this.cbAutoStart);
            this.tabPage1.Controls.Add(this.cbAUtoStartWatchForm);
            this.tabPage1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tabPage1.Location = new Point(4, 39);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(1344, 955);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Allgemein";
            this.tabPage1.BackColor = SystemColors.ControlLightLight;
            this.tabPage1.BorderStyle = BorderStyle.FixedSingle;
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Padding = new Padding(4);
            // 
            // lblConnection
            // 
            this.lblConnection.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblConnection.Location = new Point(12, 70);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new Size(468, 25);
            this.lblConnection.TabIndex = 0;
            this.lblConnection.Text = "Verbindung zur NodeWatch-Datenbank:";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtConnectionString.Location = new Point(480, 66);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new Size(840, 26);
            this.txtConnectionString.TabIndex = 1;
            this.txtConnectionString.BackColor = SystemColors.Control;
            this.txtConnectionString.ReadOnly = true;
            // 
            // lblPath
            // 
            this.lblPath.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPath.Location = new Point(12, 105);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(468, 25);
            this.lblPath.TabIndex = 2;
            this.lblPath.Text = "Ablageort für Dokumente:";
            // 
            // lblDocumentPath
            // 
            this.lblDocumentPath.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDocumentPath.Location = new Point(480, 101);
            this.lblDocumentPath.Name = "lblDocumentPath";
            this.lblDocumentPath.Size = new Size(700, 26);
            this.lblDocumentPath.TabIndex = 3;
            this.lblDocumentPath.BackColor = SystemColors.Info;
            this.lblDocumentPath.BorderStyle = BorderStyle.FixedSingle;
            this.lblDocumentPath.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnChangeDocumentFolder
            // 
            this.btnChangeDocumentFolder.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnChangeDocumentFolder.Location = new Point(1190, 99);
            this.btnChangeDocumentFolder.Name = "btnChangeDocumentFolder";
            this.btnChangeDocumentFolder.Size = new Size(130, 30);
            this.btnChangeDocumentFolder.TabIndex = 4;
            this.btnChangeDocumentFolder.Text = "Ändern ...";
            this.btnChangeDocumentFolder.UseVisualStyleBackColor = true;
            this.btnChangeDocumentFolder.Click += this.btnChangeDocumentFolder_Click;
            // 
            // lblDocPath
            // 
            this.lblDocPath.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDocPath.Location = new Point(480, 131);
            this.lblDocPath.Name = "lblDocPath";
            this.lblDocPath.Size = new Size(700, 20);
            this.lblDocPath.TabIndex = 5;
            this.lblDocPath.Text = "Dokumente der Knoten werden unterhalb dieses Pfads abgelegt.";
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.Location = new Point(1190, 131);
            this.button1.Name = "button1";
            this.button1.Size = new Size(130, 30);
            this.button1.TabIndex = 6;
            this.button1.Text = "Neustart prüfen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += this.evtRegistryClick;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblWatchIntervall);
            this.panel2.Controls.Add(this.lblVorschlag);
            this.panel2.Controls.Add(this.lblIntervallPing);
            this.panel2.Controls.Add(this.cbWatchIntervallPing);
            this.panel2.Controls.Add(this.lblFaktorPing);
            this.panel2.Controls.Add(this.lblPingCount);
            this.panel2.Controls.Add(this.nbMaxPingCount);
            this.panel2.Controls.Add(this.lblIntervallPort);
            this.panel2.Controls.Add(this.cbWatchIntervallPort);
            this.panel2.Controls.Add(this.lblFaktorPort);
            this.panel2.Controls.Add(this.lblIntervallSNMP);
            this.panel2.Controls.Add(this.cbWatchIntervallSNMP);
            this.panel2.Controls.Add(this.lblFaktorSNMP);
            this.panel2.Controls.Add(this.lblIntervallEventLog);
            this.panel2.Controls.Add(this.cbWatchIntervallEventLog);
            this.panel2.Controls.Add(this.lblFaktorEventLog);
            this.panel2.Controls.Add(this.lblIntervallDisk);
            this.panel2.Controls.Add(this.cbWatchIntervallDisk);
            this.panel2.Controls.Add(this.lblFaktorDisk);
            this.panel2.Controls.Add(this.lblIntervallService);
            this.panel2.Controls.Add(this.cbWatchIntervallService);
            this.panel2.Controls.Add(this.lblFaktorService);
            this.panel2.Controls.Add(this.lblIntervallProcess);
            this.panel2.Controls.Add(this.cbWatchIntervallProcess);
            this.panel2.Controls.Add(this.lblFaktorProcess);
            this.panel2.Location = new Point(12, 165);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1320, 296);
            this.panel2.TabIndex = 7;
            this.panel2.BackColor = Color.WhiteSmoke;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            // 
            // lblWatchIntervall
            // 
            this.lblWatchIntervall.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblWatchIntervall.Location = new Point(10, 8);
            this.lblWatchIntervall.Name = "lblWatchIntervall";
            this.lblWatchIntervall.Size = new Size(400, 25);
            this.lblWatchIntervall.TabIndex = 0;
            this.lblWatchIntervall.Text = "Prüfintervalle";
            // 
            // lblVorschlag
            // 
            this.lblVorschlag.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVorschlag.Location = new Point(420, 8);
            this.lblVorschlag.Name = "lblVorschlag";
            this.lblVorschlag.Size = new Size(880, 25);
            this.lblVorschlag.TabIndex = 1;
            this.lblVorschlag.Text = "Vorschlag: Ping 10 Sekunden, Ports und SNMP 1 Minute, WMI-Prüfungen 5 Minuten";
            // 
            // lblIntervallPing
            // 
            this.lblIntervallPing.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIntervallPing.Location = new Point(30, 48);
            this.lblIntervallPing.Name = "lblIntervallPing";
            this.lblIntervallPing.Size = new Size(300, 25);
            this.lblIntervallPing.TabIndex = 2;
            this.lblIntervallPing.Text = "Ping";
            // 
            // cbWatchIntervallPing
            // 
            this.cbWatchIntervallPing.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallPing.Location = new Point(340, 45);
            this.cbWatchIntervallPing.Name = "cbWatchIntervallPing";
            this.cbWatchIntervallPing.Size = new Size(200, 28);
            this.cbWatchIntervallPing.TabIndex = 3;
            this.cbWatchIntervallPing.BackColor = SystemColors.Info;
            this.cbWatchIntervallPing.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallPing.FormattingEnabled = true;
            this.cbWatchIntervallPing.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblFaktorPing
            // 
            this.lblFaktorPing.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFaktorPing.Location = new Point(550, 48);
            this.lblFaktorPing.Name = "lblFaktorPing";
            this.lblFaktorPing.Size = new Size(200, 25);
            this.lblFaktorPing.TabIndex = 4;
            this.lblFaktorPing.Text = "X mal täglich";
            // 
            // lblPingCount
            // 
            this.lblPingCount.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPingCount.Location = new Point(800, 48);
            this.lblPingCount.Name = "lblPingCount";
            this.lblPingCount.Size = new Size(230, 25);
            this.lblPingCount.TabIndex = 5;
            this.lblPingCount.Text = "Anzahl Pings je Prüfung:";
            // 
            // nbMaxPingCount
            // 
            this.nbMaxPingCount.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nbMaxPingCount.Location = new Point(1040, 46);
            this.nbMaxPingCount.Name = "nbMaxPingCount";
            this.nbMaxPingCount.Size = new Size(80, 26);
            this.nbMaxPingCount.TabIndex = 6;
            this.nbMaxPingCount.BackColor = SystemColors.Info;
            this.nbMaxPingCount.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nbMaxPingCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nbMaxPingCount.TextAlign = HorizontalAlignment.Center;
            this.nbMaxPingCount.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lblIntervallPort
            // 
            this.lblIntervallPort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIntervallPort.Location = new Point(30, 83);
            this.lblIntervallPort.Name = "lblIntervallPort";
            this.lblIntervallPort.Size = new Size(300, 25);
            this.lblIntervallPort.TabIndex = 7;
            this.lblIntervallPort.Text = "Ports";
            // 
            // cbWatchIntervallPort
            // 
            this.cbWatchIntervallPort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallPort.Location = new Point(340, 80);
            this.cbWatchIntervallPort.Name = "cbWatchIntervallPort";
            this.cbWatchIntervallPort.Size = new Size(200, 28);
            this.cbWatchIntervallPort.TabIndex = 8;
            this.cbWatchIntervallPort.BackColor = SystemColors.Info;
            this.cbWatchIntervallPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallPort.FormattingEnabled = true;
            this.cbWatchIntervallPort.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblFaktorPort
            // 
            this.lblFaktorPort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFaktorPort.Location = new Point(550, 83);
            this.lblFaktorPort.Name = "lblFaktorPort";
            this.lblFaktorPort.Size = new Size(200, 25);
            this.lblFaktorPort.TabIndex = 9;
            this.lblFaktorPort.Text = "X mal täglich";
            // 
            // lblIntervallSNMP
            // 
            this.lblIntervallSNMP.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIntervallSNMP.Location = new Point(30, 118);
            this.lblIntervallSNMP.Name = "lblIntervallSNMP";
            this.lblIntervallSNMP.Size = new Size(300, 25);
            this.lblIntervallSNMP.TabIndex = 10;
            this.lblIntervallSNMP.Text = "SNMP";
            // 
            // cbWatchIntervallSNMP
            // 
            this.cbWatchIntervallSNMP.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallSNMP.Location = new Point(340, 115);
            this.cbWatchIntervallSNMP.Name = "cbWatchIntervallSNMP";
            this.cbWatchIntervallSNMP.Size = new Size(200, 28);
            this.cbWatchIntervallSNMP.TabIndex = 11;
            this.cbWatchIntervallSNMP.BackColor = SystemColors.Info;
            this.cbWatchIntervallSNMP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallSNMP.FormattingEnabled = true;
            this.cbWatchIntervallSNMP.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblFaktorSNMP
            // 
            this.lblFaktorSNMP.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFaktorSNMP.Location = new Point(550, 118);
            this.lblFaktorSNMP.Name = "lblFaktorSNMP";
            this.lblFaktorSNMP.Size = new Size(200, 25);
            this.lblFaktorSNMP.TabIndex = 12;
            this.lblFaktorSNMP.Text = "X mal täglich";
            // 
            // lblIntervallEventLog
            // 
            this.lblIntervallEventLog.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIntervallEventLog.Location = new Point(30, 153);
            this.lblIntervallEventLog.Name = "lblIntervallEventLog";
            this.lblIntervallEventLog.Size = new Size(300, 25);
            this.lblIntervallEventLog.TabIndex = 13;
            this.lblIntervallEventLog.Text = "WMI Ereignisprotokoll";
            // 
            // cbWatchIntervallEventLog
            // 
            this.cbWatchIntervallEventLog.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallEventLog.Location = new Point(340, 150);
            this.cbWatchIntervallEventLog.Name = "cbWatchIntervallEventLog";
            this.cbWatchIntervallEventLog.Size = new Size(200, 28);
            this.cbWatchIntervallEventLog.TabIndex = 14;
            this.cbWatchIntervallEventLog.BackColor = SystemColors.Info;
            this.cbWatchIntervallEventLog.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallEventLog.FormattingEnabled = true;
            this.cbWatchIntervallEventLog.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblFaktorEventLog
            // 
            this.lblFaktorEventLog.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFaktorEventLog.Location = new Point(550, 153);
            this.lblFaktorEventLog.Name = "lblFaktorEventLog";
            this.lblFaktorEventLog.Size = new Size(200, 25);
            this.lblFaktorEventLog.TabIndex = 15;
            this.lblFaktorEventLog.Text = "X mal täglich";
            // 
            // lblIntervallDisk
            // 
            this.lblIntervallDisk.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIntervallDisk.Location = new Point(30, 188);
            this.lblIntervallDisk.Name = "lblIntervallDisk";
            this.lblIntervallDisk.Size = new Size(300, 25);
            this.lblIntervallDisk.TabIndex = 16;
            this.lblIntervallDisk.Text = "WMI Festplatten";
            // 
            // cbWatchIntervallDisk
            // 
            this.cbWatchIntervallDisk.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallDisk.Location = new Point(340, 185);
            this.cbWatchIntervallDisk.Name = "cbWatchIntervallDisk";
            this.cbWatchIntervallDisk.Size = new Size(200, 28);
            this.cbWatchIntervallDisk.TabIndex = 17;
            this.cbWatchIntervallDisk.BackColor = SystemColors.Info;
            this.cbWatchIntervallDisk.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallDisk.FormattingEnabled = true;
            this.cbWatchIntervallDisk.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblFaktorDisk
            // 
            this.lblFaktorDisk.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFaktorDisk.Location = new Point(550, 188);
            this.lblFaktorDisk.Name = "lblFaktorDisk";
            this.lblFaktorDisk.Size = new Size(200, 25);
            this.lblFaktorDisk.TabIndex = 18;
            this.lblFaktorDisk.Text = "X mal täglich";
            // 
            // lblIntervallService
            // 
            this.lblIntervallService.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIntervallService.Location = new Point(30, 223);
            this.lblIntervallService.Name = "lblIntervallService";
            this.lblIntervallService.Size = new Size(300, 25);
            this.lblIntervallService.TabIndex = 19;
            this.lblIntervallService.Text = "WMI Dienste";
            // 
            // cbWatchIntervallService
            // 
            this.cbWatchIntervallService.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallService.Location = new Point(340, 220);
            this.cbWatchIntervallService.Name = "cbWatchIntervallService";
            this.cbWatchIntervallService.Size = new Size(200, 28);
            this.cbWatchIntervallService.TabIndex = 20;
            this.cbWatchIntervallService.BackColor = SystemColors.Info;
            this.cbWatchIntervallService.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallService.FormattingEnabled = true;
            this.cbWatchIntervallService.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblFaktorService
            // 
            this.lblFaktorService.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFaktorService.Location = new Point(550, 223);
            this.lblFaktorService.Name = "lblFaktorService";
            this.lblFaktorService.Size = new Size(200, 25);
            this.lblFaktorService.TabIndex = 21;
            this.lblFaktorService.Text = "X mal täglich";
            // 
            // lblIntervallProcess
            // 
            this.lblIntervallProcess.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIntervallProcess.Location = new Point(30, 258);
            this.lblIntervallProcess.Name = "lblIntervallProcess";
            this.lblIntervallProcess.Size = new Size(300, 25);
            this.lblIntervallProcess.TabIndex = 22;
            this.lblIntervallProcess.Text = "WMI Prozesse";
            // 
            // cbWatchIntervallProcess
            // 
            this.cbWatchIntervallProcess.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallProcess.Location = new Point(340, 255);
            this.cbWatchIntervallProcess.Name = "cbWatchIntervallProcess";
            this.cbWatchIntervallProcess.Size = new Size(200, 28);
            this.cbWatchIntervallProcess.TabIndex = 23;
            this.cbWatchIntervallProcess.BackColor = SystemColors.Info;
            this.cbWatchIntervallProcess.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallProcess.FormattingEnabled = true;
            this.cbWatchIntervallProcess.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblFaktorProcess
            // 
            this.lblFaktorProcess.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFaktorProcess.Location = new Point(550, 258);
            this.lblFaktorProcess.Name = "lblFaktorProcess";
            this.lblFaktorProcess.Size = new Size(200, 25);
            this.lblFaktorProcess.TabIndex = 24;
            this.lblFaktorProcess.Text = "X mal täglich";
            // 
            // lblSNMPVersion
            // 
            this.lblSNMPVersion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSNMPVersion.Location = new Point(12, 484);
            this.lblSNMPVersion.Name = "lblSNMPVersion";
            this.lblSNMPVersion.Size = new Size(250, 25);
            this.lblSNMPVersion.TabIndex = 8;
            this.lblSNMPVersion.Text = "SNMP-Version:";
            // 
            // cbSNMPVersion
            // 
            this.cbSNMPVersion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbSNMPVersion.Location = new Point(270, 480);
            this.cbSNMPVersion.Name = "cbSNMPVersion";
            this.cbSNMPVersion.Size = new Size(150, 28);
            this.cbSNMPVersion.TabIndex = 9;
            this.cbSNMPVersion.BackColor = SystemColors.Info;
            this.cbSNMPVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSNMPVersion.FormattingEnabled = true;
            // 
            // lblSNMPPort
            // 
            this.lblSNMPPort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSNMPPort.Location = new Point(450, 484);
            this.lblSNMPPort.Name = "lblSNMPPort";
            this.lblSNMPPort.Size = new Size(150, 25);
            this.lblSNMPPort.TabIndex = 10;
            this.lblSNMPPort.Text = "SNMP-Port:";
            // 
            // numPort
            // 
            this.numPort.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numPort.Location = new Point(610, 481);
            this.numPort.Name = "numPort";
            this.numPort.Size = new Size(90, 26);
            this.numPort.TabIndex = 11;
            this.numPort.BackColor = SystemColors.Info;
            this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPort.TextAlign = HorizontalAlignment.Center;
            this.numPort.Value = new decimal(new int[] { 161, 0, 0, 0 });
            // 
            // cbSNMPTrapAgent
            // 
            this.cbSNMPTrapAgent.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbSNMPTrapAgent.Location = new Point(760, 482);
            this.cbSNMPTrapAgent.Name = "cbSNMPTrapAgent";
            this.cbSNMPTrapAgent.TabIndex = 12;
            this.cbSNMPTrapAgent.Text = "SNMP Trap-Agent aktivieren";
            this.cbSNMPTrapAgent.AutoSize = true;
            this.cbSNMPTrapAgent.UseVisualStyleBackColor = true;
            // 
            // gbSNMPV12
            // 
            this.gbSNMPV12.Controls.Add(this.lblCommunityRead);
            this.gbSNMPV12.Controls.Add(this.txtCommunityRead);
            this.gbSNMPV12.Controls.Add(this.lblCommunityWrite);
            this.gbSNMPV12.Controls.Add(this.txtCommunityWrite);
            this.gbSNMPV12.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gbSNMPV12.Location = new Point(12, 520);
            this.gbSNMPV12.Name = "gbSNMPV12";
            this.gbSNMPV12.Size = new Size(520, 120);
            this.gbSNMPV12.TabIndex = 13;
            this.gbSNMPV12.Text = "SNMP v1 / v2c";
            // 
            // lblCommunityRead
            // 
            this.lblCommunityRead.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCommunityRead.Location = new Point(15, 35);
            this.lblCommunityRead.Name = "lblCommunityRead";
            this.lblCommunityRead.Size = new Size(180, 25);
            this.lblCommunityRead.TabIndex = 0;
            this.lblCommunityRead.Text = "Community lesen:";
            // 
            // txtCommunityRead
            // 
            this.txtCommunityRead.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCommunityRead.Location = new Point(200, 31);
            this.txtCommunityRead.Name = "txtCommunityRead";
            this.txtCommunityRead.Size = new Size(300, 26);
            this.txtCommunityRead.TabIndex = 1;
            this.txtCommunityRead.BackColor = SystemColors.Info;
            this.txtCommunityRead.MaxLength = 50;
            // 
            // lblCommunityWrite
            // 
            this.lblCommunityWrite.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCommunityWrite.Location = new Point(15, 75);
            this.lblCommunityWrite.Name = "lblCommunityWrite";
            this.lblCommunityWrite.Size = new Size(180, 25);
            this.lblCommunityWrite.TabIndex = 2;
            this.lblCommunityWrite.Text = "Community schreiben:";
            // 
            // txtCommunityWrite
            // 
            this.txtCommunityWrite.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCommunityWrite.Location = new Point(200, 71);
            this.txtCommunityWrite.Name = "txtCommunityWrite";
            this.txtCommunityWrite.Size = new Size(300, 26);
            this.txtCommunityWrite.TabIndex = 3;
            this.txtCommunityWrite.BackColor = SystemColors.Info;
            this.txtCommunityWrite.MaxLength = 50;
            // 
            // gbSNMPV3
            // 
            this.gbSNMPV3.Controls.Add(this.lblUsername);
            this.gbSNMPV3.Controls.Add(this.cbSNMPAuth);
            this.gbSNMPV3.Controls.Add(this.lblEncryption);
            this.gbSNMPV3.Controls.Add(this.cbSNMPPWSec);
            this.gbSNMPV3.Controls.Add(this.lblPrivacy);
            this.gbSNMPV3.Controls.Add(this.cbSNMPPrivacy);
            this.gbSNMPV3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gbSNMPV3.Location = new Point(550, 520);
            this.gbSNMPV3.Name = "gbSNMPV3";
            this.gbSNMPV3.Size = new Size(770, 160);
            this.gbSNMPV3.TabIndex = 14;
            this.gbSNMPV3.Text = "SNMP v3";
            // 
            // lblUsername
            // 
            this.lblUsername.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblUsername.Location = new Point(15, 35);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new Size(260, 25);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Anmeldeinformationen:";
            // 
            // cbSNMPAuth
            // 
            this.cbSNMPAuth.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbSNMPAuth.Location = new Point(280, 31);
            this.cbSNMPAuth.Name = "cbSNMPAuth";
            this.cbSNMPAuth.Size = new Size(470, 28);
            this.cbSNMPAuth.TabIndex = 1;
            this.cbSNMPAuth.BackColor = SystemColors.Info;
            this.cbSNMPAuth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSNMPAuth.FormattingEnabled = true;
            // 
            // lblEncryption
            // 
            this.lblEncryption.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEncryption.Location = new Point(15, 75);
            this.lblEncryption.Name = "lblEncryption";
            this.lblEncryption.Size = new Size(260, 25);
            this.lblEncryption.TabIndex = 2;
            this.lblEncryption.Text = "Authentifizierung:";
            // 
            // cbSNMPPWSec
            // 
            this.cbSNMPPWSec.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbSNMPPWSec.Location = new Point(280, 71);
            this.cbSNMPPWSec.Name = "cbSNMPPWSec";
            this.cbSNMPPWSec.Size = new Size(200, 28);
            this.cbSNMPPWSec.TabIndex = 3;
            this.cbSNMPPWSec.BackColor = SystemColors.Info;
            this.cbSNMPPWSec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSNMPPWSec.FormattingEnabled = true;
            // 
            // lblPrivacy
            // 
            this.lblPrivacy.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPrivacy.Location = new Point(15, 115);
            this.lblPrivacy.Name = "lblPrivacy";
            this.lblPrivacy.Size = new Size(260, 25);
            this.lblPrivacy.TabIndex = 4;
            this.lblPrivacy.Text = "Verschlüsselung:";
            // 
            // cbSNMPPrivacy
            // 
            this.cbSNMPPrivacy.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbSNMPPrivacy.Location = new Point(280, 111);
            this.cbSNMPPrivacy.Name = "cbSNMPPrivacy";
            this.cbSNMPPrivacy.Size = new Size(200, 28);
            this.cbSNMPPrivacy.TabIndex = 5;
            this.cbSNMPPrivacy.BackColor = SystemColors.Info;
            this.cbSNMPPrivacy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSNMPPrivacy.FormattingEnabled = true;
            // 
            // txtErrorProtocol
            // 
            this.txtErrorProtocol.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtErrorProtocol.Location = new Point(590, 742);
            this.txtErrorProtocol.Name = "txtErrorProtocol";
            this.txtErrorProtocol.Size = new Size(180, 26);
            this.txtErrorProtocol.TabIndex = 15;
            this.txtErrorProtocol.BackColor = SystemColors.Info;
            this.txtErrorProtocol.Visible = false;
            // 
            // txtErrorSource
            // 
            this.txtErrorSource.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtErrorSource.Location = new Point(840, 742);
            this.txtErrorSource.Name = "txtErrorSource";
            this.txtErrorSource.Size = new Size(180, 26);
            this.txtErrorSource.TabIndex = 16;
            this.txtErrorSource.BackColor = SystemColors.Info;
            this.txtErrorSource.Visible = false;
            // 
            // lblADIntervall
            // 
            this.lblADIntervall.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblADIntervall.Location = new Point(770, 51);
            this.lblADIntervall.Name = "lblADIntervall";
            this.lblADIntervall.Size = new Size(180, 25);
            this.lblADIntervall.TabIndex = 0;
            this.lblADIntervall.Text = "Prüfintervall:";
            // 
            // cbWatchIntervallAD
            // 
            this.cbWatchIntervallAD.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallAD.Location = new Point(960, 47);
            this.cbWatchIntervallAD.Name = "cbWatchIntervallAD";
            this.cbWatchIntervallAD.Size = new Size(185, 28);
            this.cbWatchIntervallAD.TabIndex = 1;
            this.cbWatchIntervallAD.BackColor = SystemColors.Info;
            this.cbWatchIntervallAD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallAD.FormattingEnabled = true;
            this.cbWatchIntervallAD.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.cbADUser);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.cbUserAccountLocked);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.cbAccountExpired);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.cbAccountDisabled);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.cbADUnusedUser);
            this.panel1.Controls.Add(this.pictureBox6);
            this.panel1.Controls.Add(this.cbPWLastSet);
            this.panel1.Controls.Add(this.lblADUserIntervall);
            this.panel1.Controls.Add(this.cbWatchIntervallADUserLocked);
            this.panel1.Controls.Add(this.lblFaktorUserLocked);
            this.panel1.Controls.Add(this.numAccountExpires);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.numTageUser);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.numPWLastSetDays);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.cbPasswordNotRequired);
            this.panel1.Controls.Add(this.cbPWDontExpire);
            this.panel1.Controls.Add(this.cbCantChangePW);
            this.panel1.Controls.Add(this.cbPasswordExpired);
            this.panel1.Controls.Add(this.numPWExpiresDays);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbUserMessagePWE);
            this.panel1.Controls.Add(this.numUserMessageDays);
            this.panel1.Controls.Add(this.lblUserMessage);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.pictureBox7);
            this.panel1.Controls.Add(this.cbADComputer);
            this.panel1.Controls.Add(this.cbADServer);
            this.panel1.Controls.Add(this.cbADClient);
            this.panel1.Controls.Add(this.cbADNonWin);
            this.panel1.Controls.Add(this.pictureBox8);
            this.panel1.Controls.Add(this.cbCompAccountDisabled);
            this.panel1.Controls.Add(this.pictureBox9);
            this.panel1.Controls.Add(this.cbADUnusedComputer);
            this.panel1.Controls.Add(this.numTageComputer);
            this.panel1.Controls.Add(this.cbADSelectAccuracy);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.gbMailCommand);
            this.panel1.Controls.Add(this.lblCommandInfo);
            this.panel1.Location = new Point(13, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1318, 680);
            this.panel1.TabIndex = 2;
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Paint += this.panel1_Paint;
            // 
            // label13
            // 
            this.label13.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label13.Location = new Point(10, 8);
            this.label13.Name = "label13";
            this.label13.Size = new Size(400, 25);
            this.label13.TabIndex = 0;
            this.label13.Text = "Benutzerkonten";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(10, 40);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.Image = global::NodeWatch.Properties.Resources.User_activ;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // cbADUser
            // 
            this.cbADUser.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbADUser.Location = new Point(50, 44);
            this.cbADUser.Name = "cbADUser";
            this.cbADUser.TabIndex = 2;
            this.cbADUser.Text = "Benutzerkonten überwachen";
            this.cbADUser.AutoSize = true;
            this.cbADUser.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new Point(10, 80);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(32, 32);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.Image = global::NodeWatch.Properties.Resources.User_Locked;
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabStop = false;
            // 
            // cbUserAccountLocked
            // 
            this.cbUserAccountLocked.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbUserAccountLocked.Location = new Point(50, 84);
            this.cbUserAccountLocked.Name = "cbUserAccountLocked";
            this.cbUserAccountLocked.TabIndex = 4;
            this.cbUserAccountLocked.Text = "Gesperrte Benutzerkonten";
            this.cbUserAccountLocked.AutoSize = true;
            this.cbUserAccountLocked.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new Point(10, 120);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(32, 32);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.Image = global::NodeWatch.Properties.Resources.User_Expired;
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabStop = false;
            // 
            // cbAccountExpired
            // 
            this.cbAccountExpired.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbAccountExpired.Location = new Point(50, 124);
            this.cbAccountExpired.Name = "cbAccountExpired";
            this.cbAccountExpired.TabIndex = 6;
            this.cbAccountExpired.Text = "Konten, die ablaufen in";
            this.cbAccountExpired.AutoSize = true;
            this.cbAccountExpired.UseVisualStyleBackColor = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new Point(10, 160);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(32, 32);
            this.pictureBox4.TabIndex = 7;
            this.pictureBox4.Image = global::NodeWatch.Properties.Resources.User_Disabled;
            this.pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabStop = false;
            // 
            // cbAccountDisabled
            // 
            this.cbAccountDisabled.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbAccountDisabled.Location = new Point(50, 164);
            this.cbAccountDisabled.Name = "cbAccountDisabled";
            this.cbAccountDisabled.TabIndex = 8;
            this.cbAccountDisabled.Text = "Deaktivierte Benutzerkonten";
            this.cbAccountDisabled.AutoSize = true;
            this.cbAccountDisabled.UseVisualStyleBackColor = true;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new Point(10, 200);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(32, 32);
            this.pictureBox5.TabIndex = 9;
            this.pictureBox5.Image = global::NodeWatch.Properties.Resources.User_Outdated;
            this.pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabStop = false;
            // 
            // cbADUnusedUser
            // 
            this.cbADUnusedUser.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbADUnusedUser.Location = new Point(50, 204);
            this.cbADUnusedUser.Name = "cbADUnusedUser";
            this.cbADUnusedUser.TabIndex = 10;
            this.cbADUnusedUser.Text = "Unbenutzte Benutzerkonten seit";
            this.cbADUnusedUser.AutoSize = true;
            this.cbADUnusedUser.UseVisualStyleBackColor = true;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new Point(10, 240);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(32, 32);
            this.pictureBox6.TabIndex = 11;
            this.pictureBox6.Image = global::NodeWatch.Properties.Resources.User_Key;
            this.pictureBox6.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox6.TabStop = false;
            // 
            // cbPWLastSet
            // 
            this.cbPWLastSet.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbPWLastSet.Location = new Point(50, 244);
            this.cbPWLastSet.Name = "cbPWLastSet";
            this.cbPWLastSet.TabIndex = 12;
            this.cbPWLastSet.Text = "Passwort nicht geändert seit";
            this.cbPWLastSet.AutoSize = true;
            this.cbPWLastSet.UseVisualStyleBackColor = true;
            // 
            // lblADUserIntervall
            // 
            this.lblADUserIntervall.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblADUserIntervall.Location = new Point(430, 86);
            this.lblADUserIntervall.Name = "lblADUserIntervall";
            this.lblADUserIntervall.Size = new Size(130, 25);
            this.lblADUserIntervall.TabIndex = 13;
            this.lblADUserIntervall.Text = "Prüfintervall:";
            // 
            // cbWatchIntervallADUserLocked
            // 
            this.cbWatchIntervallADUserLocked.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallADUserLocked.Location = new Point(565, 82);
            this.cbWatchIntervallADUserLocked.Name = "cbWatchIntervallADUserLocked";
            this.cbWatchIntervallADUserLocked.Size = new Size(185, 28);
            this.cbWatchIntervallADUserLocked.TabIndex = 14;
            this.cbWatchIntervallADUserLocked.BackColor = SystemColors.Info;
            this.cbWatchIntervallADUserLocked.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallADUserLocked.FormattingEnabled = true;
            this.cbWatchIntervallADUserLocked.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblFaktorUserLocked
            // 
            this.lblFaktorUserLocked.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFaktorUserLocked.Location = new Point(755, 86);
            this.lblFaktorUserLocked.Name = "lblFaktorUserLocked";
            this.lblFaktorUserLocked.Size = new Size(150, 25);
            this.lblFaktorUserLocked.TabIndex = 15;
            this.lblFaktorUserLocked.Text = "X mal täglich";
            // 
            // numAccountExpires
            // 
            this.numAccountExpires.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numAccountExpires.Location = new Point(430, 122);
            this.numAccountExpires.Name = "numAccountExpires";
            this.numAccountExpires.Size = new Size(80, 26);
            this.numAccountExpires.TabIndex = 16;
            this.numAccountExpires.BackColor = SystemColors.Info;
            this.numAccountExpires.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numAccountExpires.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numAccountExpires.TextAlign = HorizontalAlignment.Center;
            this.numAccountExpires.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(515, 125);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 25);
            this.label4.TabIndex = 17;
            this.label4.Text = "Tagen";
            // 
            // numTageUser
            // 
            this.numTageUser.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numTageUser.Location = new Point(430, 202);
            this.numTageUser.Name = "numTageUser";
            this.numTageUser.Size = new Size(80, 26);
            this.numTageUser.TabIndex = 18;
            this.numTageUser.BackColor = SystemColors.Info;
            this.numTageUser.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numTageUser.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numTageUser.TextAlign = HorizontalAlignment.Center;
            this.numTageUser.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.Location = new Point(515, 205);
            this.label11.Name = "label11";
            this.label11.Size = new Size(80, 25);
            this.label11.TabIndex = 19;
            this.label11.Text = "Tagen";
            // 
            // numPWLastSetDays
            // 
            this.numPWLastSetDays.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numPWLastSetDays.Location = new Point(430, 242);
            this.numPWLastSetDays.Name = "numPWLastSetDays";
            this.numPWLastSetDays.Size = new Size(80, 26);
            this.numPWLastSetDays.TabIndex = 20;
            this.numPWLastSetDays.BackColor = SystemColors.Info;
            this.numPWLastSetDays.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numPWLastSetDays.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numPWLastSetDays.TextAlign = HorizontalAlignment.Center;
            this.numPWLastSetDays.Value = new decimal(new int[] { 365, 0, 0, 0 });
            // 
            // label12
            // 
            this.label12.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label12.Location = new Point(515, 245);
            this.label12.Name = "label12";
            this.label12.Size = new Size(80, 25);
            this.label12.TabIndex = 21;
            this.label12.Text = "Tagen";
            // 
            // cbPasswordNotRequired
            // 
            this.cbPasswordNotRequired.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbPasswordNotRequired.Location = new Point(50, 284);
            this.cbPasswordNotRequired.Name = "cbPasswordNotRequired";
            this.cbPasswordNotRequired.TabIndex = 22;
            this.cbPasswordNotRequired.Text = "Kein Passwort erforderlich";
            this.cbPasswordNotRequired.AutoSize = true;
            this.cbPasswordNotRequired.UseVisualStyleBackColor = true;
            // 
            // cbPWDontExpire
            // 
            this.cbPWDontExpire.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbPWDontExpire.Location = new Point(50, 324);
            this.cbPWDontExpire.Name = "cbPWDontExpire";
            this.cbPWDontExpire.TabIndex = 23;
            this.cbPWDontExpire.Text = "Passwort läuft nie ab";
            this.cbPWDontExpire.AutoSize = true;
            this.cbPWDontExpire.UseVisualStyleBackColor = true;
            // 
            // cbCantChangePW
            // 
            this.cbCantChangePW.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbCantChangePW.Location = new Point(50, 364);
            this.cbCantChangePW.Name = "cbCantChangePW";
            this.cbCantChangePW.TabIndex = 24;
            this.cbCantChangePW.Text = "Benutzer kann Passwort nicht ändern";
            this.cbCantChangePW.AutoSize = true;
            this.cbCantChangePW.UseVisualStyleBackColor = true;
            // 
            // cbPasswordExpired
            // 
            this.cbPasswordExpired.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbPasswordExpired.Location = new Point(50, 404);
            this.cbPasswordExpired.Name = "cbPasswordExpired";
            this.cbPasswordExpired.TabIndex = 25;
            this.cbPasswordExpired.Text = "Passwort läuft ab in";
            this.cbPasswordExpired.AutoSize = true;
            this.cbPasswordExpired.UseVisualStyleBackColor = true;
            // 
            // numPWExpiresDays
            // 
            this.numPWExpiresDays.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numPWExpiresDays.Location = new Point(430, 402);
            this.numPWExpiresDays.Name = "numPWExpiresDays";
            this.numPWExpiresDays.Size = new Size(80, 26);
            this.numPWExpiresDays.TabIndex = 26;
            this.numPWExpiresDays.BackColor = SystemColors.Info;
            this.numPWExpiresDays.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numPWExpiresDays.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numPWExpiresDays.TextAlign = HorizontalAlignment.Center;
            this.numPWExpiresDays.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(515, 405);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 25);
            this.label1.TabIndex = 27;
            this.label1.Text = "Tagen";
            // 
            // cbUserMessagePWE
            // 
            this.cbUserMessagePWE.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbUserMessagePWE.Location = new Point(50, 444);
            this.cbUserMessagePWE.Name = "cbUserMessagePWE";
            this.cbUserMessagePWE.TabIndex = 28;
            this.cbUserMessagePWE.Text = "Benutzer per Mail erinnern";
            this.cbUserMessagePWE.AutoSize = true;
            this.cbUserMessagePWE.UseVisualStyleBackColor = true;
            // 
            // numUserMessageDays
            // 
            this.numUserMessageDays.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numUserMessageDays.Location = new Point(430, 442);
            this.numUserMessageDays.Name = "numUserMessageDays";
            this.numUserMessageDays.Size = new Size(80, 26);
            this.numUserMessageDays.TabIndex = 29;
            this.numUserMessageDays.BackColor = SystemColors.Info;
            this.numUserMessageDays.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numUserMessageDays.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numUserMessageDays.TextAlign = HorizontalAlignment.Center;
            this.numUserMessageDays.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // lblUserMessage
            // 
            this.lblUserMessage.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblUserMessage.Location = new Point(515, 445);
            this.lblUserMessage.Name = "lblUserMessage";
            this.lblUserMessage.Size = new Size(300, 25);
            this.lblUserMessage.TabIndex = 30;
            this.lblUserMessage.Text = "Tage vor Ablauf des Passworts";
            // 
            // label10
            // 
            this.label10.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.Location = new Point(920, 8);
            this.label10.Name = "label10";
            this.label10.Size = new Size(380, 25);
            this.label10.TabIndex = 31;
            this.label10.Text = "Computerkonten";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new Point(920, 40);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(32, 32);
            this.pictureBox7.TabIndex = 32;
            this.pictureBox7.Image = global::NodeWatch.Properties.Resources.Computer_active;
            this.pictureBox7.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabStop = false;
            // 
            // cbADComputer
            // 
            this.cbADComputer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbADComputer.Location = new Point(960, 44);
            this.cbADComputer.Name = "cbADComputer";
            this.cbADComputer.TabIndex = 33;
            this.cbADComputer.Text = "Computerkonten überwachen";
            this.cbADComputer.AutoSize = true;
            this.cbADComputer.UseVisualStyleBackColor = true;
            // 
            // cbADServer
            // 
            this.cbADServer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbADServer.Location = new Point(980, 84);
            this.cbADServer.Name = "cbADServer";
            this.cbADServer.TabIndex = 34;
            this.cbADServer.Text = "Server";
            this.cbADServer.AutoSize = true;
            this.cbADServer.UseVisualStyleBackColor = true;
            // 
            // cbADClient
            // 
            this.cbADClient.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbADClient.Location = new Point(980, 114);
            this.cbADClient.Name = "cbADClient";
            this.cbADClient.TabIndex = 35;
            this.cbADClient.Text = "Clients";
            this.cbADClient.AutoSize = true;
            this.cbADClient.UseVisualStyleBackColor = true;
            // 
            // cbADNonWin
            // 
            this.cbADNonWin.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbADNonWin.Location = new Point(980, 144);
            this.cbADNonWin.Name = "cbADNonWin";
            this.cbADNonWin.TabIndex = 36;
            this.cbADNonWin.Text = "Nicht-Windows-Systeme";
            this.cbADNonWin.AutoSize = true;
            this.cbADNonWin.UseVisualStyleBackColor = true;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new Point(920, 180);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(32, 32);
            this.pictureBox8.TabIndex = 37;
            this.pictureBox8.Image = global::NodeWatch.Properties.Resources.Disabled;
            this.pictureBox8.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox8.TabStop = false;
            // 
            // cbCompAccountDisabled
            // 
            this.cbCompAccountDisabled.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbCompAccountDisabled.Location = new Point(960, 184);
            this.cbCompAccountDisabled.Name = "cbCompAccountDisabled";
            this.cbCompAccountDisabled.TabIndex = 38;
            this.cbCompAccountDisabled.Text = "Deaktivierte Computerkonten";
            this.cbCompAccountDisabled.AutoSize = true;
            this.cbCompAccountDisabled.UseVisualStyleBackColor = true;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new Point(920, 220);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new Size(32, 32);
            this.pictureBox9.TabIndex = 39;
            this.pictureBox9.Image = global::NodeWatch.Properties.Resources.Outdated;
            this.pictureBox9.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox9.TabStop = false;
            // 
            // cbADUnusedComputer
            // 
            this.cbADUnusedComputer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbADUnusedComputer.Location = new Point(960, 224);
            this.cbADUnusedComputer.Name = "cbADUnusedComputer";
            this.cbADUnusedComputer.TabIndex = 40;
            this.cbADUnusedComputer.Text = "Unbenutzt seit (Tage)";
            this.cbADUnusedComputer.AutoSize = true;
            this.cbADUnusedComputer.UseVisualStyleBackColor = true;
            // 
            // numTageComputer
            // 
            this.numTageComputer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.numTageComputer.Location = new Point(1190, 222);
            this.numTageComputer.Name = "numTageComputer";
            this.numTageComputer.Size = new Size(80, 26);
            this.numTageComputer.TabIndex = 41;
            this.numTageComputer.BackColor = SystemColors.Info;
            this.numTageComputer.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numTageComputer.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numTageComputer.TextAlign = HorizontalAlignment.Center;
            this.numTageComputer.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // cbADSelectAccuracy
            // 
            this.cbADSelectAccuracy.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbADSelectAccuracy.Location = new Point(920, 270);
            this.cbADSelectAccuracy.Name = "cbADSelectAccuracy";
            this.cbADSelectAccuracy.TabIndex = 42;
            this.cbADSelectAccuracy.Text = "Genaue Auswertung (alle Domänencontroller)";
            this.cbADSelectAccuracy.AutoSize = true;
            this.cbADSelectAccuracy.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.cbADNotificationRecipient);
            this.panel7.Location = new Point(10, 490);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(890, 45);
            this.panel7.TabIndex = 43;
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            // 
            // label7
            // 
            this.label7.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(5, 10);
            this.label7.Name = "label7";
            this.label7.Size = new Size(300, 25);
            this.label7.TabIndex = 0;
            this.label7.Text = "Benachrichtigung an:";
            // 
            // cbADNotificationRecipient
            // 
            this.cbADNotificationRecipient.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbADNotificationRecipient.Location = new Point(310, 7);
            this.cbADNotificationRecipient.Name = "cbADNotificationRecipient";
            this.cbADNotificationRecipient.Size = new Size(400, 28);
            this.cbADNotificationRecipient.TabIndex = 1;
            this.cbADNotificationRecipient.BackColor = SystemColors.Info;
            this.cbADNotificationRecipient.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbADNotificationRecipient.FormattingEnabled = true;
            // 
            // gbMailCommand
            // 
            this.gbMailCommand.Controls.Add(this.cbADlCommandUnlock);
            this.gbMailCommand.Controls.Add(this.cbADCommandSetPassword);
            this.gbMailCommand.Controls.Add(this.cbADCommandDisable);
            this.gbMailCommand.Controls.Add(this.cbADCommandExpirerationDate);
            this.gbMailCommand.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gbMailCommand.Location = new Point(10, 545);
            this.gbMailCommand.Name = "gbMailCommand";
            this.gbMailCommand.Size = new Size(890, 95);
            this.gbMailCommand.TabIndex = 44;
            this.gbMailCommand.Text = "Kommandos per Mail";
            // 
            // cbADlCommandUnlock
            // 
            this.cbADlCommandUnlock.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbADlCommandUnlock.Location = new Point(15, 40);
            this.cbADlCommandUnlock.Name = "cbADlCommandUnlock";
            this.cbADlCommandUnlock.TabIndex = 0;
            this.cbADlCommandUnlock.Text = "Konto entsperren";
            this.cbADlCommandUnlock.AutoSize = true;
            this.cbADlCommandUnlock.UseVisualStyleBackColor = true;
            // 
            // cbADCommandSetPassword
            // 
            this.cbADCommandSetPassword.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbADCommandSetPassword.Location = new Point(230, 40);
            this.cbADCommandSetPassword.Name = "cbADCommandSetPassword";
            this.cbADCommandSetPassword.TabIndex = 1;
            this.cbADCommandSetPassword.Text = "Passwort zurücksetzen";
            this.cbADCommandSetPassword.AutoSize = true;
            this.cbADCommandSetPassword.UseVisualStyleBackColor = true;
            // 
            // cbADCommandDisable
            // 
            this.cbADCommandDisable.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbADCommandDisable.Location = new Point(470, 40);
            this.cbADCommandDisable.Name = "cbADCommandDisable";
            this.cbADCommandDisable.TabIndex = 2;
            this.cbADCommandDisable.Text = "Konto deaktivieren";
            this.cbADCommandDisable.AutoSize = true;
            this.cbADCommandDisable.UseVisualStyleBackColor = true;
            // 
            // cbADCommandExpirerationDate
            // 
            this.cbADCommandExpirerationDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbADCommandExpirerationDate.Location = new Point(690, 40);
            this.cbADCommandExpirerationDate.Name = "cbADCommandExpirerationDate";
            this.cbADCommandExpirerationDate.TabIndex = 3;
            this.cbADCommandExpirerationDate.Text = "Ablaufdatum setzen";
            this.cbADCommandExpirerationDate.AutoSize = true;
            this.cbADCommandExpirerationDate.UseVisualStyleBackColor = true;
            // 
            // lblCommandInfo
            // 
            this.lblCommandInfo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCommandInfo.Location = new Point(10, 645);
            this.lblCommandInfo.Name = "lblCommandInfo";
            this.lblCommandInfo.Size = new Size(1290, 25);
            this.lblCommandInfo.TabIndex = 45;
            this.lblCommandInfo.Text = "Kommandos per Mail sind erst möglich, wenn der SMTP/POP3-Test erfolgreich war und die Benachrichtigungen aktiv sind.";
            this.lblCommandInfo.ForeColor = Color.DarkRed;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new Point(13, 808);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new Size(32, 32);
            this.pictureBox10.TabIndex = 3;
            this.pictureBox10.Image = global::NodeWatch.Properties.Resources.btn70_ADGroup;
            this.pictureBox10.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox10.TabStop = false;
            // 
            // cbADGroupMember
            // 
            this.cbADGroupMember.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbADGroupMember.Location = new Point(55, 812);
            this.cbADGroupMember.Name = "cbADGroupMember";
            this.cbADGroupMember.TabIndex = 4;
            this.cbADGroupMember.Text = "Gruppenmitgliedschaften überwachen";
            this.cbADGroupMember.AutoSize = true;
            this.cbADGroupMember.UseVisualStyleBackColor = true;
            // 
            // lblADGroupIntervall
            // 
            this.lblADGroupIntervall.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblADGroupIntervall.Location = new Point(13, 846);
            this.lblADGroupIntervall.Name = "lblADGroupIntervall";
            this.lblADGroupIntervall.Size = new Size(220, 25);
            this.lblADGroupIntervall.TabIndex = 5;
            this.lblADGroupIntervall.Text = "Prüfintervall Gruppen:";
            // 
            // cbWatchIntervallADGroups
            // 
            this.cbWatchIntervallADGroups.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallADGroups.Location = new Point(240, 843);
            this.cbWatchIntervallADGroups.Name = "cbWatchIntervallADGroups";
            this.cbWatchIntervallADGroups.Size = new Size(185, 28);
            this.cbWatchIntervallADGroups.TabIndex = 6;
            this.cbWatchIntervallADGroups.BackColor = SystemColors.Info;
            this.cbWatchIntervallADGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallADGroups.FormattingEnabled = true;
            this.cbWatchIntervallADGroups.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new Point(13, 876);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new Size(32, 32);
            this.pictureBox12.TabIndex = 7;
            this.pictureBox12.Image = global::NodeWatch.Properties.Resources.IconMobileDevice;
            this.pictureBox12.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox12.TabStop = false;
            // 
            // cbMobileDevice
            // 
            this.cbMobileDevice.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbMobileDevice.Location = new Point(55, 880);
            this.cbMobileDevice.Name = "cbMobileDevice";
            this.cbMobileDevice.TabIndex = 8;
            this.cbMobileDevice.Text = "Mobile Geräte (ActiveSync) überwachen";
            this.cbMobileDevice.AutoSize = true;
            this.cbMobileDevice.UseVisualStyleBackColor = true;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new Point(20, 20);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new Size(64, 64);
            this.pictureBox11.TabIndex = 0;
            this.pictureBox11.Image = global::NodeWatch.Properties.Resources.SQL_grey;
            this.pictureBox11.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox11.TabStop = false;
            // 
            // cbSQLServer
            // 
            this.cbSQLServer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbSQLServer.Location = new Point(100, 30);
            this.cbSQLServer.Name = "cbSQLServer";
            this.cbSQLServer.TabIndex = 1;
            this.cbSQLServer.Text = "Auftragsverlauf der SQL Server überwachen";
            this.cbSQLServer.AutoSize = true;
            this.cbSQLServer.UseVisualStyleBackColor = true;
            // 
            // lblSQLIntervall
            // 
            this.lblSQLIntervall.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSQLIntervall.Location = new Point(100, 70);
            this.lblSQLIntervall.Name = "lblSQLIntervall";
            this.lblSQLIntervall.Size = new Size(200, 25);
            this.lblSQLIntervall.TabIndex = 2;
            this.lblSQLIntervall.Text = "Prüfintervall:";
            // 
            // cbWatchIntervallSQLServer
            // 
            this.cbWatchIntervallSQLServer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbWatchIntervallSQLServer.Location = new Point(310, 66);
            this.cbWatchIntervallSQLServer.Name = "cbWatchIntervallSQLServer";
            this.cbWatchIntervallSQLServer.Size = new Size(185, 28);
            this.cbWatchIntervallSQLServer.TabIndex = 3;
            this.cbWatchIntervallSQLServer.BackColor = SystemColors.Info;
            this.cbWatchIntervallSQLServer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWatchIntervallSQLServer.FormattingEnabled = true;
            this.cbWatchIntervallSQLServer.SelectedValueChanged += this.evt_Intervall_SelectedValueChanged;
            // 
            // lblNodeColor
            // 
            this.lblNodeColor.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblNodeColor.Location = new Point(1000, 18);
            this.lblNodeColor.Name = "lblNodeColor";
            this.lblNodeColor.Size = new Size(289, 25);
            this.lblNodeColor.TabIndex = 0;
            this.lblNodeColor.Text = "Farben (zum Ändern anklicken)";
            // 
            // lblColUnknown
            // 
            this.lblColUnknown.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColUnknown.Location = new Point(1000, 50);
            this.lblColUnknown.Name = "lblColUnknown";
            this.lblColUnknown.Size = new Size(140, 40);
            this.lblColUnknown.TabIndex = 1;
            this.lblColUnknown.Text = "Unbekannt";
            this.lblColUnknown.BorderStyle = BorderStyle.FixedSingle;
            this.lblColUnknown.Cursor = Cursors.Hand;
            this.lblColUnknown.TextAlign = ContentAlignment.MiddleCenter;
            this.lblColUnknown.Click += this.evtSetColor_Click;
            // 
            // lblColGood
            // 
            this.lblColGood.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColGood.Location = new Point(1149, 50);
            this.lblColGood.Name = "lblColGood";
            this.lblColGood.Size = new Size(140, 40);
            this.lblColGood.TabIndex = 2;
            this.lblColGood.Text = "OK";
            this.lblColGood.BorderStyle = BorderStyle.FixedSingle;
            this.lblColGood.Cursor = Cursors.Hand;
            this.lblColGood.TextAlign = ContentAlignment.MiddleCenter;
            this.lblColGood.Click += this.evtSetColor_Click;
            // 
            // lblColWarning
            // 
            this.lblColWarning.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColWarning.Location = new Point(1000, 95);
            this.lblColWarning.Name = "lblColWarning";
            this.lblColWarning.Size = new Size(140, 40);
            this.lblColWarning.TabIndex = 3;
            this.lblColWarning.Text = "Warnung";
            this.lblColWarning.BorderStyle = BorderStyle.FixedSingle;
            this.lblColWarning.Cursor = Cursors.Hand;
            this.lblColWarning.TextAlign = ContentAlignment.MiddleCenter;
            this.lblColWarning.Click += this.evtSetColor_Click;
            // 
            // lblColError
            // 
            this.lblColError.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColError.Location = new Point(1149, 95);
            this.lblColError.Name = "lblColError";
            this.lblColError.Size = new Size(140, 40);
            this.lblColError.TabIndex = 4;
            this.lblColError.Text = "Fehler";
            this.lblColError.BorderStyle = BorderStyle.FixedSingle;
            this.lblColError.Cursor = Cursors.Hand;
            this.lblColError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblColError.Click += this.evtSetColor_Click;
            // 
            // lblColAbort
            // 
            this.lblColAbort.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColAbort.Location = new Point(1000, 140);
            this.lblColAbort.Name = "lblColAbort";
            this.lblColAbort.Size = new Size(140, 40);
            this.lblColAbort.TabIndex = 5;
            this.lblColAbort.Text = "Abbruch";
            this.lblColAbort.BorderStyle = BorderStyle.FixedSingle;
            this.lblColAbort.Cursor = Cursors.Hand;
            this.lblColAbort.TextAlign = ContentAlignment.MiddleCenter;
            this.lblColAbort.Click += this.evtSetColor_Click;
            // 
            // lblColNotification
            // 
            this.lblColNotification.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColNotification.Location = new Point(1149, 140);
            this.lblColNotification.Name = "lblColNotification";
            this.lblColNotification.Size = new Size(140, 40);
            this.lblColNotification.TabIndex = 6;
            this.lblColNotification.Text = "Benachrichtigung";
            this.lblColNotification.BorderStyle = BorderStyle.FixedSingle;
            this.lblColNotification.Cursor = Cursors.Hand;
            this.lblColNotification.TextAlign = ContentAlignment.MiddleCenter;
            this.lblColNotification.Click += this.evtSetColor_Click;
            // 
            // lblColBackground
            // 
            this.lblColBackground.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColBackground.Location = new Point(1000, 188);
            this.lblColBackground.Name = "lblColBackground";
            this.lblColBackground.Size = new Size(140, 55);
            this.lblColBackground.TabIndex = 7;
            this.lblColBackground.Text = "Hintergrund";
            this.lblColBackground.BackColor = Color.Black;
            this.lblColBackground.BorderStyle = BorderStyle.FixedSingle;
            this.lblColBackground.Cursor = Cursors.Hand;
            this.lblColBackground.ForeColor = Color.White;
            this.lblColBackground.TextAlign = ContentAlignment.MiddleCenter;
            this.lblColBackground.Click += this.evtSetColor_Click;
            this.lblColBackground.BackColorChanged += this.lblColBackground_BackColorChanged;
            // 
            // cbLogging (Part3 sets the rest)
            // 
            this.cbLogging.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
